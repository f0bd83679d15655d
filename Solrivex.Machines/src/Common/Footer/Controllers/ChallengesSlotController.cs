/*
 * Decides when the footer shows a challenge tip toast and when the challenge bet indicator is on.
 * It reads the current task from the challenge manager and looks up a condition per task type,
 * which reports whether the player's setup already satisfies the task. An unmet condition leads to
 * a toast, and a met one enables the indicator. Bet changes, new bets, fast-spin toggles and
 * challenge state changes re-evaluate the indicator. The ToastChallengesListener built here drives
 * TryShowToast, HideToasts and indicator switching from slot state machine transitions. A spin
 * counter rations toasts to one every configured number of spins. Dispose removes the four
 * subscriptions made in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ReelEngine.NetAPI;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Challenges.Services;
using Solrivex.Features.Common;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Solrivex.Network.Api.Challenge.Dto;
using Pulse;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Solrivex.Machines.Slots.GameComponentsProviders;
using ChallengeState = Solrivex.Features.Challenges.Services.ChallengeState;

namespace Solrivex.Machines.Slots.Common.Footer.Controllers
{
	public class ChallengesSlotController : BaseSlotController<ToastChallengesView>, IStateMachineListenerController, IDisposable
	{
        private readonly IClientProperties _clientProperties; 
        private readonly IChallengeManager _challengeManager;
        private readonly IChallengeIndicatorController _challengeIndicatorController;
        private readonly FastSpinsController _fastSpinController;
        private readonly SlotSession _slotSession;
        /// <summary>
        /// Counts accelerate phases since the last reset. A toast is allowed only when the counter
        /// is a multiple of the task's spin interval.
        /// </summary>
        private int _spinCounter;
        /// <summary>
        /// Maps task type to a check of whether the player meets the task's requirement. The
        /// argument is true when a toast decision is being made and false for indicator or reset
        /// decisions.
        /// </summary>
        private readonly Dictionary<string, Func<bool, bool>> _appearanceCondition;
        /// <summary>
        /// Only the bet-dependent task types, re-checked when new bets become available.
        /// </summary>
        private readonly Dictionary<string, Func<bool, bool>> _onNewBetsAppearanceCondition;
        private BetHelper _betHelper;
       
        public IStateMachineListener StateMachineListener { get; set; }
        
        public ChallengesSlotController(ToastChallengesView view, ServiceContainer container, FastSpinsController fastSpinsController) : base(view, container)
        {
            _clientProperties = container.GetService<IClientProperties>();
            _challengeManager = container.GetService<IChallengeManager>();
            _challengeIndicatorController = container.GetService<IChallengeIndicatorController>();
            _fastSpinController = fastSpinsController;
            _slotSession = container.GetService<SlotSession>();
            _betHelper = new BetHelper(_slotSession);

            var timeAccelerationProvider = container.GetService<GameTimeAccelerationProvider>();
            var isFastSpeedAvailable = timeAccelerationProvider.IsFastSpeedAvailable();

            _appearanceCondition = new Dictionary<string, Func<bool, bool>>()
            {
                {"SpinFastTask", isToast => isToast ? !isFastSpeedAvailable || _fastSpinController.IsFastSpinsEnable : _fastSpinController.IsFastSpinsEnable},
                {"GetBigWinOnMaxBetTask", isToast => Math.Abs(_slotSession.GetMaxBet().Bet - _slotSession.CurrentBet.Bet) < double.Epsilon},
                {"GetMegaWinOnMaxBetTask", isToast => Math.Abs(_slotSession.GetMaxBet().Bet - _slotSession.CurrentBet.Bet) < double.Epsilon},
                {"GetEpicWinOnMaxBetTask", isToast => Math.Abs(_slotSession.GetMaxBet().Bet - _slotSession.CurrentBet.Bet) < double.Epsilon},
                {"PlayBetTypeOrHigherTask", HandlePlayBetTypeOrHigherTask},
                {"LoseXTimesInARawTask", isToast => true},
                {"WinXCoinsInASpinTask", isToast => true}                      
            };

            _onNewBetsAppearanceCondition = new Dictionary<string, Func<bool, bool>>()
            {
                {"GetBigWinOnMaxBetTask", isToast => Math.Abs(_slotSession.GetMaxBet().Bet - _slotSession.CurrentBet.Bet) < double.Epsilon},
                {"GetMegaWinOnMaxBetTask", isToast => Math.Abs(_slotSession.GetMaxBet().Bet - _slotSession.CurrentBet.Bet) < double.Epsilon},
                {"GetEpicWinOnMaxBetTask", isToast => Math.Abs(_slotSession.GetMaxBet().Bet - _slotSession.CurrentBet.Bet) < double.Epsilon},
                {"PlayBetTypeOrHigherTask", HandlePlayBetTypeOrHigherTask}
            };

            // Seeds the bet shown in the bet tip before any PlayBetTypeOrHigherTask check replaces
            // it with the minimum qualifying bet.
            view.SetBetToDisplay(_slotSession.DefaultBet);

            // The listener calls back into this controller, so ViewController is set here before
            // any state machine event can reach it.
            StateMachineListener = new ToastChallengesListener(container)
            {
                ViewController = this
            };

            _challengeManager.ChallengeStateChanged += OnChallengeStateChanged;
            _slotSession.BetChanged += OnBetChanged;
            _slotSession.NewBetAvailable += OnNewBetsAvailable;
            _fastSpinController.FastSpinsCheckBoxClicked += OnFastSpinsCheckBoxClicked;
        }

        private void OnNewBetsAvailable(List<InternalBet> obj)
        {
            var state = _challengeManager.GetChallengeState();
            // When new bets unlock and an active, unrewarded task is not yet satisfied, the tip is
            // shown at once. The counter is reset so the next interval counts from here.
            if (!state.NoChallenge && !state.RewardAvailable && state.CurrentTask != null && _onNewBetsAppearanceCondition.ContainsKey(state.CurrentTask.Type)
                && !_onNewBetsAppearanceCondition[state.CurrentTask.Type](false))
            {
                View.ShowToast(state.CurrentTask.Type);
                ResetSpinCounter();
            }
        }

        private void OnChallengeStateChanged(ChallengeState state)
        {            
            if (state.FromSpin)
            {
                if (state.CurrentTask != null)
                {
                    // Task types without an entry are treated as unmet.
                    var checkConditionForTask = _appearanceCondition.ContainsKey(state.CurrentTask.Type)
                        ? _appearanceCondition[state.CurrentTask.Type]
                        : fromToast => false;
                    // After a spin, meeting the task's condition or having no current task
                    // restarts the toast interval. For example, with interval 3 the next toast
                    // comes on the first accelerate after the reset, then every third one.
                    if (checkConditionForTask(false))
                    {
                        ResetSpinCounter();
                    }
                }
                else
                {
                    ResetSpinCounter();
                }
            }

            SwitchChallengeBetIndicator();
        }

        /// <summary>
        /// Has a side effect: each evaluation updates the view's displayed bet to the minimum bet
        /// that qualifies for the task's BetTypeParam. It returns false when there is no active
        /// task or no such parameter.
        /// </summary>
        private bool HandlePlayBetTypeOrHigherTask(bool isToast)
        {
            var state = _challengeManager.GetChallengeState();
            if (!state.NoChallenge && !state.RewardAvailable && state.CurrentTask != null)
            {
                var param = state.CurrentTask.Params
                    .FirstOrDefault(p => p.Key == "BetTypeParam");
                if (param != null)
                {
                    View.SetBetToDisplay(_betHelper.GetMinQualifyingBet(param.Value));
                    return _betHelper.BetQualifies(param.Value, _slotSession.CurrentBet.Bet);
                }
            }
            return false;
        }

        private void OnFastSpinsCheckBoxClicked()
        {
            SwitchChallengeBetIndicator();
        }

        private void OnBetChanged(InternalBet obj)
        {
            SwitchChallengeBetIndicator();
        }

        /// <summary>
        /// Leaves the indicator untouched when there is no active, unrewarded task or its type has
        /// no condition. Otherwise the indicator turns on only if the condition is met outside
        /// bonus, respin and unfinished free spins. force is passed only to the disable call.
        /// </summary>
        public void SwitchChallengeBetIndicator(bool force = false)
        {
            var state = _challengeManager.GetChallengeState();
            if (!state.NoChallenge && !state.RewardAvailable && state.CurrentTask != null 
                && _appearanceCondition.ContainsKey(state.CurrentTask.Type))
            {
                // Relies on StateMachineListener still being the ToastChallengesListener created
                // in the constructor.
                var isMainBonusOrRespin = ((ToastChallengesListener) StateMachineListener).IsFreeSpinsOrBonus;
                if (_appearanceCondition[state.CurrentTask.Type](false) && !isMainBonusOrRespin)
                {                                     
                    _challengeIndicatorController.EnableIndicator();
                }
                else
                {
                    _challengeIndicatorController.DisableIndicator(force);
                }
            }
        }

        public void EnableChallengeBetIndicator(bool force = false)
        {
            var state = _challengeManager.GetChallengeState();
            if (!state.NoChallenge && !state.RewardAvailable && state.CurrentTask != null
                && _appearanceCondition.ContainsKey(state.CurrentTask.Type))
            {
                _challengeIndicatorController.EnableIndicator();
            }
        }

        public void DisableChallengeBetIndicator(bool force = false)
        {
            var state = _challengeManager.GetChallengeState();
            if (!state.NoChallenge && !state.RewardAvailable && state.CurrentTask != null
                && _appearanceCondition.ContainsKey(state.CurrentTask.Type))
            {
                _challengeIndicatorController.DisableIndicator();
            }
        }

        private void ResetSpinCounter()
        {
            _spinCounter = 0;
        }

        public void HideToasts()
        {
            View.HideToasts();
        }

        public void TryShowToast()
        {
            var state = _challengeManager.GetChallengeState();
            if (!state.NoChallenge && !state.RewardAvailable && state.CurrentTask != null)
            {
                var checkConditionForTask = _appearanceCondition.ContainsKey(state.CurrentTask.Type)
                    ? _appearanceCondition[state.CurrentTask.Type]
                    : fromToast => false;                
                // A missing property yields 0, which disables toasts for that task, though the
                // counter still advances.
                var spinsInterval = _clientProperties.Get($"features.challenges.{state.CurrentTask.Type}.spinInterval", 0);                 
                // For example, with an interval of 3 and an unmet condition, toasts appear when
                // the counter is 0, 3 and 6, because the counter increments after the check. A
                // task type with no condition is treated as unmet, but ShowToast only animates the
                // types it knows.
                if (spinsInterval > 0 && _spinCounter % spinsInterval == 0 && !checkConditionForTask(true))
                {
                    View.ShowToast(state.CurrentTask.Type);
                }
                _spinCounter++;
            }
        }

        public void Dispose()
        {
            _slotSession.BetChanged -= OnBetChanged;
            _slotSession.NewBetAvailable -= OnNewBetsAvailable;
            _fastSpinController.FastSpinsCheckBoxClicked -= OnFastSpinsCheckBoxClicked;
            _challengeManager.ChallengeStateChanged -= OnChallengeStateChanged;
        }
    }
}
