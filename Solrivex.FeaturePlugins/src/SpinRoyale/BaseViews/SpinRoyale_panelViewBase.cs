/*
 * Wraps a loaded scene subtree for the SpinRoyale panel and gives typed access to its named parts,
 * plus one pair of methods for each state-machine event those parts accept. The constructor
 * attaches the given root as a child, then resolves seventeen named nodes by walking down a fixed
 * parent chain, and throws if any is missing. After that, callers drive the view by calling the
 * command methods, each of which sends one string event to one node's state machine, either queued
 * to the game thread or sent directly. Control flows back out only through the button:
 * ButtonNode.Clicked calls OnpanelBtnClicked, which raises panelBtnClicked. Dispose removes that
 * one subscription, so commands and clicks are expected only between construction and disposal.
 */
namespace Solrivex.FeaturePlugins.SpinRoyale.BaseViews
{
    using System;
    using Pulse;
    using Pulse.Components;
    using Pulse.Scene;
    using Pulse.Events;
    using Solrivex.Common.View;
    using MetroLog;
    using Solrivex.Common;
    using Solrivex.Machines;
    using Facebook;

    /// <summary>
    /// Keeps one field per named node. The fields are protected so a derived view can use them
    /// directly, while the matching properties give outside code read-only access.
    /// InitializeComponent, during construction, is the only place that assigns them, so they keep
    /// the same node references for the life of the view.
    /// </summary>
    public class SpinRoyale_panelViewBase : Node
    {
        #region Members

        /// <summary>
        /// The subtree passed to the constructor. It is both a child of this view and the starting
        /// point of the searches for flyHolder and leftIndicatorPosition.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Searched directly from the root, outside the leftIndicatorPosition chain. No command
        /// here sends it an event; it is reached only through FlyHolder.
        /// </summary>
        protected Node _flyHolder;
        /// <summary>
        /// Top of the chain that leads to every other part except flyHolder. It also has its own
        /// state machine, which takes the leftIndicator events.
        /// </summary>
        protected Node _leftIndicatorPosition;
        /// <summary>
        /// Found under leftIndicatorPosition and is the parent searched for panelBtn, so a scene
        /// that moves the button out of Modes fails construction.
        /// </summary>
        protected Node _modes;
        /// <summary>
        /// A ButtonNode, not a plain Node. Its Clicked event is subscribed at the end of
        /// InitializeComponent and unsubscribed in Dispose, and its state machine takes the dis and
        /// up events.
        /// </summary>
        protected ButtonNode _panelBtn;
        /// <summary>
        /// Searched under panelBtn, so the lobby and game layouts, and everything below them, are
        /// nested inside the button's own subtree.
        /// </summary>
        protected Node _indicatorTypeStates;
        /// <summary>
        /// Parent of four searched parts: timerPanelStates, coinsText, ChallengeGoal and RTMain.
        /// </summary>
        protected Node _panelStates;
        /// <summary>
        /// Found under panelStates, and the only parent searched for timerStates.
        /// </summary>
        protected Node _timerPanelStates;
        /// <summary>
        /// Shared parent of the timer and coins parts, which are searched separately from this one
        /// node.
        /// </summary>
        protected Node _timerStates;
        /// <summary>
        /// A plain container that no command addresses. It exists here only as the parent searched
        /// for timerText.
        /// </summary>
        protected Node _timer;
        /// <summary>
        /// No method here writes its text; callers set it through TimerText.
        /// </summary>
        protected BitmapTextNode _timerText;
        /// <summary>
        /// Like timer, it receives no events and serves as the parent searched for coinsTimerText.
        /// </summary>
        protected Node _coins;
        /// <summary>
        /// A text part of the coins branch that is written only from outside, through
        /// CoinsTimerText.
        /// </summary>
        protected BitmapTextNode _coinsTimerText;
        /// <summary>
        /// Searched under panelStates, not under coins, so it stays valid even if the coins branch
        /// is rearranged.
        /// </summary>
        protected BitmapTextNode _coinsText;
        /// <summary>
        /// Looked up as BitmapTextNode under panelStates. Its text is set only by callers, through
        /// ChallengeGoal.
        /// </summary>
        protected BitmapTextNode _challengeGoal;
        /// <summary>
        /// Typed as RenderTargetOutputNode, so a node named RTMain of any other type fails the
        /// search. It is the parent of the progress bar.
        /// </summary>
        protected RenderTargetOutputNode _rTMain;
        /// <summary>
        /// No method here sets its progress; callers do so through IndicatorProgress.
        /// </summary>
        protected ProgressBarNode _indicatorProgress;
        /// <summary>
        /// The deepest part in the chain. Its lookup depends on every step from
        /// leftIndicatorPosition down through RTMain and indicatorProgress succeeding first.
        /// </summary>
        protected Node _partAnimStates;
        #endregion


