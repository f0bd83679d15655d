/*
 * Holds the last-round reward and round index that its popup controller reads, and sends the back
 * key to the controller's collect path.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Icedice.Dto;
using MetroLog;

namespace Solrivex.FeaturePlugins.Dice.UI.Rewards
{
    public class DiceLastRoundRewardOperation : PopupOperation<DiceLastRoundRewardController,
        DiceLastRoundRewardView, VoidType>
    {
        public IceDiceRewardDTO Reward { get; }

        public int CurrentRoundIndex { get; }

        public DiceLastRoundRewardOperation(IceDiceRewardDTO reward, int currentRoundIndex, IOperationContext context,
            IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
            Reward = reward;
            CurrentRoundIndex = currentRoundIndex;
        }

        protected override bool ManualAnimation => true;

        protected override bool ManualFogging => true;

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<DiceLastRoundRewardOperation>();

        /// <summary>
        /// Always returns true, so the back key is consumed. While the operation is incomplete and
        /// a controller exists, collect is started without awaiting it and the logger is passed to
        /// FireAndForget; with no controller, nothing else happens.
        /// </summary>
        public override bool HandleBackKey()
        {
            if (!this.IsCompleted)
            {
                var controller = Controller;
                if(controller == null) return true;
                TaskEx.FireAndForget(controller.OnCollectButtonClicked(), Log);
            }

            return true;
        }
    }
}
