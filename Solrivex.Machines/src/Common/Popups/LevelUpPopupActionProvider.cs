/*
 * Hooks level-up handling into three states of the game state machine by wrapping their existing
 * enter actions. Entering Init runs the level-up challenge check, which may start a bonus or a
 * challenge child operation, or send progress events. Entering Stopping runs a fetch of the
 * unlock-machine configuration in parallel with the old action and stores the result in
 * _levelUpConfigurationStorage. Entering Animation later passes that stored value to the unlock
 * handler, which may show a popup: BeforePopUpAction disables the HUD and may stop sounds first,
 * and the HUD and background sound are restored afterwards.
 */
using System;
using Solrivex.Common.Analytics;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.LevelUpChallenge.Services;
using Solrivex.Features.LevelUpChallenge.UI;
using Solrivex.Machines.Slots.Common.Footer;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Network.Api.Game.Dto;
using Solrivex.Network.Api.Levelup.Dto;
using Solrivex.Network.Api.Slots.Dto;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;

namespace Solrivex.Machines.Slots.Common.Popups
{
    public class LevelUpPopupActionProvider : GameComponentProvider
    {
        protected readonly GameOperation _gameOperation;
        protected readonly ILevelUpChallengeManager _levelUpChallengeManager;
        protected readonly IReelSoundModel _reelSoundModel;
        protected readonly BaseSlotSoundController _slotSoundController;
        protected readonly IUnlockMachinesHandler _unlockMachinesHandler;
        protected readonly IBetUpdaterProvider _betUpdateProvider;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly SlotSession _slotSession;
        protected readonly IAnalyticsService _analyticsService;
        /// <summary>
        /// Shared between states: written by TryGetUnlockMachineConfiguration during Stopping and
        /// read by TryUnlockMachineAndUpdateBet during Animation.
        /// </summary>
        protected LevelUpState _levelUpConfigurationStorage;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IHudCoordinator _hudCoordinator;

        public LevelUpPopupActionProvider(ServiceContainer container) : base(container)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            _unlockMachinesHandler = container.GetService<IUnlockMachinesHandler>();
            _reelSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _slotSoundController = container.GetService<BaseSlotSoundController>();
            _betUpdateProvider = container.GetService<IBetUpdaterProvider>();
            _slotSession = container.GetService<SlotSession>();
            _analyticsService = container.GetService<IAnalyticsService>();
            _hudCoordinator = container.GetService<IHudCoordinator>();
            _gameOperation = container.GetService<GameOperation>();
            _levelUpChallengeManager = container.GetService<ILevelUpChallengeManager>();
            _userInfoHolder = container.GetService<IUserInfoHolder>();
            // Subscriptions are installed last, after every service field above has been resolved.
            InitSubscriptions();
        }

        protected virtual void InitSubscriptions()
        {
            // The current enter actions are captured before being replaced, so each wrapper keeps
            // the previous behaviour; a null action falls back to an EmptyIntervalAction.
            AbstractAction animationEnter = _gameStateMachine.Animation.EnterAction;
            AbstractAction stoppingEnter = _gameStateMachine.Stopping.EnterAction;

            // The check sits inside a lambda, so its task is created only when the lazy action is
            // invoked, after the old Init action has finished, not here.
            _gameStateMachine.Init.EnterAction = new SequenceAction(_gameStateMachine.Init.EnterAction ??
                                                                           new EmptyIntervalAction(30),
                new LazyAction(() =>
                    new SequenceAction(
                new AwaitableAction(TryShowLevelUpChallengeConfiguration())
                    )
                )
            );


            // Unlocking runs after the old Animation enter action, and the lambda defers creating
            // the task until then.
            _gameStateMachine.Animation.EnterAction = new SequenceAction(animationEnter ?? new EmptyIntervalAction(30),
                new LazyAction(() =>
                    new SequenceAction(new AwaitableAction(TryUnlockMachineAndUpdateBet()))));

            // Parallel rather than sequential: the configuration fetch starts alongside the old
            // Stopping action instead of waiting for it.
            _gameStateMachine.Stopping.EnterAction = new ParallelAction(
                stoppingEnter ?? new EmptyIntervalAction(30),
                new LazyAction(()
                    => new AwaitableAction(TryGetUnlockMachineConfiguration())
                ));
        }

        protected virtual async System.Threading.Tasks.Task<LevelUpState> TryGetUnlockMachineConfiguration()
        {
            try
            {
                // If the await throws, the assignment is skipped, so the field keeps whatever an
                // earlier fetch stored while the method itself returns null.
                _levelUpConfigurationStorage = await _unlockMachinesHandler.GetUnlockMachineConfiguration();
                return _levelUpConfigurationStorage;
            }
            catch (Exception e)
            {
                if (_analyticsService != null)
                {
                    _analyticsService.LogException(e);
                }
            }

            return null;
        }

