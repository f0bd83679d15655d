/*
 * Runs the album-completed popup as a popup operation with no result value. It holds a reward
 * amount fixed at construction and maps the back key onto the controller's collect action.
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

    public class FishingAlbumCompletedOperation : PopupOperation<FishingAlbumCompletedController,
        FishingPopupsalbumCompletedPopupViewBase,
        VoidType>
    {
        private readonly ILogger _logger =
            LogManagerFactory.DefaultLogManager.GetLogger<FishingAlbumCompletedOperation>();

        public FishingAlbumCompletedOperation(double reward, [NotNull] IOperationContext context,
                                              [NotNull] IControllerFactory controllerFactory) :
            base(context, controllerFactory) =>
            Reward = reward;

        public double Reward { get; }

        protected override bool ManualSpinner => true;

        protected override bool ManualFogging => true;

        public override bool HandleBackKey()
        {
            if (!IsCompleted)
            {
                // The collect task is started without being awaited, so any failure reaches only
                // this class's logger. The IsCompleted check stops a back press from collecting
                // after the operation has finished. The null-conditional skips the call when no
                // controller exists.
                Controller?.OnCollectClicked().FireAndForget(_logger);
            }

            return true;
        }
    }
}
