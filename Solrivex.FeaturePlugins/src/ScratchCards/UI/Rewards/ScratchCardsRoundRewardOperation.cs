using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Network.Api.ScratchCards.Dto;

namespace Solrivex.FeaturePlugins.ScratchCards.UI.Rewards
{
    /// <summary>
    /// The reward of a scratched card, opened by the game screen over its view; closing it hides
    /// the card on the main view.
    /// </summary>
    public class ScratchCardsRoundRewardOperation : PopupOperation<ScratchCardsRoundRewardController, ScratchCardsRoundRewardView, VoidType>
    {
        public ScratchCardsRewardDTO Reward { get; }
        public ScratchCardsPopupView MainView { get; }
        public int CardIndex { get; }

        public ScratchCardsRoundRewardOperation(ScratchCardsRewardDTO reward, ScratchCardsPopupView mainView, int cardIndex,
            IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
            Reward = reward;
            MainView = mainView;
            CardIndex = cardIndex;
        }

        /// <summary>
        /// The popup animates and fogs itself.
        /// </summary>
        protected override bool ManualAnimation => true;

        protected override bool ManualFogging => true;

        /// <summary>
        /// The back key is consumed and acts as the close button.
        /// </summary>
        public override bool HandleBackKey()
        {
            Controller?.CloseClicked();
            return true;
        }
    }
}
