/*
 * Describes the prize popup operation, which carries the dice result and the auto-collect flag for
 * its controller. It turns on manual animation and fogging and handles the back key itself.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Network.Api.SnakesAndLadders.Dto;

namespace Solrivex.FeaturePlugins.SnakesAndLadders.UI
{
    public class SnakesAndLaddersPrizeOperation: PopupOperation<SnakesAndLaddersPrizeController, SnakesAndLaddersPrizeView, VoidType>
    {
        protected override bool ManualAnimation => true;
        protected override bool ManualFogging => true;

        public SnakesDiceResultDTO DiceResult { get; private set; }

        public bool AutoCollect { get; }

        public SnakesAndLaddersPrizeOperation(SnakesDiceResultDTO diceResult, bool autoCollect, IOperationContext context, IControllerFactory controllerFactory) 
            : base(context, controllerFactory)
        {
            DiceResult = diceResult;
            AutoCollect = autoCollect;
        }
        
        public override bool HandleBackKey()
        {
            // The method returns true whether or not View.BlockEvents is set.
            if (View.BlockEvents)
                return true;
            
            return true;
        }
    }
}
