/*
 * Carries the step results that the prize popup sums into its coin reward, as a popup operation
 * with no result value.
 */
using System.Collections.Generic;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Network.Api.GalacticAdventure.Dto;

namespace Solrivex.FeaturePlugins.Galactic.UI
{
    public class GalacticWormHolePrizeOperation : PopupOperation<GalacticWormHolePrizeController, GalacticWormHolePrizeView, VoidType>
    {
        public List<GalacticAdventureStepResultDTO> StepResults { get; private set; }

        public GalacticWormHolePrizeOperation(List<GalacticAdventureStepResultDTO> stepResultsPar, IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
            StepResults = stepResultsPar;
        }

        /// <summary>
        /// Returns true without completing, so a back key press is marked as handled but leaves the
        /// prize popup open.
        /// </summary>
        public override bool HandleBackKey()
        {
            return true;
        }
    }
}
