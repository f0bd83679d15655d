/*
 * Wraps a loaded scene tree as a view. The constructor adds the given root as a child, copies its
 * bounds, and looks up a fixed chain of named descendants, throwing ViewVerificationException at
 * the first lookup that returns null. Each lookup starts from a node found earlier, so the scene
 * must nest the way the chain expects. The public methods each send one named string event to one
 * resolved node's state machine, either through the game's context marshaller or, on request,
 * directly on the calling thread. Clicks on the two buttons are forwarded to public events, and
 * Dispose detaches those two handlers.
 */
using System;

using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Input;


using Solrivex.Common;
using Solrivex.Common.View;

using Solrivex.Machines;
using Autofac;

namespace Solrivex.FeaturePlugins.SpinRoyale.BaseViews
{
    /// <summary>
    /// Is itself a Node that hosts the scene root as its child. Subclasses reach the resolved nodes
    /// through the protected fields and can override the two click hooks.
    /// </summary>
    public class SpinRoyale_panel_oldViewBase : Node
    {
        /// <summary>
        /// Raised from OnpanelBtnClicked whenever the resolved panel button reports Clicked.
        /// Handlers run on whatever thread the button raises Clicked from, because no marshalling
        /// is done here.
        /// </summary>
        public event Action panelBtnClicked;

        //static logger for all class instances
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("SpinRoyale_panel_oldViewBase");

        #region Fields
        /// <summary>
        /// Holds the node passed to the constructor, which is also this view's child. Every other
        /// field is resolved beneath it.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Looked up from _root under the same name as _panelBtnleftIndicatorPosition, which is
        /// looked up from _panelBtn instead. A rename in the scene affects both lookups.
        /// </summary>
        protected Node _rootleftIndicatorPosition;
        /// <summary>
        /// Parent lookup for _flyHolder, _panelBtn and _arrowBtn. If this is missing, none of those
        /// three is searched.
        /// </summary>
        protected Node _modes;
        /// <summary>
        /// Looked up under _modes but never read or sent events by the code here. It is only
        /// exposed through FlyHolder.
        /// </summary>
        protected Node _flyHolder;
        /// <summary>
        /// Its Clicked event is subscribed in InitializeComponent and unsubscribed in Dispose. It
        /// is also the search start for _tooltipPlaceholder, _indicatorTypeStates and
        /// _panelBtnleftIndicatorPosition.
        /// </summary>
        protected ButtonNode _panelBtn;
        /// <summary>
        /// Found under _panelBtn. This code only exposes it and sends it no events.
        /// </summary>
        protected Node _tooltipPlaceholder;
        /// <summary>
        /// Found under _panelBtn and used as the start for _panelStates. It takes the type_lobby
        /// and type_game events.
        /// </summary>
        protected Node _indicatorTypeStates;
        /// <summary>
        /// Found under _indicatorTypeStates. It is the common search start for _timerPanelStates,
        /// _coinsText, _challengeGoal and _rTMain.
        /// </summary>
        protected Node _panelStates;
        /// <summary>
        /// Found under _panelStates. It takes the panel_btn and panel_timer events and their two
        /// transition events.
        /// </summary>
        protected Node _timerPanelStates;
        /// <summary>
        /// Parent of both _timer and _coins, which are looked up from it separately. It takes the
        /// coins, timer and last-day events.
        /// </summary>
        protected Node _timerStates;
        /// <summary>
        /// Must sit under _timerStates. For example, a scene with "timer" only elsewhere under
        /// panelStates still throws "Can not find field _timer".
        /// </summary>
        protected Node _timer;
        /// <summary>
        /// Found under _timer. Only exposed here, with no text set by this code.
        /// </summary>
        protected BitmapTextNode _timerText;
        /// <summary>
        /// Found under _timerStates, as a sibling lookup to _timer.
        /// </summary>
        protected Node _coins;
        /// <summary>
        /// Found under _coins. It is distinct from _coinsText, which is searched from _panelStates.
        /// </summary>
        protected BitmapTextNode _coinsTimerText;
        /// <summary>
        /// Looked up from _panelStates directly, not through _timerStates or _coins.
        /// </summary>
        protected BitmapTextNode _coinsText;
        /// <summary>
        /// Looked up from _panelStates by the capitalised name ChallengeGoal.
        /// </summary>
        protected BitmapTextNode _challengeGoal;
        /// <summary>
        /// Found under _panelStates and used as the search start for _indicatorProgress.
        /// </summary>
        protected RenderTargetOutputNode _rTMain;
        /// <summary>
        /// Found under _rTMain. It is the search start for _partAnimStates.
        /// </summary>
        protected ProgressBarNode _indicatorProgress;
        /// <summary>
        /// Found under _indicatorProgress. It takes the anim_on and anim_off events.
        /// </summary>
        protected Node _partAnimStates;
        /// <summary>
        /// Searched from _panelBtn, unlike _rootleftIndicatorPosition. It is the search start for
        /// _tooltipStates, and it only takes the collapse and default events.
        /// </summary>
        protected Node _panelBtnleftIndicatorPosition;
        /// <summary>
        /// Found under _panelBtnleftIndicatorPosition. It receives the widest set of events in this
        /// class, covering the show and hide variants for the tooltips.
        /// </summary>
        protected Node _tooltipStates;
        /// <summary>
        /// Found under _tooltipStates. It is the last text lookup before _arrowBtn.
        /// </summary>
        protected MultilineBitmapTextNode _multilineText;
        /// <summary>
        /// Looked up from _modes last of all. Its Clicked subscription is made right after the
        /// _panelBtn one, once every lookup has succeeded.
        /// </summary>
        protected ButtonNode _arrowBtn;
        #endregion Fields

