/*
 * A popup operation for the round-completed screen that holds the reward, a token and a
 * TaskCompletionSource tied to display, and turns on manual spinner and fogging.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Fishing.BaseViews;
using Solrivex.FeaturePlugins.Fishing.UI;
using MetroLog;
using MetroLog.Targets;

namespace Solrivex.FeaturePlugins.Fishing.Operations
{
    public class FishingRoundCompletedOperation : PopupOperation<FishingRoundCompletedController, FishingPopupsroundCompletedPopupViewBase, VoidType>
    {
        public FishingRoundCompletedOperation(double reward, string token, TaskCompletionSource<VoidType> waitForDisplay, IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
            Reward = reward;
            WaitForDisplay = waitForDisplay;
            Token = token;
        }

        public double Reward { get; }
        public string Token { get; }
        public TaskCompletionSource<VoidType> WaitForDisplay { get; }
        protected override bool ManualSpinner => true;
        protected override bool ManualFogging => true;
        
        /// <summary>
        /// Always reports the back key as handled. While the operation is not completed, it starts
        /// the controller's collect without awaiting it and passes _logger to FireAndForget. If no
        /// controller exists yet, it does nothing beyond returning true.
        /// </summary>
        public override bool HandleBackKey()
        {
            if (!IsCompleted)
            {
                Controller?.OnCollectClicked().FireAndForget(_logger);
            }
            return true;
        }

        private readonly ILogger _logger = LogManagerFactory.DefaultLogManager.GetLogger<FishingRoundCompletedOperation>();
    }
}
