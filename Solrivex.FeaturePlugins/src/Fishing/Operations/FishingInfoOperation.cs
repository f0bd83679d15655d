/*
 * Runs the fishing info popup with no result value. The only thing it adds is a back-key handler
 * that closes the popup through the controller.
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

    public class FishingInfoOperation : PopupOperation<FishingInfoController, FishingPopupsInfoPopupViewBase, VoidType>
    {
        private readonly ILogger _logger = LogManagerFactory.DefaultLogManager.GetLogger<FishingInfoOperation>();

        public FishingInfoOperation([NotNull] IOperationContext context, [NotNull] IControllerFactory controllerFactory) :
            base(context, controllerFactory)
        {
        }

        protected override bool ManualSpinner => true;

        protected override bool ManualFogging => true;

        public override bool HandleBackKey()
        {
            if (!IsCompleted)
            {
                // After completion, a back press does nothing but return true. Before that, the
                // close task runs unawaited and any failure is logged.
                Controller?.OnCloseBtnClicked().FireAndForget(_logger);
            }

            return true;
        }
    }
}
