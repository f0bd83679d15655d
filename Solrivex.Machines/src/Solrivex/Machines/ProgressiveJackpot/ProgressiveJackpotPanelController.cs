/*
 * Drives the in-game progressive jackpot panel: tier lights, boost multiplier, the expand or
 * collapse button and bet warnings. OnInitialize looks up the slot session and subscribes to bet
 * changes and per-frame view updates; OnStartAsync may open the pick-bet popup, and OnStop
 * detaches both handlers. BetChanged sorts the total stake into an interval counting the tiers it
 * qualifies for. It then decides whether a warning about the next tier fires at once, after a
 * counter, or later as a ScheduledWarning. OnUpdated runs every frame, sets each tier's on, off or
 * transition state and fires a scheduled warning once its time has passed.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.ProgressiveJackpot;
using Solrivex.Features.ProgressiveJackpot.ClientEvents;
using Solrivex.Features.ProgressiveJackpot.Services;
using Solrivex.Features.ProgressiveJackpot.UI;
using Solrivex.Machines.Slots;
using Solrivex.Machines.Slots.Common;
using ReelEngine.NetAPI;
using Solrivex.Shared.Utils;

namespace Solrivex.Machines.ProgressiveJackpot
{
    public class ProgressiveJackpotPanelController : OperationControllerBase<GameOperation, ProgressiveJackpotPanel>
    {
        private readonly IProgressiveJackpotService _progressiveJackpotService;
        private readonly IClientProperties _clientProperties;
        private readonly IProgressiveJackpotClientEvents _progressiveJackpotClientEvents;
        private SlotSession _slotSession;
        /// <summary>
        /// Last bet seen by BetChanged, used to ignore repeated notifications for the same amount.
        /// </summary>
        private InternalBet _lastBet;
        /// <summary>
        /// Counts bet changes that stayed in the same interval; a warning fires when it reaches
        /// BetWarningFrequency.
        /// </summary>
        private int _counter;
        /// <summary>
        /// -1 means no bet change has been handled yet; otherwise it holds the interval, 0 to 3,
        /// from GetJackpotBetInterval.
        /// </summary>
        private int _lastInterval = -1;
        /// <summary>
        /// Pending delayed warning, set or cleared in BetChanged and fired and cleared in
        /// OnUpdated.
        /// </summary>
        private ScheduledWarning _scheduledWarning;

        public ProgressiveJackpotPanelController(ProgressiveJackpotPanel view, GameOperation operation, IProgressiveJackpotService progressiveJackpotService, IClientProperties clientProperties, IProgressiveJackpotClientEvents progressiveJackpotClientEvents) : base(view, operation)
        {
            _progressiveJackpotService = progressiveJackpotService;
            _clientProperties = clientProperties;
            _progressiveJackpotClientEvents = progressiveJackpotClientEvents;
        }

        protected override void OnInitialize()
        {
            SetupEventHandler(act => View.JackpotBtnClicked += act, act => View.JackpotBtnClicked -= act, JackpotBtnClicked);
            // The session comes from the game view's service container, so Operation.GameView must
            // be a BaseSlotGame or the cast throws.
            _slotSession = ((BaseSlotGame)Operation.GameView).SlotServiceContainer.GetService<SlotSession>();
            _slotSession.BetChanged += BetChanged;
            View.Updated += OnUpdated;

            if (_progressiveJackpotService.IsJackpotAvailableForMachine(Operation.MachineInfo.Id))
            {
                View.JeckpotPanelStates_show();
            }
        }

        /// <summary>
        /// True when the tier exists and its minimum qualifying bet exceeds the current total
        /// stake. A null minimum counts as 0, so it never reports a shortfall.
        /// </summary>
        private bool BetLessThen(JackpotType jackpotType)
        {
            var jackpotInfo = _progressiveJackpotService.GetJackpotInfo(jackpotType);
            return jackpotInfo != null && jackpotInfo.MinQualifBet.GetValueOrDefault() > _slotSession.CurrentBet.Bet * _slotSession.CurrentLine;
        }

        /// <summary>
        /// Logs the notification and plays the rules animation for that tier; any other value only
        /// logs.
        /// </summary>
        private void DisplayBetWarning(JackpotType jackpotType)
        {
            _progressiveJackpotClientEvents.BetNotification(jackpotType);

            switch (jackpotType)
            {
                case JackpotType.Minor:
                    View.JackpotPanelContent_rules_minor();
                    break;
                case JackpotType.Major:
                    View.JackpotPanelContent_rules_major();
                    break;
                case JackpotType.Grand:
                    View.JackpotPanelContent_rules_grand();
                    break;
            }
        }

        /// <summary>
        /// Client-configurable values. The defaults are 5 same-interval bet changes between
        /// warnings and a delay of 5000 ms after a tier unlocks.
        /// </summary>
        private int BetWarningFrequency => _clientProperties.Get("progressiveJackpot.betWarningFrequency", 5);
        private int WarningDelayAfterUnlock => _clientProperties.Get("progressiveJackpot.warningDelayAfterUnlock", 5000);

        /// <summary>
        /// Counts the tiers the current stake qualifies for, checking Minor, Major and Grand in
        /// turn. Example: with minimums 2, 10 and 20, a total stake of 12 fails only Grand and
        /// gives 2, while a stake of 1 gives 0.
        /// </summary>
        private int GetJackpotBetInterval()
        {
            if (BetLessThen(JackpotType.Minor))
            {
                return 0;
            }
            if (BetLessThen(JackpotType.Major))
            {
                return 1;
            }
            if (BetLessThen(JackpotType.Grand))
            {
                return 2;
            }

            return 3; //qualified for all jackpots
        }

        private void BetChanged(InternalBet bet)
        {
            // Changes within float.Epsilon of the last bet amount are ignored, so repeated
            // notifications don't advance the counter.
            if (_lastBet != null && Math.Abs(_lastBet.Bet - bet.Bet) <= float.Epsilon)
            {
                return;
            }

            _lastBet = bet;
            var curInterval = GetJackpotBetInterval();

            // The first change only records a baseline, so the initial bet never triggers a
            // warning.
            if (_lastInterval == -1)
            {
                _lastInterval = curInterval;
                return;
            }

            if (curInterval < 3)
            {
                // Maps the interval to the JackpotType at that position in the enum's value order.
                var curJackpotType = (JackpotType)Enum.GetValues(typeof(JackpotType)).GetValue(curInterval);

                // Dropping to a lower interval warns immediately and discards any pending delayed
                // warning.
                if (curInterval < _lastInterval)
                {
                    _counter = 0;
                    _scheduledWarning = null;
                    DisplayBetWarning(curJackpotType);
                }
                else if (curInterval > _lastInterval)
                {
                    // A rise resets the counter, runs the transition loop and schedules the
                    // warning WarningDelayAfterUnlock ms from now; OnUpdated fires it. Example: a
                    // move from 0 to 2 queues a warning for the tier at index 2.
                    _counter = 0;
                    for (var i = _lastInterval + 1; i <= curInterval; i++)
                    {
                        switch (curInterval)
                        {
                            case 0:
                                View.MinorStates_jackpot_transition_Sync(false);
                                break;
                            case 1:
                                View.MajorStates_jackpot_transition_Sync(false);
                                break;
                            case 2:
                                View.GrandStates_jackpot_transition_Sync(false);
                                break;
                        }
                    }
                    _scheduledWarning = new ScheduledWarning(DateTime.Now.AddMilliseconds(WarningDelayAfterUnlock), () =>
                    {
                        DisplayBetWarning(curJackpotType);
                    });
                }
                else
                {
                    // Staying in the same interval counts toward BetWarningFrequency; with the
                    // default of 5, the fifth such change warns and restarts the count.
                    _counter++;
                    if (_counter >= BetWarningFrequency)
                    {
                        _scheduledWarning = null;
                        DisplayBetWarning(curJackpotType);
                        _counter = 0;
                    }
                }
            }
            else
            {
                // A stake that qualifies for every tier needs no warning, so any pending one is
                // dropped.
                _scheduledWarning = null;
            }

            _lastInterval = curInterval;
        }

        /// <summary>
        /// Pairs a warning action with the earliest time it may run; OnUpdated polls it every
        /// frame.
        /// </summary>
        private class ScheduledWarning
        {
            public ScheduledWarning(DateTime time, Action warningAction)
            {
                Time = time;
                WarningAction = warningAction;
            }

            public DateTime Time { get; set; }
            public Action WarningAction { get; set; }
        }

        protected override async Task OnStartAsync()
        {
            // The pick-bet popup opens only when the service holds no free-spins info and the
            // machine offers the jackpot, and the start waits for the popup to complete.
            if (_progressiveJackpotService.LastFreeSpinsInfo == null)
            {
                if (_progressiveJackpotService.IsJackpotAvailableForMachine(Operation.MachineInfo.Id))
                {
                    var slotSession = ((BaseSlotGame)Operation.GameView).SlotServiceContainer.GetService<SlotSession>();

                    await Operation.Context.StartChildOperation<PickProgressiveJackpotBetPopupOperation>(slotSession).ConfigureAwait(false);
                }
            }
        }

        protected override void OnStop()
        {
            base.OnStop();
            View.Updated -= OnUpdated;
            _slotSession.BetChanged -= BetChanged;
        }

        private void OnUpdated()
        {
            // On a machine without the jackpot the panel is hidden and the rest of the per-frame
            // work is skipped.
            if (!_progressiveJackpotService.IsJackpotAvailableForMachine(Operation.MachineInfo.Id))
            {
                View.Hidden = true;
                return;
            }
            View.Hidden = false;
            _progressiveJackpotService.SetupJackpots(View);

            // The total stake, bet per line times lines, is what the service checks against each
            // tier.
            var curBetSumm = _slotSession.CurrentBet.Bet * _slotSession.CurrentLine;

            // Per tier: unavailable forces off, and available but still off moves to transition.
            // Available and neither off nor in transition is set on, so a tier already in
            // transition is left as it is.
            if (!_progressiveJackpotService.IsJackpotAvailableForBet(JackpotType.Minor, curBetSumm))
            {
                View.MinorStates_jackpot_off_Sync(false);
            }
            else if (View.IsStateOn(View.MinorStates, "jackpot_off"))
            {
                View.MinorStates_jackpot_transition_Sync(false);
            }
            else if (!View.IsStateOn(View.MinorStates, "jackpot_transition"))
            {
                View.MinorStates_jackpot_on_Sync(false);
            }

            if (!_progressiveJackpotService.IsJackpotAvailableForBet(JackpotType.Major, curBetSumm))
            {
                View.MajorStates_jackpot_off_Sync(false);
            }
            else if (View.IsStateOn(View.MajorStates, "jackpot_off"))
            {
                View.MajorStates_jackpot_transition_Sync(false);
            }
            else if (!View.IsStateOn(View.MajorStates, "jackpot_transition"))
            {
                View.MajorStates_jackpot_on_Sync(false);
            }

            if (!_progressiveJackpotService.IsJackpotAvailableForBet(JackpotType.Grand, curBetSumm))
            {
                View.GrandStates_jackpot_off_Sync(false);
            }
            else if (View.IsStateOn(View.GrandStates, "jackpot_off"))
            {
                View.GrandStates_jackpot_transition_Sync(false);
            }
            else if (!View.IsStateOn(View.GrandStates, "jackpot_transition"))
            {
                View.GrandStates_jackpot_on_Sync(false);
            }

            var curCrmMultiplier = _progressiveJackpotService.GetMaxCrmMultiplier();

            // The multiplier is shown only when it differs from both 1 and 0 by more than
            // double.Epsilon; otherwise it is hidden.
            if (Math.Abs(curCrmMultiplier - 1.0) > double.Epsilon && Math.Abs(curCrmMultiplier) > double.Epsilon)
            {
                View.JackpotBoostedMultiplierText.Text = NumberFormatter.Format(curCrmMultiplier, 2);
                View.JackpotBoosted_show_multiplier_Sync(false);
            }
            else
            {
                View.JackpotBoosted_hide_multiplier_Sync(false);
            }
            // The field is copied and cleared before the action runs, so each scheduled warning
            // fires only once.
            var sw = _scheduledWarning;
            if (sw != null && sw.Time <= DateTime.Now)
            {
                _scheduledWarning = null;
                sw.WarningAction();
            }
        }

        /// <summary>
        /// Toggles the panel by its current show state and logs Collapsed or Expanded; it returns
        /// an already completed task.
        /// </summary>
        private Task JackpotBtnClicked()
        {
            if (View.IsPanelShown())
            {
                _progressiveJackpotClientEvents.GamePanel(JackpotGamePanelEventValue.Collapsed);
                View.JeckpotPanelStates_hide();
            }
            else
            {
                _progressiveJackpotClientEvents.GamePanel(JackpotGamePanelEventValue.Expanded);
                View.JeckpotPanelStates_show();
            }
            return Task.FromResult(true);
        }
    }
}
