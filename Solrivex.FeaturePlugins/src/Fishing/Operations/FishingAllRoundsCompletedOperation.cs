/*
 * Runs the popup shown after all rounds are done. It stores a reward and a token given at
 * construction and treats the back key as the collect button.
 */
namespace Solrivex.FeaturePlugins.Fishing.Operations
{
    using Solrivex.Common.Controllers;
    using Solrivex.Common.Operations;
    using Solrivex.Common.Util;
    using Solrivex.FeaturePlugins.Fishing.BaseViews;
    using Solrivex.FeaturePlugins.Fishing.UI;
    using JetBrains.Annotations;
    using MetroLog;

    public class FishingAllRoundsCompletedOperation :
        PopupOperation<FishingAllRoundsCompletedController,
            FishingPopupsfeatureCompletedPopupViewBase,
            VoidType>
    {
        private readonly ILogger _logger =
            LogManagerFactory.DefaultLogManager.GetLogger<FishingAllRoundsCompletedOperation>();

        public FishingAllRoundsCompletedOperation(double reward, string token,
                                                  [NotNull] IOperationContext context,
                                                  [NotNull] IControllerFactory controllerFactory) :
            base(context, controllerFactory)
        {
            Reward = reward;
            // Both values are stored unchanged, and the token is not checked for null here.
            Token = token;
        }

        public double Reward { get; }
        public string Token { get; }
        protected override bool ManualSpinner => true;

        protected override bool ManualFogging => true;

        public override bool HandleBackKey()
        {
            if (!IsCompleted)
            {
                // Collect runs only before completion and is not awaited, so its errors reach only
                // the logger. The method still returns true once the operation has completed.
                Controller?.OnCollectClicked().FireAndForget(_logger);
            }

            return true;
        }
    }
}
