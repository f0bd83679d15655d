/*
 * Drives the competition panel shown over a slot game: its timer, percentage, progress bar, expand
 * and collapse states, and tooltips. OnInitialize takes the slot session and tooltip queue from
 * the slot's service container, registers a spin listener, wires the state-machine handlers and
 * places the panel through IndicatorsPositionsBehaviour. Each View.Updated recomputes the panel
 * from the competition service, shows milestone toasts, and switches the panel between enabled and
 * disabled depending on whether the current bet qualifies. The nested listener sees each spin
 * result and queues the qualified and unqualified bet toasts. It also records whether the last
 * spin contributed, which the Animation handler reads to decide on the win animation.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Competitions;
using Solrivex.Features.Competitions.ClientEvents;
using Solrivex.Features.Competitions.Services;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.IndicatorsPositions.Services;
using Solrivex.Machines.Common;
using Solrivex.Machines.Slots;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Network.Api.Competition.Dto;
using Solrivex.Network.Api.Slots.Dto;
using MetroLog;
using Pulse;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Competitions
{
    /// <summary>
    /// As IIndicatorsPositionsSupport, this controller supplies its FeatureName and its TopRight
    /// default to the positions behaviour, which receives it in Init.
    /// </summary>
    public class CompetitionPanelController : OperationControllerBase<GameOperation, CompetitionPanel>,
        IIndicatorsPositionsSupport,
        IFeatureNameHolder

    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<CompetitionPanelController>();

        private readonly ICompetitionService _competitionService;
        private readonly ICompetitionClientEvents _competitionsClientEvents;
        private readonly IClientProperties _clientProperties;
        private readonly ISlotApiWatcher _slotApiWatcher;

        private readonly IOrientationConfiguration _orientationConfiguration;

        private readonly IndicatorsPositionsBehaviour _ipBehaviour;

        /// <summary>
        /// Built on first use, with thresholds ordered from highest to lowest.
        /// </summary>
        private List<Tuple<double, Action>> _toastPercents;
        /// <summary>
        /// Starting at 1 means the first UpdateView cannot cross any threshold, because 1 is not
        /// below any of them. So no milestone toast fires when the panel opens.
        /// </summary>
        private double _lastPercent = 1;
        private SlotSession _slotSession;
        private BetHelper _betHelper;
        private CompetitionToastSlotApiListener _slotListener;
        private GameStateMachine<ISpinResponse> _gameStateMachine;
        private PositionBasedSlotPanelTooltipActionQueue _tooltipQueue;
        /// <summary>
        /// True while the bet fails to qualify. It blocks the qualified toast and, unless forced,
        /// the unqualified one.
        /// </summary>
        private bool _disabled;

        public CompetitionPanelController(CompetitionPanel view, GameOperation operation,
            ICompetitionService competitionService, ICompetitionClientEvents competitionsClientEvents,
            IClientProperties clientProperties, ISlotApiWatcher slotApiWatcher,
            IOrientationConfiguration orientationConfiguration,
            IndicatorsPositionsBehaviour ipBehaviour) : base(view, operation)
        {
            _competitionService = competitionService;
            _competitionsClientEvents = competitionsClientEvents;
            _clientProperties = clientProperties;
            _slotApiWatcher = slotApiWatcher;
            _orientationConfiguration = orientationConfiguration;
            _ipBehaviour = ipBehaviour;
        }


        protected override void OnInitialize()
        {
            View.DrawOrder = 849;

            // With the default of 20, the unqualified toast appears on the first unqualified spin
            // and then again after every 20 further unqualified spins.
            _slotListener = new CompetitionToastSlotApiListener(this, _clientProperties.Get("competitions.unqualifiedToastCounter", 20));
            _slotApiWatcher.RegisterListener(_slotListener);
            // The cast throws if the game view is not a BaseSlotGame.
            var slotGame = (BaseSlotGame)Operation.GameView;
            _slotSession = slotGame.SlotServiceContainer.GetService<SlotSession>();
            _tooltipQueue = slotGame.SlotServiceContainer.GetService<PositionBasedSlotPanelTooltipActionQueue>();
            _betHelper = new BetHelper(_slotSession);

            _gameStateMachine = slotGame.GetGameStateMachine();

            // Each handler is registered by passing the base class matching add and remove
            // delegates.
            SetupActionEventHandler(act => _gameStateMachine.Animation.Entered += act, act => _gameStateMachine.Animation.Entered -= act, OnAnimationEntered);

            SetupActionEventHandler(act => View.SolrivexChallengeSlideBtnClicked += act, act => View.SolrivexChallengeSlideBtnClicked -= act, SlideBtnClicked);
            // The hide and show handlers exist only in portrait. In landscape, these state changes
            // do not hide the panel.
            if (_orientationConfiguration.IsPortrait)
            {
                SetupActionEventHandler(act => _gameStateMachine.BeginFreeSpins.Entered += act, act => _gameStateMachine.BeginFreeSpins.Entered -= act, HideViewIfNeeded);
                SetupActionEventHandler(act => _gameStateMachine.FreeSpinsRecovery.Entered += act, act => _gameStateMachine.FreeSpinsRecovery.Entered -= act, HideViewIfNeeded);
                SetupActionEventHandler(act => _gameStateMachine.BeginScatter.Entered += act, act => _gameStateMachine.BeginScatter.Entered -= act, HideViewIfNeeded);
                SetupActionEventHandler(act => _gameStateMachine.Scatter.Entered += act, act => _gameStateMachine.Scatter.Entered -= act, HideViewIfNeeded);
                SetupActionEventHandler(act => _gameStateMachine.BeginBonus.Entered += act, act => _gameStateMachine.BeginBonus.Entered -= act, HideViewIfNeeded);
                SetupActionEventHandler(act => _gameStateMachine.Bonus.Entered += act, act => _gameStateMachine.Bonus.Entered -= act, HideViewIfNeeded);

                SetupActionEventHandler(act => _gameStateMachine.Idle.Entered += act, act => _gameStateMachine.Idle.Entered -= act, ShowViewIfNeeded);
                SetupActionEventHandler(act => _gameStateMachine.AutoSpins.Entered += act, act => _gameStateMachine.AutoSpins.Entered -= act, ShowViewIfNeeded);
                SetupActionEventHandler(act => _gameStateMachine.RegularSpins.Entered += act, act => _gameStateMachine.RegularSpins.Entered -= act, ShowViewIfNeeded);
            }

            // This handler is attached directly with +=, so OnStop detaches it by hand.
            View.Updated += OnUpdated;

            // Moves the view into a positioned holder. It must come after DrawOrder is set,
            // because the holder copies the view's draw order when it is created.
            _ipBehaviour.Init(Operation, View, this);

            UpdateView();
        }

        private void ShowViewIfNeeded()
        {
            // Acts only when there is an active competition task and a spin response exists. The
            // panel reappears unless the operation still reports a free-spins or bonus popup.
            var task = _competitionService.Info?.ActiveCompetition?.Tasks?[0];
            if (task == null || _gameStateMachine.CurrentResponse == null) return;

            if (!Operation.IsInFreeSpinsOrBonusPopup())
            {
                View.Visible = true;
                View.Active = true;
            }
        }

        private void HideViewIfNeeded()
        {
            // Mirrors ShowViewIfNeeded: the panel is hidden only while the operation reports a
            // free-spins or bonus popup.
            var task = _competitionService.Info?.ActiveCompetition?.Tasks?[0];
            if (task == null || _gameStateMachine.CurrentResponse == null) return;

            if (Operation.IsInFreeSpinsOrBonusPopup())
            {
                View.Visible = false;
                View.Active = false;
            }
        }

        private void OnAnimationEntered()
        {
            var task = _competitionService.Info?.ActiveCompetition?.Tasks?[0];
            if (task == null || _gameStateMachine.CurrentResponse == null) return;

            // Null means no spin has been seen or the response carried no flag. It reads as false,
            // so no animation plays.
            var lastContributeToCompetition = _slotListener.LastContributeToCompetition.GetValueOrDefault();

            if (lastContributeToCompetition)
            {
                ShowWinAnim();
            }
        }

        /// <summary>
        /// The BigWinName tiers nest. IsBigWin is true for Big, Mega or Epic; IsMegaWin is true for
        /// Mega or Epic; IsEpicWin is true for Epic only.
        /// </summary>
        private bool IsMegaWin()
        {
            return _gameStateMachine.CurrentResponse.BigWinName == "Mega Win" || IsEpicWin();
        }

        private bool IsBigWin()
        {
            return _gameStateMachine.CurrentResponse.BigWinName == "Big Win" || IsMegaWin();
        }

        private bool IsEpicWin()
        {
            return _gameStateMachine.CurrentResponse.BigWinName == "Epic Win";
        }

        private void ShowWinAnim()
        {
            // Both win animations are set to their hide state first, then both play their short
            // show, and then both sounds are triggered.
            View.WinAnim_winAnim_hide_Sync(true);
            View.WinAnim2_winAnim_hide_Sync(true);
            View.WinAnim_winAnim_show_short_Sync(true);
            View.WinAnim2_winAnim_show_short_Sync(true);
            View.Sounds_no_progress_sound();
            View.Sounds_progress_sound();
        }

        protected override void OnStop()
        {
            View.Updated -= OnUpdated;
            _ipBehaviour?.Dispose();
            // Unregisters the listener that OnInitialize registered with the watcher.
            _slotApiWatcher.UnregisterListener(_slotListener);
        }

        private void OnUpdated()
        {
            UpdateView();
        }

        private void UpdateView()
        {
            var rest = _competitionService.TimeToEnd;

            var competition = _competitionService.Info?.ActiveCompetition;
            // With no active competition, the panel is switched to the empty state if it is not
            // already there. With one, it leaves the empty state for show.
            if (competition is null)
            {
                if (!View.IsSolrivexChallengeStatesEmpty())
                {
                    View.SolrivexChallengeStates_solrivex_challenge_empty_Sync(true);
                }
            }
            else
            {
                if (View.IsSolrivexChallengeStatesEmpty())
                {
                    View.SolrivexChallengeStates_solrivex_challenge_show_Sync(true);
                }

                View.SolrivexChallengeTimerText.Text = TimeUtils.FormatWithDays(rest);
                var task = competition.Tasks[0];
                var progress = task.Progress.GetValueOrDefault();
                var goal = task.Goal.GetValueOrDefault();
                // Progress is a fraction of the goal. For example, 30 of 40 gives 0.75, the
                // floored 75 is passed to NumberFormatter, and 0.75 sets the progress bar on a 0
                // to 1 range.
                var percent = progress / goal;
                View.SolrivexChallengePercentText.Text = NumberFormatter.Format(Math.Floor(percent * 100), 2);
                View.SolrivexChallengeProgress.Numeric.SetValues(0, (float) percent, 1);


                // Comparing against the percent from the previous update lets each threshold toast
                // fire only when that threshold is crossed.
                DisplayToastsIfNeeded(_lastPercent, percent);
                _lastPercent = percent;


                // Only a SpinXTimes task with a qualifyingBet option is checked against the bet. A
                // failing bet forces the unqualified toast, ignoring free-spin state, and disables
                // the panel. Every other case ends in EnablePanel.
                if (task.Type == "SpinXTimes" &&
                    task.GoalOptions.ContainsKey("qualifyingBet") &&
                    !_betHelper.BetQualifies(task.GoalOptions["qualifyingBet"], GetCurrentBet()))
                {
                    DisplayUnqualifiedBetToast(true, false);
                    DisablePanel();
                }
                else
                {
                    // When the panel comes back from disabled, any raise-bet tip still showing is
                    // closed.
                    if (_disabled && View.SolrivexChallengeTipAnim.AnyActiveState("tip_raiseBetShow"))
                    {
                        View.SolrivexChallengeTipAnim_tip_raiseBetHide();
                    }

                    EnablePanel();
                }
            }
        }

        private double GetCurrentBet()
        {
            // During free spins with spins left, the free-spin group's bet counts as the current
            // bet. With no group, or a Count of 0, the session bet is used.
            if (_competitionService.LastFreeSpinsInfo?.CurrentFreeSpinsGroup is FreeSpinsGroupDTO group &&
                group.Count.GetValueOrDefault() > 0)
            {
                return group.Bet.GetValueOrDefault();
            }

            return _slotSession.CurrentBet.Bet;
        }

        private void EnablePanel()
        {
            _disabled = false;
            // Only a disabled state changes: "dis" with "hide" goes to hide, and "dis" with "show"
            // goes to show. A panel that is already enabled is left as it is.
            if (View.SolrivexChallengeStates.StateContains("dis") &&
                View.SolrivexChallengeStates.StateContains("hide"))
            {
                View.SolrivexChallengeStates_solrivex_challenge_hide_Sync(false);
            }
            else if (View.SolrivexChallengeStates.StateContains("dis") &&
                     View.SolrivexChallengeStates.StateContains("show"))
            {
                View.SolrivexChallengeStates_solrivex_challenge_show_Sync(false);
            }
        }

        private void DisablePanel()
        {
            _disabled = true;
            // Mirrors EnablePanel: show becomes show_dis and hide becomes hide_dis. A state that
            // already contains "dis" is not touched.
            if (!View.SolrivexChallengeStates.StateContains("dis") &&
                View.SolrivexChallengeStates.StateContains("show"))
            {
                View.SolrivexChallengeStates_solrivex_challenge_show_dis_Sync(false);
            }
            else if (!View.SolrivexChallengeStates.StateContains("dis") &&
                     View.SolrivexChallengeStates.StateContains("hide"))
            {
                View.SolrivexChallengeStates_solrivex_challenge_hide_dis_Sync(false);
            }
        }


        private void DisplayToastsIfNeeded(double lastPercent, double percent)
        {
            if (_toastPercents == null)
            {
                _toastPercents = new List<Tuple<double, Action>>
                {
                    new Tuple<double, Action>(0.99,
                        () => View.SolrivexChallengeTipStates_tip_99_Sync(true)),
                    new Tuple<double, Action>(0.90,
                        () => View.SolrivexChallengeTipStates_tip_90_Sync(true)),
                    new Tuple<double, Action>(0.75,
                        () => View.SolrivexChallengeTipStates_tip_75_Sync(true)),
                    new Tuple<double, Action>(0.50,
                        () => View.SolrivexChallengeTipStates_tip_50_Sync(true)),
                };
            }


            // Thresholds are checked from 0.99 downward, and at most one toast shows per update. A
            // toast needs the previous percent below the threshold and the new one at least the
            // threshold but below the threshold plus 0.01. For example, going from 0.48 to 0.505
            // shows tip_50, but going from 0.48 to 0.52 shows nothing.
            foreach (var toastPercent in _toastPercents)
            {
                if (lastPercent < toastPercent.Item1 && percent >= toastPercent.Item1 && percent < toastPercent.Item1 + 0.01)
                {
                    ShowToast(toastPercent.Item2);
                    break;
                }
            }
        }

        private void ShowToast(Action tipStateAction)
        {
            // A collapsed panel is expanded first, keeping its disabled flag, so the tip can be
            // seen. Then the tip state is set and its show animation plays, and the hide action is
            // given a duration of 3000.
            ShowTooltip(() =>
            {
                if (View.SolrivexChallengeStates.StateContains("dis") &&
                    View.SolrivexChallengeStates.StateContains("hide"))
                {
                    View.SolrivexChallengeStates_solrivex_challenge_show_anim_dis_Sync(false);
                }
                else if (!View.SolrivexChallengeStates.StateContains("dis") &&
                         View.SolrivexChallengeStates.StateContains("hide"))
                {
                    View.SolrivexChallengeStates_solrivex_challenge_show_anim_Sync(false);
                }

                tipStateAction();
                View.SolrivexChallengeTipAnim_tip_show_anim();
            }, () => { View.SolrivexChallengeTipAnim_tip_hide_anim(); }, 3000);
        }

        private void ShowTooltip(Action show, Action hide, int duration)
        {
            // Every tooltip from this panel goes through the slot's shared position-based queue,
            // together with this controller, its show and hide actions, the duration and 2000.
            _tooltipQueue.QueueTooltip(new SlotPanelActionTooltip(this, show, hide, duration, 2000));
        }

        private void SlideBtnClicked()
        {
            // Each click toggles between hide and show while keeping "dis", and reports Expanded
            // or Collapsed to the client events. A state that matches none of the four pairs does
            // nothing.
            View.Game.Marshal(() =>
            {
                if (View.SolrivexChallengeStates.StateContains("dis") &&
                    View.SolrivexChallengeStates.StateContains("hide"))
                {
                    _competitionsClientEvents.SlideBtn(SlideBtnEventValue.Expanded);
                    View.SolrivexChallengeStates_solrivex_challenge_show_anim_dis_Sync(false);
                }
                else if (!View.SolrivexChallengeStates.StateContains("dis") &&
                         View.SolrivexChallengeStates.StateContains("hide"))
                {
                    _competitionsClientEvents.SlideBtn(SlideBtnEventValue.Expanded);
                    View.SolrivexChallengeStates_solrivex_challenge_show_anim_Sync(false);
                }
                else if (View.SolrivexChallengeStates.StateContains("dis") &&
                         View.SolrivexChallengeStates.StateContains("show"))
                {
                    _competitionsClientEvents.SlideBtn(SlideBtnEventValue.Collapsed);
                    View.SolrivexChallengeStates_solrivex_challenge_hide_anim_dis_Sync(false);
                }
                else if (!View.SolrivexChallengeStates.StateContains("dis") &&
                         View.SolrivexChallengeStates.StateContains("show"))
                {
                    _competitionsClientEvents.SlideBtn(SlideBtnEventValue.Collapsed);
                    View.SolrivexChallengeStates_solrivex_challenge_hide_anim_Sync(false);
                }
            });
        }

        private void DisplayUnqualifiedBetToast(bool ignoreFreeSpins, bool showIfDisabled)
        {
            // When ignoreFreeSpins is false and free-spin info exists, nothing happens, not even
            // the client event. UpdateView passes true, and the listener passes false.
            var lastFreeSpinsInfo = _competitionService.LastFreeSpinsInfo;
            if (lastFreeSpinsInfo != null && !ignoreFreeSpins)
            {
                return;
            }

            // The client event is sent even when the tooltip below is skipped.
            _competitionsClientEvents.CompetitionToast(CompetitionToastType.PlayingNonQualifiedBet);

            // The tooltip shows only if the panel is enabled or showIfDisabled forces it, and only
            // if no raise-bet tip is already active. Its duration is toastDurationSeconds times
            // 1000, which is 5000 by default.
            if ((!_disabled || showIfDisabled) &&
                !View.SolrivexChallengeTipAnim.AnyActiveState("tip_raiseBetShow"))
            {
                ShowTooltip(() => View.SolrivexChallengeTipAnim_tip_raiseBetShow(), () =>
                {
                    if (View.SolrivexChallengeTipAnim.AnyActiveState("tip_raiseBetShow"))
                    {
                        View.SolrivexChallengeTipAnim_tip_raiseBetHide();
                    }
                }, _clientProperties.Get("competitions.toastDurationSeconds", 5) * 1000);
            }
        }

        private void DisplayQualifiedBetToast()
        {
            _competitionsClientEvents.CompetitionToast(CompetitionToastType.StartPlayingOnQualifiedBet);

            // Shown only on an enabled panel, and only if the same tip is not already active.
            if (!_disabled && !View.SolrivexChallengeTipAnim.AnyActiveState("tip_playingChallengeShow"))
                ShowTooltip(() => View.SolrivexChallengeTipAnim_tip_playingChallengeShow(), () =>
                {
                    if (View.SolrivexChallengeTipAnim.AnyActiveState("tip_playingChallengeShow"))
                    {
                        View.SolrivexChallengeTipAnim_tip_playingChallengeHide();
                    }
                }, 4000);
        }


        /// <summary>
        /// Tracks bet qualification from spin to spin for SpinXTimes tasks, and raises toasts when
        /// qualification changes rather than on every spin.
        /// </summary>
        private class CompetitionToastSlotApiListener : SlotsApiListenerBase
        {
            private readonly CompetitionPanelController _controller;
            private readonly int _maxCounter;

            public CompetitionToastSlotApiListener(CompetitionPanelController controller, int maxCounter)
            {
                _controller = controller;
                _maxCounter = maxCounter;
            }

            /// <summary>
            /// Set after ProcessResult for regular, tutorial and modular spins, even when the task
            /// is not a spin task. OnAnimationEntered reads it.
            /// </summary>
            public bool? LastContributeToCompetition { get; private set; }

            private int _counter;
            /// <summary>
            /// Starts as true, so the first unqualified spin counts as a change and raises a toast
            /// at once.
            /// </summary>
            private bool _lastSpinQualified = true;

            public override Task OnSpin<T>(SpinRequest request, SpinResultResponse<T> result)
            {
                ProcessResult<T>(result.ContributeToCompetition);
                LastContributeToCompetition = result.ContributeToCompetition;
                return base.OnSpin(request, result);
            }

            public override Task OnTutorialSpin<T>(SpinRequest request, SpinResultResponse<T> result)
            {
                ProcessResult<T>(result.ContributeToCompetition);
                LastContributeToCompetition = result.ContributeToCompetition;
                return base.OnTutorialSpin(request, result);
            }

            public override Task OnModularSpin<T>(SpinRequest request, ModularSpinResultResponse<T> result)
            {
                ProcessResult<T>(result.ContributeToCompetition);
                LastContributeToCompetition = result.ContributeToCompetition;
                return base.OnModularSpin(request, result);
            }

            private void ProcessResult<T>(bool? contributeToCompetition)
            {
                if (!_controller.IsSpinTask()) return;
                // A missing flag leaves the state unchanged, and a max counter of 0 turns off
                // every toast from this listener.
                if (!contributeToCompetition.HasValue || _maxCounter == 0)
                {
                    return;
                }

                // With a max of 20: spin 1 is unqualified and shows the unqualified toast. Spins 2
                // to 21 raise the counter to 20, which shows the toast again and resets the
                // counter to 0. A qualified spin after that shows the qualified toast. Qualified
                // spins that follow other qualified spins show nothing.
                if (contributeToCompetition.Value)
                {
                    if (_counter > 0 || !_lastSpinQualified)
                    {
                        _controller.DisplayQualifiedBetToast();
                    }

                    _lastSpinQualified = true;
                    _counter = 0;
                }
                else if (_lastSpinQualified)
                {
                    _lastSpinQualified = false;
                    _controller.DisplayUnqualifiedBetToast(false, true);
                }
                else
                {
                    _counter++;
                    if (_counter == _maxCounter)
                    {
                        _counter = 0;
                        _controller.DisplayUnqualifiedBetToast(false, true);
                    }
                }
            }
        }

        public string FeatureName => CompetitionConstants.FeatureName;

        public IndicatorsPositionsPlace DefaultPlace => IndicatorsPositionsPlace.TopRight;

        /// <summary>
        /// Only the first task of the active competition decides whether the listener processes
        /// spins.
        /// </summary>
        private bool IsSpinTask()
        {
            var task = _competitionService.Info?.ActiveCompetition?.Tasks?[0];
            return task != null && task.Type == "SpinXTimes";
        }
    }
}
