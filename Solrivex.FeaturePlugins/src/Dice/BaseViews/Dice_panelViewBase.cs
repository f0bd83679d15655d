/*
 * Wraps a loaded scene tree for a dice panel and exposes its named parts and state-machine events
 * to other code. The constructor adds the given root as this node's child. It then finds sixteen
 * descendants by name, each search starting from the root or from a node found earlier, and throws
 * ViewVerificationException at the first one that is missing. Each public state method sends one
 * fixed string event to one of those nodes' state machines. It does so through Game.MarshalAsync,
 * through Game.Marshal, or directly on the caller's thread. Clicks on the panel button are
 * forwarded to the panelBtnClicked event until Dispose detaches the handler.
 */
using System;
using Pulse;
using Pulse.Components;
using Pulse.Content;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;
using MetroLog;






namespace Solrivex.FeaturePlugins.Dice.BaseViews
{
    /// <summary>
    /// A Node whose only child added here is the supplied scene root. This class assigns the
    /// protected node fields only inside InitializeComponent, and the public properties simply
    /// return them.
    /// </summary>
    public class Dice_panelViewBase : Node
    {
        // Logger
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("Dice_panelViewBase");
        /// <summary>
        /// Holds the node passed to the constructor itself, not one found by name. Every other
        /// lookup starts from this node or from a node found beneath it.
        /// </summary>
        protected Node _root;
        public Node SceneRoot { get { return _root; } }


        /// <summary>
        /// Searched for directly from _root, like _modes, so it does not depend on any other
        /// looked-up node being present.
        /// </summary>
        protected Node _flyHolder;
        public Node FlyHolder { get { return _flyHolder; } }


        /// <summary>
        /// The search origin for _panelBtn. Its own state machine receives the four modes_* events
        /// sent by the Modes_* methods.
        /// </summary>
        protected Node _modes;
        public Node Modes { get { return _modes; } }


        /// <summary>
        /// Looked up under _modes as a ButtonNode. Its Clicked event is the only input this class
        /// subscribes to, and its state machine takes the dis and up events.
        /// </summary>
        protected ButtonNode _panelBtn;
        public ButtonNode PanelBtn { get { return _panelBtn; } }
        /// <summary>
        /// Raised with no arguments from OnpanelBtnClicked. If a derived class overrides that
        /// method without calling the base version, subscribers here are never notified.
        /// </summary>
        public event Action panelBtnClicked;


        /// <summary>
        /// Five later lookups start from this node: _winStates, _timerPanelStates,
        /// _diceDoubleAnimStates, _diceAnimStates and _rTMain. If any of those searches returns
        /// null, the constructor throws.
        /// </summary>
        protected Node _indicatorTypeStates;
        public Node IndicatorTypeStates { get { return _indicatorTypeStates; } }


        /// <summary>
        /// Searched from _indicatorTypeStates and used as the origin for _indicator. It receives
        /// the three win_* events.
        /// </summary>
        protected Node _winStates;
        public Node WinStates { get { return _winStates; } }


        /// <summary>
        /// The origin for the _value search. It receives six indicator_* events, including the
        /// circle_to_elipse transition and hide.
        /// </summary>
        protected Node _indicator;
        public Node Indicator { get { return _indicator; } }


        /// <summary>
        /// Found under _indicator. This class exposes the text node but never sets its text.
        /// </summary>
        protected BitmapTextNode _value;
        public BitmapTextNode Value { get { return _value; } }


        /// <summary>
        /// Searched from _indicatorTypeStates and used as the origin for _timerStates. It receives
        /// four panel_* events: two steady states and two transitions between btn and timer.
        /// </summary>
        protected Node _timerPanelStates;
        public Node TimerPanelStates { get { return _timerPanelStates; } }


        /// <summary>
        /// The origin for the _timerText search. It receives only last_day_timer and default_timer.
        /// </summary>
        protected Node _timerStates;
        public Node TimerStates { get { return _timerStates; } }


        /// <summary>
        /// Found under _timerStates, so it is a different node from _timerDCtext even if both hold
        /// timer text.
        /// </summary>
        protected BitmapTextNode _timerText;
        public BitmapTextNode TimerText { get { return _timerText; } }


        /// <summary>
        /// This node and _diceAnimStates accept the same two event strings, dice_collect_anim and
        /// dace_default. Each method targets only its own node, so the two animations are driven
        /// independently.
        /// </summary>
        protected Node _diceDoubleAnimStates;
        public Node DiceDoubleAnimStates { get { return _diceDoubleAnimStates; } }


