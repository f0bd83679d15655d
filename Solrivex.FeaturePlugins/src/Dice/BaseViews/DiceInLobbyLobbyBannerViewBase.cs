/*
 * Wraps a loaded scene root for the dice lobby banner. The constructor attaches the root as a
 * child, then InitializeComponent resolves a fixed chain of named nodes under it and throws
 * ViewVerificationException as soon as one is absent. The resolved nodes are exposed through
 * read-only properties. Each state change is a public method that sends a ParamEvent<string> to
 * one node's StateMachine, either through ContextMarshaller with the Game or directly when a _Sync
 * variant is called with marshal false. Clicks on the open button are relayed through the
 * openBtnClicked event, and Dispose detaches that handler before base disposal.
 */
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;


namespace Solrivex.FeaturePlugins.Dice.BaseViews
{
    public class DiceInLobbyLobbyBannerViewBase: Node
    {
        /// <summary>
        /// One logger is shared by all instances and named after the class. Trace is used for
        /// lifecycle calls, and Info for marshalled sends and relayed clicks.
        /// </summary>
        static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("DiceInLobbyLobbyBannerViewBase");

        /// <summary>
        /// _root is the node passed to the constructor. The other node fields below are found
        /// beneath it by InitializeComponent.
        /// </summary>
        protected Node _root;
        protected Node _modes;
        protected ButtonNode _openBtn;
        protected ProgressBarNode _bannerProgress;
        protected Node _indicator;
        protected BitmapTextNode _itemAmount;
        protected Node _timerStates;
        protected Node _timer_1;
        protected BitmapTextNode _timerTxt;
        protected Node _timer_2;
        protected BitmapTextNode _timerDCTxt;

        /// <summary>
        /// SceneRoot returns the wrapped root node, not this wrapper node itself.
        /// </summary>
        public Node SceneRoot { get { return _root; } }
        public Node Modes { get { return _modes; } }
        public ButtonNode OpenBtn { get { return _openBtn; } }
        public ProgressBarNode BannerProgress { get { return _bannerProgress; } }
        public Node Indicator { get { return _indicator; } }
        public BitmapTextNode ItemAmount { get { return _itemAmount; } }
        public Node TimerStates { get { return _timerStates; } }
        public Node Timer_1 { get { return _timer_1; } }
        public BitmapTextNode TimerTxt { get { return _timerTxt; } }
        public Node Timer_2 { get { return _timer_2; } }
        public BitmapTextNode TimerDCTxt { get { return _timerDCTxt; } }

        public readonly int Timer0Count = 2;
        public readonly string TimerFormat = "timer_{0}";

        public readonly string SceneRootName = "Root";

        /// <summary>
        /// These names equal the string literals that InitializeComponent searches for, but the
        /// search does not read these fields. Renaming a node in the scene therefore needs the
        /// literal in InitializeComponent changed as well.
        /// </summary>
        public readonly string ModesName = "Modes";
        public readonly string OpenBtnName = "openBtn";
        public readonly string BannerProgressName = "bannerProgress";
        public readonly string IndicatorName = "indicator";
        public readonly string ItemAmountName = "itemAmount";
        public readonly string TimerStatesName = "timerStates";
        public readonly string Timer1Name = "timer_1";
        public readonly string TimerTxtName = "timerTxt";
        public readonly string Timer2Name = "timer_2";
        public readonly string TimerDCTxtName = "timerDCTxt";

        /// <summary>
        /// Each Count equals the number of entries in its matching static collection below; for
        /// example, Sound0Count is 2 for the two sound values play and stop.
        /// </summary>
        public readonly int Sound0Count = 2;
        public readonly string SoundFormat = "sound_{0}";

        public readonly int Indicator0Count = 2;
        public readonly string IndicatorFormat = "indicator_{0}";

        public readonly int TimerStates0Count = 2;
        public readonly string TimerStatesFormat = "timerStates_{0}";

        public readonly int TimerStatesTo0Count = 2;
        public readonly int TimerStatesTo1Count = 2;
        /// <summary>
        /// Filling this format with the first entries of TimerStatesTo0Collection and
        /// TimerStatesTo1Collection, DC and default, gives timerStates_DC_to_default, the value of
        /// TimerStatesDCToDefaultState. The second entries give timerStates_default_to_DC.
        /// </summary>
        public readonly string TimerStatesToFormat = "timerStates_{0}_to_{1}";

        public readonly int LastDay0Count = 2;
        public readonly string LastDayFormat = "last_day_{0}";