        #region Props
        /// <summary>
        /// Returns the root passed to the constructor, not this wrapper node. The root is a child
        /// of the value returned by this.
        /// </summary>
        public Node SceneRoot
        {
            get
            {
                return _root;
            }
        }
        /// <summary>
        /// Like the other properties here, it is read-only and returns the field that
        /// InitializeComponent set. It is never null after a successful construction.
        /// </summary>
        public Node RootleftIndicatorPosition
        {
            get
            {
                return _rootleftIndicatorPosition;
            }
        }
        public Node Modes
        {
            get
            {
                return _modes;
            }
        }
        public Node FlyHolder
        {
            get
            {
                return _flyHolder;
            }
        }
        public ButtonNode PanelBtn
        {
            get
            {
                return _panelBtn;
            }
        }
        public Node TooltipPlaceholder
        {
            get
            {
                return _tooltipPlaceholder;
            }
        }
        public Node IndicatorTypeStates
        {
            get
            {
                return _indicatorTypeStates;
            }
        }
        public Node PanelStates
        {
            get
            {
                return _panelStates;
            }
        }
        public Node TimerPanelStates
        {
            get
            {
                return _timerPanelStates;
            }
        }
        public Node TimerStates
        {
            get
            {
                return _timerStates;
            }
        }
        public Node Timer
        {
            get
            {
                return _timer;
            }
        }
        public BitmapTextNode TimerText
        {
            get
            {
                return _timerText;
            }
        }
        public Node Coins
        {
            get
            {
                return _coins;
            }
        }
        public BitmapTextNode CoinsTimerText
        {
            get
            {
                return _coinsTimerText;
            }
        }
        public BitmapTextNode CoinsText
        {
            get
            {
                return _coinsText;
            }
        }
        public BitmapTextNode ChallengeGoal
        {
            get
            {
                return _challengeGoal;
            }
        }
        public RenderTargetOutputNode RTMain
        {
            get
            {
                return _rTMain;
            }
        }
        public ProgressBarNode IndicatorProgress
        {
            get
            {
                return _indicatorProgress;
            }
        }
        public Node PartAnimStates
        {
            get
            {
                return _partAnimStates;
            }
        }
        /// <summary>
        /// Not the same lookup as RootleftIndicatorPosition. This one is searched from the panel
        /// button with the same name.
        /// </summary>
        public Node PanelBtnleftIndicatorPosition
        {
            get
            {
                return _panelBtnleftIndicatorPosition;
            }
        }
        public Node TooltipStates
        {
            get
            {
                return _tooltipStates;
            }
        }
        public MultilineBitmapTextNode MultilineText
        {
            get
            {
                return _multilineText;
            }
        }
        public ButtonNode ArrowBtn
        {
            get
            {
                return _arrowBtn;
            }
        }
        #endregion Props

        /// <summary>
        /// Takes Game and ContentManager from root, so root must be non-null; otherwise the base
        /// call fails before anything is added. The steps run in this order: copy the bounds,
        /// attach the root, then resolve the fields.
        /// </summary>
        public SpinRoyale_panel_oldViewBase(Node root) : base(root.Game, root.ContentManager)
        {

            Log.Trace("Constructor");
            // Copies the bounds so the wrapper covers the same area as the scene it hosts.
            this.BoundingRect = root.BoundingRect;
            // Attaches the root before the lookups. If a lookup throws, the constructor fails with
            // the root already added to this unfinished node.
            this.AddChild(root);

            // Any ViewVerificationException from here escapes the constructor, so no instance is
            // returned to the caller.
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only a trace line before base.OnInitialize. Overrides in derived classes should
        /// keep the base call reachable.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();


        }

