/*
 * Group contest version of the booster controller. It reads the user from the contest info and
 * takes its toast target from the group contest controller's view. It also adds a toast whenever
 * the user's team switches between winning and losing. The winning state is remembered in
 * _wasWinning between calls of ShouldContestTypeSpecificToasts, and
 * DisplayContestTypeSpecificToasts reads it right after.
 */
using System;
using System.Linq;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Payments;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Services;
using Solrivex.Features.Contests.ClientEvents;
using Solrivex.Features.Contests.Network;
using Solrivex.Features.Contests.Services;
using Solrivex.Features.Tutorial;
using Solrivex.Features.Vip.Services;
using Solrivex.Machines.Contests.Toasts;
using Facebook.Common;
using Solrivex.Common.View;
using Solrivex.Machines.Contests.Views;
using Solrivex.Network.Api.Contests.Dto;

namespace Solrivex.Machines.Contests.Controllers.Boosters
{
    public class GroupBoostersController : BoostersControllerBase
    {
        protected override ContestUserDTO GetMyUser(IContestStateTrackingController tracker)
        {
            return tracker.GetContestInfo().Info.ContestUser;
        }

        /// <summary>
        /// At least two teams are needed. "Winning" means my team's points are strictly above those
        /// of the first other team in the list; missing points count as 0, and a missing team
        /// number counts as team 0. The first call only records the state. Example: 10 against 12
        /// is stored as losing; a later 15 against 12 flips it to winning and returns true.
        /// </summary>
        protected override bool ShouldContestTypeSpecificToasts(RunningContestInfo currentContest, ContestUserDTO myUser)
        {
            if (currentContest.Info?.TeamsInfo == null || currentContest.Info.TeamsInfo.Count < 2)
            {
                return false;
            }

            int myTeam = myUser.Team.GetValueOrDefault();
            var isWinning = currentContest.Info.TeamsInfo.First(team => team.Team == myTeam).Pts.GetValueOrDefault() >
                   currentContest.Info.TeamsInfo.First(team => team.Team != myTeam).Pts.GetValueOrDefault();

            if (!_wasWinning.HasValue)
            {
                // may end up being a bit wrong, in exactly a tie.
                _wasWinning = isWinning;
                return false;
            }

            if (isWinning != _wasWinning.GetValueOrDefault())
            {
                _wasWinning = isWinning;
                return true;
            }

            return false;
        }

        /// <summary>
        /// _wasWinning was just updated by ShouldContestTypeSpecificToasts, so it holds the new
        /// state: true shows WinningTeam, anything else shows LosingTeam.
        /// </summary>
        protected override void DisplayContestTypeSpecificToasts(RunningContestInfo currentContest, ContestUserDTO myUser)
        {
            if (_wasWinning.HasValue && _wasWinning.GetValueOrDefault())
            {
                ContestToasts.WinningTeam(BoosterToasts);
            }
            else
            {
                ContestToasts.LosingTeam(BoosterToasts);
            }
        }

        /// <summary>
        /// Finds the group contest controller through the composite controller on every access and
        /// uses its view as the toast target.
        /// </summary>
        protected override IBoosterToasts BoosterToasts
        {
            get
            {
                GroupContestController groupController = Operation.Controller
                    .GetChild<CompositeContestController>()
                    .GetChild<GroupContestController>();
                return groupController.View;
            }
        }

        public GroupBoostersController(
            GameOperation operation,
            ContestStateTrackingControllerHolder trackerHolder,
            BoostersView view,
            IPriceFormatter priceFormatter,
            IContestClientEvents contestClientEvents,
            INavigationStack navigationStack,
            IContestService contestService,
            IContestManager contestManager,
            IFbLogger fbLogger,
            IPaymentSituationsFacade paymentSituationsFacade,
            IPaymentService paymentService,
            IAnalyticsService analyticsService,
            IClientProperties clientProperties,
            ISettingsManager settingsManager,
            IUserInfoHolder userInfoHolder,
            IContestToasts contestToasts,
            IVipManager vipManager,
            IContestSettings contestSettings,
            ITutorialManager tutorialManager)
            : base(operation, trackerHolder, view, priceFormatter, contestClientEvents,
                navigationStack, contestService, contestManager, fbLogger, paymentSituationsFacade,
                paymentService, analyticsService, clientProperties, settingsManager, userInfoHolder, contestToasts,
                vipManager, contestSettings, tutorialManager)
        {
        }

        /// <summary>
        /// Null until the first comparison; only ShouldContestTypeSpecificToasts assigns it.
        /// </summary>
        private bool? _wasWinning = null;
    }
}