        /// <summary>
        /// These arrays are static, so every instance shares them, unlike the instance Count and
        /// Format fields above.
        /// </summary>
        public static readonly string[] Sound0Collection = new string[]{"play", "stop"};
        public static readonly string[] Indicator0Collection = new string[]{"static", "empty"};
        public static readonly string[] TimerStates0Collection = new string[]{"DC", "default"};
        public static readonly string[] TimerStatesTo0Collection = new string[]{"DC", "default"};
        public static readonly string[] TimerStatesTo1Collection = new string[]{"default", "DC"};
        public static readonly string[] LastDay0Collection = new string[]{"default", "DC"};
    
        /// <summary>
        /// These are the exact payloads the send methods below pass in ParamEvent&lt;string&gt;.
        /// For example, LastDayFormat filled with default yields last_day_default, which is
        /// LastDayDefaultState.
        /// </summary>
        public readonly string DCState = "DC";
        public readonly string DefaultState = "default";
        public readonly string SoundPlayState = "sound_play";
        public readonly string SoundStopState = "sound_stop";
        public readonly string IndicatorStaticState = "indicator_static";
        public readonly string IndicatorEmptyState = "indicator_empty";
        public readonly string LastDayDefaultState = "last_day_default";
        public readonly string LastDayDCState = "last_day_DC";
        public readonly string TimerStatesDCToDefaultState = "timerStates_DC_to_default";
        public readonly string TimerStatesDefaultToDCState = "timerStates_default_to_DC";
        public readonly string TimerStatesDCState = "timerStates_DC";
        public readonly string TimerStatesDefaultState = "timerStates_default";


        /// <summary>
        /// Game and ContentManager are read from root, so root must be non-null. BoundingRect is
        /// copied so the wrapper covers the same area as the root. InitializeComponent runs last,
        /// once root is already a child.
        /// </summary>
        public DiceInLobbyLobbyBannerViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;

            AddChild(root);

            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only trace logging around the base lifecycle call; OnDeinitialize below does the
        /// same.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// The lookups are chained, so each search starts from a node found earlier: itemAmount is
        /// sought only inside indicator, timerTxt only inside timer_1, and timerDCTxt only inside
        /// timer_2. The first missing node throws ViewVerificationException and skips the remaining
        /// lookups. Because the Clicked handler is subscribed last, it is attached only when every
        /// node was found.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes==null) throw new ViewVerificationException("Can not find field _modes");
            _openBtn = _modes.BfSearch<ButtonNode>("openBtn");
            if (_openBtn==null) throw new ViewVerificationException("Can not find field _openBtn");
            _bannerProgress = _modes.BfSearch<ProgressBarNode>("bannerProgress");
            if (_bannerProgress==null) throw new ViewVerificationException("Can not find field _bannerProgress");
            _indicator = _modes.BfSearch<Node>("indicator");
            if (_indicator==null) throw new ViewVerificationException("Can not find field _indicator");
            _itemAmount = _indicator.BfSearch<BitmapTextNode>("itemAmount");
            if (_itemAmount==null) throw new ViewVerificationException("Can not find field _itemAmount");
            _timerStates = _modes.BfSearch<Node>("timerStates");
            if (_timerStates==null) throw new ViewVerificationException("Can not find field _timerStates");
            _timer_1 = _timerStates.BfSearch<Node>("timer_1");
            if (_timer_1==null) throw new ViewVerificationException("Can not find field _timer_1");
            _timerTxt = _timer_1.BfSearch<BitmapTextNode>("timerTxt");
            if (_timerTxt==null) throw new ViewVerificationException("Can not find field _timerTxt");
            _timer_2 = _timerStates.BfSearch<Node>("timer_2");
            if (_timer_2==null) throw new ViewVerificationException("Can not find field _timer_2");
            _timerDCTxt = _timer_2.BfSearch<BitmapTextNode>("timerDCTxt");
            if (_timerDCTxt==null) throw new ViewVerificationException("Can not find field _timerDCTxt");

            _openBtn.Clicked += OnopenBtnClicked;
        }

