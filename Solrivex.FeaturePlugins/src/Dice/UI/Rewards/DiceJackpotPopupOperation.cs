/*
 * Popup operation that carries the jackpot list and dice result for DiceJackpotPopupController to
 * read, with manual animation and fogging switched on.
 */
namespace Solrivex.FeaturePlugins.Dice.UI.Rewards
{
    using System.Collections.Generic;

    using Solrivex.Common.Controllers;
    using Solrivex.Common.Operations;
    using Solrivex.Common.Util;
    using Solrivex.Network.Api.Common.Dto;
    using Solrivex.Network.Api.Icedice.Dto;

    public class DiceJackpotPopupOperation : PopupOperation<DiceJackpotPopupController, DiceJackpotPopupView, VoidType>
    {
        public readonly List<KeyValueActionParam_Double> Jackpots;
        public readonly IceDiceResultDTO DiceResult;

        protected override bool ManualAnimation => true;

        protected override bool ManualFogging => true;

        public DiceJackpotPopupOperation(List<KeyValueActionParam_Double> jackpots, IceDiceResultDTO diceResult, IOperationContext context, IControllerFactory controllerFactory)
            : base(context, controllerFactory)
        {
            this.Jackpots = jackpots;
            this.DiceResult = diceResult;
        }

        /// <summary>
        /// Reports the back key as handled without completing, so back does not close this popup.
        /// </summary>
        public override bool HandleBackKey() => true;
    }
}
