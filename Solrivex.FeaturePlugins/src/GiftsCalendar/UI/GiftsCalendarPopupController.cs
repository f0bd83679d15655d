/*
 * Runs the gifts calendar popup. On start it reports the display, wires the collect button and
 * draws the service's current state. Drawing maps the first seven consecutive prizes onto the day
 * boxes and badges, and the non-consecutive count onto a weekly box step. Collect runs at most
 * once. It requests the reward together with the new state, redraws, credits the consecutive and
 * then the non-consecutive reward, and completes the operation even when no rewards come back.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.GiftsCalendar.ClientEvents;
using Solrivex.FeaturePlugins.GiftsCalendar.Services;
using Solrivex.Network.Api.GiftsCalendar.Dto;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.GiftsCalendar.UI
{
    /// <summary>
    /// The calendar popup: seven daily boxes and the weekly box. Collect takes today's reward with
    /// the new state from the server, opens the box and closes the popup.
    /// </summary>
    public class GiftsCalendarPopupController : OperationControllerBase<GiftsCalendarMainPopupOperation, GiftsCalendarPopupView>
    {
        private const int DaysCount = 7;
        private const int WeeklyStepsCount = 4;

        private readonly IGiftsCalendarService _giftsCalendarService;
        private readonly IGiftsCalendarClientEvents _clientEvents;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IBalanceUpdater _balanceUpdater;

        /// <summary>
        /// Set on the first collect and never reset, because the popup completes at the end of
        /// Collect.
        /// </summary>
        private bool _collecting;

        public GiftsCalendarPopupController(GiftsCalendarPopupView view, GiftsCalendarMainPopupOperation operation,
            IGiftsCalendarService giftsCalendarService, IGiftsCalendarClientEvents clientEvents,
            IUserInfoHolder userInfoHolder, IBalanceUpdater balanceUpdater)
            : base(view, operation)
        {
            _giftsCalendarService = giftsCalendarService;
            _clientEvents = clientEvents;
            _userInfoHolder = userInfoHolder;
            _balanceUpdater = balanceUpdater;
        }

        /// <summary>
        /// Both arrays are rebuilt on each access, and index i of each matches day i.
        /// </summary>
        private Node[] DayBoxes => new[]
        {
            View.Item_0boxStates, View.Item_1boxStates, View.Item_2boxStates, View.Item_3boxStates,
            View.Item_4boxStates, View.Item_5boxStates, View.Item_6boxStates
        };

        private Node[] DayBadges => new[]
        {
            View.Item_0boxStatesbadgeStates, View.Item_1boxStatesbadgeStates, View.Item_2boxStatesbadgeStates,
            View.Item_3boxStatesbadgeStates, View.Item_4boxStatesbadgeStates, View.Item_5boxStatesbadgeStates,
            View.Item_6boxStatesbadgeStates
        };

        protected override void OnInitialize()
        {
            base.OnInitialize();

            _clientEvents.GiftsCalendarPopup(GiftsCalendarPopupEventValue.Displayed);
            SetupEventHandler(act => View.btnCollectClicked += act, act => View.btnCollectClicked -= act, Collect);

            View.Modes_show();
            ShowState(_giftsCalendarService.State);
        }

        private void ShowState(GiftsCalendarStateDto state)
        {
            var prizes = state?.ConsecutivePrizes ?? new List<GiftsCalendarPrizeDto>();
            var boxes = DayBoxes;
            var badges = DayBadges;
            // The loop covers seven days even when fewer prizes arrive. For example, with five
            // prizes, days six and seven get badges "day_6" and "day_7" and closed boxes.
            for (int i = 0; i < DaysCount; i++)
            {
                var prize = prizes.ElementAtOrDefault(i);
                badges[i].SendEvent("day_" + (prize?.Day ?? i + 1));
                boxes[i].SendEvent(DayBoxState(prize));
            }

            View.WeeklyBoxStates.SendEvent("step_" + WeeklyStep(state));
        }

        /// <summary>
        /// Collected days show open, the day that can be collected idles, later days stay closed.
        /// </summary>
        internal static string DayBoxState(GiftsCalendarPrizeDto prize)
        {
            // Rewarded is checked first, so a prize that is both rewarded and rewardable shows
            // open.
            if (prize?.Rewarded == true)
                return "box_open";
            return prize?.CanReward == true ? "box_idle" : "box_default";
        }

        /// <summary>
        /// The weekly box fills one step per collected non-consecutive day, up to its last step.
        /// </summary>
        internal static long WeeklyStep(GiftsCalendarStateDto state)
        {
            var count = state?.NonConsecutiveCount ?? 0;
            // The step is clamped to 0 through 3. For example, a count of 5 gives 3, a count of -1
            // gives 0 and a count of 2 gives 2.
            return count < 0 ? 0 : System.Math.Min(count, WeeklyStepsCount - 1);
        }

        private async Task Collect()
        {
            if (_collecting)
                return;
            _collecting = true;

            _clientEvents.GiftsCalendarPopup(GiftsCalendarPopupEventValue.CollectRewardClicked);
            var rewards = await _giftsCalendarService.CollectRewardWithState().ConfigureAwait(false);
            // A null result skips the redraw and the crediting, but the popup still closes.
            if (rewards != null)
            {
                // The redraw reads the service's State after the call rather than the returned
                // rewards.
                ShowState(_giftsCalendarService.State);
                await Credit(rewards.ConsecutiveReward, GiftsCalendarPopupEventValue.ConsecutiveRewardShown).ConfigureAwait(false);
                await Credit(rewards.NonConsecutiveReward, GiftsCalendarPopupEventValue.NonConsecutiveRewardShown).ConfigureAwait(false);
            }

            // This is reached on both branches, so a failed collect also closes the popup.
            Operation.Complete(VoidType.Value);
        }

        private async Task Credit(GiftsCalendarCollectedRewardDto reward, GiftsCalendarPopupEventValue shownEvent)
        {
            if (reward == null)
                return;

            // The shown event is reported even when the reward carries no updated user.
            _clientEvents.GiftsCalendarPopup(shownEvent, reward.Day?.ToString());
            if (reward.UpdatedUser?.User != null)
            {
                // The user info is updated before the balance update resumes from the collect
                // button's centre.
                await _userInfoHolder.UpdateUserInfoSafe(reward.UpdatedUser.User).ConfigureAwait(false);
                _balanceUpdater.ResumeUpdateWithCoin(View.BtnCollect.GetNodeCenter());
            }
        }

        protected override void OnStop()
        {
            // The Closed event is reported before the base stop runs.
            _clientEvents.GiftsCalendarPopup(GiftsCalendarPopupEventValue.Closed);
            base.OnStop();
        }
    }
}
