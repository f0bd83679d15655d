/*
 * Hosts the map-completed popup. It passes the reward step to the controller in OnCreated, uses
 * manual animation and fogging, and waits for the popup's hide event before base finish. The back
 * key completes it directly and skips the controller's coin animation.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.LevelMap.ClientEvents;
using Solrivex.Network.Api.Slots.Dto;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.LevelMap.UI
{
    public class LevelMapCompletedOperation : PopupOperation<LevelMapCompletedController, LevelMapCompletedView, VoidType>
    {
        /// <summary>
        /// May be null; the controller then shows the current level's balance bonus.
        /// </summary>
        private readonly LevelMapRewardedStepDTO _rewardStep;
        private readonly ILevelMapClientEvents _levelMapClientEvents;

        public LevelMapCompletedOperation(LevelMapRewardedStepDTO rewardStep, IOperationContext context, IControllerFactory controllerFactory, ILevelMapClientEvents levelMapClientEvents)
            : base(context, controllerFactory)
        {
            _rewardStep = rewardStep;
            _levelMapClientEvents = levelMapClientEvents;
        }

        protected override void OnCreated()
        {
            base.OnCreated();
            Controller.SetupReward(_rewardStep);
        }

        protected override bool ManualAnimation => true;
        protected override bool ManualFogging => true;
        protected override bool LazyHide => false;

        protected override async Task FinishExecution()
        {
            await View.PopupHolder.Popup.SendEventAndWait("hide_popup").ConfigureAwait(false);
            await base.FinishExecution().ConfigureAwait(false);
        }

        public override bool HandleBackKey()
        {
            // If operation isn't completed yet, complete it.
            // If operation already completed (on ok btn clicked) do nothing.
            if (!IsCompleted)
            {
                // The operation completes before the close is logged; unlike the OK path, no coin
                // animation runs here.
                Complete(VoidType.Value);

                _levelMapClientEvents.PopupEvent(LevelMapPopup.MapCompleted, LevelMapPopupEventValue.CloseClicked);
            }

            return true;
        }
    }
}
