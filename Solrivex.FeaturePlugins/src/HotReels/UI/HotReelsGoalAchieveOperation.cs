/*
 * Shows the goal-achieved popup on the same scene as the prize collection popup. The controller
 * reads the current campaign state from the manager. It picks the round scene with the index
 * helper it shares with the collect-prize controller, fills in the reward and goal of the latest
 * reached task, and always shows the free-spins mode. Play, close and the back key all finish the
 * operation. Displayed is tracked on initialize and closed on stop.
 */
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.HotReels.ClientEvents;
using Solrivex.FeaturePlugins.HotReels.Services;

namespace Solrivex.FeaturePlugins.HotReels.UI
{
    /// <summary>
    /// Tells the player a goal was hit and what the next one pays; play closes it.
    /// </summary>
    public class HotReelsGoalAchieveOperation : PopupOperation<HotReelsGoalAchieveController, HotReelsCollectPrizeView, VoidType>
    {
        public HotReelsGoalAchieveOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
        }

        /// <summary>
        /// Always swallows the back key and completes the operation only if no button has already
        /// done so.
        /// </summary>
        public override bool HandleBackKey()
        {
            if (!IsCompleted)
                Complete(VoidType.Value);
            return true;
        }
    }

    public class HotReelsGoalAchieveController : OperationControllerBase<HotReelsGoalAchieveOperation, HotReelsCollectPrizeView>
    {
        private readonly IHotReelsClientEvents _hotReelsClientEvents;
        private readonly IHotReelsManager _hotReelsManager;

        public HotReelsGoalAchieveController(HotReelsCollectPrizeView view, HotReelsGoalAchieveOperation operation,
            IHotReelsClientEvents hotReelsClientEvents, IHotReelsManager hotReelsManager) : base(view, operation)
        {
            _hotReelsClientEvents = hotReelsClientEvents;
            _hotReelsManager = hotReelsManager;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            _hotReelsClientEvents.TrackHotReelsGoalsAchievedPopup(HotReelsCrmPopupEventValue.Displayed);
            SetupEventHandler(act => View.playBtnClicked += act, act => View.playBtnClicked -= act, Close);
            SetupEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, Close);
            View.ShareChb.Hidden = true;

            var state = _hotReelsManager.State;
            // The round scene comes from the number of reached tasks. Two reached tasks give index
            // 1; none or one give 0; four are capped at 2.
            View.Modes.SendEvent("show_round_" + HotReelsCollectPrizeController.RoundIndex(state));
            // Takes the last task whose progress has reached its goal. A task with a null goal
            // never matches, because a lifted comparison with null is false. When nothing has been
            // reached, both texts keep what the scene shows by default.
            var reached = state?.Tasks?.LastOrDefault(t => t.Progress >= t.Goal);
            if (reached != null)
            {
                // A missing reward or goal is shown as 0.
                View.FsWinTxt.Text = NumberFormatter.Format(reached.Reward ?? 0, 0);
                View.ForFsTxt.Text = NumberFormatter.Format(reached.Goal ?? 0, 0);
            }
            // A goal popup never lists boosters, so the free-spins mode is always used.
            View.WinController.SendEvent("fs");
        }

        private Task Close()
        {
            if (!Operation.IsCompleted)
                Operation.Complete(VoidType.Value);
            return Task.CompletedTask;
        }

        protected override void OnStop()
        {
            // Closed is tracked here rather than in Close, so it is recorded once the controller
            // stops, whichever way the popup ended.
            _hotReelsClientEvents.TrackHotReelsGoalsAchievedPopup(HotReelsCrmPopupEventValue.Closed);
            base.OnStop();
        }
    }
}
