/*
 * Drives the daily bonus popup: it sets up the roulette from the bonus info, plays the game on the
 * bonus service when spin is pressed, shows the result, and on collect may share it before
 * completing the operation. The owning operation hands in the bonus info, and the view raises the
 * spin and collect events. The game result is kept in _result between the spin and collect
 * handlers. Handlers are wrapped so that an exception escaping one is logged and completes the
 * operation instead of leaving the popup open.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Controllers;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Operations;
using Solrivex.Common.Security;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Common.Util;
using Solrivex.Features.DailyBonus.ClientEvents;
using Solrivex.Features.Login.Initialization;
using Solrivex.Network.Api.Bonus.Dto;
using Solrivex.Shared.Utils;
using MetroLog;
using Pulse;
using Pulse.FireAndForget;

#pragma warning disable 618

namespace Solrivex.Features.DailyBonus.UI
{
    public class DailyBonusController : OperationControllerBase<DailyBonusOperation, DailyBonusView>
    {
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IAppSettings _appSettings;
        private readonly IBonusService _bonusService;
        private readonly IAnalyticsService _analytics;
        private readonly ISharingManager _sharingManager;
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly IBonusHolder _bonusHolder;
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(typeof(DailyBonusController), null);

        public DailyBonusController(DailyBonusView view, DailyBonusOperation operation, IAuthorizationHolder authorizationHolder, IAppSettings appSettings,
            IBonusService bonusService, IAnalyticsService analytics, ISharingManager sharingManager, IBalanceUpdater balanceUpdater, IBonusHolder bonusHolder)
            : base(view, operation)
        {
            _authorizationHolder = authorizationHolder;
            _appSettings = appSettings;
            _bonusService = bonusService;
            _analytics = analytics;
            _sharingManager = sharingManager;
            _balanceUpdater = balanceUpdater;
            _bonusHolder = bonusHolder;
        }

        /// <summary>
        /// Must be set through SetDailyBonusInfo before use; OnInitialize passes it to the view,
        /// and SpinBtnClicked reads DaysInARow from it without a null check.
        /// </summary>
        private DailyBonusInfo _dailyBonusInfo;
        /// <summary>
        /// Filled by a successful spin and read by CollectClicked to decide on sharing and to get
        /// the balance bonus and gift id.
        /// </summary>
        private DailyBonusGameResult _result;

        public void SetDailyBonusInfo(DailyBonusInfo dailyBonusInfo)
        {
            _dailyBonusInfo = dailyBonusInfo;
        }

        protected override void OnInitialize()
        {
            SetupEventHandler(act => View.SpinBtnClicked += act,
                act => View.SpinBtnClicked -= act,
                SpinBtnClicked);

            SetupEventHandler(act => View.CollectBtnClicked += act,
                act => View.CollectBtnClicked -= act,
                CollectClicked);

            _analytics.TrackEvent(new DailyBonusDisplayEvent("daily_bonus"), false);
            _analytics.TrackScreen("Daily Bonus");

            View.InitRouletteParams(_dailyBonusInfo);
        }

        /// <summary>
        /// Ends the popup after optional sharing and a fixed wait; balance updates are resumed here
        /// and again in OnStop.
        /// </summary>
        private async Task CollectClicked()
        {
            _analytics.TrackEvent(new CollectBonusClickEvent("daily_easter"), false);
            _balanceUpdater.ResumeUpdate(false);

            View.Mode_collect();
            // Sharing needs a session that is not standalone, a gift in the result and the view's
            // sharing box checked, and it also turns the Sharing setting on.
            if (!_authorizationHolder.IsStandAlone && _result.DailyBonusPlayedGift != null && View.SharingChecked)
            {
                _appSettings.Sharing = true;
                await _sharingManager.ShareDailyBonus(_result.GameResults.BalanceBonus, _result.DailyBonusPlayedGift.Id).ConfigureAwait(false);
            }
            // Keeps the collect mode on screen for 3000 ms before the operation completes.
            await Task.Delay(3000).ConfigureAwait(false);

            Operation.Complete(VoidType.Value);
        }

        protected override Func<Task> WrapSafeHandler(Func<Task> task)
        {
            // Layers IgnoreExceptionAndComplete over the base wrapping, so a failing spin or
            // collect handler closes the popup.
            return base.WrapSafeHandler(task).Wrap(IgnoreExceptionAndComplete);
        }

        protected override bool IgnoreNoInternet
        {
            get { return false; }
        }

        /// <summary>
        /// On success nothing is completed here and the handler itself decides; on any exception
        /// the error is logged and the operation completes.
        /// </summary>
        private async Task IgnoreExceptionAndComplete(Func<Task> task)
        {
            try
            {
                await task().ConfigureAwait(false);
            }
            catch (Exception e)
            {
                Log.Error("Exception in daily bonus", e);

                Operation.Complete(VoidType.Value);
            }
        }

        private async Task SpinBtnClicked()
        {
            // The view enters spin mode with the button disabled and the wheel turning before the
            // server is called.
            View.Mode_spin();
            View.SpinBtn_dis();
            View.SpinWheel();

            // The rest of the handler continues through a new TaskFactory rather than the current
            // context.
            await SwitchContext.To(new TaskFactory(), TaskCreationOptions.DenyChildAttach);

            var exists = false;
            try
            {
                _result = await _bonusService.PlayDailyBonusGame().ConfigureAwait(false);

                if (_result != null)
                {
                    // A played game clears the holder's pending bonus info.
                    _bonusHolder.DailyBonusInfo = null;

                    // For example, DaysInARow 0 tracks only Regular, 3 tracks Retention and
                    // Regular, and 4 or more tracks Retention and Super.
                    if( _dailyBonusInfo.DaysInARow != 0 )
                        _analytics.TrackEvent("DailyBonus", "Retention");

                    if (_dailyBonusInfo.DaysInARow < 4)
                        _analytics.TrackEvent("DailyBonus", "Regular");
                    else
                        _analytics.TrackEvent("DailyBonus", "Super");

                    await View.SetPlayResult(_dailyBonusInfo, _result, !_authorizationHolder.IsStandAlone, _sharingManager.DefaultCheckState).ConfigureAwait(false);
                }
                else
                {
                    // A null result closes the popup without showing a result.
                    Log.Error("PlayDailyBonusGame returned null");
                    Operation.Complete(VoidType.Value);
                }
            }
            catch (AlreadyPlayedDailyBonusException)
            {
                // Only this exception is caught here; the flag moves recovery past the try block,
                // and other exceptions reach IgnoreExceptionAndComplete.
                exists = true;
            }

            if (exists)
            {
                // The bonus was already played, so the pending bonus is reset and user info
                // reloaded through InitUserInfoOperation before the popup completes.
                _bonusHolder.ResetDailyBonus();

                await Operation.Context.StartOperation<InitUserInfoOperation>().ConfigureAwait(false);
                Operation.Complete(VoidType.Value);
            }
        }

        protected override void OnStop()
        {
            base.OnStop();
            // Resumes balance updates on every stop, including paths that never reach
            // CollectClicked.
            _balanceUpdater.ResumeUpdate(false);
        }
    }
}