        /// <summary>
        /// Found under _diceDoubleAnimStates, not under _timerStates.
        /// </summary>
        protected BitmapTextNode _timerDCtext;
        public BitmapTextNode TimerDCtext { get { return _timerDCtext; } }


        /// <summary>
        /// Searched from _indicatorTypeStates. No further lookup starts here.
        /// </summary>
        protected Node _diceAnimStates;
        public Node DiceAnimStates { get { return _diceAnimStates; } }


        /// <summary>
        /// Must be a RenderTargetOutputNode. It begins the deepest lookup chain: root, Modes,
        /// panelBtn, indicatorTypeStates, RTMain, indicatorProgress, partAnimStates.
        /// </summary>
        protected RenderTargetOutputNode _rTMain;
        public RenderTargetOutputNode RTMain { get { return _rTMain; } }


        /// <summary>
        /// Found under _rTMain as a ProgressBarNode, and used as the origin for _partAnimStates.
        /// </summary>
        protected ProgressBarNode _indicatorProgress;
        public ProgressBarNode IndicatorProgress { get { return _indicatorProgress; } }


        /// <summary>
        /// The last node found. It receives only anim_on and anim_off.
        /// </summary>
        protected Node _partAnimStates;
        public Node PartAnimStates { get { return _partAnimStates; } }



        /// <summary>
        /// These names are passed to BfSearch in InitializeComponent, so editing one changes which
        /// scene node is bound. C# runs field initializers before any constructor body, so the
        /// names are already set when InitializeComponent reads them.
        /// </summary>
        public readonly string SceneRootName = "Root";
        public readonly string FlyHolderName = "flyHolder";
        public readonly string ModesName = "Modes";
        public readonly string PanelBtnName = "panelBtn";
        public readonly string IndicatorTypeStatesName = "indicatorTypeStates";
        public readonly string WinStatesName = "winStates";
        public readonly string IndicatorName = "indicator";
        public readonly string ValueName = "value";
        public readonly string TimerPanelStatesName = "timerPanelStates";
        public readonly string TimerStatesName = "timerStates";
        public readonly string TimerTextName = "timerText";
        public readonly string DiceDoubleAnimStatesName = "diceDoubleAnimStates";
        public readonly string TimerDCtextName = "timerDCtext";
        public readonly string DiceAnimStatesName = "diceAnimStates";
        public readonly string RTMainName = "RTMain";
        public readonly string IndicatorProgressName = "indicatorProgress";
        public readonly string PartAnimStatesName = "partAnimStates";

