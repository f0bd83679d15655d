/*
 * Controller for the Hot Reels info popup. It closes the popup's operation when the close button
 * is pressed. From the manager's first three tasks it fills reward, goal and description texts,
 * and it records a displayed event when created and a closed event when stopped.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.HotReels.ClientEvents;
using Solrivex.FeaturePlugins.HotReels.Services;
using Solrivex.Network.Api.Common.Dto;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.HotReels.UI
{
    public class HotReelsInfoController : OperationControllerBase<HotReelsInfoOperation, HotReelsInfoView>
    {
        private readonly IHotReelsClientEvents _hotReelsClientEvents;

        public HotReelsInfoController(HotReelsInfoView view, HotReelsInfoOperation operation, 
            IHotReelsClientEvents hotReelsClientEvents,
            IHotReelsManager hotReelsManager) : base(view, operation)
        {
            this._hotReelsClientEvents = hotReelsClientEvents;
            
            // Registering through SetupEventHandler supplies both the attach and detach actions,
            // so the base class can remove the handler later.
            this.SetupEventHandler(
                act => this.View.closeBtnClicked += act,
                act => this.View.closeBtnClicked -= act,
                this.OnCloseClicked);

            // Fewer than three tasks, or no state, leaves every text as the view has it. Tasks
            // beyond the third are never shown.
            if (hotReelsManager.State != null && hotReelsManager.State.Tasks != null &&
                hotReelsManager.State.Tasks.Count >= 3)
            {

                // The headline spin count is the third task's reward.
                View.FsSpins.Text =
                    hotReelsManager.State.Tasks[2].Reward.Value.ToString();
                View.FsIndicatorTxt_0.Text =
                    hotReelsManager.State.Tasks[0].Reward.Value.ToString();
                View.FsIndicatorTxt_1.Text =
                    hotReelsManager.State.Tasks[1].Reward.Value.ToString();
                View.FsIndicatorTxt_2.Text =
                    hotReelsManager.State.Tasks[2].Reward.Value.ToString();

                View.RoundTxt_0.Text = hotReelsManager.State.Tasks[0].Goal.Value.ToString();
                View.RoundTxt_1.Text = hotReelsManager.State.Tasks[1].Goal.Value.ToString();
                View.RoundTxt_2.Text = hotReelsManager.State.Tasks[2].Goal.Value.ToString();
                
                // A task with goal 5 and reward 10 reads "Hit 5 Free Spins win 10 Free Spins".
                View.FsTxt_0.Text = $"Hit {hotReelsManager.State.Tasks[0].Goal.Value} Free Spins win {hotReelsManager.State.Tasks[0].Reward.Value} Free Spins";
                View.FsTxt_1.Text = $"Hit {hotReelsManager.State.Tasks[1].Goal.Value} Free Spins win {hotReelsManager.State.Tasks[1].Reward.Value} Free Spins";
                View.FsTxt_2.Text = $"Hit {hotReelsManager.State.Tasks[2].Goal.Value} Free Spins win {hotReelsManager.State.Tasks[2].Reward.Value} Free Spins";
            }
            
            // The displayed event is recorded in the constructor, so it fires once per controller
            // whether or not the texts were filled.
            _hotReelsClientEvents.TrackHotReelsInfoPopup(HotReelsCrmPopupEventValue.Displayed);

        }

        protected override void OnStop()
        {
            _hotReelsClientEvents.TrackHotReelsInfoPopup(HotReelsCrmPopupEventValue.Closed);
            base.OnStop();
        }

        private async Task OnCloseClicked()
        {
            // Completing with VoidType ends the popup operation and returns no value.
            this.Operation.Complete(VoidType.Value);
        }
    }
}
