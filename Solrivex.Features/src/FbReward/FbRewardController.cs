/*
 * Runs the social reward popup. The operation hands it the bonus and loyalty points through
 * SetBonus. OnStart shows the popup, writes the points and schedules the coin count-up. The
 * collect button tracks the collect event and completes the operation four seconds later. OnStop
 * detaches the button handler, cancels a count-up still pending, resumes balance updates and
 * tracks the close event.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Compensations;
using Solrivex.Features.Compensations.Services;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.FbReward
{
    public class FbRewardController : OperationControllerBase<FbRewardPopupOperation, FbRewardView>
    {
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly IAnalyticsService _analytics;
        private double _bonus;
        private int _loyaltyPoints;
        /// <summary>
        /// Holds the token of the delayed count-up so that OnStop can cancel it.
        /// </summary>
        private CancellationTokenSource _startCts;

        public FbRewardController(FbRewardView view, FbRewardPopupOperation operation, IBalanceUpdater balanceUpdater, IAnalyticsService analytics) : base(view, operation)
        {
            _balanceUpdater = balanceUpdater;
            _analytics = analytics;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            View.collectBtnClicked += OnClicked;
        }

        /// <summary>
        /// The 4000 ms wait comes before Complete, so the popup stays open while it runs; after
        /// ConfigureAwait(false) the completion may run off the calling context.
        /// </summary>
        private async void OnClicked()
        {
            _analytics.TrackEvent(new FBRewardEvent(FBRewardValue.Collected));
            await Pulse.GameTimer.Wait(4000).ConfigureAwait(false);
            Operation.Complete(VoidType.Value);
        }

        protected override void OnStart()
        {
            base.OnStart();
            View.popup_show();
            View.SetLoyaltyPoints(_loyaltyPoints);
            // The count-up starts 650 ms later on the game context, unless the popup stops first.
            // It counts up to _bonus, the coins that SetBonus took from the bonus.
            _startCts = new CancellationTokenSource();
            var token = _startCts.Token;
            Task.Delay(650, token).ContinueWith(t => Pulse.ContextMarshaller.Marshal(View.Game, () => View.StartBalanceAction(_bonus)), token,
                TaskContinuationOptions.OnlyOnRanToCompletion, TaskScheduler.Default);
        }

        /// <summary>
        /// Sums the Value of every coin gift inside compensations that carry coins; a null bonus or
        /// a null compensation list gives 0. For example, coin gifts of 100 and 250 give 350. This
        /// must run before OnStart, which reads both fields.
        /// </summary>
        public void SetBonus(SocialBonusInfoDTO bonus, int loyaltyPoints)
        {
            _bonus = bonus?.Compensations?.Where(c => c.HasCurrency(CurrencyType.Coins)).SelectMany(c => c.Gifts)
                .Where(g => g.CurrencyType == CurrencyType.Coins.GetDescription()).Sum(g => g.Value) ?? 0;
            _loyaltyPoints = loyaltyPoints;
        }

        protected override void OnStop()
        {
            base.OnStop();
            View.collectBtnClicked -= OnClicked;
            _startCts?.Cancel();
            _balanceUpdater.ResumeUpdate(true);
            _analytics.TrackEvent(new FBRewardEvent(FBRewardValue.Closed));
        }
    }
}
