/*
 * Wraps a node tree built elsewhere as a level-up challenge panel view. The constructor attaches
 * the given root as a child, copies its bounds, and then resolves a fixed set of named
 * descendants, throwing ViewVerificationException as soon as one is missing. Each descendant is
 * found under a parent resolved before it, so the lookups form a chain from Modes down to the text
 * nodes. Public methods send named string events to the state machines of those nodes, either
 * through ContextMarshaller on Game or directly. The button's Clicked event is relayed as
 * lvlUpChallengeBtnClicked until Dispose unhooks it.
 */
namespace Solrivex.BaseViews.Panels.LevelUpChallenge {
    using System;
    using MetroLog;
    using Pulse;
    using Pulse.Audio;
    using Pulse.Scene;
    using Pulse.Input;
    using Pulse.Events;
    using Common.View;

    /// <summary>
    /// Base view meant to be extended: the click hook is protected virtual, and the resolved nodes
    /// are kept in protected fields so subclasses can use them directly or through the read-only
    /// properties.
    /// </summary>
    public class PanelsLevelUpChallengeLevelUpChallengeViewBase : Node {

        /// <summary>
        /// One static logger shared by every instance of this view. Constructor, lifecycle and
        /// dispose calls are logged at Trace level, while event sends and clicks are logged at Info
        /// level.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PanelsLevelUpChallengeLevelUpChallengeViewBase");

        /// <summary>
        /// Every field below is assigned once in InitializeComponent. Because the constructor calls
        /// it, a constructed instance has all of them non-null; if any lookup fails, construction
        /// throws instead.
        /// </summary>
        protected Node _root;
        protected Node _modes;
        protected Node _tooltipStates;
        protected Node _tooltip;
        /// <summary>
        /// Tooltip timer text, which is the node named "timerTxt" found under _tooltip.
        /// </summary>
        protected BitmapTextNode _tooltiptimerTxt;
        protected BitmapTextNode _timerMinutesTxt;
        protected BitmapTextNode _levelTxt;
        protected ButtonNode _lvlUpChallengeBtn;
        protected Node _contentType;
        protected Node _mergeTimerTest;
        /// <summary>
        /// A second node also named "timerTxt", told apart from _tooltiptimerTxt only by being
        /// searched for under _mergeTimerTest instead of under _tooltip.
        /// </summary>
        protected BitmapTextNode _mergeTimerTesttimerTxt;
        protected Node _mergeLevels;
        protected BitmapTextNode _levelsTxt;
        protected Node _mergeGoalTxt;

        /// <summary>
        /// Read-only accessors over the resolved nodes, with no setters. SceneRoot returns the same
        /// root node that was passed to the constructor.
        /// </summary>
        public Node SceneRoot { get { return _root; } }
        public Node Modes { get { return _modes; } }
        public Node TooltipStates { get { return _tooltipStates; } }
        public Node Tooltip { get { return _tooltip; } }
        public BitmapTextNode TooltiptimerTxt { get { return _tooltiptimerTxt; } }
        public BitmapTextNode TimerMinutesTxt { get { return _timerMinutesTxt; } }
        public BitmapTextNode LevelTxt { get { return _levelTxt; } }
        public ButtonNode LvlUpChallengeBtn { get { return _lvlUpChallengeBtn; } }
        public Node ContentType { get { return _contentType; } }
        public Node MergeTimerTest { get { return _mergeTimerTest; } }
        public BitmapTextNode MergeTimerTesttimerTxt { get { return _mergeTimerTesttimerTxt; } }
        public Node MergeLevels { get { return _mergeLevels; } }
        public BitmapTextNode LevelsTxt { get { return _levelsTxt; } }
        public Node MergeGoalTxt { get { return _mergeGoalTxt; } }

        /// <summary>
        /// Raised with no arguments from OnlvlUpChallengeBtnClicked each time the resolved button
        /// reports Clicked.
        /// </summary>
        public event Action lvlUpChallengeBtnClicked;