        #region Properties

        #region Scene Hierarchy

        /// <summary>
        /// Each property returns its field as it stands. Because construction throws on any missing
        /// part, none of them is null on a view that was built successfully.
        /// </summary>
        public Node SceneRoot                        { get => _root; }
        public Node FlyHolder                        { get => _flyHolder; }
        public Node LeftIndicatorPosition            { get => _leftIndicatorPosition; }
        public Node Modes                            { get => _modes; }
        public ButtonNode PanelBtn                   { get => _panelBtn; }
        public Node IndicatorTypeStates              { get => _indicatorTypeStates; }
        public Node PanelStates                      { get => _panelStates; }
        public Node TimerPanelStates                 { get => _timerPanelStates; }
        public Node TimerStates                      { get => _timerStates; }
        public Node Timer                            { get => _timer; }
        public BitmapTextNode TimerText              { get => _timerText; }
        public Node Coins                            { get => _coins; }
        public BitmapTextNode CoinsTimerText         { get => _coinsTimerText; }
        public BitmapTextNode CoinsText              { get => _coinsText; }
        public BitmapTextNode ChallengeGoal          { get => _challengeGoal; }
        public RenderTargetOutputNode RTMain         { get => _rTMain; }
        public ProgressBarNode IndicatorProgress     { get => _indicatorProgress; }
        public Node PartAnimStates                   { get => _partAnimStates; }
        #endregion

        #endregion


        #region Events

        /// <summary>
        /// Raised on each click of panelBtn, relayed through OnpanelBtnClicked.
        /// </summary>
        public event Action panelBtnClicked;
        #endregion


        #region Methods

        /// <summary>
        /// Wraps an existing scene subtree as this view's content. The root is added as a child and
        /// then searched for every named part, so construction throws ViewVerificationException
        /// when any part is missing rather than leaving a null field to fail later.
        /// </summary>
        public SpinRoyale_panelViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            // Logged before the root is attached, so a construction that later throws still leaves
            // this trace line.
            Log.Trace("Constructor");

            // Copies the root's bounds before the root is added, so the view occupies the same
            // area as the scene it wraps.
            BoundingRect = root.BoundingRect;

            // From here the root belongs to this view's child list, and all later searches start
            // from it.
            this.AddChild(root);
            // Must run after AddChild so the root is already attached when the click handler is
            // wired up; any missing part aborts construction here.
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only a trace line before the base call, which does the actual work. An override in
        /// a derived view should still reach the base call.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace(nameof(OnInitialize));
            base.OnInitialize();
        }

