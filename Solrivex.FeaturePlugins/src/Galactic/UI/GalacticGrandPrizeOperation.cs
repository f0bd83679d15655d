/*
 * Runs the grand prize popup and carries the step result that holds the reward. The result is
 * given to the constructor and exposed through Reward. The back key counts as handled in every
 * case.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Galactic.ClientEvents;
using Solrivex.FeaturePlugins.Galactic.Services;
using Solrivex.Network.Api.GalacticAdventure.Dto;

namespace Solrivex.FeaturePlugins.Galactic.UI
{
    public class GalacticGrandPrizeOperation : PopupOperation<GalacticGrandPrizeController, GalacticGrandPrizeView, VoidType>
    {
        /// <summary>
        /// The private setter means it is set only in the constructor.
        /// </summary>
        public GalacticAdventureStepResultDTO Reward { get; private set; }

        public GalacticGrandPrizeOperation(GalacticAdventureStepResultDTO rewardPar, IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
            Reward = rewardPar;
        }

        public override bool HandleBackKey()
        {
            // Returns true whether or not the view blocks events, so back is always absorbed.
            if (View.BlockEvents)
                return true;
            return true;
        }
    }
}
