/*
 * Runs the caught-fish popup. It carries the list of catch results given at construction and maps
 * the back key to the controller's close handler.
 */
namespace Solrivex.FeaturePlugins.Fishing.Operations
{
    using System.Collections.Generic;
    using Solrivex.Common.Controllers;
    using Solrivex.Common.Operations;
    using Solrivex.Common.Util;
    using Solrivex.FeaturePlugins.Fishing.BaseViews;
    using Solrivex.FeaturePlugins.Fishing.UI;
    using Solrivex.Network.Api.Fishing.Dto;
    using JetBrains.Annotations;
    using MetroLog;

    public class FishingCatchResultOperation : PopupOperation<FishingCatchResultController,
        FishingPopupscaughtFishPopupViewBase,
        VoidType>
    {
        private readonly ILogger _logger =
            LogManagerFactory.DefaultLogManager.GetLogger<FishingCatchResultOperation>();

        public FishingCatchResultOperation([NotNull] List<FishingCatchResultDTO> results,
                                           [NotNull] IOperationContext context,
                                           [NotNull] IControllerFactory controllerFactory) :
            base(context, controllerFactory) =>
            Results = results;

        /// <summary>
        /// This is the same list instance passed to the constructor, and no copy is made. Entries
        /// therefore change here if the caller keeps editing that list.
        /// </summary>
        public List<FishingCatchResultDTO> Results { get; }

        protected override bool ManualSpinner => true;

        protected override bool ManualFogging => true;

        public override bool HandleBackKey()
        {
            if (!IsCompleted)
            {
                // Close runs only while the operation is incomplete and is not awaited. Its faults
                // are logged rather than thrown, and true is returned in every case.
                Controller?.OnCloseBtnClicked().FireAndForget(_logger);
            }

            return true;
        }
    }
}