        /// <summary>
        /// Same pattern as OnInitialize: trace, then the base call. Nothing here touches the
        /// resolved parts or the click subscription.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace(nameof(OnDeinitialize));
            base.OnDeinitialize();
        }

        /// <summary>
        /// Each part is searched under its parent, not under the root, so the lookup also checks
        /// the nesting: a node with the right name in the wrong branch is not found. The order
        /// matters because each search starts from a node found by an earlier step, so moving a
        /// line above its parent's lookup would search from a null field. Only timerStates holds
        /// both timer and coins, and only panelStates holds coinsText, ChallengeGoal and RTMain.
        /// The click handler is attached last, only after every part has been found, so a failed
        /// lookup never leaves a handler attached to a half-built view.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _flyHolder = _root.BfSearch<Node>("flyHolder");
            if (_flyHolder == null) throw new ViewVerificationException("Can not find field _flyHolder");

            _leftIndicatorPosition = _root.BfSearch<Node>("leftIndicatorPosition");
            if (_leftIndicatorPosition == null) throw new ViewVerificationException("Can not find field _leftIndicatorPosition");

            _modes = _leftIndicatorPosition.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");

            _panelBtn = _modes.BfSearch<ButtonNode>("panelBtn");
            if (_panelBtn == null) throw new ViewVerificationException("Can not find field _panelBtn");

            _indicatorTypeStates = _panelBtn.BfSearch<Node>("indicatorTypeStates");
            if (_indicatorTypeStates == null) throw new ViewVerificationException("Can not find field _indicatorTypeStates");

            _panelStates = _indicatorTypeStates.BfSearch<Node>("panelStates");
            if (_panelStates == null) throw new ViewVerificationException("Can not find field _panelStates");

            _timerPanelStates = _panelStates.BfSearch<Node>("timerPanelStates");
            if (_timerPanelStates == null) throw new ViewVerificationException("Can not find field _timerPanelStates");

            _timerStates = _timerPanelStates.BfSearch<Node>("timerStates");
            if (_timerStates == null) throw new ViewVerificationException("Can not find field _timerStates");

            _timer = _timerStates.BfSearch<Node>("timer");
            if (_timer == null) throw new ViewVerificationException("Can not find field _timer");

            _timerText = _timer.BfSearch<BitmapTextNode>("timerText");
            if (_timerText == null) throw new ViewVerificationException("Can not find field _timerText");

            _coins = _timerStates.BfSearch<Node>("coins");
            if (_coins == null) throw new ViewVerificationException("Can not find field _coins");

            _coinsTimerText = _coins.BfSearch<BitmapTextNode>("coinsTimerText");
            if (_coinsTimerText == null) throw new ViewVerificationException("Can not find field _coinsTimerText");

            _coinsText = _panelStates.BfSearch<BitmapTextNode>("coinsText");
            if (_coinsText == null) throw new ViewVerificationException("Can not find field _coinsText");

            _challengeGoal = _panelStates.BfSearch<BitmapTextNode>("ChallengeGoal");
            if (_challengeGoal == null) throw new ViewVerificationException("Can not find field _challengeGoal");

            _rTMain = _panelStates.BfSearch<RenderTargetOutputNode>("RTMain");
            if (_rTMain == null) throw new ViewVerificationException("Can not find field _rTMain");

            _indicatorProgress = _rTMain.BfSearch<ProgressBarNode>("indicatorProgress");
            if (_indicatorProgress == null) throw new ViewVerificationException("Can not find field _indicatorProgress");

            _partAnimStates = _indicatorProgress.BfSearch<Node>("partAnimStates");
            if (_partAnimStates == null) throw new ViewVerificationException("Can not find field _partAnimStates");
            _panelBtn.Clicked += OnpanelBtnClicked;
        }
        /// <summary>
        /// Every command below follows one pattern. The plain form queues the event with
        /// MarshalAsync and returns at once, so the state change may not have happened when the
        /// call returns. The _Sync form with marshal set to true calls Marshal. With marshal set to
        /// false it sends the event directly on the calling thread and writes no log line, so the
        /// caller must already be on the thread that owns the scene. Each event name is a string
        /// that must match a transition in that node's state machine.
        /// </summary>
        public void leftIndicatorPosition_leftIndicator_collapse()
        {
            // Written on the calling thread before the event is queued, so the log records the
            // request rather than the moment the state machine handles it.
            Log.Info($"Sending event leftIndicatorPosition leftIndicator_collapse");
            // The lambda reads _leftIndicatorPosition when it runs, not when it is queued, and it
            // builds a new ParamEvent on every call.
            Game.MarshalAsync(() => _leftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_collapse")));
        }

        /// <summary>
        /// Pass false only when the caller is already on the game thread; the log line is skipped
        /// on that path.
        /// </summary>
        public void leftIndicatorPosition_leftIndicator_collapse_Sync(bool marshal = true)
        {
            // Because the default is true, a call with no argument still marshals. A caller must
            // pass false explicitly to take the direct path.
            if (marshal)
            {
                Log.Info($"Sending event leftIndicatorPosition leftIndicator_collapse");
                // Uses the same event string as the plain form. If the scene renames this event,
                // both places must be changed together.
                Game.Marshal(() => _leftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_collapse")));
            }
            else
            {
                // Sends the event without writing a log line, so events sent this way never appear
                // in the Info log, which can make state changes hard to trace.
                _leftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_collapse"));
            }
        }

        /// <summary>
        /// collapse_to_default and default_to_collapse name the transitions, while
        /// leftIndicator_collapse and leftIndicator_default name the end states. Which of them is
        /// accepted from the current state is set in the scene.
        /// </summary>
        public void leftIndicatorPosition_leftIndicator_collapse_to_default()
        {
            Log.Info($"Sending event leftIndicatorPosition leftIndicator_collapse_to_default");
            Game.MarshalAsync(() => _leftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_collapse_to_default")));
        }

        public void leftIndicatorPosition_leftIndicator_collapse_to_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event leftIndicatorPosition leftIndicator_collapse_to_default");
                Game.Marshal(() => _leftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_collapse_to_default")));
            }
            else
            {
                _leftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_collapse_to_default"));
            }
        }

        /// <summary>
        /// The reverse of collapse_to_default. Both go to the same leftIndicatorPosition machine,
        /// so sending one right after the other queues two separate transitions in call order.
        /// </summary>
        public void leftIndicatorPosition_leftIndicator_default_to_collapse()
        {
            Log.Info($"Sending event leftIndicatorPosition leftIndicator_default_to_collapse");
            Game.MarshalAsync(() => _leftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_default_to_collapse")));
        }

        public void leftIndicatorPosition_leftIndicator_default_to_collapse_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event leftIndicatorPosition leftIndicator_default_to_collapse");
                Game.Marshal(() => _leftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_default_to_collapse")));
            }
            else
            {
                _leftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_default_to_collapse"));
            }
        }

        /// <summary>
        /// Names the default end state directly, as opposed to the animated default_to_collapse and
        /// collapse_to_default transitions.
        /// </summary>
        public void leftIndicatorPosition_leftIndicator_default()
        {
            Log.Info($"Sending event leftIndicatorPosition leftIndicator_default");
            Game.MarshalAsync(() => _leftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_default")));
        }

        public void leftIndicatorPosition_leftIndicator_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event leftIndicatorPosition leftIndicator_default");
                Game.Marshal(() => _leftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_default")));
            }
            else
            {
                _leftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_default"));
            }
        }

        /// <summary>
        /// The Modes commands act on the Modes node's own state machine, which lies under
        /// leftIndicatorPosition, so they are separate from the leftIndicator commands above.
        /// </summary>
        public void Modes_modes_empty()
        {
            // modes_empty, modes_hide, modes_show and modes_default all go to the one Modes state
            // machine. Panel and timer states below it are not changed by these calls.
            Log.Info($"Sending event Modes modes_empty");
            Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_empty")));
        }

        public void Modes_modes_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event Modes modes_empty");
                Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_empty")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_empty"));
            }
        }

        /// <summary>
        /// Changes only the Modes machine's state. panelBtn sits under Modes, but no event is sent
        /// to the button's own machine here.
        /// </summary>
        public void Modes_modes_hide()
        {
            Log.Info($"Sending event Modes modes_hide");
            Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_hide")));
        }

        public void Modes_modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event Modes modes_hide");
                Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_hide"));
            }
        }

        /// <summary>
        /// The counterpart of modes_hide on the same machine. The scene decides what show means
        /// visually; this method passes only the string.
        /// </summary>
        public void Modes_modes_show()
        {
            Log.Info($"Sending event Modes modes_show");
            Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_show")));
        }

        public void Modes_modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event Modes modes_show");
                Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_show"));
            }
        }

        /// <summary>
        /// Like the other Modes commands, this queues one string event and returns without checking
        /// the current state.
        /// </summary>
        public void Modes_modes_default()
        {
            Log.Info($"Sending event Modes modes_default");
            Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_default")));
        }

        public void Modes_modes_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event Modes modes_default");
                Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_default")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_default"));
            }
        }

        /// <summary>
        /// Sends the dis and up events to the button's state machine.
        /// </summary>
        public void panelBtn_dis()
        {
            // Changes only the button's state-machine state. OnpanelBtnClicked does not check that
            // state, so any blocking of clicks while in dis has to come from the button itself.
            Log.Info($"Sending event panelBtn dis");
            Game.MarshalAsync(() => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        public void panelBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event panelBtn dis");
                Game.Marshal(() => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// The event paired with dis on the button's machine. Nothing here tracks which of the two
        /// was sent last.
        /// </summary>
        public void panelBtn_up()
        {
            Log.Info($"Sending event panelBtn up");
            Game.MarshalAsync(() => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void panelBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event panelBtn up");
                Game.Marshal(() => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Switches the indicator between its lobby and in-game layouts; the panel, timer and coin
        /// parts all sit below this node.
        /// </summary>
        public void indicatorTypeStates_type_lobby()
        {
            Log.Info($"Sending event indicatorTypeStates type_lobby");
            Game.MarshalAsync(() => _indicatorTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_lobby")));
        }

        public void indicatorTypeStates_type_lobby_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event indicatorTypeStates type_lobby");
                Game.Marshal(() => _indicatorTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_lobby")));
            }
            else
            {
                _indicatorTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_lobby"));
            }
        }

        /// <summary>
        /// Goes to the same indicatorTypeStates machine as type_lobby, and the two are separate
        /// calls. Nothing here stops both from being queued in a row.
        /// </summary>
        public void indicatorTypeStates_type_game()
        {
            Log.Info($"Sending event indicatorTypeStates type_game");
            Game.MarshalAsync(() => _indicatorTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_game")));
        }

        public void indicatorTypeStates_type_game_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event indicatorTypeStates type_game");
                Game.Marshal(() => _indicatorTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_game")));
            }
            else
            {
                _indicatorTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_game"));
            }
        }

        /// <summary>
        /// The _to_ events name transitions between panel states, while panel_collect and
        /// panel_regular name the states themselves. Which of these the state machine accepts from
        /// the current state is set in the scene, not here.
        /// </summary>
        public void panelStates_panel_collect()
        {
            Log.Info($"Sending event panelStates panel_collect");
            Game.MarshalAsync(() => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_collect")));
        }

        public void panelStates_panel_collect_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event panelStates panel_collect");
                Game.Marshal(() => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_collect")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_collect"));
            }
        }

        /// <summary>
        /// A transition name; compare panelStates_panel_regular, which names the end state
        /// directly.
        /// </summary>
        public void panelStates_panel_collect_to_regular()
        {
            Log.Info($"Sending event panelStates panel_collect_to_regular");
            Game.MarshalAsync(() => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_collect_to_regular")));
        }

        public void panelStates_panel_collect_to_regular_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event panelStates panel_collect_to_regular");
                Game.Marshal(() => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_collect_to_regular")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_collect_to_regular"));
            }
        }

        public void panelStates_panel_regular_to_collect()
        {
            Log.Info($"Sending event panelStates panel_regular_to_collect");
            Game.MarshalAsync(() => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_regular_to_collect")));
        }

        public void panelStates_panel_regular_to_collect_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event panelStates panel_regular_to_collect");
                Game.Marshal(() => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_regular_to_collect")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_regular_to_collect"));
            }
        }

        public void panelStates_panel_regular()
        {
            Log.Info($"Sending event panelStates panel_regular");
            Game.MarshalAsync(() => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_regular")));
        }

        public void panelStates_panel_regular_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event panelStates panel_regular");
                Game.Marshal(() => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_regular")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_regular"));
            }
        }

        /// <summary>
        /// The timer panel has the same shape: panel_btn and panel_timer as states, plus a
        /// transition event in each direction.
        /// </summary>
        public void timerPanelStates_panel_btn_to_timer()
        {
            // The first of four events on timerPanelStates. panel_btn_to_timer and
            // panel_timer_to_btn are the transitions, and panel_btn and panel_timer are the
            // states.
            Log.Info($"Sending event timerPanelStates panel_btn_to_timer");
            Game.MarshalAsync(() => _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_btn_to_timer")));
        }

        public void timerPanelStates_panel_btn_to_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event timerPanelStates panel_btn_to_timer");
                Game.Marshal(() => _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_btn_to_timer")));
            }
            else
            {
                _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_btn_to_timer"));
            }
        }

        public void timerPanelStates_panel_btn()
        {
            Log.Info($"Sending event timerPanelStates panel_btn");
            Game.MarshalAsync(() => _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_btn")));
        }

        public void timerPanelStates_panel_btn_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event timerPanelStates panel_btn");
                Game.Marshal(() => _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_btn")));
            }
            else
            {
                _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_btn"));
            }
        }

        public void timerPanelStates_panel_timer_to_btn()
        {
            Log.Info($"Sending event timerPanelStates panel_timer_to_btn");
            Game.MarshalAsync(() => _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_timer_to_btn")));
        }

        public void timerPanelStates_panel_timer_to_btn_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event timerPanelStates panel_timer_to_btn");
                Game.Marshal(() => _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_timer_to_btn")));
            }
            else
            {
                _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_timer_to_btn"));
            }
        }

        public void timerPanelStates_panel_timer()
        {
            Log.Info($"Sending event timerPanelStates panel_timer");
            Game.MarshalAsync(() => _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_timer")));
        }

        public void timerPanelStates_panel_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event timerPanelStates panel_timer");
                Game.Marshal(() => _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_timer")));
            }
            else
            {
                _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_timer"));
            }
        }

        /// <summary>
        /// These events go to timerStates, the parent of both the timer and coins parts. It is the
        /// only state machine here that switches between those two displays.
        /// </summary>
        public void timerStates_default_coins()
        {
            // default_coins and default_timer name the two resting displays of timerStates, while
            // coins_to_timer and timer_to_coins are the transitions between them.
            Log.Info($"Sending event timerStates default_coins");
            Game.MarshalAsync(() => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_coins")));
        }

        public void timerStates_default_coins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event timerStates default_coins");
                Game.Marshal(() => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_coins")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_coins"));
            }
        }

        public void timerStates_coins_to_timer()
        {
            Log.Info($"Sending event timerStates coins_to_timer");
            Game.MarshalAsync(() => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("coins_to_timer")));
        }

        public void timerStates_coins_to_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event timerStates coins_to_timer");
                Game.Marshal(() => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("coins_to_timer")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("coins_to_timer"));
            }
        }

        public void timerStates_timer_to_coins()
        {
            Log.Info($"Sending event timerStates timer_to_coins");
            Game.MarshalAsync(() => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_to_coins")));
        }

        public void timerStates_timer_to_coins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event timerStates timer_to_coins");
                Game.Marshal(() => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_to_coins")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_to_coins"));
            }
        }

        /// <summary>
        /// A separate event from default_timer on the same timerStates machine, so the caller
        /// chooses which one to send. This method does not compute anything about time.
        /// </summary>
        public void timerStates_last_day_timer()
        {
            Log.Info($"Sending event timerStates last_day_timer");
            Game.MarshalAsync(() => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
        }

        public void timerStates_last_day_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event timerStates last_day_timer");
                Game.Marshal(() => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"));
            }
        }

        public void timerStates_default_timer()
        {
            Log.Info($"Sending event timerStates default_timer");
            Game.MarshalAsync(() => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
        }

        public void timerStates_default_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event timerStates default_timer");
                Game.Marshal(() => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"));
            }
        }

        /// <summary>
        /// partAnimStates sits inside indicatorProgress inside RTMain, so its animation is drawn as
        /// part of the progress bar's render target output.
        /// </summary>
        public void partAnimStates_anim_on()
        {
            // anim_on and anim_off are the only two events on partAnimStates. Each call sends
            // exactly one of them and keeps no record of the current state.
            Log.Info($"Sending event partAnimStates anim_on");
            Game.MarshalAsync(() => _partAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_on")));
        }

        public void partAnimStates_anim_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event partAnimStates anim_on");
                Game.Marshal(() => _partAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_on")));
            }
            else
            {
                _partAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_on"));
            }
        }

        /// <summary>
        /// As with the other plain commands, the event is queued, so a following read of the node's
        /// state may still show the animation as on.
        /// </summary>
        public void partAnimStates_anim_off()
        {
            Log.Info($"Sending event partAnimStates anim_off");
            Game.MarshalAsync(() => _partAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_off")));
        }

        public void partAnimStates_anim_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info($"Sending event partAnimStates anim_off");
                Game.Marshal(() => _partAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_off")));
            }
            else
            {
                _partAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_off"));
            }
        }

        /// <summary>
        /// Virtual so a derived view can react to the click itself; an override that does not call
        /// the base method stops panelBtnClicked from being raised.
        /// </summary>
        protected virtual void OnpanelBtnClicked()
        {
            // Logs the event's name, not the method's, so the Info line reads panelBtnClicked.
            Log.Info($"{nameof(panelBtnClicked)}");
            // The null-conditional call makes a click with no subscribers a no-op.
            panelBtnClicked?.Invoke();
        }
        /// <summary>
        /// Removes the one subscription this class creates, then calls the base. The disposing flag
        /// is passed through unchanged and not checked here, so the unhook runs on both disposal
        /// paths.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // The null check covers a view whose construction threw before panelBtn was found; the
            // handler is removed so the button no longer calls back into a disposed view.
            if (_panelBtn != null) _panelBtn.Clicked -= OnpanelBtnClicked;
            // Reached whether or not the handler was removed, so base teardown still runs for a
            // view whose construction threw before panelBtn was found.
            base.Dispose(disposing);
        }
        #endregion


        #region Logging

        /// <summary>
        /// One static logger is shared by every instance; its messages carry the class name.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("SpinRoyale_panelViewBase");
        #endregion
    }
}
