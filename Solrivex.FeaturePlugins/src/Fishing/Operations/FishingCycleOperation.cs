/*
 * Runs the new-cycle popup. Unlike the other fishing popups, its result type is FishingStateDTO
 * rather than VoidType, and the back key asks the controller to hide it.
 */
namespace Solrivex.FeaturePlugins.Fishing.Operations
{
    using Solrivex.Common.Controllers;
    using Solrivex.Common.Operations;
    using Solrivex.Common.Util;
    using Solrivex.FeaturePlugins.Fishing.BaseViews;
    using Solrivex.FeaturePlugins.Fishing.UI;
    using Solrivex.Network.Api.Fishing.Dto;
    using JetBrains.Annotations;
    using MetroLog;

    public class FishingCycleOperation : PopupOperation<FishingCycleController, FishingPopupsnewCyclePopupViewBase, FishingStateDTO>
    {        
        private readonly ILogger _logger =
            LogManagerFactory.DefaultLogManager.GetLogger<FishingCycleOperation>();

        public FishingCycleOperation([NotNull] IOperationContext context, [NotNull] IControllerFactory controllerFactory):
            base(context, controllerFactory)
        {
            
        }
        
        protected override bool ManualSpinner => true;

        protected override bool ManualFogging => true;

        public override bool HandleBackKey()
        {
            if (!IsCompleted)
            {
                // Hide is fired without being awaited and only while the operation is incomplete.
                // Errors go to the logger, and true is returned either way.
                Controller?.Hide().FireAndForget(_logger);
            }

            return true;
        }
    }
}
