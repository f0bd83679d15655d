/*
 * Runs the level-up popup. Setup must supply the machines, the level config and the optional gift
 * before OnInitializeAsync reads them. Initialization logs each machine and the level number
 * through _fbLogger, shows the level, wires the collect button, and offers a sharing checkbox when
 * there is a gift and the session isn't standalone. A collect click may share, resumes the balance
 * update from the button position, waits 700 on GameTimer, then completes the operation with an
 * empty result. Stopping resumes balance updates.
 */
namespace Solrivex.Lobby.Lobby.UnlockMachines
{
    using System.Threading.Tasks;
    using Common.Analytics;
    using Common.Controllers;
    using Common.Services;
    using Common.Analytics.AppsFlyerEvents;
    using Common.Operations;
    using Common.Social;
    using Common.View;
    using Facebook.Common;
    using Network.Api.Common.Dto;
    using Network.Api.Game.Dto;
    using Pulse;
    using System.Collections.Generic;

    public class LevelUpController : OperationControllerBase<LevelUpPopupOperation, LevelUpPopup>
    {
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly IAppSettings _appSettings;
        private readonly ISharingManager _sharingManager;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IAnalyticsService _analytics;
        private LevelConfig _levelConfig;
        private IList<Machine> _games;
        private LevelUpGift _levelUpGift;
        private readonly IFbLogger _fbLogger;

        public LevelUpController(
            LevelUpPopup view, 
            LevelUpPopupOperation operation, 
            IViewFactory viewFactory, 
            IGameIconProvider gameIconProvider,
            IBalanceUpdater balanceUpdater,
            IAppSettings appSettings,
            ISharingManager sharingManager,
            IAuthorizationHolder authorizationHolder, 
            IAnalyticsService analytics,
            IFbLogger fbLogger)
            : base(view, operation)
        {
            _balanceUpdater = balanceUpdater;
            _appSettings = appSettings;
            _sharingManager = sharingManager;
            _authorizationHolder = authorizationHolder;
            _analytics = analytics;
            _fbLogger = fbLogger;
        }

        protected override async Task OnInitializeAsync()
        {
            // A null _games throws here. An empty list logs no machines.
            foreach (var game in _games)
            {
                _fbLogger.LogAchievement("machine", game.Id);
            }

            View.SetLevel(_levelConfig);
            // Passes both the subscribe and the unsubscribe delegate for collectBtnClicked along
            // with the handler.
            SetupEventHandler(act => View.collectBtnClicked += act, act => View.collectBtnClicked -= act, CollectClicked);

            // Uses the same conditions as ShareIfNeeded, so sharing can only happen when the
            // checkbox was offered.
            if (!_authorizationHolder.IsStandAlone && _levelUpGift != null)
            {
                View.ShowSharingCheckbox(_sharingManager.DefaultCheckState);
            }

            _fbLogger.LogLevel(_levelConfig.LevelNumber);

            // Track the level achieved event if the player reaches level 5, 10 or 16
            if (new List<int> {5, 10, 16}.Contains(_levelConfig.LevelNumber))
            {
                _analytics.TrackEvent(new LevelAchievedEvent(_levelConfig.LevelNumber));
            }
        }

        public void Setup(IList<Machine> games, LevelConfig levelConfig, LevelUpGift levelUpGift)
        {
            _games = games;
            _levelConfig = levelConfig;
            _levelUpGift = levelUpGift;
        }
        
        private async Task CollectClicked()
        {
            ShareIfNeeded();
            _balanceUpdater.ResumeUpdateWithCoin(View.GetCollectPosition());
            // Completion waits until after the coin resume has started. Because of
            // ConfigureAwait(false), Complete may run off the original context.
            await GameTimer.Wait(700).ConfigureAwait(false);
            Operation.Complete(LevelUpResult.Empty);
        }

        private void ShareIfNeeded()
        {
            if (!_authorizationHolder.IsStandAlone && _levelUpGift != null && View.SharingChecked)
            {
                // Sets the Sharing setting to true before sharing. The share task is not awaited,
                // so collecting goes on without waiting for it.
                _appSettings.Sharing = true;
                _sharingManager.ShareLevelUp(_levelUpGift.Level, _levelUpGift.Gift.Id).ConfigureAwait(false);
            }
        }

        protected override void OnStop()
        {
            // Resumes with true each time the controller stops, whether or not CollectClicked ran.
            _balanceUpdater.ResumeUpdate(true);
        }
    }
}
