/*
 * Wraps a loaded scene subtree for a dice panel as a Node. The constructor adopts the given root
 * and resolves 22 named descendants through chained searches, throwing ViewVerificationException
 * on the first one it cannot find. The resolved nodes are exposed read-only, and pairs of methods
 * send fixed string events to the state machines of several of them. The plain method hands the
 * send to Pulse.ContextMarshaller.MarshalAsync, the _Sync one to Marshal, or sends directly when
 * marshal is false. Clicks on the two buttons are forwarded to public events until Dispose
 * detaches the handlers.
 */
using System;
using MetroLog;
using Pulse.Scene;
using Solrivex.Common.View;
namespace Solrivex.FeaturePlugins.Dice.BaseViews
{
    /// <summary>
    /// Subclasses get the resolved nodes through protected fields and may override the two click
    /// handlers. Because InitializeComponent runs inside this constructor, a subclass constructor
    /// body only runs after every lookup has succeeded.
    /// </summary>
    public class Dice_panel_oldViewBase: Node
    {
        protected Node _root; // scene root
        /// <summary>
        /// First node resolved under the root. It is the search scope for flyHolder, Modes,
        /// tooltipPlaceholder, tooltipStates and arrowBtn, so moving any of those outside it in the
        /// scene makes construction throw. The collapsePanelStates_* methods target its state
        /// machine.
        /// </summary>
        protected Node _collapsePanelStates;
        /// <summary>
        /// Resolved under _collapsePanelStates and only exposed through FlyHolder; no method in
        /// this class sends events to it.
        /// </summary>
        protected Node _flyHolder;
        /// <summary>
        /// Resolved under _collapsePanelStates and used as the only scope for finding panelBtn; the
        /// Modes_* methods send to its state machine.
        /// </summary>
        protected Node _modes;
        /// <summary>
        /// Found inside _modes. Its Clicked is wired to OnpanelBtnClicked during
        /// InitializeComponent and unwired in Dispose. It is also the scope for
        /// indicatorTypeStates, so the whole indicator subtree must be nested inside this button in
        /// the scene.
        /// </summary>
        protected ButtonNode _panelBtn;
        /// <summary>
        /// Scope for five lookups: winStates, timerPanelStates, diceDoubleAnimStates,
        /// diceAnimStates and RTMain. The indicatorTypeStates_* methods send to its state machine.
        /// </summary>
        protected Node _indicatorTypeStates;
        /// <summary>
        /// Head of the chain winStates, then indicator, then value. Each is searched only inside
        /// the node before it, so value has to sit under indicator, which has to sit under
        /// winStates.
        /// </summary>
        protected Node _winStates;
        protected Node _indicator;
        /// <summary>
        /// Text node at the end of the winStates chain; this class never writes to it and only
        /// exposes it through Value.
        /// </summary>
        protected BitmapTextNode _value;
        /// <summary>
        /// Head of the chain timerPanelStates, then timerStates, then timerText. The panel_* events
        /// go to this node, while the *_timer events go to _timerStates one level down.
        /// </summary>
        protected Node _timerPanelStates;
        protected Node _timerStates;
        protected BitmapTextNode _timerText;
        /// <summary>
        /// Only scope for timerDCtext. It receives the same two dice events as _diceAnimStates, but
        /// through its own methods and its own state machine.
        /// </summary>
        protected Node _diceDoubleAnimStates;
        protected BitmapTextNode _timerDCtext;
        /// <summary>
        /// Resolved under _indicatorTypeStates with no child lookup of its own; only the
        /// diceAnimStates_* methods target it.
        /// </summary>
        protected Node _diceAnimStates;
        /// <summary>
        /// Head of the chain RTMain, then indicatorProgress, then partAnimStates. The typed
        /// searches mean a node with the right name but a different type is still a lookup failure.
        /// </summary>
        protected RenderTargetOutputNode _rTMain;
        protected ProgressBarNode _indicatorProgress;
        /// <summary>
        /// Innermost node of the RTMain chain; the partAnimStates_* methods send anim_on and
        /// anim_off to it.
        /// </summary>
        protected Node _partAnimStates;
        /// <summary>
        /// Resolved under _collapsePanelStates and exposed only through TooltipPlaceholder; no
        /// events are sent to it here.
        /// </summary>
        protected Node _tooltipPlaceholder;
        /// <summary>
        /// Scope for both tooltip text nodes, and the target of every tooltipStates_* method, the
        /// plain hide_tooltip event included.
        /// </summary>
        protected Node _tooltipStates;
        protected BitmapTextNode _tooltipTimerText;
        protected MultilineBitmapTextNode _multilineText;
        /// <summary>
        /// Second button, found under _collapsePanelStates rather than inside _modes. Its Clicked
        /// is wired to OnarrowBtnClicked and it accepts up, up2 and dis events.
        /// </summary>
        protected ButtonNode _arrowBtn;
        /// <summary>
        /// Read-only accessors over the protected fields. After a constructor that returns
        /// normally, each one is non-null, because InitializeComponent throws before returning if
        /// any lookup yields null. Only a subclass assigning a field can change that.
        /// </summary>
        public Node SceneRoot { get { return _root; } }
        public Node CollapsePanelStates { get { return _collapsePanelStates; } }
        public Node FlyHolder { get { return _flyHolder; } }
        public Node Modes { get { return _modes; } }
        public ButtonNode PanelBtn { get { return _panelBtn; } }
        public Node IndicatorTypeStates { get { return _indicatorTypeStates; } }
        public Node WinStates { get { return _winStates; } }
        public Node Indicator { get { return _indicator; } }
        public BitmapTextNode Value { get { return _value; } }
        public Node TimerPanelStates { get { return _timerPanelStates; } }
        public Node TimerStates { get { return _timerStates; } }
        public BitmapTextNode TimerText { get { return _timerText; } }
        public Node DiceDoubleAnimStates { get { return _diceDoubleAnimStates; } }
        public BitmapTextNode TimerDCtext { get { return _timerDCtext; } }
        public Node DiceAnimStates { get { return _diceAnimStates; } }
        public RenderTargetOutputNode RTMain { get { return _rTMain; } }
        public ProgressBarNode IndicatorProgress { get { return _indicatorProgress; } }
        public Node PartAnimStates { get { return _partAnimStates; } }
        public Node TooltipPlaceholder { get { return _tooltipPlaceholder; } }
        public Node TooltipStates { get { return _tooltipStates; } }
        public BitmapTextNode TooltipTimerText { get { return _tooltipTimerText; } }
        public MultilineBitmapTextNode MultilineText { get { return _multilineText; } }
        public ButtonNode ArrowBtn { get { return _arrowBtn; } }
        /// <summary>
        /// Raised with no arguments from OnpanelBtnClicked. Subscribers run in whatever context the
        /// ButtonNode raises Clicked, because this class does no marshalling for click events.
        /// </summary>
        public event Action panelBtnClicked;
        /// <summary>
        /// Raised from OnarrowBtnClicked under the same rules as panelBtnClicked.
        /// </summary>
        public event Action arrowBtnClicked;
        /// <summary>
        /// These names match the literals passed to BfSearch in InitializeComponent, but the
        /// lookups and exception messages do not read these fields. Editing one here changes
        /// neither the search nor the error text. SceneRootName is never compared with the root
        /// handed to the constructor.
        /// </summary>
        public readonly string SceneRootName = "Root";
        public readonly string CollapsePanelStatesName = "collapsePanelStates";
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
        public readonly string TooltipPlaceholderName = "tooltipPlaceholder";
        public readonly string TooltipStatesName = "tooltipStates";
        public readonly string TooltipTimerTextName = "tooltipTimerText";
        public readonly string MultilineTextName = "multilineText";
        public readonly string ArrowBtnName = "arrowBtn";
        /// <summary>
        /// Modes0Collection combined with ModesFormat rebuilds the mode event names. For example,
        /// string.Format(ModesFormat, Modes0Collection[2]) gives "modes_show", the same text as
        /// ModesShowState. Modes0Count equals the array length of 4. The arrays are static, while
        /// the counts and formats are per-instance readonly fields.
        /// </summary>
        public static readonly string[] Modes0Collection = new string[]{"empty", "hide", "show", "default"};
        public readonly int Modes0Count = 4;
        public readonly string ModesFormat = "modes_{0}";
        /// <summary>
        /// With TypeFormat, index 0 gives "type_lobby" (TypeLobbyState) and index 1 gives
        /// "type_game" (TypeGameState). The strings type_game_double and the two type_..._to_...
        /// transitions cannot be built from this array.
        /// </summary>
        public static readonly string[] Type0Collection = new string[]{"lobby", "game"};
        public readonly int Type0Count = 2;
        public readonly string TypeFormat = "type_{0}";
        /// <summary>
        /// With WinFormat this yields "win_anim" and "win_default", matching WinAnimState and
        /// WinDefaultState; "win_double_anim" is not among the results.
        /// </summary>
        public static readonly string[] Win0Collection = new string[]{"anim", "default"};
        public readonly int Win0Count = 2;
        public readonly string WinFormat = "win_{0}";
        /// <summary>
        /// With PanelFormat this yields "panel_btn" and "panel_timer", the strings PanelBtnState
        /// and PanelTimerState hold.
        /// </summary>
        public static readonly string[] Panel0Collection = new string[]{"btn", "timer"};
        public readonly int Panel0Count = 2;
        public readonly string PanelFormat = "panel_{0}";
        /// <summary>
        /// With AnimFormat this yields "anim_on" and "anim_off", the two strings the
        /// partAnimStates_* methods send.
        /// </summary>
        public static readonly string[] Anim0Collection = new string[]{"on", "off"};
        public readonly int Anim0Count = 2;
        public readonly string AnimFormat = "anim_{0}";
        /// <summary>
        /// TypeToFormat takes two arguments, and reading both arrays at the same index gives a real
        /// transition. Index 0 gives "type_double_to_game" and index 1 gives "type_game_to_double".
        /// Mixing indexes, such as 0 from the first array and 1 from the second, gives
        /// "type_double_to_double", which no constant here holds.
        /// </summary>
        public static readonly string[] TypeTo0Collection = new string[]{"double", "game"};
        public static readonly string[] TypeTo1Collection = new string[]{"game", "double"};
        public readonly int TypeTo0Count = 2;
        public readonly int TypeTo1Count = 2;
        public readonly string TypeToFormat = "type_{0}_to_{1}";
        /// <summary>
        /// Same-index pairing with PanelToFormat: index 0 gives "panel_btn_to_timer" and index 1
        /// gives "panel_timer_to_btn", matching the two transition constants below.
        /// </summary>
        public static readonly string[] PanelTo0Collection = new string[]{"btn", "timer"};
        public static readonly string[] PanelTo1Collection = new string[]{"timer", "btn"};
        public readonly int PanelTo0Count = 2;
        public readonly int PanelTo1Count = 2;
        public readonly string PanelToFormat = "panel_{0}_to_{1}";
        /// <summary>
        /// With IndicatorShowFormat, index 0 gives "indicator_circle_show" and index 1 gives
        /// "indicator_elipse_show". IndicatorStatic0Collection lists the shapes in the opposite
        /// order, so the same index picks a different shape in the two arrays.
        /// </summary>
        public static readonly string[] IndicatorShow0Collection = new string[]{"circle", "elipse"};
        public readonly int IndicatorShow0Count = 2;
        public readonly string IndicatorShowFormat = "indicator_{0}_show";
        /// <summary>
        /// With IndicatorStaticFormat, index 0 gives "indicator_elipse_static" and index 1 gives
        /// "indicator_circle_static".
        /// </summary>
        public static readonly string[] IndicatorStatic0Collection = new string[]{"elipse", "circle"};
        public readonly int IndicatorStatic0Count = 2;
        public readonly string IndicatorStaticFormat = "indicator_{0}_static";
        /// <summary>
        /// This array and IndicatorElipse0Collection fix the shape and vary the suffix. Circle
        /// index 0 gives "indicator_circle_show", while elipse index 0 gives
        /// "indicator_elipse_static". Between them they rebuild the four show and static constants,
        /// but never indicator_circle_to_elipse or indicator_hide.
        /// </summary>
        public static readonly string[] IndicatorCircle0Collection = new string[]{"show", "static"};
        public readonly int IndicatorCircle0Count = 2;
        public readonly string IndicatorCircleFormat = "indicator_circle_{0}";
        public static readonly string[] IndicatorElipse0Collection = new string[]{"static", "show"};
        public readonly int IndicatorElipse0Count = 2;
        public readonly string IndicatorElipseFormat = "indicator_elipse_{0}";
        /// <summary>
        /// With ShowGameFormat each tooltip name becomes a show event; for example, index 5 gives
        /// "show_game_multilineTooltip". The name dounbleChargeTooltip is spelled identically in
        /// both arrays and in the matching constants and method names below.
        /// </summary>
        public static readonly string[] ShowGame0Collection = new string[]{"raiseBetTooltip", "spinAndWinTooltip", "endingSoonTooltip", "boosterInactiveTooltip", "dounbleChargeTooltip", "multilineTooltip"};
        public readonly int ShowGame0Count = 6;
        public readonly string ShowGameFormat = "show_game_{0}";
        /// <summary>
        /// Same six names as ShowGame0Collection but in a different order. Index 0 here gives
        /// "hide_game_spinAndWinTooltip", while ShowGame0Collection[0] is raiseBetTooltip. To hide
        /// the tooltip shown from index i, match it by name rather than reusing i.
        /// </summary>
        public static readonly string[] HideGame0Collection = new string[]{"spinAndWinTooltip", "multilineTooltip", "raiseBetTooltip", "dounbleChargeTooltip", "endingSoonTooltip", "boosterInactiveTooltip"};
        public readonly int HideGame0Count = 6;
        public readonly string HideGameFormat = "hide_game_{0}";
        /// <summary>
        /// Event strings wrapped by the methods below. Some are shared between nodes: DisState and
        /// UpState go to both buttons, and DiceCollectAnimState and DaceDefaultState go to both
        /// dice animation nodes, so editing one changes every method that sends it. HideState
        /// "hide" is sent only to _collapsePanelStates and is separate from ModesHideState.
        /// </summary>
        public readonly string HideState = "hide";
        public readonly string MinimizeBonusState = "minimize_bonus";
        public readonly string MinimizeState = "minimize";
        public readonly string MinimizeToMinimizeBonusState = "minimize_to_minimize_bonus";
        public readonly string MaximizeState = "maximize";
        public readonly string MaximizeBonusState = "maximize_bonus";
        public readonly string MinimizeBonusToMinimizeState = "minimize_bonus_to_minimize";
        public readonly string DefaultState = "default";
        /// <summary>
        /// These four are exactly what ModesFormat produces from Modes0Collection; keep the two in
        /// step if a mode name changes.
        /// </summary>
        public readonly string ModesEmptyState = "modes_empty";
        public readonly string ModesHideState = "modes_hide";
        public readonly string ModesShowState = "modes_show";
        public readonly string ModesDefaultState = "modes_default";
        public readonly string DisState = "dis";
        public readonly string UpState = "up";
        /// <summary>
        /// The five type_* strings all go to _indicatorTypeStates; only type_lobby and type_game
        /// can also be produced from Type0Collection.
        /// </summary>
        public readonly string TypeDoubleToGameState = "type_double_to_game";
        public readonly string TypeLobbyState = "type_lobby";
        public readonly string TypeGameToDoubleState = "type_game_to_double";
        public readonly string TypeGameDoubleState = "type_game_double";
        public readonly string TypeGameState = "type_game";
        /// <summary>
        /// All three win_* strings go to _winStates, which is nested inside _indicatorTypeStates.
        /// </summary>
        public readonly string WinDoubleAnimState = "win_double_anim";
        public readonly string WinAnimState = "win_anim";
        public readonly string WinDefaultState = "win_default";
        /// <summary>
        /// The six indicator_* strings go to _indicator. Four are show or static variants;
        /// circle_to_elipse and hide have no collection that builds them.
        /// </summary>
        public readonly string IndicatorCircleShowState = "indicator_circle_show";
        public readonly string IndicatorElipseStaticState = "indicator_elipse_static";
        public readonly string IndicatorElipseShowState = "indicator_elipse_show";
        public readonly string IndicatorCircleStaticState = "indicator_circle_static";
        public readonly string IndicatorCircleToElipseState = "indicator_circle_to_elipse";
        public readonly string IndicatorHideState = "indicator_hide";
        /// <summary>
        /// panel_* strings go to _timerPanelStates; the two transitions match the same-index
        /// PanelTo pairs above.
        /// </summary>
        public readonly string PanelBtnToTimerState = "panel_btn_to_timer";
        public readonly string PanelBtnState = "panel_btn";
        public readonly string PanelTimerToBtnState = "panel_timer_to_btn";
        public readonly string PanelTimerState = "panel_timer";
        /// <summary>
        /// These two go to _timerStates, the node between _timerPanelStates and the timerText node.
        /// </summary>
        public readonly string LastDayTimerState = "last_day_timer";
        public readonly string DefaultTimerState = "default_timer";
        public readonly string DiceCollectAnimState = "dice_collect_anim";
        public readonly string DaceDefaultState = "dace_default";
        public readonly string AnimOnState = "anim_on";
        public readonly string AnimOffState = "anim_off";
        /// <summary>
        /// The twelve show_game_ and hide_game_ strings all target _tooltipStates, one show and one
        /// hide for each of the six tooltip names in the collections.
        /// </summary>
        public readonly string ShowGameRaiseBetTooltipState = "show_game_raiseBetTooltip";
        public readonly string HideGameSpinAndWinTooltipState = "hide_game_spinAndWinTooltip";
        public readonly string ShowGameSpinAndWinTooltipState = "show_game_spinAndWinTooltip";
        public readonly string HideGameMultilineTooltipState = "hide_game_multilineTooltip";
        public readonly string HideGameRaiseBetTooltipState = "hide_game_raiseBetTooltip";
        public readonly string HideGameDounbleChargeTooltipState = "hide_game_dounbleChargeTooltip";
        public readonly string ShowGameEndingSoonTooltipState = "show_game_endingSoonTooltip";
        public readonly string HideGameEndingSoonTooltipState = "hide_game_endingSoonTooltip";
        public readonly string ShowGameBoosterInactiveTooltipState = "show_game_boosterInactiveTooltip";
        public readonly string ShowGameDounbleChargeTooltipState = "show_game_dounbleChargeTooltip";
        public readonly string HideGameBoosterInactiveTooltipState = "hide_game_boosterInactiveTooltip";
        public readonly string ShowGameMultilineTooltipState = "show_game_multilineTooltip";
        /// <summary>
        /// The only tooltip event not tied to a particular tooltip name.
        /// </summary>
        public readonly string HideTooltipState = "hide_tooltip";
        /// <summary>
        /// Sent only to _arrowBtn; _panelBtn has no up2 method.
        /// </summary>
        public readonly string Up2State = "up2";
        /// <summary>
        /// One static logger shared by every instance. The constructor and lifecycle hooks log at
        /// Trace, and each marshalled event send and each click logs at Info.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("Dice_panel_oldViewBase");
        /// <summary>
        /// root must be non-null, since root.Game and root.ContentManager are read in the
        /// base-constructor call before the body runs. The view takes the root's BoundingRect, adds
        /// root as its own child, and only then resolves the named nodes. If a lookup throws, root
        /// has already been added and the exception leaves the constructor.
        /// </summary>
        public Dice_panel_oldViewBase(Node root): base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }
        /// <summary>
        /// Adds a trace line around the Node's own initialization; it neither reads nor changes the
        /// resolved fields.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }
        /// <summary>
        /// Logs and defers to the base; the click handlers attached in InitializeComponent stay
        /// attached until Dispose.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }
        /// <summary>
        /// Each lookup is scoped to a node found earlier, so the calls form a tree that must match
        /// the scene's nesting. The first null result throws ViewVerificationException naming the
        /// field, and every later field stays unassigned. For example, if winStates exists but not
        /// under indicatorTypeStates, the search from _indicatorTypeStates returns null and the
        /// message names _winStates. Click handlers are attached only after all 22 lookups succeed,
        /// so a failed construction leaves neither button subscribed.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _collapsePanelStates = _root.BfSearch<Node>("collapsePanelStates");
            if(_collapsePanelStates == null) throw new ViewVerificationException("Can not find field _collapsePanelStates");
            _flyHolder = _collapsePanelStates.BfSearch<Node>("flyHolder");
            if(_flyHolder == null) throw new ViewVerificationException("Can not find field _flyHolder");
            _modes = _collapsePanelStates.BfSearch<Node>("Modes");
            if(_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _panelBtn = _modes.BfSearch<ButtonNode>("panelBtn");
            if(_panelBtn == null) throw new ViewVerificationException("Can not find field _panelBtn");
            _indicatorTypeStates = _panelBtn.BfSearch<Node>("indicatorTypeStates");
            if(_indicatorTypeStates == null) throw new ViewVerificationException("Can not find field _indicatorTypeStates");
            _winStates = _indicatorTypeStates.BfSearch<Node>("winStates");
            if(_winStates == null) throw new ViewVerificationException("Can not find field _winStates");
            _indicator = _winStates.BfSearch<Node>("indicator");
            if(_indicator == null) throw new ViewVerificationException("Can not find field _indicator");
            _value = _indicator.BfSearch<BitmapTextNode>("value");
            if(_value == null) throw new ViewVerificationException("Can not find field _value");
            _timerPanelStates = _indicatorTypeStates.BfSearch<Node>("timerPanelStates");
            if(_timerPanelStates == null) throw new ViewVerificationException("Can not find field _timerPanelStates");
            _timerStates = _timerPanelStates.BfSearch<Node>("timerStates");
            if(_timerStates == null) throw new ViewVerificationException("Can not find field _timerStates");
            _timerText = _timerStates.BfSearch<BitmapTextNode>("timerText");
            if(_timerText == null) throw new ViewVerificationException("Can not find field _timerText");
            _diceDoubleAnimStates = _indicatorTypeStates.BfSearch<Node>("diceDoubleAnimStates");
            if(_diceDoubleAnimStates == null) throw new ViewVerificationException("Can not find field _diceDoubleAnimStates");
            _timerDCtext = _diceDoubleAnimStates.BfSearch<BitmapTextNode>("timerDCtext");
            if(_timerDCtext == null) throw new ViewVerificationException("Can not find field _timerDCtext");
            _diceAnimStates = _indicatorTypeStates.BfSearch<Node>("diceAnimStates");
            if(_diceAnimStates == null) throw new ViewVerificationException("Can not find field _diceAnimStates");
            _rTMain = _indicatorTypeStates.BfSearch<RenderTargetOutputNode>("RTMain");
            if(_rTMain == null) throw new ViewVerificationException("Can not find field _rTMain");
            _indicatorProgress = _rTMain.BfSearch<ProgressBarNode>("indicatorProgress");
            if(_indicatorProgress == null) throw new ViewVerificationException("Can not find field _indicatorProgress");
            _partAnimStates = _indicatorProgress.BfSearch<Node>("partAnimStates");
            if(_partAnimStates == null) throw new ViewVerificationException("Can not find field _partAnimStates");
            _tooltipPlaceholder = _collapsePanelStates.BfSearch<Node>("tooltipPlaceholder");
            if(_tooltipPlaceholder == null) throw new ViewVerificationException("Can not find field _tooltipPlaceholder");
            _tooltipStates = _collapsePanelStates.BfSearch<Node>("tooltipStates");
            if(_tooltipStates == null) throw new ViewVerificationException("Can not find field _tooltipStates");
            _tooltipTimerText = _tooltipStates.BfSearch<BitmapTextNode>("tooltipTimerText");
            if(_tooltipTimerText == null) throw new ViewVerificationException("Can not find field _tooltipTimerText");
            _multilineText = _tooltipStates.BfSearch<MultilineBitmapTextNode>("multilineText");
            if(_multilineText == null) throw new ViewVerificationException("Can not find field _multilineText");
            _arrowBtn = _collapsePanelStates.BfSearch<ButtonNode>("arrowBtn");
            if(_arrowBtn == null) throw new ViewVerificationException("Can not find field _arrowBtn");
            _panelBtn.Clicked += OnpanelBtnClicked;
            _arrowBtn.Clicked += OnarrowBtnClicked;
        }
        /// <summary>
        /// Logs, then passes a lambda to Pulse.ContextMarshaller.MarshalAsync along with this
        /// view's Game. The lambda reads _collapsePanelStates and builds the ParamEvent when it
        /// runs, not when it is queued. Every plain method below follows this same pattern and
        /// differs only in the target node and the string.
        /// </summary>
        public void collapsePanelStates_hide()
        {
            Log.Info("Sending event collapsePanelStates hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_collapsePanelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(HideState)));
        }
        /// <summary>
        /// marshal defaults to true, which routes the same lambda through Marshal instead of
        /// MarshalAsync. Every _Sync method below has this shape.
        /// </summary>
        public void collapsePanelStates_hide_Sync(bool marshal=true)
        {
            // The marshal check picks between the marshaller and a direct send; the log line is
            // written only on the marshalled path.
            if (marshal)
            {
                Log.Info("Sending event collapsePanelStates hide");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_collapsePanelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(HideState)));
            }
            else
            {
                // With marshal false, SendEvent runs on the calling thread and no log line is
                // written.
                _collapsePanelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(HideState));
            }
        }
        /// <summary>
        /// Sends minimize_bonus to _collapsePanelStates. This class keeps no record of which
        /// collapse state is current, so any order of these calls goes straight to the state
        /// machine.
        /// </summary>
        public void collapsePanelStates_minimize_bonus()
        {
            Log.Info("Sending event collapsePanelStates minimize_bonus");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_collapsePanelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(MinimizeBonusState)));
        }
        /// <summary>
        /// Synchronous counterpart of collapsePanelStates_minimize_bonus, with the usual marshal
        /// switch.
        /// </summary>
        public void collapsePanelStates_minimize_bonus_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event collapsePanelStates minimize_bonus");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_collapsePanelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(MinimizeBonusState)));
            }
            else
            {
                _collapsePanelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(MinimizeBonusState));
            }
        }
        /// <summary>
        /// Sends minimize, distinct from minimize_bonus; both exist as separate targets and as
        /// separate transition events below.
        /// </summary>
        public void collapsePanelStates_minimize()
        {
            Log.Info("Sending event collapsePanelStates minimize");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_collapsePanelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(MinimizeState)));
        }
        public void collapsePanelStates_minimize_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event collapsePanelStates minimize");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_collapsePanelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(MinimizeState)));
            }
            else
            {
                _collapsePanelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(MinimizeState));
            }
        }
        /// <summary>
        /// Sends the transition event minimize_to_minimize_bonus as a single string. The code does
        /// not check that the panel is currently minimized first.
        /// </summary>
        public void collapsePanelStates_minimize_to_minimize_bonus()
        {
            Log.Info("Sending event collapsePanelStates minimize_to_minimize_bonus");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_collapsePanelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(MinimizeToMinimizeBonusState)));
        }
        public void collapsePanelStates_minimize_to_minimize_bonus_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event collapsePanelStates minimize_to_minimize_bonus");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_collapsePanelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(MinimizeToMinimizeBonusState)));
            }
            else
            {
                _collapsePanelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(MinimizeToMinimizeBonusState));
            }
        }
        /// <summary>
        /// Sends maximize to _collapsePanelStates through the asynchronous marshaller.
        /// </summary>
        public void collapsePanelStates_maximize()
        {
            Log.Info("Sending event collapsePanelStates maximize");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_collapsePanelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(MaximizeState)));
        }
        public void collapsePanelStates_maximize_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event collapsePanelStates maximize");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_collapsePanelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(MaximizeState)));
            }
            else
            {
                _collapsePanelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(MaximizeState));
            }
        }
        /// <summary>
        /// Sends maximize_bonus, the bonus counterpart of maximize.
        /// </summary>
        public void collapsePanelStates_maximize_bonus()
        {
            Log.Info("Sending event collapsePanelStates maximize_bonus");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_collapsePanelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(MaximizeBonusState)));
        }
        public void collapsePanelStates_maximize_bonus_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event collapsePanelStates maximize_bonus");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_collapsePanelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(MaximizeBonusState)));
            }
            else
            {
                _collapsePanelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(MaximizeBonusState));
            }
        }
        /// <summary>
        /// Reverse of collapsePanelStates_minimize_to_minimize_bonus, sending
        /// minimize_bonus_to_minimize.
        /// </summary>
        public void collapsePanelStates_minimize_bonus_to_minimize()
        {
            Log.Info("Sending event collapsePanelStates minimize_bonus_to_minimize");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_collapsePanelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(MinimizeBonusToMinimizeState)));
        }
        public void collapsePanelStates_minimize_bonus_to_minimize_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event collapsePanelStates minimize_bonus_to_minimize");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_collapsePanelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(MinimizeBonusToMinimizeState)));
            }
            else
            {
                _collapsePanelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(MinimizeBonusToMinimizeState));
            }
        }
        /// <summary>
        /// Sends DefaultState "default"; no other node in this class receives that exact string.
        /// </summary>
        public void collapsePanelStates_default()
        {
            Log.Info("Sending event collapsePanelStates default");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_collapsePanelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(DefaultState)));
        }
        public void collapsePanelStates_default_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event collapsePanelStates default");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_collapsePanelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(DefaultState)));
            }
            else
            {
                _collapsePanelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(DefaultState));
            }
        }
        /// <summary>
        /// First of four Modes senders whose strings are exactly the ModesFormat results over
        /// Modes0Collection, here index 0 "modes_empty".
        /// </summary>
        public void Modes_modes_empty()
        {
            Log.Info("Sending event Modes modes_empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(ModesEmptyState)));
        }
        public void Modes_modes_empty_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes modes_empty");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(ModesEmptyState)));
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(ModesEmptyState));
            }
        }
        /// <summary>
        /// modes_hide goes to _modes, not to _collapsePanelStates, even though "hide" alone is also
        /// used there.
        /// </summary>
        public void Modes_modes_hide()
        {
            Log.Info("Sending event Modes modes_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(ModesHideState)));
        }
        public void Modes_modes_hide_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes modes_hide");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(ModesHideState)));
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(ModesHideState));
            }
        }
        /// <summary>
        /// Sends modes_show, the string string.Format(ModesFormat, Modes0Collection[2]) also
        /// produces.
        /// </summary>
        public void Modes_modes_show()
        {
            Log.Info("Sending event Modes modes_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(ModesShowState)));
        }
        public void Modes_modes_show_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes modes_show");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(ModesShowState)));
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(ModesShowState));
            }
        }
        /// <summary>
        /// Sends modes_default to _modes; "default" without the prefix belongs to
        /// _collapsePanelStates.
        /// </summary>
        public void Modes_modes_default()
        {
            Log.Info("Sending event Modes modes_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(ModesDefaultState)));
        }
        public void Modes_modes_default_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes modes_default");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(ModesDefaultState)));
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(ModesDefaultState));
            }
        }
        /// <summary>
        /// Changes only the button's state machine; the Clicked subscription to OnpanelBtnClicked
        /// is left attached.
        /// </summary>
        public void panelBtn_dis()
        {
            Log.Info("Sending event panelBtn dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_panelBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(DisState)));
        }
        public void panelBtn_dis_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelBtn dis");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_panelBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(DisState)));
            }
            else
            {
                _panelBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(DisState));
            }
        }
        /// <summary>
        /// The same UpState string is also sent to _arrowBtn by arrowBtn_up, but each method
        /// targets only its own button.
        /// </summary>
        public void panelBtn_up()
        {
            Log.Info("Sending event panelBtn up");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_panelBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(UpState)));
        }
        public void panelBtn_up_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelBtn up");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_panelBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(UpState)));
            }
            else
            {
                _panelBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(UpState));
            }
        }
        /// <summary>
        /// Sends the transition string type_double_to_game, the same-index 0 pair from
        /// TypeTo0Collection and TypeTo1Collection.
        /// </summary>
        public void indicatorTypeStates_type_double_to_game()
        {
            Log.Info("Sending event indicatorTypeStates type_double_to_game");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_indicatorTypeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(TypeDoubleToGameState)));
        }
        public void indicatorTypeStates_type_double_to_game_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event indicatorTypeStates type_double_to_game");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_indicatorTypeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(TypeDoubleToGameState)));
            }
            else
            {
                _indicatorTypeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(TypeDoubleToGameState));
            }
        }
        /// <summary>
        /// Sends type_lobby; the only type event whose first word after type_ is not game or
        /// double.
        /// </summary>
        public void indicatorTypeStates_type_lobby()
        {
            Log.Info("Sending event indicatorTypeStates type_lobby");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_indicatorTypeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(TypeLobbyState)));
        }
        public void indicatorTypeStates_type_lobby_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event indicatorTypeStates type_lobby");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_indicatorTypeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(TypeLobbyState)));
            }
            else
            {
                _indicatorTypeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(TypeLobbyState));
            }
        }
        /// <summary>
        /// Sends type_game_to_double, the same-index 1 TypeTo pair.
        /// </summary>
        public void indicatorTypeStates_type_game_to_double()
        {
            Log.Info("Sending event indicatorTypeStates type_game_to_double");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_indicatorTypeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(TypeGameToDoubleState)));
        }
        public void indicatorTypeStates_type_game_to_double_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event indicatorTypeStates type_game_to_double");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_indicatorTypeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(TypeGameToDoubleState)));
            }
            else
            {
                _indicatorTypeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(TypeGameToDoubleState));
            }
        }
        /// <summary>
        /// Sends type_game_double, a steady state that neither Type0Collection nor the TypeTo
        /// arrays can build.
        /// </summary>
        public void indicatorTypeStates_type_game_double()
        {
            Log.Info("Sending event indicatorTypeStates type_game_double");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_indicatorTypeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(TypeGameDoubleState)));
        }
        public void indicatorTypeStates_type_game_double_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event indicatorTypeStates type_game_double");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_indicatorTypeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(TypeGameDoubleState)));
            }
            else
            {
                _indicatorTypeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(TypeGameDoubleState));
            }
        }
        /// <summary>
        /// Sends type_game, Type0Collection index 1 formatted with TypeFormat.
        /// </summary>
        public void indicatorTypeStates_type_game()
        {
            Log.Info("Sending event indicatorTypeStates type_game");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_indicatorTypeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(TypeGameState)));
        }
        public void indicatorTypeStates_type_game_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event indicatorTypeStates type_game");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_indicatorTypeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(TypeGameState)));
            }
            else
            {
                _indicatorTypeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(TypeGameState));
            }
        }
        /// <summary>
        /// Sends win_double_anim to _winStates, a string that is not one of the WinFormat results.
        /// </summary>
        public void winStates_win_double_anim()
        {
            Log.Info("Sending event winStates win_double_anim");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_winStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(WinDoubleAnimState)));
        }
        public void winStates_win_double_anim_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event winStates win_double_anim");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_winStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(WinDoubleAnimState)));
            }
            else
            {
                _winStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(WinDoubleAnimState));
            }
        }
        /// <summary>
        /// Sends win_anim, Win0Collection index 0 formatted with WinFormat.
        /// </summary>
        public void winStates_win_anim()
        {
            Log.Info("Sending event winStates win_anim");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_winStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(WinAnimState)));
        }
        public void winStates_win_anim_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event winStates win_anim");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_winStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(WinAnimState)));
            }
            else
            {
                _winStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(WinAnimState));
            }
        }
        /// <summary>
        /// Sends win_default, Win0Collection index 1.
        /// </summary>
        public void winStates_win_default()
        {
            Log.Info("Sending event winStates win_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_winStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(WinDefaultState)));
        }
        public void winStates_win_default_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event winStates win_default");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_winStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(WinDefaultState)));
            }
            else
            {
                _winStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(WinDefaultState));
            }
        }
        /// <summary>
        /// Sends indicator_circle_show to _indicator, the node that also contains the value text.
        /// </summary>
        public void indicator_indicator_circle_show()
        {
            Log.Info("Sending event indicator indicator_circle_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_indicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(IndicatorCircleShowState)));
        }
        public void indicator_indicator_circle_show_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event indicator indicator_circle_show");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_indicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(IndicatorCircleShowState)));
            }
            else
            {
                _indicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(IndicatorCircleShowState));
            }
        }
        /// <summary>
        /// Sends indicator_elipse_static, IndicatorStatic0Collection index 0 or
        /// IndicatorElipse0Collection index 0 with their formats.
        /// </summary>
        public void indicator_indicator_elipse_static()
        {
            Log.Info("Sending event indicator indicator_elipse_static");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_indicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(IndicatorElipseStaticState)));
        }
        public void indicator_indicator_elipse_static_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event indicator indicator_elipse_static");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_indicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(IndicatorElipseStaticState)));
            }
            else
            {
                _indicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(IndicatorElipseStaticState));
            }
        }
        /// <summary>
        /// Sends indicator_elipse_show.
        /// </summary>
        public void indicator_indicator_elipse_show()
        {
            Log.Info("Sending event indicator indicator_elipse_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_indicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(IndicatorElipseShowState)));
        }
        public void indicator_indicator_elipse_show_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event indicator indicator_elipse_show");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_indicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(IndicatorElipseShowState)));
            }
            else
            {
                _indicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(IndicatorElipseShowState));
            }
        }
        /// <summary>
        /// Sends indicator_circle_static.
        /// </summary>
        public void indicator_indicator_circle_static()
        {
            Log.Info("Sending event indicator indicator_circle_static");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_indicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(IndicatorCircleStaticState)));
        }
        public void indicator_indicator_circle_static_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event indicator indicator_circle_static");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_indicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(IndicatorCircleStaticState)));
            }
            else
            {
                _indicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(IndicatorCircleStaticState));
            }
        }
        /// <summary>
        /// Sends the single transition string indicator_circle_to_elipse; there is no matching
        /// elipse-to-circle method.
        /// </summary>
        public void indicator_indicator_circle_to_elipse()
        {
            Log.Info("Sending event indicator indicator_circle_to_elipse");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_indicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(IndicatorCircleToElipseState)));
        }
        public void indicator_indicator_circle_to_elipse_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event indicator indicator_circle_to_elipse");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_indicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(IndicatorCircleToElipseState)));
            }
            else
            {
                _indicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(IndicatorCircleToElipseState));
            }
        }
        /// <summary>
        /// Sends indicator_hide to _indicator; the value text node is not touched by this call.
        /// </summary>
        public void indicator_indicator_hide()
        {
            Log.Info("Sending event indicator indicator_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_indicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(IndicatorHideState)));
        }
        public void indicator_indicator_hide_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event indicator indicator_hide");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_indicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(IndicatorHideState)));
            }
            else
            {
                _indicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(IndicatorHideState));
            }
        }
        /// <summary>
        /// Sends panel_btn_to_timer to _timerPanelStates, the same-index 0 PanelTo pair.
        /// </summary>
        public void timerPanelStates_panel_btn_to_timer()
        {
            Log.Info("Sending event timerPanelStates panel_btn_to_timer");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_timerPanelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(PanelBtnToTimerState)));
        }
        public void timerPanelStates_panel_btn_to_timer_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerPanelStates panel_btn_to_timer");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_timerPanelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(PanelBtnToTimerState)));
            }
            else
            {
                _timerPanelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(PanelBtnToTimerState));
            }
        }
        /// <summary>
        /// Sends panel_btn, Panel0Collection index 0 with PanelFormat.
        /// </summary>
        public void timerPanelStates_panel_btn()
        {
            Log.Info("Sending event timerPanelStates panel_btn");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_timerPanelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(PanelBtnState)));
        }
        public void timerPanelStates_panel_btn_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerPanelStates panel_btn");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_timerPanelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(PanelBtnState)));
            }
            else
            {
                _timerPanelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(PanelBtnState));
            }
        }
        /// <summary>
        /// Sends panel_timer_to_btn, the same-index 1 PanelTo pair.
        /// </summary>
        public void timerPanelStates_panel_timer_to_btn()
        {
            Log.Info("Sending event timerPanelStates panel_timer_to_btn");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_timerPanelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(PanelTimerToBtnState)));
        }
        public void timerPanelStates_panel_timer_to_btn_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerPanelStates panel_timer_to_btn");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_timerPanelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(PanelTimerToBtnState)));
            }
            else
            {
                _timerPanelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(PanelTimerToBtnState));
            }
        }
        /// <summary>
        /// Sends panel_timer to _timerPanelStates, not to _timerStates beneath it.
        /// </summary>
        public void timerPanelStates_panel_timer()
        {
            Log.Info("Sending event timerPanelStates panel_timer");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_timerPanelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(PanelTimerState)));
        }
        public void timerPanelStates_panel_timer_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerPanelStates panel_timer");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_timerPanelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(PanelTimerState)));
            }
            else
            {
                _timerPanelStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(PanelTimerState));
            }
        }
        /// <summary>
        /// Sends last_day_timer to _timerStates, the node holding timerText.
        /// </summary>
        public void timerStates_last_day_timer()
        {
            Log.Info("Sending event timerStates last_day_timer");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(LastDayTimerState)));
        }
        public void timerStates_last_day_timer_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates last_day_timer");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(LastDayTimerState)));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(LastDayTimerState));
            }
        }
        /// <summary>
        /// Sends default_timer to _timerStates.
        /// </summary>
        public void timerStates_default_timer()
        {
            Log.Info("Sending event timerStates default_timer");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(DefaultTimerState)));
        }
        public void timerStates_default_timer_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates default_timer");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(DefaultTimerState)));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(DefaultTimerState));
            }
        }
        /// <summary>
        /// Sends dice_collect_anim to _diceDoubleAnimStates only; the same string goes to
        /// _diceAnimStates through a separate method.
        /// </summary>
        public void diceDoubleAnimStates_dice_collect_anim()
        {
            Log.Info("Sending event diceDoubleAnimStates dice_collect_anim");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_diceDoubleAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(DiceCollectAnimState)));
        }
        public void diceDoubleAnimStates_dice_collect_anim_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event diceDoubleAnimStates dice_collect_anim");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_diceDoubleAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(DiceCollectAnimState)));
            }
            else
            {
                _diceDoubleAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(DiceCollectAnimState));
            }
        }
        /// <summary>
        /// Sends dace_default to _diceDoubleAnimStates; the constant name DaceDefaultState keeps
        /// the same spelling as the string.
        /// </summary>
        public void diceDoubleAnimStates_dace_default()
        {
            Log.Info("Sending event diceDoubleAnimStates dace_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_diceDoubleAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(DaceDefaultState)));
        }
        public void diceDoubleAnimStates_dace_default_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event diceDoubleAnimStates dace_default");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_diceDoubleAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(DaceDefaultState)));
            }
            else
            {
                _diceDoubleAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(DaceDefaultState));
            }
        }
        /// <summary>
        /// Same event string as diceDoubleAnimStates_dice_collect_anim, but the target is
        /// _diceAnimStates only.
        /// </summary>
        public void diceAnimStates_dice_collect_anim()
        {
            Log.Info("Sending event diceAnimStates dice_collect_anim");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_diceAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(DiceCollectAnimState)));
        }
        public void diceAnimStates_dice_collect_anim_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event diceAnimStates dice_collect_anim");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_diceAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(DiceCollectAnimState)));
            }
            else
            {
                _diceAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(DiceCollectAnimState));
            }
        }
        /// <summary>
        /// Sends dace_default to _diceAnimStates only.
        /// </summary>
        public void diceAnimStates_dace_default()
        {
            Log.Info("Sending event diceAnimStates dace_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_diceAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(DaceDefaultState)));
        }
        public void diceAnimStates_dace_default_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event diceAnimStates dace_default");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_diceAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(DaceDefaultState)));
            }
            else
            {
                _diceAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(DaceDefaultState));
            }
        }
        /// <summary>
        /// Sends anim_on to _partAnimStates, the node found through RTMain and indicatorProgress.
        /// </summary>
        public void partAnimStates_anim_on()
        {
            Log.Info("Sending event partAnimStates anim_on");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_partAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(AnimOnState)));
        }
        public void partAnimStates_anim_on_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event partAnimStates anim_on");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_partAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(AnimOnState)));
            }
            else
            {
                _partAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(AnimOnState));
            }
        }
        /// <summary>
        /// Sends anim_off to _partAnimStates.
        /// </summary>
        public void partAnimStates_anim_off()
        {
            Log.Info("Sending event partAnimStates anim_off");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_partAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(AnimOffState)));
        }
        public void partAnimStates_anim_off_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event partAnimStates anim_off");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_partAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(AnimOffState)));
            }
            else
            {
                _partAnimStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(AnimOffState));
            }
        }
        /// <summary>
        /// First of thirteen tooltip senders on _tooltipStates: six show, six hide and one
        /// hide_tooltip. Each call sends exactly one string; nothing here hides a tooltip that is
        /// already showing before another is shown.
        /// </summary>
        public void tooltipStates_show_game_raiseBetTooltip()
        {
            Log.Info("Sending event tooltipStates show_game_raiseBetTooltip");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_tooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(ShowGameRaiseBetTooltipState)));
        }
        public void tooltipStates_show_game_raiseBetTooltip_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates show_game_raiseBetTooltip");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_tooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(ShowGameRaiseBetTooltipState)));
            }
            else
            {
                _tooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(ShowGameRaiseBetTooltipState));
            }
        }
        /// <summary>
        /// Hides spinAndWinTooltip, HideGame0Collection index 0 with HideGameFormat.
        /// </summary>
        public void tooltipStates_hide_game_spinAndWinTooltip()
        {
            Log.Info("Sending event tooltipStates hide_game_spinAndWinTooltip");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_tooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(HideGameSpinAndWinTooltipState)));
        }
        public void tooltipStates_hide_game_spinAndWinTooltip_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates hide_game_spinAndWinTooltip");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_tooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(HideGameSpinAndWinTooltipState)));
            }
            else
            {
                _tooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(HideGameSpinAndWinTooltipState));
            }
        }
        /// <summary>
        /// Shows spinAndWinTooltip, ShowGame0Collection index 1.
        /// </summary>
        public void tooltipStates_show_game_spinAndWinTooltip()
        {
            Log.Info("Sending event tooltipStates show_game_spinAndWinTooltip");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_tooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(ShowGameSpinAndWinTooltipState)));
        }
        public void tooltipStates_show_game_spinAndWinTooltip_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates show_game_spinAndWinTooltip");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_tooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(ShowGameSpinAndWinTooltipState)));
            }
            else
            {
                _tooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(ShowGameSpinAndWinTooltipState));
            }
        }
        /// <summary>
        /// Hides multilineTooltip; the multilineText node itself is left unchanged.
        /// </summary>
        public void tooltipStates_hide_game_multilineTooltip()
        {
            Log.Info("Sending event tooltipStates hide_game_multilineTooltip");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_tooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(HideGameMultilineTooltipState)));
        }
        public void tooltipStates_hide_game_multilineTooltip_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates hide_game_multilineTooltip");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_tooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(HideGameMultilineTooltipState)));
            }
            else
            {
                _tooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(HideGameMultilineTooltipState));
            }
        }
        /// <summary>
        /// Hides raiseBetTooltip, which ShowGame0Collection lists at index 0 but
        /// HideGame0Collection lists at index 2.
        /// </summary>
        public void tooltipStates_hide_game_raiseBetTooltip()
        {
            Log.Info("Sending event tooltipStates hide_game_raiseBetTooltip");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_tooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(HideGameRaiseBetTooltipState)));
        }
        public void tooltipStates_hide_game_raiseBetTooltip_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates hide_game_raiseBetTooltip");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_tooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(HideGameRaiseBetTooltipState)));
            }
            else
            {
                _tooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(HideGameRaiseBetTooltipState));
            }
        }
        /// <summary>
        /// Hides dounbleChargeTooltip, HideGame0Collection index 3.
        /// </summary>
        public void tooltipStates_hide_game_dounbleChargeTooltip()
        {
            Log.Info("Sending event tooltipStates hide_game_dounbleChargeTooltip");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_tooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(HideGameDounbleChargeTooltipState)));
        }
        public void tooltipStates_hide_game_dounbleChargeTooltip_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates hide_game_dounbleChargeTooltip");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_tooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(HideGameDounbleChargeTooltipState)));
            }
            else
            {
                _tooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(HideGameDounbleChargeTooltipState));
            }
        }
        /// <summary>
        /// Shows endingSoonTooltip; the tooltipTimerText node is not written by this class.
        /// </summary>
        public void tooltipStates_show_game_endingSoonTooltip()
        {
            Log.Info("Sending event tooltipStates show_game_endingSoonTooltip");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_tooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(ShowGameEndingSoonTooltipState)));
        }
        public void tooltipStates_show_game_endingSoonTooltip_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates show_game_endingSoonTooltip");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_tooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(ShowGameEndingSoonTooltipState)));
            }
            else
            {
                _tooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(ShowGameEndingSoonTooltipState));
            }
        }
        /// <summary>
        /// Hides endingSoonTooltip, HideGame0Collection index 4.
        /// </summary>
        public void tooltipStates_hide_game_endingSoonTooltip()
        {
            Log.Info("Sending event tooltipStates hide_game_endingSoonTooltip");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_tooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(HideGameEndingSoonTooltipState)));
        }
        public void tooltipStates_hide_game_endingSoonTooltip_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates hide_game_endingSoonTooltip");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_tooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(HideGameEndingSoonTooltipState)));
            }
            else
            {
                _tooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(HideGameEndingSoonTooltipState));
            }
        }
        /// <summary>
        /// Shows boosterInactiveTooltip, ShowGame0Collection index 3.
        /// </summary>
        public void tooltipStates_show_game_boosterInactiveTooltip()
        {
            Log.Info("Sending event tooltipStates show_game_boosterInactiveTooltip");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_tooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(ShowGameBoosterInactiveTooltipState)));
        }
        public void tooltipStates_show_game_boosterInactiveTooltip_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates show_game_boosterInactiveTooltip");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_tooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(ShowGameBoosterInactiveTooltipState)));
            }
            else
            {
                _tooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(ShowGameBoosterInactiveTooltipState));
            }
        }
        /// <summary>
        /// Shows dounbleChargeTooltip, ShowGame0Collection index 4.
        /// </summary>
        public void tooltipStates_show_game_dounbleChargeTooltip()
        {
            Log.Info("Sending event tooltipStates show_game_dounbleChargeTooltip");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_tooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(ShowGameDounbleChargeTooltipState)));
        }
        public void tooltipStates_show_game_dounbleChargeTooltip_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates show_game_dounbleChargeTooltip");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_tooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(ShowGameDounbleChargeTooltipState)));
            }
            else
            {
                _tooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(ShowGameDounbleChargeTooltipState));
            }
        }
        /// <summary>
        /// Hides boosterInactiveTooltip, HideGame0Collection index 5.
        /// </summary>
        public void tooltipStates_hide_game_boosterInactiveTooltip()
        {
            Log.Info("Sending event tooltipStates hide_game_boosterInactiveTooltip");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_tooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(HideGameBoosterInactiveTooltipState)));
        }
        public void tooltipStates_hide_game_boosterInactiveTooltip_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates hide_game_boosterInactiveTooltip");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_tooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(HideGameBoosterInactiveTooltipState)));
            }
            else
            {
                _tooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(HideGameBoosterInactiveTooltipState));
            }
        }
        /// <summary>
        /// Shows multilineTooltip, ShowGame0Collection index 5.
        /// </summary>
        public void tooltipStates_show_game_multilineTooltip()
        {
            Log.Info("Sending event tooltipStates show_game_multilineTooltip");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_tooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(ShowGameMultilineTooltipState)));
        }
        public void tooltipStates_show_game_multilineTooltip_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates show_game_multilineTooltip");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_tooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(ShowGameMultilineTooltipState)));
            }
            else
            {
                _tooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(ShowGameMultilineTooltipState));
            }
        }
        /// <summary>
        /// Sends the name-independent hide_tooltip string instead of a hide_game_ event for a
        /// specific tooltip.
        /// </summary>
        public void tooltipStates_hide_tooltip()
        {
            Log.Info("Sending event tooltipStates hide_tooltip");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_tooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(HideTooltipState)));
        }
        public void tooltipStates_hide_tooltip_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates hide_tooltip");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_tooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(HideTooltipState)));
            }
            else
            {
                // The direct branch skips both the marshaller and the Info log, as in every _Sync
                // method.
                _tooltipStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(HideTooltipState));
            }
        }
        /// <summary>
        /// Sends up2, an event only the arrow button receives.
        /// </summary>
        public void arrowBtn_up2()
        {
            Log.Info("Sending event arrowBtn up2");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_arrowBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(Up2State)));
        }
        public void arrowBtn_up2_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event arrowBtn up2");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_arrowBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(Up2State)));
            }
            else
            {
                _arrowBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(Up2State));
            }
        }
        /// <summary>
        /// Changes only the arrow button's state machine; OnarrowBtnClicked stays subscribed to
        /// Clicked.
        /// </summary>
        public void arrowBtn_dis()
        {
            Log.Info("Sending event arrowBtn dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_arrowBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(DisState)));
        }
        public void arrowBtn_dis_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event arrowBtn dis");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_arrowBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(DisState)));
            }
            else
            {
                _arrowBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(DisState));
            }
        }
        /// <summary>
        /// Sends the same "up" string that panelBtn_up sends to the other button.
        /// </summary>
        public void arrowBtn_up()
        {
            Log.Info("Sending event arrowBtn up");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_arrowBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(UpState)));
        }
        public void arrowBtn_up_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event arrowBtn up");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_arrowBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(UpState)));
            }
            else
            {
                _arrowBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>(UpState));
            }
        }
        /// <summary>
        /// Subscribed to _panelBtn.Clicked. It logs and raises panelBtnClicked, skipping the call
        /// when there are no subscribers. An override that does not call this base method stops the
        /// public event from firing.
        /// </summary>
        protected virtual void OnpanelBtnClicked()
        {
            Log.Info("panelBtnClicked");
            if (panelBtnClicked != null)
            {
                panelBtnClicked();
            }
        }
        /// <summary>
        /// Subscribed to _arrowBtn.Clicked; it mirrors OnpanelBtnClicked for arrowBtnClicked, with
        /// the same consequence for overrides.
        /// </summary>
        protected virtual void OnarrowBtnClicked()
        {
            Log.Info("arrowBtnClicked");
            if (arrowBtnClicked != null)
            {
                arrowBtnClicked();
            }
        }
        /// <summary>
        /// Detaches both click handlers before handing over to the Node's Dispose. Subscribers of
        /// the two public events are not cleared here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // The null checks cover a button field that was never assigned, so Dispose does not
            // dereference a missing node.
            if (_panelBtn != null) _panelBtn.Clicked -= OnpanelBtnClicked;
            if (_arrowBtn != null) _arrowBtn.Clicked -= OnarrowBtnClicked;
            base.Dispose(disposing);
        }
    }
}
