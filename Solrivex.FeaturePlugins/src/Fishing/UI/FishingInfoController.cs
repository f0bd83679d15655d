/*
 * Shows the info popup and completes its operation with VoidType.Value when the close button is
 * pressed, so the operation carries no result data.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Fishing.BaseViews;
using Solrivex.FeaturePlugins.Fishing.Operations;
using Solrivex.FeaturePlugins.Fishing.Services;
using Solrivex.Machines.Common;
using Solrivex.Network.Api.Fishing.Dto;

namespace Solrivex.FeaturePlugins.Fishing.UI
{
    public class FishingInfoController :
        OperationControllerBase<FishingInfoOperation, FishingPopupsInfoPopupViewBase>
    {
        public FishingInfoController(
            FishingPopupsInfoPopupViewBase view,
            FishingInfoOperation operation)
            : base(view, operation)
        {
        }

        protected override async Task OnInitializeAsync()
        {
            await base.OnInitializeAsync();


            SetupEventHandler(
                act => View.closeBtnClicked += act,
                act => View.closeBtnClicked -= act,
                OnCloseBtnClicked);
            View.Modes_modes_show();
        }

        /// <summary>
        /// The handler does no asynchronous work, so it returns an already-completed task to fit
        /// the Task-returning handler that SetupEventHandler is given.
        /// </summary>
        public Task OnCloseBtnClicked()
        {
            Operation.Complete(VoidType.Value);
            return Task.CompletedTask;
        }
    }
}
