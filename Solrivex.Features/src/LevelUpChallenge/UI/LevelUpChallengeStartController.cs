/*
 * Runs the level-up challenge start popup: the goal level and the top free multiplier come from
 * the progress data passed to SetupReward, and the minutes left come from the challenge manager's
 * current state. SetupReward has to be called before initialization. Async initialization closes
 * the popup at once when there is no challenge state; otherwise it fills the timer and logs the
 * show event. The start and close buttons both trigger the challenge and complete the operation,
 * and stopping logs the close event.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Common.Util;
using Solrivex.Features.LevelUpChallenge.Services;
using Solrivex.Network.Api.Slots.Dto;
using MetroLog;
using System;
using System.Threading.Tasks;
using Pulse;
using Solrivex.Features.LevelUpChallenge.ClientEvents;

namespace Solrivex.Features.LevelUpChallenge.UI
{
    public class LevelUpChallengeStartController : OperationControllerBase<LevelUpChallengeStartOperation, LevelUpChallengeStartView>
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(LevelUpChallengeStartController));

        private readonly IBalanceUpdater _balanceUpdater;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IAppSettings _appSettings;
        private readonly ISharingManager _sharingManager;
        private readonly ILevelUpChallengeManager _levelUpChallengeManager;
        private readonly ILevelUpChallengeClientEvents _levelUpChallengeClientEvents;
        
        /// <summary>
        /// Null until SetupReward runs. OnInitialize reads it without a null check, so SetupReward
        /// must be called first.
        /// </summary>
        private LevelUpChallengeProgressDTO _bonusInfo;
        public LevelUpChallengeStartController(LevelUpChallengeStartView view,
            LevelUpChallengeStartOperation operation,
            IBalanceUpdater balanceUpdater,
            IAuthorizationHolder authorizationHolder,
            IAppSettings appSettings,
            ILevelUpChallengeManager levelUpChallengeManager,
            ILevelUpChallengeClientEvents levelUpChallengeClientEvents) : base(view, operation)
        {
            _balanceUpdater = balanceUpdater;
            _authorizationHolder = authorizationHolder;
            _appSettings = appSettings;
            _levelUpChallengeManager = levelUpChallengeManager;
            _levelUpChallengeClientEvents = levelUpChallengeClientEvents;
            // Close does the same as start, so any dismissal triggers the challenge.
            SetupEventHandler(act => View.startBtnClicked += act, act => View.startBtnClicked -= act, () => OnStartClicked());
            SetupEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, () => OnStartClicked());
        }

        public void SetupReward(LevelUpChallengeProgressDTO bonusInfo)
        {
            _bonusInfo = bonusInfo;
        }

        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            // A missing goal or multiplier is shown as 0.
            View.GoalLvlTxt.Text = NumberFormatter.Format(_bonusInfo.Goal.GetValueOrDefault());
            View.MultiplierTxt.Text = NumberFormatter.Format(_bonusInfo.MaxFreeMutliplier.GetValueOrDefault());
        }

        protected override async Task OnInitializeAsync()
        {
            // The base initialization is awaited before the state is read.
            await base.OnInitializeAsync();
            // Without a challenge state the popup closes before the timer or the show event.
            if (_levelUpChallengeManager.State == null)
            {
                // Completing here skips both the timer text and the show event, so a popup closed
                // this way logs no show.
                Operation.Complete(VoidType.Value);
                return;
            }
            // TimeToEnd is in milliseconds and is rounded up to whole minutes, e.g. 90500 ms gives
            // 1.508 minutes, shown as 2.
            View.TimerTxt.Text = (Math.Ceiling((_levelUpChallengeManager.State.TimeToEnd.GetValueOrDefault() / 1000.0) / 60)).ToString();            
            // The show event is sent only after the timer text is set, so it runs only when a
            // state exists.
            _levelUpChallengeClientEvents.StartPopupEvent(LevelUpChallengeEventValue.Show);
        }

        protected override async Task OnStopAsync()
        {
            await base.OnStopAsync().ConfigureAwait(false);
            // The close event is logged only after the base stop has finished.
            _levelUpChallengeClientEvents.StartPopupEvent(LevelUpChallengeEventValue.Close);
        }

        /// <summary>
        /// Called from both buttons and the back key; each call triggers the challenge again.
        /// </summary>
        public async Task OnStartClicked()
        {
            Log.Trace("OnStartClicked");
            // The challenge is triggered before the operation completes, so whoever waits on the
            // operation finds the challenge already triggered.
            _levelUpChallengeManager.TriggerChallenge();
            
            Operation.Complete(VoidType.Value);
        }
    }
}
