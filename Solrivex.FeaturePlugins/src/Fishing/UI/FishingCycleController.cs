/*
 * Shows the new-cycle popup and asks the fishing service to finish the current cycle as soon as
 * the controller initializes. When OK is pressed, Hide waits for that request, plays the hide mode
 * and then completes the operation with the returned state.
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
    public class FishingCycleController : OperationControllerBase<FishingCycleOperation, FishingPopupsnewCyclePopupViewBase>
    {
        #region Other
        private readonly IFishingService _fishingService;
        private Task<FishingStateDTO> _finishCycleTask;
        #endregion
        public FishingCycleController(
        FishingPopupsnewCyclePopupViewBase view, 
        FishingCycleOperation operation,
        IFishingService fishingService)
            : base(view, operation)
        {
            _fishingService = fishingService;
        }

        protected override async Task OnInitializeAsync()
        {
            await base.OnInitializeAsync();
            
            SetupEventHandler(
                act => View.okBtnClicked += act,
                act => View.okBtnClicked -= act,
                Hide);

            // The request starts here rather than in Hide, so it runs while the popup is on
            // screen, and Hide awaits this same task.
            _finishCycleTask = _fishingService.FinishCycle();

            View.Modes_modes_show();
        }

        public async Task Hide()
        {
            // If the request faults, the exception comes out here, and the hide mode and Complete
            // are not reached.
            var state = await _finishCycleTask;

            await View.Modes.SendEventAndWait("modes_hide", false);

            Operation.Complete(state);
        }
    }
}