        /// <summary>
        /// Like OnInitialize, this adds a trace and defers all work to the base class.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Resolves the fields strictly in order, each from a parent already found, and throws with
        /// the field's name at the first null. Because the two Clicked subscriptions come last, a
        /// failed lookup leaves neither button subscribed. Moving a lookup above its parent's
        /// lookup would dereference a field that is still null. Calling this a second time would
        /// subscribe each handler again, so each click would fire twice.
        /// </summary>
        private void InitializeComponent(Node root)
        {

            _root = root;
            _rootleftIndicatorPosition  = _root.BfSearch<Node>("leftIndicatorPosition");
            if(_rootleftIndicatorPosition == null) throw new ViewVerificationException("Can not find field _rootleftIndicatorPosition");
            _modes  = _rootleftIndicatorPosition.BfSearch<Node>("Modes");
            if(_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _flyHolder  = _modes.BfSearch<Node>("flyHolder");
            if(_flyHolder == null) throw new ViewVerificationException("Can not find field _flyHolder");
            _panelBtn  = _modes.BfSearch<ButtonNode>("panelBtn");
            if(_panelBtn == null) throw new ViewVerificationException("Can not find field _panelBtn");
            _tooltipPlaceholder  = _panelBtn.BfSearch<Node>("tooltipPlaceholder");
            if(_tooltipPlaceholder == null) throw new ViewVerificationException("Can not find field _tooltipPlaceholder");
            _indicatorTypeStates  = _panelBtn.BfSearch<Node>("indicatorTypeStates");
            if(_indicatorTypeStates == null) throw new ViewVerificationException("Can not find field _indicatorTypeStates");
            _panelStates  = _indicatorTypeStates.BfSearch<Node>("panelStates");
            if(_panelStates == null) throw new ViewVerificationException("Can not find field _panelStates");
            _timerPanelStates  = _panelStates.BfSearch<Node>("timerPanelStates");
            if(_timerPanelStates == null) throw new ViewVerificationException("Can not find field _timerPanelStates");
            _timerStates  = _timerPanelStates.BfSearch<Node>("timerStates");
            if(_timerStates == null) throw new ViewVerificationException("Can not find field _timerStates");
            _timer  = _timerStates.BfSearch<Node>("timer");
            if(_timer == null) throw new ViewVerificationException("Can not find field _timer");
            _timerText  = _timer.BfSearch<BitmapTextNode>("timerText");
            if(_timerText == null) throw new ViewVerificationException("Can not find field _timerText");
            _coins  = _timerStates.BfSearch<Node>("coins");
            if(_coins == null) throw new ViewVerificationException("Can not find field _coins");
            _coinsTimerText  = _coins.BfSearch<BitmapTextNode>("coinsTimerText");
            if(_coinsTimerText == null) throw new ViewVerificationException("Can not find field _coinsTimerText");
            _coinsText  = _panelStates.BfSearch<BitmapTextNode>("coinsText");
            if(_coinsText == null) throw new ViewVerificationException("Can not find field _coinsText");
            _challengeGoal  = _panelStates.BfSearch<BitmapTextNode>("ChallengeGoal");
            if(_challengeGoal == null) throw new ViewVerificationException("Can not find field _challengeGoal");
            _rTMain  = _panelStates.BfSearch<RenderTargetOutputNode>("RTMain");
            if(_rTMain == null) throw new ViewVerificationException("Can not find field _rTMain");
            _indicatorProgress  = _rTMain.BfSearch<ProgressBarNode>("indicatorProgress");
            if(_indicatorProgress == null) throw new ViewVerificationException("Can not find field _indicatorProgress");
            _partAnimStates  = _indicatorProgress.BfSearch<Node>("partAnimStates");
            if(_partAnimStates == null) throw new ViewVerificationException("Can not find field _partAnimStates");
            _panelBtnleftIndicatorPosition  = _panelBtn.BfSearch<Node>("leftIndicatorPosition");
            if(_panelBtnleftIndicatorPosition == null) throw new ViewVerificationException("Can not find field _panelBtnleftIndicatorPosition");
            _tooltipStates  = _panelBtnleftIndicatorPosition.BfSearch<Node>("tooltipStates");
            if(_tooltipStates == null) throw new ViewVerificationException("Can not find field _tooltipStates");
            _multilineText  = _tooltipStates.BfSearch<MultilineBitmapTextNode>("multilineText");
            if(_multilineText == null) throw new ViewVerificationException("Can not find field _multilineText");
            _arrowBtn  = _modes.BfSearch<ButtonNode>("arrowBtn");
            if(_arrowBtn == null) throw new ViewVerificationException("Can not find field _arrowBtn");



            _panelBtn.Clicked += OnpanelBtnClicked;
            _arrowBtn.Clicked += OnarrowBtnClicked;

        }

        /// <summary>
        /// Logs on the calling thread, then hands the send to MarshalAsync. Nothing is awaited or
        /// returned, so the caller cannot observe when, or whether, the state machine handled the
        /// event.
        /// </summary>
        public void RootleftIndicatorPosition_leftIndicator_collapse()
        {
            Log.Info("Sending event RootleftIndicatorPosition leftIndicator_collapse");
            // Builds a new ParamEvent<string> on every call, carrying the event name as its
            // parameter.
            ContextMarshaller.MarshalAsync(  Game,   () => _rootleftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_collapse")));
        }

        /// <summary>
        /// Waiting counterpart of the method above. With marshal true it logs and sends through
        /// ContextMarshaller.Marshal. With marshal false it calls SendEvent straight away on the
        /// current thread.
        /// </summary>
        public void RootleftIndicatorPosition_leftIndicator_collapse_Sync(bool marshal = true)
        { 
            // Only this branch writes the Info line. For example,
            // RootleftIndicatorPosition_leftIndicator_collapse_Sync(false) sends the event with no
            // log entry.
            if (marshal)
            {
             Log.Info("Sending event RootleftIndicatorPosition leftIndicator_collapse");
            ContextMarshaller.Marshal(Game, () => _rootleftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_collapse")));
             }
             else
             {
             // Runs SendEvent on the caller's thread with no context hop. Any exception from the
             // state machine reaches the caller directly.
             _rootleftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_collapse"));
             }
        } 

        /// <summary>
        /// Queues leftIndicator_collapse_to_default for the root-side indicator node in the same
        /// fire-and-forget way as the collapse method.
        /// </summary>
        public void RootleftIndicatorPosition_leftIndicator_collapse_to_default()
        {
            Log.Info("Sending event RootleftIndicatorPosition leftIndicator_collapse_to_default");
            ContextMarshaller.MarshalAsync(  Game,   () => _rootleftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_collapse_to_default")));
        }

        /// <summary>
        /// Same marshal switch as the other _Sync methods: it logs and marshals when true, and
        /// calls directly without a log when false.
        /// </summary>
        public void RootleftIndicatorPosition_leftIndicator_collapse_to_default_Sync(bool marshal = true)
        { 
            if (marshal)
            {
             Log.Info("Sending event RootleftIndicatorPosition leftIndicator_collapse_to_default");
            ContextMarshaller.Marshal(Game, () => _rootleftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_collapse_to_default")));
             }
             else
             {
             _rootleftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_collapse_to_default"));
             }
        } 

        /// <summary>
        /// Opposite transition name to collapse_to_default, sent to the same
        /// _rootleftIndicatorPosition state machine.
        /// </summary>
        public void RootleftIndicatorPosition_leftIndicator_default_to_collapse()
        {
            Log.Info("Sending event RootleftIndicatorPosition leftIndicator_default_to_collapse");
            ContextMarshaller.MarshalAsync(  Game,   () => _rootleftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_default_to_collapse")));
        }

        public void RootleftIndicatorPosition_leftIndicator_default_to_collapse_Sync(bool marshal = true)
        { 
            if (marshal)
            {
             Log.Info("Sending event RootleftIndicatorPosition leftIndicator_default_to_collapse");
            ContextMarshaller.Marshal(Game, () => _rootleftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_default_to_collapse")));
             }
             else
             {
             _rootleftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_default_to_collapse"));
             }
        } 

        /// <summary>
        /// Sends leftIndicator_default to the root-side indicator. A method with the same event
        /// name exists for the panel-button-side indicator, which has a separate state machine.
        /// </summary>
        public void RootleftIndicatorPosition_leftIndicator_default()
        {
            Log.Info("Sending event RootleftIndicatorPosition leftIndicator_default");
            ContextMarshaller.MarshalAsync(  Game,   () => _rootleftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_default")));
        }

        public void RootleftIndicatorPosition_leftIndicator_default_Sync(bool marshal = true)
        { 
            if (marshal)
            {
             Log.Info("Sending event RootleftIndicatorPosition leftIndicator_default");
            ContextMarshaller.Marshal(Game, () => _rootleftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_default")));
             }
             else
             {
             _rootleftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_default"));
             }
        } 

        /// <summary>
        /// Starts the group of four event senders for the _modes node: modes_empty, modes_hide,
        /// modes_show and modes_default.
        /// </summary>
        public void Modes_modes_empty()
        {
            Log.Info("Sending event Modes modes_empty");
            ContextMarshaller.MarshalAsync(  Game,   () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_empty")));
        }

        public void Modes_modes_empty_Sync(bool marshal = true)
        { 
            if (marshal)
            {
             Log.Info("Sending event Modes modes_empty");
            ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_empty")));
             }
             else
             {
             _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_empty"));
             }
        } 

        /// <summary>
        /// Queues modes_hide on _modes. Children such as the panel and arrow buttons keep their own
        /// state machines and receive nothing from this call.
        /// </summary>
        public void Modes_modes_hide()
        {
            Log.Info("Sending event Modes modes_hide");
            ContextMarshaller.MarshalAsync(  Game,   () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_hide")));
        }

        public void Modes_modes_hide_Sync(bool marshal = true)
        { 
            if (marshal)
            {
             Log.Info("Sending event Modes modes_hide");
            ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_hide")));
             }
             else
             {
             _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_hide"));
             }
        } 

        /// <summary>
        /// Queues modes_show on _modes only.
        /// </summary>
        public void Modes_modes_show()
        {
            Log.Info("Sending event Modes modes_show");
            ContextMarshaller.MarshalAsync(  Game,   () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_show")));
        }

        public void Modes_modes_show_Sync(bool marshal = true)
        { 
            if (marshal)
            {
             Log.Info("Sending event Modes modes_show");
            ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_show")));
             }
             else
             {
             _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_show"));
             }
        } 

        /// <summary>
        /// Queues modes_default on _modes only.
        /// </summary>
        public void Modes_modes_default()
        {
            Log.Info("Sending event Modes modes_default");
            ContextMarshaller.MarshalAsync(  Game,   () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_default")));
        }

        public void Modes_modes_default_Sync(bool marshal = true)
        { 
            if (marshal)
            {
             Log.Info("Sending event Modes modes_default");
            ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_default")));
             }
             else
             {
             _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_default"));
             }
        } 

        /// <summary>
        /// Sends the dis event to _panelBtn's state machine. This code does not change whether
        /// Clicked can still fire.
        /// </summary>
        public void panelBtn_dis()
        {
            Log.Info("Sending event panelBtn dis");
            ContextMarshaller.MarshalAsync(  Game,   () => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        public void panelBtn_dis_Sync(bool marshal = true)
        { 
            if (marshal)
            {
             Log.Info("Sending event panelBtn dis");
            ContextMarshaller.Marshal(Game, () => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
             }
             else
             {
             _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
             }
        } 

        /// <summary>
        /// Sends up to _panelBtn. The arrow button also has an up method, and each method reaches
        /// its own button's state machine.
        /// </summary>
        public void panelBtn_up()
        {
            Log.Info("Sending event panelBtn up");
            ContextMarshaller.MarshalAsync(  Game,   () => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void panelBtn_up_Sync(bool marshal = true)
        { 
            if (marshal)
            {
             Log.Info("Sending event panelBtn up");
            ContextMarshaller.Marshal(Game, () => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
             }
             else
             {
             _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
             }
        } 

        /// <summary>
        /// Starts the pair of type events for _indicatorTypeStates: type_lobby and type_game.
        /// </summary>
        public void indicatorTypeStates_type_lobby()
        {
            Log.Info("Sending event indicatorTypeStates type_lobby");
            ContextMarshaller.MarshalAsync(  Game,   () => _indicatorTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_lobby")));
        }

        public void indicatorTypeStates_type_lobby_Sync(bool marshal = true)
        { 
            if (marshal)
            {
             Log.Info("Sending event indicatorTypeStates type_lobby");
            ContextMarshaller.Marshal(Game, () => _indicatorTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_lobby")));
             }
             else
             {
             _indicatorTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_lobby"));
             }
        } 

        /// <summary>
        /// Queues type_game on _indicatorTypeStates.
        /// </summary>
        public void indicatorTypeStates_type_game()
        {
            Log.Info("Sending event indicatorTypeStates type_game");
            ContextMarshaller.MarshalAsync(  Game,   () => _indicatorTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_game")));
        }

        public void indicatorTypeStates_type_game_Sync(bool marshal = true)
        { 
            if (marshal)
            {
             Log.Info("Sending event indicatorTypeStates type_game");
            ContextMarshaller.Marshal(Game, () => _indicatorTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_game")));
             }
             else
             {
             _indicatorTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_game"));
             }
        } 

        /// <summary>
        /// Starts the panelStates group, which has two resting events (panel_collect and
        /// panel_regular) and two transition events between them.
        /// </summary>
        public void panelStates_panel_collect()
        {
            Log.Info("Sending event panelStates panel_collect");
            ContextMarshaller.MarshalAsync(  Game,   () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_collect")));
        }

        public void panelStates_panel_collect_Sync(bool marshal = true)
        { 
            if (marshal)
            {
             Log.Info("Sending event panelStates panel_collect");
            ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_collect")));
             }
             else
             {
             _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_collect"));
             }
        } 

        /// <summary>
        /// Queues the collect-to-regular transition event on _panelStates.
        /// </summary>
        public void panelStates_panel_collect_to_regular()
        {
            Log.Info("Sending event panelStates panel_collect_to_regular");
            ContextMarshaller.MarshalAsync(  Game,   () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_collect_to_regular")));
        }

        public void panelStates_panel_collect_to_regular_Sync(bool marshal = true)
        { 
            if (marshal)
            {
             Log.Info("Sending event panelStates panel_collect_to_regular");
            ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_collect_to_regular")));
             }
             else
             {
             _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_collect_to_regular"));
             }
        } 

        /// <summary>
        /// Queues the regular-to-collect transition event on _panelStates.
        /// </summary>
        public void panelStates_panel_regular_to_collect()
        {
            Log.Info("Sending event panelStates panel_regular_to_collect");
            ContextMarshaller.MarshalAsync(  Game,   () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_regular_to_collect")));
        }

        public void panelStates_panel_regular_to_collect_Sync(bool marshal = true)
        { 
            if (marshal)
            {
             Log.Info("Sending event panelStates panel_regular_to_collect");
            ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_regular_to_collect")));
             }
             else
             {
             _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_regular_to_collect"));
             }
        } 

        /// <summary>
        /// Queues panel_regular on _panelStates.
        /// </summary>
        public void panelStates_panel_regular()
        {
            Log.Info("Sending event panelStates panel_regular");
            ContextMarshaller.MarshalAsync(  Game,   () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_regular")));
        }

        public void panelStates_panel_regular_Sync(bool marshal = true)
        { 
            if (marshal)
            {
             Log.Info("Sending event panelStates panel_regular");
            ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_regular")));
             }
             else
             {
             _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_regular"));
             }
        } 

        /// <summary>
        /// Starts the timerPanelStates group, which pairs panel_btn and panel_timer with the two
        /// transition events between them.
        /// </summary>
        public void timerPanelStates_panel_btn_to_timer()
        {
            Log.Info("Sending event timerPanelStates panel_btn_to_timer");
            ContextMarshaller.MarshalAsync(  Game,   () => _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_btn_to_timer")));
        }

        public void timerPanelStates_panel_btn_to_timer_Sync(bool marshal = true)
        { 
            if (marshal)
            {
             Log.Info("Sending event timerPanelStates panel_btn_to_timer");
            ContextMarshaller.Marshal(Game, () => _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_btn_to_timer")));
             }
             else
             {
             _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_btn_to_timer"));
             }
        } 

        /// <summary>
        /// Queues panel_btn on _timerPanelStates.
        /// </summary>
        public void timerPanelStates_panel_btn()
        {
            Log.Info("Sending event timerPanelStates panel_btn");
            ContextMarshaller.MarshalAsync(  Game,   () => _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_btn")));
        }

        public void timerPanelStates_panel_btn_Sync(bool marshal = true)
        { 
            if (marshal)
            {
             Log.Info("Sending event timerPanelStates panel_btn");
            ContextMarshaller.Marshal(Game, () => _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_btn")));
             }
             else
             {
             _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_btn"));
             }
        } 

        /// <summary>
        /// Queues the timer-to-button transition event on _timerPanelStates.
        /// </summary>
        public void timerPanelStates_panel_timer_to_btn()
        {
            Log.Info("Sending event timerPanelStates panel_timer_to_btn");
            ContextMarshaller.MarshalAsync(  Game,   () => _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_timer_to_btn")));
        }

        public void timerPanelStates_panel_timer_to_btn_Sync(bool marshal = true)
        { 
            if (marshal)
            {
             Log.Info("Sending event timerPanelStates panel_timer_to_btn");
            ContextMarshaller.Marshal(Game, () => _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_timer_to_btn")));
             }
             else
             {
             _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_timer_to_btn"));
             }
        } 

        /// <summary>
        /// Queues panel_timer on _timerPanelStates.
        /// </summary>
        public void timerPanelStates_panel_timer()
        {
            Log.Info("Sending event timerPanelStates panel_timer");
            ContextMarshaller.MarshalAsync(  Game,   () => _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_timer")));
        }

        public void timerPanelStates_panel_timer_Sync(bool marshal = true)
        { 
            if (marshal)
            {
             Log.Info("Sending event timerPanelStates panel_timer");
            ContextMarshaller.Marshal(Game, () => _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_timer")));
             }
             else
             {
             _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_timer"));
             }
        } 

        /// <summary>
        /// Starts the five events for _timerStates, the parent of both the coins and the timer
        /// nodes.
        /// </summary>
        public void timerStates_default_coins()
        {
            Log.Info("Sending event timerStates default_coins");
            ContextMarshaller.MarshalAsync(  Game,   () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_coins")));
        }

        public void timerStates_default_coins_Sync(bool marshal = true)
        { 
            if (marshal)
            {
             Log.Info("Sending event timerStates default_coins");
            ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_coins")));
             }
             else
             {
             _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_coins"));
             }
        } 

        /// <summary>
        /// Queues coins_to_timer on _timerStates.
        /// </summary>
        public void timerStates_coins_to_timer()
        {
            Log.Info("Sending event timerStates coins_to_timer");
            ContextMarshaller.MarshalAsync(  Game,   () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("coins_to_timer")));
        }

        public void timerStates_coins_to_timer_Sync(bool marshal = true)
        { 
            if (marshal)
            {
             Log.Info("Sending event timerStates coins_to_timer");
            ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("coins_to_timer")));
             }
             else
             {
             _timerStates.StateMachine.SendEvent(new ParamEvent<string>("coins_to_timer"));
             }
        } 

        /// <summary>
        /// Queues timer_to_coins on _timerStates.
        /// </summary>
        public void timerStates_timer_to_coins()
        {
            Log.Info("Sending event timerStates timer_to_coins");
            ContextMarshaller.MarshalAsync(  Game,   () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_to_coins")));
        }

        public void timerStates_timer_to_coins_Sync(bool marshal = true)
        { 
            if (marshal)
            {
             Log.Info("Sending event timerStates timer_to_coins");
            ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_to_coins")));
             }
             else
             {
             _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_to_coins"));
             }
        } 

        /// <summary>
        /// Queues last_day_timer on _timerStates.
        /// </summary>
        public void timerStates_last_day_timer()
        {
            Log.Info("Sending event timerStates last_day_timer");
            ContextMarshaller.MarshalAsync(  Game,   () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
        }

        public void timerStates_last_day_timer_Sync(bool marshal = true)
        { 
            if (marshal)
            {
             Log.Info("Sending event timerStates last_day_timer");
            ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
             }
             else
             {
             _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"));
             }
        } 

        /// <summary>
        /// Queues default_timer on _timerStates.
        /// </summary>
        public void timerStates_default_timer()
        {
            Log.Info("Sending event timerStates default_timer");
            ContextMarshaller.MarshalAsync(  Game,   () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
        }

        public void timerStates_default_timer_Sync(bool marshal = true)
        { 
            if (marshal)
            {
             Log.Info("Sending event timerStates default_timer");
            ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
             }
             else
             {
             _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"));
             }
        } 

        /// <summary>
        /// Sends anim_on to _partAnimStates, the node nested under the progress bar inside RTMain.
        /// </summary>
        public void partAnimStates_anim_on()
        {
            Log.Info("Sending event partAnimStates anim_on");
            ContextMarshaller.MarshalAsync(  Game,   () => _partAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_on")));
        }

        public void partAnimStates_anim_on_Sync(bool marshal = true)
        { 
            if (marshal)
            {
             Log.Info("Sending event partAnimStates anim_on");
            ContextMarshaller.Marshal(Game, () => _partAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_on")));
             }
             else
             {
             _partAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_on"));
             }
        } 

        /// <summary>
        /// Queues anim_off on _partAnimStates.
        /// </summary>
        public void partAnimStates_anim_off()
        {
            Log.Info("Sending event partAnimStates anim_off");
            ContextMarshaller.MarshalAsync(  Game,   () => _partAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_off")));
        }

        public void partAnimStates_anim_off_Sync(bool marshal = true)
        { 
            if (marshal)
            {
             Log.Info("Sending event partAnimStates anim_off");
            ContextMarshaller.Marshal(Game, () => _partAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_off")));
             }
             else
             {
             _partAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_off"));
             }
        } 

        /// <summary>
        /// Sends leftIndicator_collapse to the node found under _panelBtn, not to the root-side
        /// node with the same name. Only collapse and default exist for this node; it has no
        /// transition events.
        /// </summary>
        public void panelBtnleftIndicatorPosition_leftIndicator_collapse()
        {
            Log.Info("Sending event panelBtnleftIndicatorPosition leftIndicator_collapse");
            ContextMarshaller.MarshalAsync(  Game,   () => _panelBtnleftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_collapse")));
        }

        public void panelBtnleftIndicatorPosition_leftIndicator_collapse_Sync(bool marshal = true)
        { 
            if (marshal)
            {
             Log.Info("Sending event panelBtnleftIndicatorPosition leftIndicator_collapse");
            ContextMarshaller.Marshal(Game, () => _panelBtnleftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_collapse")));
             }
             else
             {
             _panelBtnleftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_collapse"));
             }
        } 

        /// <summary>
        /// Queues leftIndicator_default on the panel-button-side indicator only.
        /// </summary>
        public void panelBtnleftIndicatorPosition_leftIndicator_default()
        {
            Log.Info("Sending event panelBtnleftIndicatorPosition leftIndicator_default");
            ContextMarshaller.MarshalAsync(  Game,   () => _panelBtnleftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_default")));
        }

        public void panelBtnleftIndicatorPosition_leftIndicator_default_Sync(bool marshal = true)
        { 
            if (marshal)
            {
             Log.Info("Sending event panelBtnleftIndicatorPosition leftIndicator_default");
            ContextMarshaller.Marshal(Game, () => _panelBtnleftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_default")));
             }
             else
             {
             _panelBtnleftIndicatorPosition.StateMachine.SendEvent(new ParamEvent<string>("leftIndicator_default"));
             }
        } 

        /// <summary>
        /// Starts the tooltipStates group of show and hide events. Each call sends exactly one
        /// event, so a show followed by its hide needs two calls.
        /// </summary>
        public void tooltipStates_hide_left_game_multilineTooltip()
        {
            Log.Info("Sending event tooltipStates hide_left_game_multilineTooltip");
            ContextMarshaller.MarshalAsync(  Game,   () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_left_game_multilineTooltip")));
        }

        public void tooltipStates_hide_left_game_multilineTooltip_Sync(bool marshal = true)
        { 
            if (marshal)
            {
             Log.Info("Sending event tooltipStates hide_left_game_multilineTooltip");
            ContextMarshaller.Marshal(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_left_game_multilineTooltip")));
             }
             else
             {
             _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_left_game_multilineTooltip"));
             }
        } 

        /// <summary>
        /// Queues hide_game_multilineTooltip on _tooltipStates.
        /// </summary>
        public void tooltipStates_hide_game_multilineTooltip()
        {
            Log.Info("Sending event tooltipStates hide_game_multilineTooltip");
            ContextMarshaller.MarshalAsync(  Game,   () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_game_multilineTooltip")));
        }

        public void tooltipStates_hide_game_multilineTooltip_Sync(bool marshal = true)
        { 
            if (marshal)
            {
             Log.Info("Sending event tooltipStates hide_game_multilineTooltip");
            ContextMarshaller.Marshal(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_game_multilineTooltip")));
             }
             else
             {
             _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_game_multilineTooltip"));
             }
        } 

        /// <summary>
        /// Queues show_game_multilineTooltip on _tooltipStates.
        /// </summary>
        public void tooltipStates_show_game_multilineTooltip()
        {
            Log.Info("Sending event tooltipStates show_game_multilineTooltip");
            ContextMarshaller.MarshalAsync(  Game,   () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_game_multilineTooltip")));
        }

        public void tooltipStates_show_game_multilineTooltip_Sync(bool marshal = true)
        { 
            if (marshal)
            {
             Log.Info("Sending event tooltipStates show_game_multilineTooltip");
            ContextMarshaller.Marshal(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_game_multilineTooltip")));
             }
             else
             {
             _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_game_multilineTooltip"));
             }
        } 

        /// <summary>
        /// Queues tooltip_YouDidItShow on _tooltipStates.
        /// </summary>
        public void tooltipStates_tooltip_YouDidItShow()
        {
            Log.Info("Sending event tooltipStates tooltip_YouDidItShow");
            ContextMarshaller.MarshalAsync(  Game,   () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_YouDidItShow")));
        }

        public void tooltipStates_tooltip_YouDidItShow_Sync(bool marshal = true)
        { 
            if (marshal)
            {
             Log.Info("Sending event tooltipStates tooltip_YouDidItShow");
            ContextMarshaller.Marshal(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_YouDidItShow")));
             }
             else
             {
             _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_YouDidItShow"));
             }
        } 

        /// <summary>
        /// Queues show_left_game_multilineTooltip on _tooltipStates.
        /// </summary>
        public void tooltipStates_show_left_game_multilineTooltip()
        {
            Log.Info("Sending event tooltipStates show_left_game_multilineTooltip");
            ContextMarshaller.MarshalAsync(  Game,   () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_left_game_multilineTooltip")));
        }

        public void tooltipStates_show_left_game_multilineTooltip_Sync(bool marshal = true)
        { 
            if (marshal)
            {
             Log.Info("Sending event tooltipStates show_left_game_multilineTooltip");
            ContextMarshaller.Marshal(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_left_game_multilineTooltip")));
             }
             else
             {
             _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_left_game_multilineTooltip"));
             }
        } 

        /// <summary>
        /// Queues tooltip_left_YouDidItShow on _tooltipStates.
        /// </summary>
        public void tooltipStates_tooltip_left_YouDidItShow()
        {
            Log.Info("Sending event tooltipStates tooltip_left_YouDidItShow");
            ContextMarshaller.MarshalAsync(  Game,   () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_left_YouDidItShow")));
        }

        public void tooltipStates_tooltip_left_YouDidItShow_Sync(bool marshal = true)
        { 
            if (marshal)
            {
             Log.Info("Sending event tooltipStates tooltip_left_YouDidItShow");
            ContextMarshaller.Marshal(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_left_YouDidItShow")));
             }
             else
             {
             _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_left_YouDidItShow"));
             }
        } 

        /// <summary>
        /// Queues tooltip_left_YouDidItHide on _tooltipStates.
        /// </summary>
        public void tooltipStates_tooltip_left_YouDidItHide()
        {
            Log.Info("Sending event tooltipStates tooltip_left_YouDidItHide");
            ContextMarshaller.MarshalAsync(  Game,   () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_left_YouDidItHide")));
        }

        public void tooltipStates_tooltip_left_YouDidItHide_Sync(bool marshal = true)
        { 
            if (marshal)
            {
             Log.Info("Sending event tooltipStates tooltip_left_YouDidItHide");
            ContextMarshaller.Marshal(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_left_YouDidItHide")));
             }
             else
             {
             _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_left_YouDidItHide"));
             }
        } 

        /// <summary>
        /// Queues tooltip_YouDidItHide on _tooltipStates.
        /// </summary>
        public void tooltipStates_tooltip_YouDidItHide()
        {
            Log.Info("Sending event tooltipStates tooltip_YouDidItHide");
            ContextMarshaller.MarshalAsync(  Game,   () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_YouDidItHide")));
        }

        public void tooltipStates_tooltip_YouDidItHide_Sync(bool marshal = true)
        { 
            if (marshal)
            {
             Log.Info("Sending event tooltipStates tooltip_YouDidItHide");
            ContextMarshaller.Marshal(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_YouDidItHide")));
             }
             else
             {
             _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_YouDidItHide"));
             }
        } 

        /// <summary>
        /// Queues hide_tooltip on _tooltipStates.
        /// </summary>
        public void tooltipStates_hide_tooltip()
        {
            Log.Info("Sending event tooltipStates hide_tooltip");
            ContextMarshaller.MarshalAsync(  Game,   () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip")));
        }

        public void tooltipStates_hide_tooltip_Sync(bool marshal = true)
        { 
            if (marshal)
            {
             Log.Info("Sending event tooltipStates hide_tooltip");
            ContextMarshaller.Marshal(Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip")));
             }
             else
             {
             _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip"));
             }
        } 

        /// <summary>
        /// Starts the arrowBtn group. Its events are up2, dis_arrow and up, and they go only to
        /// _arrowBtn's state machine.
        /// </summary>
        public void arrowBtn_up2()
        {
            Log.Info("Sending event arrowBtn up2");
            ContextMarshaller.MarshalAsync(  Game,   () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")));
        }

        public void arrowBtn_up2_Sync(bool marshal = true)
        { 
            if (marshal)
            {
             Log.Info("Sending event arrowBtn up2");
            ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")));
             }
             else
             {
             _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"));
             }
        } 

        /// <summary>
        /// Queues dis_arrow on _arrowBtn. As with the panel button, this code does not unhook the
        /// Clicked handler.
        /// </summary>
        public void arrowBtn_dis_arrow()
        {
            Log.Info("Sending event arrowBtn dis_arrow");
            ContextMarshaller.MarshalAsync(  Game,   () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis_arrow")));
        }

        public void arrowBtn_dis_arrow_Sync(bool marshal = true)
        { 
            if (marshal)
            {
             Log.Info("Sending event arrowBtn dis_arrow");
            ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis_arrow")));
             }
             else
             {
             _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis_arrow"));
             }
        } 

        /// <summary>
        /// Queues up on _arrowBtn.
        /// </summary>
        public void arrowBtn_up()
        {
            Log.Info("Sending event arrowBtn up");
            ContextMarshaller.MarshalAsync(  Game,   () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void arrowBtn_up_Sync(bool marshal = true)
        { 
            if (marshal)
            {
             Log.Info("Sending event arrowBtn up");
            ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
             }
             else
             {
             _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
             }
        } 

        /// <summary>
        /// Subscribed to _panelBtn.Clicked. An override that does not call the base version stops
        /// panelBtnClicked from being raised.
        /// </summary>
        protected virtual void OnpanelBtnClicked()
        {
			Log.Info("panelBtnClicked");
            // The null-conditional call reads the delegate once. It does nothing when there are no
            // subscribers, and an unsubscribe racing the call cannot cause a null dereference.
            panelBtnClicked?.Invoke();
        }

        /// <summary>
        /// Raised from OnarrowBtnClicked and declared here, after the fields, but used the same way
        /// as panelBtnClicked.
        /// </summary>
        public event Action arrowBtnClicked;

        /// <summary>
        /// Subscribed to _arrowBtn.Clicked in InitializeComponent. It logs and then forwards to
        /// arrowBtnClicked.
        /// </summary>
        protected virtual void OnarrowBtnClicked()
        {
			Log.Info("arrowBtnClicked");
            // Reads the delegate once, so a call with no subscribers is a no-op.
            arrowBtnClicked?.Invoke();
        }

        /// <summary>
        /// Unhooks the button handlers before base disposal, whatever the value of disposing.
        /// Subscribers of the public events are left as they are.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // The null checks let this run even if a field was never assigned. Removing a handler
            // that is not attached has no effect.
            if (_panelBtn != null) _panelBtn.Clicked -= OnpanelBtnClicked;
            if (_arrowBtn != null) _arrowBtn.Clicked -= OnarrowBtnClicked;

            // Runs last, so the buttons have already released this view's handlers when base
            // disposal proceeds.
            base.Dispose(disposing);
        }
    }
}
