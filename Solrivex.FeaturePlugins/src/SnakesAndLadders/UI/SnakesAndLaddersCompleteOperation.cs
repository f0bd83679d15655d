/*
 * Popup operation that shows the Snakes and Ladders completion screen for a reward, carrying a
 * flag for automatic collection. Animation and fogging are marked as manual.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Network.Api.SnakesAndLadders.Dto;

namespace Solrivex.FeaturePlugins.SnakesAndLadders.UI
{
    public class SnakesAndLaddersCompleteOperation : PopupOperation<SnakesAndLaddersCompleteController, SnakesAndLaddersCompleteView, VoidType>
    {
        public SnakesAndLaddersRewardDTO Reward { get; private set; }
        public bool AutoCollect { get; }

        public SnakesAndLaddersCompleteOperation(SnakesAndLaddersRewardDTO reward, bool autoCollect, IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
            Reward = reward;
            AutoCollect = autoCollect;
        }

        /// <summary>
        /// Both branches return true, so the back key is reported as handled whether or not the
        /// view is blocking events.
        /// </summary>
        public override bool HandleBackKey()
        {
            if (View.BlockEvents)
                return true;

            return true;
        }

        protected override bool ManualAnimation { get; } = true;
        protected override bool ManualFogging { get; } = true;
    }
}