        protected virtual async System.Threading.Tasks.Task<LevelUpResult> TryUnlockMachineAndUpdateBet()
        {
            // While a respin group is in progress, unlocking is skipped until its last group. E.g.
            // with 3 groups, counters 0 and 1 return the empty machine result, and counter 2
            // proceeds.
            var respinSpecGroup = _gameStateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup;
            if (respinSpecGroup != null && (!respinSpecGroup.RespinStarted ||
                                            (respinSpecGroup.RespinStarted &&
                                             respinSpecGroup.RespinCounter < respinSpecGroup.Groups.Count - 1)))
            {
                return new LevelUpResult(new Machine());
            }

            try
            {
                // Higher bets count as available only if the response has a non-empty bet list, a
                // session exists, and the session reports a new maximum bet.
                var isHigherBetsAvailable = _gameStateMachine.CurrentResponse.Bets != null &&
                                            _gameStateMachine.CurrentResponse.Bets.Count > 0 &&
                                            _slotSession != null &&
                                            _slotSession.CheckBetsForNewMaxBet(_gameStateMachine.CurrentResponse.Bets);
                // BeforePopUpAction is handed to the handler as the step to run before any popup;
                // the HUD it disables is re-enabled right after this call returns.
                var res = await _unlockMachinesHandler.TryUnlockMachine(_levelUpConfigurationStorage, BeforePopUpAction, isHigherBetsAvailable);
                _hudCoordinator.Enable();
                _slotSoundController?.PlayBackgroundSound();
                return res;
            }
            catch (Exception e)
            {
                if (_analyticsService != null)
                {
                    _analyticsService.LogException(e);
                }
            }

            // On exception the HUD and background sound are restored here as well.
            _hudCoordinator.Enable();
            _slotSoundController?.PlayBackgroundSound();
            return LevelUpResult.Empty;
        }

        private void BeforePopUpAction(bool dontStopSounds)
        {
            // HUD is disabled and bets refreshed before the popup; sounds are stopped only when
            // dontStopSounds is false.
            _hudCoordinator.Disable();
            _betUpdateProvider.UpdateBets();
            if (!dontStopSounds)
            {
                _reelSoundModel.StartSpinSound.Stop("stop_sound");
                if (_slotSoundController != null)
                {
                    _slotSoundController.StopBackgroundSound();
                }
            }
        }

        protected async System.Threading.Tasks.Task TryShowLevelUpChallengeConfiguration()
        {
            // Acts only when the challenge is enabled, progress is present, and the manager's user
            // id matches the current user's.
            var progress = _levelUpChallengeManager.Progress;

            if (_levelUpChallengeManager.Enabled && progress != null &&
                _levelUpChallengeManager.UserId == _userInfoHolder.User.UserId)
            {
                if (progress.Completed.GetValueOrDefault())
                {
                    if (_levelUpChallengeManager.DrawDisabled)
                    {
                        //Disable showing level up challenge completed if challenge is disabled
                        return;
                    }

                    // A missing BonusPostponed or Rewarded value counts as false.
                    bool bonusPostponed = progress.BonusPostponed.HasValue && progress.BonusPostponed.GetValueOrDefault();
                    bool bonusRewarded = progress.Rewarded.HasValue && progress.Rewarded.GetValueOrDefault();

                    // The bonus starts only if it is not yet rewarded, state exists, the state is
                    // not postponed or bonus time remains, and progress is not postponed.
                    if (!bonusRewarded &&
                        _levelUpChallengeManager.State != null &&
                        (!_levelUpChallengeManager.State.IsBonusPostponed.GetValueOrDefault() ||
                         _levelUpChallengeManager.TimeToBonusEnd.TotalMilliseconds > 0) &&
                        !bonusPostponed)
                    {
                        // Progress is cleared before StartBonus is awaited.
                        _levelUpChallengeManager.Progress = null;
                        LevelUpBonusInfoDTO bonusInfo = await _levelUpChallengeManager.StartBonus();

                        await _gameOperation.Context
                            .StartChildOperation<LevelUpChallengeCompleteOperation>(bonusInfo)
                            .ConfigureAwait(false);
                    }
                }
                else
                {
                    // When progress has reached Start and no state is loaded, state is refreshed,
                    // and the start operation runs only if state then exists.
                    if (progress.Start <= progress.Progress && _levelUpChallengeManager.State == null)
                    {
                        await _levelUpChallengeManager.Refresh().ConfigureAwait(false);

                        if (_levelUpChallengeManager.State != null)
                        {
                            await _gameOperation.Context
                                .StartChildOperation<LevelUpChallengeStartOperation>(progress)
                                .ConfigureAwait(false);
                        }
                    }
                    else if (progress.Goal - progress.Progress == 1 &&
                             progress.Goal - progress.Start > 2)
                    {
                        // Reached when a state already exists or Progress is below Start, and one
                        // level is left on a span over 2: e.g. Start 10, Goal 14, Progress 13
                        // gives 1 left of 4.
                        _levelUpChallengeManager.SendLastLevelEvent();
                    }
                    else if (progress.Goal - progress.Start >= 5
                             &&
                             Math.Ceiling((progress.Goal - progress.Start).Value / 2D) ==
                             (progress.Progress - progress.Start))
                    {
                        // Fires at the rounded-up midpoint of spans of at least 5: Start 10, Goal
                        // 15 gives a span of 5, Ceiling(2.5) = 3, so it fires at Progress 13.
                        _levelUpChallengeManager.SendHalfGoalProgressEvent();
                    }
                }

                // Clearing Progress makes the progress != null check fail on later calls until
                // Progress is assigned again; the DrawDisabled early return skips this line.
                _levelUpChallengeManager.Progress = null;
            }
        }
    }
}
