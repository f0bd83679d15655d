using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Dice.BaseViews;
using Solrivex.Network.Api.Icedice.Dto;

namespace Solrivex.FeaturePlugins.Dice.UI
{
    /// <summary>
    /// The round map popup. With a previous state it plays the move from that state's round to the
    /// current one and closes by itself; without one it shows the current rounds until closed.
    /// </summary>
    public class DiceRoundOperation : PopupOperation<DiceRoundController, DicePopupsroundMapPopupViewBase, VoidType>
    {
        public IceDiceStateDTO PreviousState { get; }

        public IceDiceStateDTO CurrentState { get; }

        public DiceRoundOperation(IceDiceStateDTO previousState, IceDiceStateDTO currentState, IOperationContext context,
            IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
            PreviousState = previousState;
            CurrentState = currentState;
        }

        protected override bool ManualAnimation => true;

        protected override bool ManualFogging => true;

        /// <summary>
        /// Only the first completion counts, so the close button, the feature end and the end of
        /// the animation can each call it.
        /// </summary>
        public void Complete() => Complete(VoidType.Value);

        public override bool HandleBackKey()
        {
            if (!IsCompleted)
                Controller?.CloseClicked();
            return true;
        }
    }
}