        /// <summary>
        /// root must be non-null because its Game and ContentManager are read before any other
        /// step, and both are handed to the base Node.
        /// </summary>
        public PanelsLevelUpChallengeLevelUpChallengeViewBase(Node root) : base(root.Game, root.ContentManager) {

            Log.Trace("Constructor");
            // The view takes the root's bounds so that it covers the same area as the tree it
            // wraps.
            BoundingRect = root.BoundingRect;
            // The root is attached before the lookups run, so it is already a child of this view
            // even when a later lookup throws.
            AddChild(root);
            // Runs last, so every node lookup sees the root already in place under this view.
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only a trace line around the base behaviour.
        /// </summary>
        protected override void OnInitialize() {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Adds only a trace line around the base behaviour.
        /// </summary>
        protected override void OnDeinitialize() {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Resolves nodes in a fixed order, and each search is scoped to a node found earlier. The
        /// tooltip nodes come from Modes, then tooltipStates, then tooltip. The content nodes come
        /// from Modes, then lvlUpChallengeBtn, then contentType. Reordering the steps would
        /// dereference a null parent. Scoping is also what separates the two "timerTxt" nodes: the
        /// one under tooltip fills _tooltiptimerTxt and the one under mergeTimerTest fills
        /// _mergeTimerTesttimerTxt. The Clicked handler is attached only after every lookup has
        /// passed, so a failed lookup leaves no subscription behind.
        /// </summary>
        private void InitializeComponent(Node root) {

            _root = root;

            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) {
                throw new ViewVerificationException("Can not find field _modes");
            }

            _tooltipStates = _modes.BfSearch<Node>("tooltipStates");
            if (_tooltipStates == null) {
                throw new ViewVerificationException("Can not find field _tooltipStates");
            }

            _tooltip = _tooltipStates.BfSearch<Node>("tooltip");
            if (_tooltip == null) {
                throw new ViewVerificationException("Can not find field _tooltip");
            }

            _tooltiptimerTxt = _tooltip.BfSearch<BitmapTextNode>("timerTxt");
            if (_tooltiptimerTxt == null) {
                throw new ViewVerificationException("Can not find field _tooltiptimerTxt");
            }

            _timerMinutesTxt = _tooltip.BfSearch<BitmapTextNode>("timerMinutesTxt");
            if (_timerMinutesTxt == null) {
                throw new ViewVerificationException("Can not find field _timerMinutesTxt");
            }

            _levelTxt = _tooltip.BfSearch<BitmapTextNode>("levelTxt");
            if (_levelTxt == null) {
                throw new ViewVerificationException("Can not find field _levelTxt");
            }

            _lvlUpChallengeBtn = _modes.BfSearch<ButtonNode>("lvlUpChallengeBtn");
            if (_lvlUpChallengeBtn == null) {
                throw new ViewVerificationException("Can not find field _lvlUpChallengeBtn");
            }

            _contentType = _lvlUpChallengeBtn.BfSearch<Node>("contentType");
            if (_contentType == null) {
                throw new ViewVerificationException("Can not find field _contentType");
            }

            _mergeTimerTest = _contentType.BfSearch<Node>("mergeTimerTest");
            if (_mergeTimerTest == null) {
                throw new ViewVerificationException("Can not find field _mergeTimerTest");
            }

            _mergeTimerTesttimerTxt = _mergeTimerTest.BfSearch<BitmapTextNode>("timerTxt");
            if (_mergeTimerTesttimerTxt == null) {
                throw new ViewVerificationException("Can not find field _mergeTimerTesttimerTxt");
            }

            _mergeLevels = _contentType.BfSearch<Node>("mergeLevels");
            if (_mergeLevels == null) {
                throw new ViewVerificationException("Can not find field _mergeLevels");
            }

            _levelsTxt = _mergeLevels.BfSearch<BitmapTextNode>("levelsTxt");
            if (_levelsTxt == null) {
                throw new ViewVerificationException("Can not find field _levelsTxt");
            }

            _mergeGoalTxt = _contentType.BfSearch<Node>("mergeGoalTxt");
            if (_mergeGoalTxt == null) {
                throw new ViewVerificationException("Can not find field _mergeGoalTxt");
            }

            _lvlUpChallengeBtn.Clicked += OnlvlUpChallengeBtnClicked;
        }

        #region Node events

        /// <summary>
        /// Sends "dis" to the Modes state machine through ContextMarshaller.MarshalAsync. The
        /// lambda reads _modes when it runs, not when this method is called.
        /// </summary>
        public void Modes_dis() {
            Log.Info("Sending event Modes dis");
            ContextMarshaller.MarshalAsync(Game, () => {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            });
        }

        /// <summary>
        /// Each _Sync variant defaults to going through ContextMarshaller.Marshal on Game. Passing
        /// marshal false sends the event inside the current call and skips the Info log.
        /// </summary>
        public void Modes_dis_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event Modes dis");
                ContextMarshaller.Marshal(Game, () => {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("dis"));
                });
            } else {
                // Unmarshalled path: SendEvent runs immediately in the caller's own context.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Async send of "hide" to the Modes state machine.
        /// </summary>
        public void Modes_hide() {
            Log.Info("Sending event Modes hide");
            ContextMarshaller.MarshalAsync(Game, () => {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            });
        }

        /// <summary>
        /// Sync counterpart of Modes_hide, with the same marshal switch as Modes_dis_Sync.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event Modes hide");
                ContextMarshaller.Marshal(Game, () => {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                });
            } else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Async send of "show" to the Modes state machine.
        /// </summary>
        public void Modes_show() {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, () => {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            });
        }

