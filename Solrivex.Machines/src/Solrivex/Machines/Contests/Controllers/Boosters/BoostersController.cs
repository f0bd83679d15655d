/*
 * Adapts the shared booster controller logic to one contest type by supplying three things: how to
 * find the current player's own entry, when to show a "you are close" toast, and which view
 * displays booster toasts. The player's entry is looked up by user id in the tracker's opponents
 * list for the contest manager's range. A set of contest ids shared between the check and the
 * display method limits the toast to once per contest. Toasts go to the view of the
 * ContestController found beneath the CompositeContestController of the operation's controller.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Features.Contests.ClientEvents;
using Solrivex.Features.Contests.Network;
using Solrivex.Features.Contests.Services;
using Solrivex.Features.Tutorial;
using Solrivex.Features.Vip.Services;
using Solrivex.Machines.Contests.Toasts;
using Solrivex.Machines.Contests.Views;
using Solrivex.Network.Api.Contests.Dto;
using Facebook.Common;

namespace Solrivex.Machines.Contests.Controllers.Boosters
{
    public class BoostersController : BoostersControllerBase
    {
        /// <summary>
        /// Ids of contests that have already shown the toast; ids are only ever added, so a contest
        /// that got the toast is refused by ShouldContestTypeSpecificToasts for the rest of this
        /// controller's life.
        /// </summary>
        private readonly HashSet<long> _youAreCloseBoosterToastContests = new HashSet<long>();

        public BoostersController(GameOperation operation, ContestStateTrackingControllerHolder trackerHolder, BoostersView view, 
            IPriceFormatter priceFormatter, IContestClientEvents contestClientEvents,
            INavigationStack navigationStack, IContestService contestService, 
            IContestManager contestManager, IFbLogger fbLogger, IPaymentSituationsFacade paymentSituationsFacade,
            IPaymentService paymentService, IAnalyticsService analyticsService, IClientProperties clientProperties,
            ISettingsManager settingsManager, IUserInfoHolder userInfoHolder, IContestToasts contestToasts,
            IVipManager vipManager, IContestSettings contestSettings,
            ITutorialManager tutorialManager) : base(operation, trackerHolder, view, priceFormatter, contestClientEvents,
            navigationStack, contestService, contestManager, fbLogger, paymentSituationsFacade,
            paymentService, analyticsService, clientProperties, settingsManager, userInfoHolder, contestToasts,
            vipManager, contestSettings, tutorialManager)
        {
        }

        protected override ContestUserDTO GetMyUser(IContestStateTrackingController tracker)
        {
            // Yields null when the tracker has no value, no opponents, or no entry whose UserId
            // matches the logged-in user.
            return tracker.GetOpponentsAndPrize(ContestManager.Range)?.Value?.Opponents?.FirstOrDefault(op => op.UserId == UserInfoHolder.User.UserId);
        }

        protected override void DisplayContestTypeSpecificToasts(RunningContestInfo currentContest, ContestUserDTO myUser)
        {
            // The id is recorded before the toast is shown, so the next check for this contest
            // returns false.
            _youAreCloseBoosterToastContests.Add(currentContest.Info.Id);
            ContestToasts.YouAreClose(BoosterToasts);
        }

        protected override bool ShouldContestTypeSpecificToasts(RunningContestInfo currentContest, ContestUserDTO myUser)
        {
            // A null myUser makes the lifted comparison false, so no toast. The window is place 6
            // to 20 inclusive with strictly more than 5 and fewer than 10 minutes left: place 7
            // with 7.5 minutes gives true, while place 5, place 21 or exactly 10 minutes give
            // false.
            if (!_youAreCloseBoosterToastContests.Contains(currentContest.Info.Id) &&
                myUser?.Place >= 6 && 
                myUser.Place <= 20 &&
                currentContest.LeftTime.TotalMinutes > 5 &&
                currentContest.LeftTime.TotalMinutes < 10)
            {
                return true;
            }

            return false;
        }

        protected override IBoosterToasts BoosterToasts
        {
            get
            {
                // Resolved again on every access rather than stored, so it follows the current
                // controller tree.
                ContestController contestController = Operation.Controller.GetChild<CompositeContestController>().GetChild<ContestController>();
                return contestController.View;
            }
        }
    }
}
