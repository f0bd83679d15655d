/*
 * Extends the feature win holder so that special symbol groups in every collapse round count too,
 * not only those on the top-level response. The base class processes the response first, then each
 * round's groups are passed through ProcessSpecGroups in order.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DynamicWinComponent;
using Solrivex.Common.Services;
using ReelEngine.NetAPI;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.DynamicWin
{
    /// <summary>
    /// Constructor arguments go unchanged to the base class.
    /// </summary>
    public class CollapsingFeatureWinHolder : FeatureWinHolder
    {
        public CollapsingFeatureWinHolder(ISpinResponseWithUpdatersProvider spinResponseWithUpdatersProvider,
            Dictionary<string, string[]> specGroupTypesWithSubType, IBalanceUpdater balanceUpdater)
            : base(spinResponseWithUpdatersProvider, specGroupTypesWithSubType, balanceUpdater)
        {
        }

        public override void ProcessResponse(ISpinResponse spinResponse,
            ErrorLevel errorLevel = ErrorLevel.None)
        {
            // Returns early without touching saved wins when no group types are configured or the
            // response has no special groups.
            if (_specGroups == null || spinResponse == null || spinResponse.SpecialSymbolGroups == null)
            {
                return;
            }

            // An error response clears the saved win and skips all processing.
            if (errorLevel != ErrorLevel.None)
            {
                ResetSavedWin();
                return;
            }

            base.ProcessResponse(spinResponse, errorLevel);

            InternalCollapsingSpecGroup group = spinResponse.AdditionalData as InternalCollapsingSpecGroup;

            // Responses without collapse data stop after the base processing.
            if (group?.Groups == null)
            {
                return;
            }

            foreach (InternalCollapsingRound round in group.Groups)
            {
                ProcessSpecGroups(round.SpecialSymbolGroups);
            }
        }
    }
}