        /// <summary>
        /// Hands the DC send for _modes to ContextMarshaller.MarshalAsync with Game. The log line
        /// is written before MarshalAsync is called.
        /// </summary>
        public void Modes_DC()
        {
            Log.Info("Sending event Modes DC");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("DC")));
        }

        /// <summary>
        /// With marshal true, the send goes through ContextMarshaller.Marshal instead of
        /// MarshalAsync. With marshal false, SendEvent runs directly on the caller's thread and
        /// nothing is logged. Every _Sync method below follows this pattern.
        /// </summary>
        public void Modes_DC_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes DC");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("DC")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("DC"));
            }
        }

        public void Modes_default()
        {
            Log.Info("Sending event Modes default");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        public void Modes_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes default");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        /// <summary>
        /// Sound events go to the open button's own state machine, not to _modes. The payload
        /// sound_play equals SoundPlayState.
        /// </summary>
        public void openBtn_sound_play()
        {
            Log.Info("Sending event openBtn sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _openBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
        }

        public void openBtn_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event openBtn sound_play");
                ContextMarshaller.Marshal(Game, () => _openBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
            }
            else
            {
                _openBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
            }
        }

        public void openBtn_sound_stop()
        {
            Log.Info("Sending event openBtn sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => _openBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
        }

        public void openBtn_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event openBtn sound_stop");
                ContextMarshaller.Marshal(Game, () => _openBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
            }
            else
            {
                _openBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
            }
        }

        /// <summary>
        /// indicator_static and indicator_empty target _indicator, the node that contains
        /// itemAmount.
        /// </summary>
        public void indicator_indicator_static()
        {
            Log.Info("Sending event indicator indicator_static");
            ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_static")));
        }

        public void indicator_indicator_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event indicator indicator_static");
                ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_static")));
            }
            else
            {
                _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_static"));
            }
        }

        public void indicator_indicator_empty()
        {
            Log.Info("Sending event indicator indicator_empty");
            ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_empty")));
        }

        public void indicator_indicator_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event indicator indicator_empty");
                ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_empty")));
            }
            else
            {
                _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_empty"));
            }
        }

        /// <summary>
        /// All timerStates events target _timerStates, the parent of timer_1 and timer_2. The
        /// last_day payloads are LastDayFormat filled with a LastDay0Collection entry.
        /// </summary>
        public void timerStates_last_day_default()
        {
            Log.Info("Sending event timerStates last_day_default");
            ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_default")));
        }

        public void timerStates_last_day_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates last_day_default");
                ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_default")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_default"));
            }
        }

        public void timerStates_last_day_DC()
        {
            Log.Info("Sending event timerStates last_day_DC");
            ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_DC")));
        }

        public void timerStates_last_day_DC_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates last_day_DC");
                ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_DC")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_DC"));
            }
        }

        /// <summary>
        /// This transition payload is composed as shown at TimerStatesToFormat, with DC first and
        /// default second.
        /// </summary>
        public void timerStates_timerStates_DC_to_default()
        {
            Log.Info("Sending event timerStates timerStates_DC_to_default");
            ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timerStates_DC_to_default")));
        }

        public void timerStates_timerStates_DC_to_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates timerStates_DC_to_default");
                ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timerStates_DC_to_default")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timerStates_DC_to_default"));
            }
        }

        public void timerStates_timerStates_default_to_DC()
        {
            Log.Info("Sending event timerStates timerStates_default_to_DC");
            ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timerStates_default_to_DC")));
        }

        public void timerStates_timerStates_default_to_DC_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates timerStates_default_to_DC");
                ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timerStates_default_to_DC")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timerStates_default_to_DC"));
            }
        }

        /// <summary>
        /// These payloads are TimerStatesFormat filled with a TimerStates0Collection entry; for
        /// example, DC gives timerStates_DC.
        /// </summary>
        public void timerStates_timerStates_DC()
        {
            Log.Info("Sending event timerStates timerStates_DC");
            ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timerStates_DC")));
        }

        public void timerStates_timerStates_DC_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates timerStates_DC");
                ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timerStates_DC")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timerStates_DC"));
            }
        }

        public void timerStates_timerStates_default()
        {
            Log.Info("Sending event timerStates timerStates_default");
            ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timerStates_default")));
        }

        public void timerStates_timerStates_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates timerStates_default");
                ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timerStates_default")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timerStates_default"));
            }
        }

        /// <summary>
        /// Raised only from OnopenBtnClicked, on whatever thread raises _openBtn.Clicked; nothing
        /// here marshals it.
        /// </summary>
        public event System.Action openBtnClicked;
        /// <summary>
        /// With no subscribers, only the log line is written. An override that skips the base call
        /// stops openBtnClicked from firing.
        /// </summary>
        protected virtual void OnopenBtnClicked()
        {
            Log.Info("openBtnClicked");
            if (openBtnClicked != null)
            {
                openBtnClicked();
            }
        }

        /// <summary>
        /// The null check covers a constructor that threw before _openBtn was found. Removing a
        /// handler that was never added does nothing in C#, so a later failed lookup needs no extra
        /// guard.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_openBtn != null) _openBtn.Clicked -= OnopenBtnClicked;
            base.Dispose(disposing);
        }
    }
}