        /// <summary>
        /// Sync counterpart of Modes_show.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(Game, () => {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
                });
            } else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// Async send of "hide_tooltip" to tooltipStates, the node found under Modes.
        /// </summary>
        public void tooltipStates_hide_tooltip() {
            Log.Info("Sending event tooltipStates hide_tooltip");
            ContextMarshaller.MarshalAsync(Game, () => {
                _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip"));
            });
        }

        /// <summary>
        /// Sync counterpart of tooltipStates_hide_tooltip.
        /// </summary>
        public void tooltipStates_hide_tooltip_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event tooltipStates hide_tooltip");
                ContextMarshaller.Marshal(Game, () => {
                    _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip"));
                });
            } else {
                _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip"));
            }
        }

        /// <summary>
        /// Async send of "show_tooltip" to the tooltipStates state machine.
        /// </summary>
        public void tooltipStates_show_tooltip() {
            Log.Info("Sending event tooltipStates show_tooltip");
            ContextMarshaller.MarshalAsync(Game, () => {
                _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_tooltip"));
            });
        }

        /// <summary>
        /// Sync counterpart of tooltipStates_show_tooltip.
        /// </summary>
        public void tooltipStates_show_tooltip_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event tooltipStates show_tooltip");
                ContextMarshaller.Marshal(Game, () => {
                    _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_tooltip"));
                });
            } else {
                _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_tooltip"));
            }
        }

        /// <summary>
        /// Async send of "empty_tooltip" to the tooltipStates state machine.
        /// </summary>
        public void tooltipStates_empty_tooltip() {
            Log.Info("Sending event tooltipStates empty_tooltip");
            ContextMarshaller.MarshalAsync(Game, () => {
                _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("empty_tooltip"));
            });
        }

        /// <summary>
        /// Sync counterpart of tooltipStates_empty_tooltip.
        /// </summary>
        public void tooltipStates_empty_tooltip_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event tooltipStates empty_tooltip");
                ContextMarshaller.Marshal(Game, () => {
                    _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("empty_tooltip"));
                });
            } else {
                _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("empty_tooltip"));
            }
        }

        /// <summary>
        /// Async send of "tooltip_one_level" to tooltip, the child of tooltipStates, rather than to
        /// tooltipStates itself.
        /// </summary>
        public void tooltip_tooltip_one_level() {
            Log.Info("Sending event tooltip tooltip_one_level");
            ContextMarshaller.MarshalAsync(Game, () => {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_one_level"));
            });
        }

        /// <summary>
        /// Sync counterpart of tooltip_tooltip_one_level.
        /// </summary>
        public void tooltip_tooltip_one_level_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event tooltip tooltip_one_level");
                ContextMarshaller.Marshal(Game, () => {
                    _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_one_level"));
                });
            } else {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_one_level"));
            }
        }

        /// <summary>
        /// Async send of "tooltip_timer_level" to the tooltip state machine.
        /// </summary>
        public void tooltip_tooltip_timer_level() {
            Log.Info("Sending event tooltip tooltip_timer_level");
            ContextMarshaller.MarshalAsync(Game, () => {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_timer_level"));
            });
        }

        /// <summary>
        /// Sync counterpart of tooltip_tooltip_timer_level.
        /// </summary>
        public void tooltip_tooltip_timer_level_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event tooltip tooltip_timer_level");
                ContextMarshaller.Marshal(Game, () => {
                    _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_timer_level"));
                });
            } else {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_timer_level"));
            }
        }

        /// <summary>
        /// Async send of "tooltip_time_left" to the tooltip state machine.
        /// </summary>
        public void tooltip_tooltip_time_left() {
            Log.Info("Sending event tooltip tooltip_time_left");
            ContextMarshaller.MarshalAsync(Game, () => {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_time_left"));
            });
        }

        /// <summary>
        /// Sync counterpart of tooltip_tooltip_time_left.
        /// </summary>
        public void tooltip_tooltip_time_left_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event tooltip tooltip_time_left");
                ContextMarshaller.Marshal(Game, () => {
                    _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_time_left"));
                });
            } else {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_time_left"));
            }
        }

        /// <summary>
        /// Async send of "tooltip_time_end" to the tooltip state machine.
        /// </summary>
        public void tooltip_tooltip_time_end() {
            Log.Info("Sending event tooltip tooltip_time_end");
            ContextMarshaller.MarshalAsync(Game, () => {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_time_end"));
            });
        }

        /// <summary>
        /// Sync counterpart of tooltip_tooltip_time_end.
        /// </summary>
        public void tooltip_tooltip_time_end_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event tooltip tooltip_time_end");
                ContextMarshaller.Marshal(Game, () => {
                    _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_time_end"));
                });
            } else {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_time_end"));
            }
        }

        /// <summary>
        /// Async send of "tooltip_half_goal" to the tooltip state machine.
        /// </summary>
        public void tooltip_tooltip_half_goal() {
            Log.Info("Sending event tooltip tooltip_half_goal");
            ContextMarshaller.MarshalAsync(Game, () => {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_half_goal"));
            });
        }

        /// <summary>
        /// Sync counterpart of tooltip_tooltip_half_goal.
        /// </summary>
        public void tooltip_tooltip_half_goal_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event tooltip tooltip_half_goal");
                ContextMarshaller.Marshal(Game, () => {
                    _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_half_goal"));
                });
            } else {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_half_goal"));
            }
        }

        /// <summary>
        /// Async send of "tooltip_default" to the tooltip state machine.
        /// </summary>
        public void tooltip_tooltip_default() {
            Log.Info("Sending event tooltip tooltip_default");
            ContextMarshaller.MarshalAsync(Game, () => {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_default"));
            });
        }

        /// <summary>
        /// Sync counterpart of tooltip_tooltip_default.
        /// </summary>
        public void tooltip_tooltip_default_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event tooltip tooltip_default");
                ContextMarshaller.Marshal(Game, () => {
                    _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_default"));
                });
            } else {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_default"));
            }
        }

        /// <summary>
        /// Async send of "play_sound" to the button's own state machine, which is separate from its
        /// Clicked event.
        /// </summary>
        public void lvlUpChallengeBtn_play_sound() {
            Log.Info("Sending event lvlUpChallengeBtn play_sound");
            ContextMarshaller.MarshalAsync(Game, () => {
                _lvlUpChallengeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            });
        }

        /// <summary>
        /// Sync counterpart of lvlUpChallengeBtn_play_sound.
        /// </summary>
        public void lvlUpChallengeBtn_play_sound_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event lvlUpChallengeBtn play_sound");
                ContextMarshaller.Marshal(Game, () => {
                    _lvlUpChallengeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
                });
            } else {
                _lvlUpChallengeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }

        /// <summary>
        /// Async send of "stop_sound" to the button's state machine.
        /// </summary>
        public void lvlUpChallengeBtn_stop_sound() {
            Log.Info("Sending event lvlUpChallengeBtn stop_sound");
            ContextMarshaller.MarshalAsync(Game, () => {
                _lvlUpChallengeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            });
        }

        /// <summary>
        /// Sync counterpart of lvlUpChallengeBtn_stop_sound.
        /// </summary>
        public void lvlUpChallengeBtn_stop_sound_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event lvlUpChallengeBtn stop_sound");
                ContextMarshaller.Marshal(Game, () => {
                    _lvlUpChallengeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
                });
            } else {
                _lvlUpChallengeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
        }

        /// <summary>
        /// Async send of "goal_reached_txt" to contentType, the node found inside the button.
        /// </summary>
        public void contentType_goal_reached_txt() {
            Log.Info("Sending event contentType goal_reached_txt");
            ContextMarshaller.MarshalAsync(Game, () => {
                _contentType.StateMachine.SendEvent(new ParamEvent<string>("goal_reached_txt"));
            });
        }

        /// <summary>
        /// Sync counterpart of contentType_goal_reached_txt.
        /// </summary>
        public void contentType_goal_reached_txt_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event contentType goal_reached_txt");
                ContextMarshaller.Marshal(Game, () => {
                    _contentType.StateMachine.SendEvent(new ParamEvent<string>("goal_reached_txt"));
                });
            } else {
                _contentType.StateMachine.SendEvent(new ParamEvent<string>("goal_reached_txt"));
            }
        }

        /// <summary>
        /// Async send of "timer_to_left" to the contentType state machine.
        /// </summary>
        public void contentType_timer_to_left() {
            Log.Info("Sending event contentType timer_to_left");
            ContextMarshaller.MarshalAsync(Game, () => {
                _contentType.StateMachine.SendEvent(new ParamEvent<string>("timer_to_left"));
            });
        }

        /// <summary>
        /// Sync counterpart of contentType_timer_to_left.
        /// </summary>
        public void contentType_timer_to_left_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event contentType timer_to_left");
                ContextMarshaller.Marshal(Game, () => {
                    _contentType.StateMachine.SendEvent(new ParamEvent<string>("timer_to_left"));
                });
            } else {
                _contentType.StateMachine.SendEvent(new ParamEvent<string>("timer_to_left"));
            }
        }

        /// <summary>
        /// Async send of "left_to_timer" to the contentType state machine.
        /// </summary>
        public void contentType_left_to_timer() {
            Log.Info("Sending event contentType left_to_timer");
            ContextMarshaller.MarshalAsync(Game, () => {
                _contentType.StateMachine.SendEvent(new ParamEvent<string>("left_to_timer"));
            });
        }

        /// <summary>
        /// Sync counterpart of contentType_left_to_timer.
        /// </summary>
        public void contentType_left_to_timer_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event contentType left_to_timer");
                ContextMarshaller.Marshal(Game, () => {
                    _contentType.StateMachine.SendEvent(new ParamEvent<string>("left_to_timer"));
                });
            } else {
                _contentType.StateMachine.SendEvent(new ParamEvent<string>("left_to_timer"));
            }
        }

        /// <summary>
        /// Async send of "timer_to_left_cycle" to the contentType state machine.
        /// </summary>
        public void contentType_timer_to_left_cycle() {
            Log.Info("Sending event contentType timer_to_left_cycle");
            ContextMarshaller.MarshalAsync(Game, () => {
                _contentType.StateMachine.SendEvent(new ParamEvent<string>("timer_to_left_cycle"));
            });
        }

        /// <summary>
        /// Sync counterpart of contentType_timer_to_left_cycle.
        /// </summary>
        public void contentType_timer_to_left_cycle_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event contentType timer_to_left_cycle");
                ContextMarshaller.Marshal(Game, () => {
                    _contentType.StateMachine.SendEvent(new ParamEvent<string>("timer_to_left_cycle"));
                });
            } else {
                _contentType.StateMachine.SendEvent(new ParamEvent<string>("timer_to_left_cycle"));
            }
        }

        /// <summary>
        /// Async send of "left_txt" to the contentType state machine.
        /// </summary>
        public void contentType_left_txt() {
            Log.Info("Sending event contentType left_txt");
            ContextMarshaller.MarshalAsync(Game, () => {
                _contentType.StateMachine.SendEvent(new ParamEvent<string>("left_txt"));
            });
        }

        /// <summary>
        /// Sync counterpart of contentType_left_txt.
        /// </summary>
        public void contentType_left_txt_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event contentType left_txt");
                ContextMarshaller.Marshal(Game, () => {
                    _contentType.StateMachine.SendEvent(new ParamEvent<string>("left_txt"));
                });
            } else {
                _contentType.StateMachine.SendEvent(new ParamEvent<string>("left_txt"));
            }
        }

        /// <summary>
        /// Async send of "timer_txt" to the contentType state machine.
        /// </summary>
        public void contentType_timer_txt() {
            Log.Info("Sending event contentType timer_txt");
            ContextMarshaller.MarshalAsync(Game, () => {
                _contentType.StateMachine.SendEvent(new ParamEvent<string>("timer_txt"));
            });
        }

        /// <summary>
        /// Sync counterpart of contentType_timer_txt.
        /// </summary>
        public void contentType_timer_txt_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event contentType timer_txt");
                ContextMarshaller.Marshal(Game, () => {
                    _contentType.StateMachine.SendEvent(new ParamEvent<string>("timer_txt"));
                });
            } else {
                _contentType.StateMachine.SendEvent(new ParamEvent<string>("timer_txt"));
            }
        }

        /// <summary>
        /// Attached to the button's Clicked event in InitializeComponent. An override that skips
        /// the base call also stops the public event from being raised.
        /// </summary>
        protected virtual void OnlvlUpChallengeBtnClicked() {
            Log.Info("lvlUpChallengeBtnClicked");
            // With no subscribers, a click is only logged.
            if (lvlUpChallengeBtnClicked != null) {
                lvlUpChallengeBtnClicked();
            }
        }

        #endregion

        /// <summary>
        /// Unhooks the click relay before the base disposal, so the button can no longer call into
        /// this view afterwards.
        /// </summary>
        protected override void Dispose(bool disposing) {
            Log.Trace("Dispose");
            // The null guard covers a view whose button field was never assigned.
            if (_lvlUpChallengeBtn != null) _lvlUpChallengeBtn.Clicked -= OnlvlUpChallengeBtnClicked;
            base.Dispose(disposing);
        }

    }
}
