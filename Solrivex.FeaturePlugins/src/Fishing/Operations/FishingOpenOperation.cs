/*
 * Opens the fishing main page as a popup operation marked with SuspendAll. Its back key returns
 * true without any controller action.
 */
namespace Solrivex.FeaturePlugins.Fishing.Operations
{
    using Solrivex.Common.Controllers;
    using Solrivex.Common.Operations;
    using Solrivex.Common.Util;
    using Solrivex.FeaturePlugins.Fishing.BaseViews;
    using Solrivex.FeaturePlugins.Fishing.UI;
    using Solrivex.Features.Common.ExecutionWrappers;
    using JetBrains.Annotations;
    using MetroLog;

    [SuspendAll]
    public class FishingOpenOperation : PopupOperation<FishingController, FishingMainPageViewBase, VoidType>
    {
        public FishingOpenOperation([NotNull] IOperationContext context, [NotNull] IControllerFactory controllerFactory) :
            base(context, controllerFactory)
        {
        }

        protected override bool ManualSpinner => true;

        protected override bool ManualFogging => true;

        /// <summary>
        /// There is no close or hide call here, so the back key never dismisses the main page
        /// through this class.
        /// </summary>
        public override bool HandleBackKey() => true;
    }
}