        /// <summary>
        /// Each Count equals the length of its collection. Substituting a collection entry into the
        /// matching Format gives a full state name. For example, entry 2 of Modes0Collection,
        /// "show", in ModesFormat gives "modes_show", the same string as ModesShowState.
        /// </summary>
        public readonly int Modes0Count = 4;
        public readonly string ModesFormat = "modes_{0}";
        /// <summary>
        /// The collections are static but the counts and formats are instance fields, so building a
        /// name needs an instance for the format and not for the array.
        /// </summary>
        public static readonly string[] Modes0Collection =
        {
            "empty"
            , "hide"
            , "show"
            , "default"
        };
        /// <summary>
        /// Entry 0 gives "type_lobby" and entry 1 gives "type_game", matching TypeLobbyState and
        /// TypeGameState. No entry yields "type_game_double".
        /// </summary>
        public readonly int Type0Count = 2;
        public readonly string TypeFormat = "type_{0}";
        public static readonly string[] Type0Collection =
        {
            "lobby"
            , "game"
        };
        /// <summary>
        /// Entry 0 gives "win_anim" and entry 1 gives "win_default". "win_double_anim" cannot be
        /// produced from this format.
        /// </summary>
        public readonly int Win0Count = 2;
        public readonly string WinFormat = "win_{0}";
        public static readonly string[] Win0Collection =
        {
            "anim"
            , "default"
        };
        /// <summary>
        /// Entry 0 gives "panel_btn" and entry 1 gives "panel_timer", matching PanelBtnState and
        /// PanelTimerState.
        /// </summary>
        public readonly int Panel0Count = 2;
        public readonly string PanelFormat = "panel_{0}";
        public static readonly string[] Panel0Collection =
        {
            "btn"
            , "timer"
        };
        /// <summary>
        /// Entry 0 gives "anim_on" and entry 1 gives "anim_off", the two events partAnimStates
        /// accepts.
        /// </summary>
        public readonly int Anim0Count = 2;
        public readonly string AnimFormat = "anim_{0}";
        public static readonly string[] Anim0Collection =
        {
            "on"
            , "off"
        };
        /// <summary>
        /// The format has two slots, filled from two separate collections. Taking the same index
        /// from both, index 0 gives "type_double_to_game" and index 1 gives "type_game_to_double".
        /// Mixed indices would give "type_double_to_double" or "type_game_to_game".
        /// </summary>
        public readonly int TypeTo0Count = 2;
        public readonly int TypeTo1Count = 2;
        public readonly string TypeToFormat = "type_{0}_to_{1}";
        public static readonly string[] TypeTo0Collection =
        {
            "double"
            , "game"
        };
        public static readonly string[] TypeTo1Collection =
        {
            "game"
            , "double"
        };
        /// <summary>
        /// Taking the same index from both collections, index 0 gives "panel_btn_to_timer" and
        /// index 1 gives "panel_timer_to_btn", matching the two transition constants below.
        /// </summary>
        public readonly int PanelTo0Count = 2;
        public readonly int PanelTo1Count = 2;
        public readonly string PanelToFormat = "panel_{0}_to_{1}";
        public static readonly string[] PanelTo0Collection =
        {
            "btn"
            , "timer"
        };
        public static readonly string[] PanelTo1Collection =
        {
            "timer"
            , "btn"
        };
        /// <summary>
        /// Entry 0 gives "indicator_circle_show" and entry 1 gives "indicator_elipse_show".
        /// </summary>
        public readonly int IndicatorShow0Count = 2;
        public readonly string IndicatorShowFormat = "indicator_{0}_show";
        public static readonly string[] IndicatorShow0Collection =
        {
            "circle"
            , "elipse"
        };
        /// <summary>
        /// This collection lists the shapes in the opposite order to IndicatorShow0Collection.
        /// Index 0 gives "indicator_elipse_static", so the same index does not name the same shape
        /// in both.
        /// </summary>
        public readonly int IndicatorStatic0Count = 2;
        public readonly string IndicatorStaticFormat = "indicator_{0}_static";
        public static readonly string[] IndicatorStatic0Collection =
        {
            "elipse"
            , "circle"
        };
        /// <summary>
        /// Entry 0 gives "indicator_circle_show" and entry 1 gives "indicator_circle_static".
        /// </summary>
        public readonly int IndicatorCircle0Count = 2;
        public readonly string IndicatorCircleFormat = "indicator_circle_{0}";
        public static readonly string[] IndicatorCircle0Collection =
        {
            "show"
            , "static"
        };
        /// <summary>
        /// This collection is ordered the reverse of IndicatorCircle0Collection. Index 0 gives
        /// "indicator_elipse_static" and index 1 gives "indicator_elipse_show".
        /// </summary>
        public readonly int IndicatorElipse0Count = 2;
        public readonly string IndicatorElipseFormat = "indicator_elipse_{0}";
        public static readonly string[] IndicatorElipse0Collection =
        {
            "static"
            , "show"
        };
        /// <summary>
        /// These constants spell the event strings, but the state methods below pass their own
        /// string literals. Editing a constant here does not change what any method sends.
        /// </summary>
        public readonly string ModesEmptyState = "modes_empty";
        public readonly string ModesHideState = "modes_hide";
        public readonly string ModesShowState = "modes_show";
        public readonly string ModesDefaultState = "modes_default";
        /// <summary>
        /// "dis" and "up" are the only events without a node-specific prefix, and only the panelBtn
        /// methods send them.
        /// </summary>
        public readonly string DisState = "dis";
        public readonly string UpState = "up";
        /// <summary>
        /// The two type_*_to_* strings name transitions, sent by the indicatorTypeStates methods
        /// alongside the steady type_lobby, type_game and type_game_double.
        /// </summary>
        public readonly string TypeDoubleToGameState = "type_double_to_game";
        public readonly string TypeLobbyState = "type_lobby";
        public readonly string TypeGameToDoubleState = "type_game_to_double";
        public readonly string TypeGameDoubleState = "type_game_double";
        public readonly string TypeGameState = "type_game";
        /// <summary>
        /// win_double_anim, win_anim and win_default are all sent to _winStates only.
        /// </summary>
        public readonly string WinDoubleAnimState = "win_double_anim";
        public readonly string WinAnimState = "win_anim";
        public readonly string WinDefaultState = "win_default";
        /// <summary>
        /// All six indicator_* strings go to the _indicator node, including indicator_hide, which
        /// no format above can produce.
        /// </summary>
        public readonly string IndicatorCircleShowState = "indicator_circle_show";
        public readonly string IndicatorElipseStaticState = "indicator_elipse_static";
        public readonly string IndicatorElipseShowState = "indicator_elipse_show";
        public readonly string IndicatorCircleStaticState = "indicator_circle_static";
        public readonly string IndicatorCircleToElipseState = "indicator_circle_to_elipse";
        public readonly string IndicatorHideState = "indicator_hide";
        /// <summary>
        /// The four panel strings go to _timerPanelStates, not to _panelBtn, despite the shared
        /// "panel" wording.
        /// </summary>
        public readonly string PanelBtnToTimerState = "panel_btn_to_timer";
        public readonly string PanelBtnState = "panel_btn";
        public readonly string PanelTimerToBtnState = "panel_timer_to_btn";
        public readonly string PanelTimerState = "panel_timer";
        /// <summary>
        /// Sent to _timerStates by the timerStates_* methods.
        /// </summary>
        public readonly string LastDayTimerState = "last_day_timer";
        public readonly string DefaultTimerState = "default_timer";
        /// <summary>
        /// Both strings are shared by the diceDoubleAnimStates and diceAnimStates methods.
        /// </summary>
        public readonly string DiceCollectAnimState = "dice_collect_anim";
        public readonly string DaceDefaultState = "dace_default";
        /// <summary>
        /// Sent only to _partAnimStates.
        /// </summary>
        public readonly string AnimOnState = "anim_on";
        public readonly string AnimOffState = "anim_off";

