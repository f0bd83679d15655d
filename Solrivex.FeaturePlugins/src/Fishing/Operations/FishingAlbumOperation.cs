/*
 * Runs the album popup as a popup operation with no result value. Its only behaviour beyond the
 * base class is sending the back key to the controller's close handler.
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

    public class FishingAlbumOperation : PopupOperation<FishingAlbumController,
        FishingPopupsalbumPopupViewBase,
        VoidType>
    {
        private readonly ILogger _logger = LogManagerFactory.DefaultLogManager.GetLogger<FishingAlbumOperation>();

        public FishingAlbumOperation([NotNull] IOperationContext context,
                                     [NotNull] IControllerFactory controllerFactory) :
            base(context, controllerFactory)
        {
        }

        protected override bool ManualSpinner => true;

        protected override bool ManualFogging => true;

        public override bool HandleBackKey()
        {
            if (!IsCompleted)
            {
                // While the operation is still running, a back press acts like the close button.
                // The task is fire-and-forget, with faults sent to the logger, and true is
                // returned even after completion.
                Controller?.OnCloseBtnClicked().FireAndForget(_logger);
            }

            return true;
        }
    }
}