        /// <summary>
        /// The base constructor receives root's Game and ContentManager, so this view uses the same
        /// ones. The steps run in order: copy the bounding rect, adopt root as a child, then
        /// resolve names. A missing node therefore throws from the constructor after root has
        /// already been added.
        /// </summary>
        public Dice_panelViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // Reads root.BoundingRect once, at construction time.
            BoundingRect = root.BoundingRect;
            // The root is added before any lookup, and every later search runs from it or from its
            // descendants.
            AddChild(root);
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only a trace entry before the base initialization.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Adds only a trace entry before the base deinitialization.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Binds each field by name, in order, checking each result for null and throwing
        /// ViewVerificationException at the first missing node. Fields assigned before the failure
        /// keep their values, and later ones stay null. Each search starts from an earlier result,
        /// so the order matters: _panelBtn must be resolved before _indicatorTypeStates, and
        /// _rTMain before _indicatorProgress. The Clicked handler is attached last, only after
        /// every lookup has succeeded, so a failed construction leaves no subscription on the
        /// button.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            this._root = root;
            _flyHolder = _root.BfSearch<Node>(FlyHolderName);
            if (_flyHolder == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _flyHolder");
            _modes = _root.BfSearch<Node>(ModesName);
            if (_modes == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");
            _panelBtn = _modes.BfSearch<ButtonNode>(PanelBtnName);
            if (_panelBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _panelBtn");
            _indicatorTypeStates = _panelBtn.BfSearch<Node>(IndicatorTypeStatesName);
            if (_indicatorTypeStates == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _indicatorTypeStates");
            _winStates = _indicatorTypeStates.BfSearch<Node>(WinStatesName);
            if (_winStates == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _winStates");
            _indicator = _winStates.BfSearch<Node>(IndicatorName);
            if (_indicator == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _indicator");
            _value = _indicator.BfSearch<BitmapTextNode>(ValueName);
            if (_value == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _value");
            _timerPanelStates = _indicatorTypeStates.BfSearch<Node>(TimerPanelStatesName);
            if (_timerPanelStates == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _timerPanelStates");
            _timerStates = _timerPanelStates.BfSearch<Node>(TimerStatesName);
            if (_timerStates == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _timerStates");
            _timerText = _timerStates.BfSearch<BitmapTextNode>(TimerTextName);
            if (_timerText == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _timerText");
            _diceDoubleAnimStates = _indicatorTypeStates.BfSearch<Node>(DiceDoubleAnimStatesName);
            if (_diceDoubleAnimStates == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _diceDoubleAnimStates");
            _timerDCtext = _diceDoubleAnimStates.BfSearch<BitmapTextNode>(TimerDCtextName);
            if (_timerDCtext == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _timerDCtext");
            _diceAnimStates = _indicatorTypeStates.BfSearch<Node>(DiceAnimStatesName);
            if (_diceAnimStates == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _diceAnimStates");
            _rTMain = _indicatorTypeStates.BfSearch<RenderTargetOutputNode>(RTMainName);
            if (_rTMain == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _rTMain");
            _indicatorProgress = _rTMain.BfSearch<ProgressBarNode>(IndicatorProgressName);
            if (_indicatorProgress == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _indicatorProgress");
            _partAnimStates = _indicatorProgress.BfSearch<Node>(PartAnimStatesName);
            if (_partAnimStates == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _partAnimStates");
            _panelBtn.Clicked += OnpanelBtnClicked;
        }



        #region State properties

        /// <summary>
        /// modes states
        /// </summary>
        public void Modes_modes_empty()
        {
            // The lambda reads the _modes field when it runs, not when it is queued. This async
            // form always logs before handing off to Game.MarshalAsync.
            Log.Info("Sending event Modes modes_empty");
            Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_empty")));
        }

        /// <summary>
        /// This pattern holds for every _Sync method below. With marshal true, it logs and passes
        /// the send to Game.Marshal. With marshal false, it calls SendEvent directly on the
        /// caller's thread and writes no log entry.
        /// </summary>
        public void Modes_modes_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "Modes", "modes_empty");
                Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_empty")));
            }
            else
            {
                // This direct branch relies on the caller already being in a context where
                // touching the state machine is allowed, since nothing here checks that.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_empty"));
            }
        }

        public void Modes_modes_hide()
        {
            Log.Info("Sending event Modes modes_hide");
            Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_hide")));
        }

        public void Modes_modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "Modes", "modes_hide");
                Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_hide"));
            }
        }

        /// <summary>
        /// Same as Modes_modes_empty but with the "modes_show" event. The log text differs only by
        /// event name.
        /// </summary>
        public void Modes_modes_show()
        {
            Log.Info("Sending event Modes modes_show");
            Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_show")));
        }

        public void Modes_modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "Modes", "modes_show");
                Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_show"));
            }
        }

        public void Modes_modes_default()
        {
            Log.Info("Sending event Modes modes_default");
            Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_default")));
        }

        /// <summary>
        /// As with every _Sync method, the default argument is true, so a call with no argument
        /// goes through Game.Marshal.
        /// </summary>
        public void Modes_modes_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "Modes", "modes_default");
                Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_default")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_default"));
            }
        }
        /// <summary>
        /// panelBtn states
        /// </summary>
        public void panelBtn_dis()
        {
            // Uses format arguments where the Modes methods use a fixed string, but the resulting
            // log text has the same "Sending event node event" form.
            Log.Info("Sending event {0} {1}", "panelBtn", "dis");
            Game.MarshalAsync(() => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        public void panelBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "panelBtn", "dis");
                Game.Marshal(() => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Sends "up" to the button's own state machine. This does not raise the button's Clicked
        /// event or panelBtnClicked.
        /// </summary>
        public void panelBtn_up()
        {
            Log.Info("Sending event {0} {1}", "panelBtn", "up");
            Game.MarshalAsync(() => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void panelBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "panelBtn", "up");
                Game.Marshal(() => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        /// <summary>
        /// indicatorTypeStates states
        /// </summary>
        public void indicatorTypeStates_type_double_to_game()
        {
            // Sends a transition event to _indicatorTypeStates. Whether the machine accepts it
            // from its current state depends on the scene's state machine, not on this method.
            Log.Info("Sending event indicatorTypeStates type_double_to_game");
            Game.MarshalAsync(() => _indicatorTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_double_to_game")));
        }

        public void indicatorTypeStates_type_double_to_game_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "indicatorTypeStates", "type_double_to_game");
                Game.Marshal(() => _indicatorTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_double_to_game")));
            }
            else
            {
                _indicatorTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_double_to_game"));
            }
        }

        public void indicatorTypeStates_type_lobby()
        {
            Log.Info("Sending event indicatorTypeStates type_lobby");
            Game.MarshalAsync(() => _indicatorTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_lobby")));
        }

        public void indicatorTypeStates_type_lobby_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "indicatorTypeStates", "type_lobby");
                Game.Marshal(() => _indicatorTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_lobby")));
            }
            else
            {
                _indicatorTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_lobby"));
            }
        }

        public void indicatorTypeStates_type_game_to_double()
        {
            Log.Info("Sending event indicatorTypeStates type_game_to_double");
            Game.MarshalAsync(() => _indicatorTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_game_to_double")));
        }

        public void indicatorTypeStates_type_game_to_double_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "indicatorTypeStates", "type_game_to_double");
                Game.Marshal(() => _indicatorTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_game_to_double")));
            }
            else
            {
                _indicatorTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_game_to_double"));
            }
        }

        /// <summary>
        /// "type_game_double" is a separate event from both type_*_to_* transitions. This method
        /// sends only that string.
        /// </summary>
        public void indicatorTypeStates_type_game_double()
        {
            Log.Info("Sending event indicatorTypeStates type_game_double");
            Game.MarshalAsync(() => _indicatorTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_game_double")));
        }

        public void indicatorTypeStates_type_game_double_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "indicatorTypeStates", "type_game_double");
                Game.Marshal(() => _indicatorTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_game_double")));
            }
            else
            {
                _indicatorTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_game_double"));
            }
        }

        public void indicatorTypeStates_type_game()
        {
            Log.Info("Sending event indicatorTypeStates type_game");
            Game.MarshalAsync(() => _indicatorTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_game")));
        }

        public void indicatorTypeStates_type_game_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "indicatorTypeStates", "type_game");
                Game.Marshal(() => _indicatorTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_game")));
            }
            else
            {
                _indicatorTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_game"));
            }
        }
        /// <summary>
        /// winStates states
        /// </summary>
        public void winStates_win_double_anim()
        {
            // "win_double_anim" goes to _winStates, the same node that handles win_anim and
            // win_default.
            Log.Info("Sending event winStates win_double_anim");
            Game.MarshalAsync(() => _winStates.StateMachine.SendEvent(new ParamEvent<string>("win_double_anim")));
        }

        public void winStates_win_double_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "winStates", "win_double_anim");
                Game.Marshal(() => _winStates.StateMachine.SendEvent(new ParamEvent<string>("win_double_anim")));
            }
            else
            {
                _winStates.StateMachine.SendEvent(new ParamEvent<string>("win_double_anim"));
            }
        }

        public void winStates_win_anim()
        {
            Log.Info("Sending event winStates win_anim");
            Game.MarshalAsync(() => _winStates.StateMachine.SendEvent(new ParamEvent<string>("win_anim")));
        }

        public void winStates_win_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "winStates", "win_anim");
                Game.Marshal(() => _winStates.StateMachine.SendEvent(new ParamEvent<string>("win_anim")));
            }
            else
            {
                _winStates.StateMachine.SendEvent(new ParamEvent<string>("win_anim"));
            }
        }

        public void winStates_win_default()
        {
            Log.Info("Sending event winStates win_default");
            Game.MarshalAsync(() => _winStates.StateMachine.SendEvent(new ParamEvent<string>("win_default")));
        }

        public void winStates_win_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "winStates", "win_default");
                Game.Marshal(() => _winStates.StateMachine.SendEvent(new ParamEvent<string>("win_default")));
            }
            else
            {
                _winStates.StateMachine.SendEvent(new ParamEvent<string>("win_default"));
            }
        }
        /// <summary>
        /// indicator states
        /// </summary>
        public void indicator_indicator_circle_show()
        {
            // The six indicator methods all target _indicator, which sits under _winStates in the
            // lookup chain.
            Log.Info("Sending event indicator indicator_circle_show");
            Game.MarshalAsync(() => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_circle_show")));
        }

        public void indicator_indicator_circle_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "indicator", "indicator_circle_show");
                Game.Marshal(() => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_circle_show")));
            }
            else
            {
                _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_circle_show"));
            }
        }

        public void indicator_indicator_elipse_static()
        {
            Log.Info("Sending event indicator indicator_elipse_static");
            Game.MarshalAsync(() => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_elipse_static")));
        }

        public void indicator_indicator_elipse_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "indicator", "indicator_elipse_static");
                Game.Marshal(() => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_elipse_static")));
            }
            else
            {
                _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_elipse_static"));
            }
        }

        public void indicator_indicator_elipse_show()
        {
            Log.Info("Sending event indicator indicator_elipse_show");
            Game.MarshalAsync(() => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_elipse_show")));
        }

        public void indicator_indicator_elipse_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "indicator", "indicator_elipse_show");
                Game.Marshal(() => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_elipse_show")));
            }
            else
            {
                _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_elipse_show"));
            }
        }

        public void indicator_indicator_circle_static()
        {
            Log.Info("Sending event indicator indicator_circle_static");
            Game.MarshalAsync(() => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_circle_static")));
        }

        public void indicator_indicator_circle_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "indicator", "indicator_circle_static");
                Game.Marshal(() => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_circle_static")));
            }
            else
            {
                _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_circle_static"));
            }
        }

        /// <summary>
        /// Sends the single "indicator_circle_to_elipse" event. No matching reverse event is sent
        /// by any method here.
        /// </summary>
        public void indicator_indicator_circle_to_elipse()
        {
            Log.Info("Sending event indicator indicator_circle_to_elipse");
            Game.MarshalAsync(() => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_circle_to_elipse")));
        }

        public void indicator_indicator_circle_to_elipse_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "indicator", "indicator_circle_to_elipse");
                Game.Marshal(() => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_circle_to_elipse")));
            }
            else
            {
                _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_circle_to_elipse"));
            }
        }

        /// <summary>
        /// "indicator_hide" goes to _indicator, not to its parent _winStates.
        /// </summary>
        public void indicator_indicator_hide()
        {
            Log.Info("Sending event indicator indicator_hide");
            Game.MarshalAsync(() => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide")));
        }

        public void indicator_indicator_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "indicator", "indicator_hide");
                Game.Marshal(() => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide")));
            }
            else
            {
                _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide"));
            }
        }
        /// <summary>
        /// timerPanelStates states
        /// </summary>
        public void timerPanelStates_panel_btn_to_timer()
        {
            // The panel_* methods target _timerPanelStates, not _panelBtn.
            Log.Info("Sending event timerPanelStates panel_btn_to_timer");
            Game.MarshalAsync(() => _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_btn_to_timer")));
        }

        public void timerPanelStates_panel_btn_to_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "timerPanelStates", "panel_btn_to_timer");
                Game.Marshal(() => _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_btn_to_timer")));
            }
            else
            {
                _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_btn_to_timer"));
            }
        }

        public void timerPanelStates_panel_btn()
        {
            Log.Info("Sending event timerPanelStates panel_btn");
            Game.MarshalAsync(() => _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_btn")));
        }

        public void timerPanelStates_panel_btn_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "timerPanelStates", "panel_btn");
                Game.Marshal(() => _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_btn")));
            }
            else
            {
                _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_btn"));
            }
        }

        public void timerPanelStates_panel_timer_to_btn()
        {
            Log.Info("Sending event timerPanelStates panel_timer_to_btn");
            Game.MarshalAsync(() => _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_timer_to_btn")));
        }

        public void timerPanelStates_panel_timer_to_btn_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "timerPanelStates", "panel_timer_to_btn");
                Game.Marshal(() => _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_timer_to_btn")));
            }
            else
            {
                _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_timer_to_btn"));
            }
        }

        public void timerPanelStates_panel_timer()
        {
            Log.Info("Sending event timerPanelStates panel_timer");
            Game.MarshalAsync(() => _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_timer")));
        }

        public void timerPanelStates_panel_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "timerPanelStates", "panel_timer");
                Game.Marshal(() => _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_timer")));
            }
            else
            {
                _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_timer"));
            }
        }
        /// <summary>
        /// timerStates states
        /// </summary>
        public void timerStates_last_day_timer()
        {
            // Switches _timerStates to last_day_timer. The counterpart is
            // timerStates_default_timer.
            Log.Info("Sending event timerStates last_day_timer");
            Game.MarshalAsync(() => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
        }

        public void timerStates_last_day_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "timerStates", "last_day_timer");
                Game.Marshal(() => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"));
            }
        }

        public void timerStates_default_timer()
        {
            Log.Info("Sending event timerStates default_timer");
            Game.MarshalAsync(() => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
        }

        public void timerStates_default_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "timerStates", "default_timer");
                Game.Marshal(() => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"));
            }
        }
        /// <summary>
        /// diceDoubleAnimStates states
        /// </summary>
        public void diceDoubleAnimStates_dice_collect_anim()
        {
            // Sends "dice_collect_anim" to _diceDoubleAnimStates only.
            // diceAnimStates_dice_collect_anim sends the same string to a different node.
            Log.Info("Sending event diceDoubleAnimStates dice_collect_anim");
            Game.MarshalAsync(() => _diceDoubleAnimStates.StateMachine.SendEvent(new ParamEvent<string>("dice_collect_anim")));
        }

        public void diceDoubleAnimStates_dice_collect_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "diceDoubleAnimStates", "dice_collect_anim");
                Game.Marshal(() => _diceDoubleAnimStates.StateMachine.SendEvent(new ParamEvent<string>("dice_collect_anim")));
            }
            else
            {
                _diceDoubleAnimStates.StateMachine.SendEvent(new ParamEvent<string>("dice_collect_anim"));
            }
        }

        /// <summary>
        /// The event string is literally "dace_default", the same as DaceDefaultState.
        /// </summary>
        public void diceDoubleAnimStates_dace_default()
        {
            Log.Info("Sending event diceDoubleAnimStates dace_default");
            Game.MarshalAsync(() => _diceDoubleAnimStates.StateMachine.SendEvent(new ParamEvent<string>("dace_default")));
        }

        public void diceDoubleAnimStates_dace_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "diceDoubleAnimStates", "dace_default");
                Game.Marshal(() => _diceDoubleAnimStates.StateMachine.SendEvent(new ParamEvent<string>("dace_default")));
            }
            else
            {
                _diceDoubleAnimStates.StateMachine.SendEvent(new ParamEvent<string>("dace_default"));
            }
        }
        /// <summary>
        /// diceAnimStates states
        /// </summary>
        public void diceAnimStates_dice_collect_anim()
        {
            // This method and the next mirror the diceDoubleAnimStates pair exactly but target
            // _diceAnimStates.
            Log.Info("Sending event diceAnimStates dice_collect_anim");
            Game.MarshalAsync(() => _diceAnimStates.StateMachine.SendEvent(new ParamEvent<string>("dice_collect_anim")));
        }

        public void diceAnimStates_dice_collect_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "diceAnimStates", "dice_collect_anim");
                Game.Marshal(() => _diceAnimStates.StateMachine.SendEvent(new ParamEvent<string>("dice_collect_anim")));
            }
            else
            {
                _diceAnimStates.StateMachine.SendEvent(new ParamEvent<string>("dice_collect_anim"));
            }
        }

        public void diceAnimStates_dace_default()
        {
            Log.Info("Sending event diceAnimStates dace_default");
            Game.MarshalAsync(() => _diceAnimStates.StateMachine.SendEvent(new ParamEvent<string>("dace_default")));
        }

        public void diceAnimStates_dace_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "diceAnimStates", "dace_default");
                Game.Marshal(() => _diceAnimStates.StateMachine.SendEvent(new ParamEvent<string>("dace_default")));
            }
            else
            {
                _diceAnimStates.StateMachine.SendEvent(new ParamEvent<string>("dace_default"));
            }
        }
        /// <summary>
        /// partAnimStates states
        /// </summary>
        public void partAnimStates_anim_on()
        {
            // Targets _partAnimStates, found under _indicatorProgress, which sits under _rTMain.
            Log.Info("Sending event partAnimStates anim_on");
            Game.MarshalAsync(() => _partAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_on")));
        }

        public void partAnimStates_anim_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "partAnimStates", "anim_on");
                Game.Marshal(() => _partAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_on")));
            }
            else
            {
                _partAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_on"));
            }
        }

        /// <summary>
        /// The counterpart of partAnimStates_anim_on, sending "anim_off" to the same node.
        /// </summary>
        public void partAnimStates_anim_off()
        {
            Log.Info("Sending event partAnimStates anim_off");
            Game.MarshalAsync(() => _partAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_off")));
        }

        public void partAnimStates_anim_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event {0} {1}", "partAnimStates", "anim_off");
                Game.Marshal(() => _partAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_off")));
            }
            else
            {
                _partAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_off"));
            }
        }

        #endregion
        #region Event handlers

        /// <summary>
        /// Attached to _panelBtn.Clicked at the end of InitializeComponent. It logs and then
        /// invokes panelBtnClicked if anything is subscribed. Overrides replace this forwarding
        /// unless they call the base version.
        /// </summary>
        protected virtual void OnpanelBtnClicked()
        {
            Log.Info("panelBtnClicked");
            // With no subscribers the event field is null, so this check skips the invocation and
            // the click is only logged.
            if (panelBtnClicked != null)
            {
                panelBtnClicked();
            }
        }

        #endregion
        #region IDisposable

        /// <summary>
        /// Detaches the click handler before base disposal, so the button stops calling into this
        /// view once disposal has run.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // _panelBtn is still null if InitializeComponent threw before finding it. The check
            // keeps Dispose from failing in that case.
            if (_panelBtn != null) _panelBtn.Clicked -= OnpanelBtnClicked;
            base.Dispose(disposing);
        }

        #endregion
    }
}
