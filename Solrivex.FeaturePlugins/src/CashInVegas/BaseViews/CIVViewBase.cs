/*
 * Wraps a scene node tree in a Node that finds its named child nodes once, exposes them as
 * properties, and drives their state machines by sending fixed string events. The constructor adds
 * the given root as a child and then looks up every named node, each parent before its children.
 * It throws ViewVerificationException at the first name it cannot find, so a constructed instance
 * starts with every reference set. Each event has two senders: one queued through
 * ContextMarshaller.MarshalAsync, and a _Sync one that goes through ContextMarshaller.Marshal or,
 * with marshal false, calls the state machine directly. Clicks on the two buttons are forwarded to
 * public events, and the handlers are detached in Dispose.
 */
using System;

using Solrivex.Common.View;
using Pulse.Scene;
using Pulse.Events;
using MetroLog;
using Pulse.Components;
using Pulse;


namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews {

    /// <summary>
    /// Meant to be subclassed: the click handlers are virtual and every node reference is a
    /// protected field. A derived constructor body runs after this constructor has resolved all the
    /// fields, so it can use them straight away.
    /// </summary>
    public class CIVViewBase : Node {
        /// <summary>
        /// One static logger shared by every instance. Construction and lifetime calls log at
        /// Trace, and each event send logs at Info, except the direct marshal false path.
        /// </summary>
        private readonly static ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CIVViewBase");

        /// <summary>
        /// The node handed to the constructor. It is the child added to this node and the starting
        /// point of the whole lookup chain.
        /// </summary>
        protected Node                      _root;
        /// <summary>
        /// Found inside _root. It is the parent searched for both _btnPanel and
        /// _blackoutController.
        /// </summary>
        protected Node                      _modes;
        /// <summary>
        /// Found inside _modes. It holds both buttons and receives the minimize/maximize family of
        /// events.
        /// </summary>
        protected Node                      _btnPanel;
        /// <summary>
        /// The main button. It is the parent scope for the tooltip, the animation node and the
        /// indicator switcher, and its Clicked event is forwarded through civBtnClicked.
        /// </summary>
        protected ButtonNode                _civBtn;
        protected Node                      _tooltipPlaceholder;
        /// <summary>
        /// Found inside _civBtn. It is the parent scope for lastCall, mins and available, and
        /// receives the show_/hide_ tooltip events.
        /// </summary>
        protected Node                      _chipsTooltip;
        protected Node                      _lastCall;
        /// <summary>
        /// A text node found inside _lastCall. This class only exposes it; any text is set by
        /// callers through the property.
        /// </summary>
        protected BitmapTextNode            _timerLastMinsTooltip;
        protected Node                      _mins;
        /// <summary>
        /// Found under the name "timerMinsTooltip" inside _mins. The field name differs from the
        /// node name, so a rename in the scene must change the search string, not the field.
        /// </summary>
        protected BitmapTextNode            _minstimerMinsTooltip;
        protected Node                      _available;
        protected BitmapTextNode            _tooltipChipsTxt;
        protected Node                      _btnAnim;
        /// <summary>
        /// Found inside _civBtn. It is the parent scope for the challenge indicator, the timer
        /// states, the regular indicator and both civ_ state nodes.
        /// </summary>
        protected Node                      _indicatorSwitcher;
        protected Node                      _indicatorChallenge;
        /// <summary>
        /// Found by the name "value" inside _indicatorChallenge. _indicatorvalue uses the same
        /// name, and only the narrower search scope keeps the two lookups from returning the same
        /// node.
        /// </summary>
        protected BitmapTextNode            _indicatorChallengevalue;
        protected Node                      _timerChallengeStates;
        protected BitmapTextNode            _timerChallengeText;
        protected Node                      _indicator;
        /// <summary>
        /// Found by the name "value" inside _indicator, not inside _indicatorSwitcher. This scoping
        /// separates it from _indicatorChallengevalue.
        /// </summary>
        protected BitmapTextNode            _indicatorvalue;
        protected Node                      _civ_1_states;
        protected Node                      _civ_2_states;
        /// <summary>
        /// A ColorCorrectionNode found inside _civ_2_states, not a plain Node. It is the target of
        /// the CHIP_n events.
        /// </summary>
        protected ColorCorrectionNode       _chip_type;
        /// <summary>
        /// The second button, found inside _btnPanel. Its Clicked event is forwarded through
        /// arrowBtnClicked.
        /// </summary>
        protected ButtonNode                _arrowBtn;
        /// <summary>
        /// Found inside _modes and driven only by the blackout_on and blackout_off events.
        /// </summary>
        protected Node                      _blackoutController;

        /// <summary>
        /// Read-only accessors return the field as it stands at call time. If a subclass reassigns
        /// a protected field, callers see the new node, but the click handlers stay attached to the
        /// original buttons.
        /// </summary>
        public Node SceneRoot { get { return _root; } }
        public Node Modes { get { return _modes; } }
        public Node BtnPanel { get { return _btnPanel; } }
        public ButtonNode CivBtn { get { return _civBtn; } }
        public Node TooltipPlaceholder { get { return _tooltipPlaceholder; } }
        public Node ChipsTooltip { get { return _chipsTooltip; } }
        public Node LastCall { get { return _lastCall; } }
        public BitmapTextNode TimerLastMinsTooltip { get { return _timerLastMinsTooltip; } }
        public Node Mins { get { return _mins; } }
        public BitmapTextNode MinstimerMinsTooltip { get { return _minstimerMinsTooltip; } }
        public Node Available { get { return _available; } }
        public BitmapTextNode TooltipChipsTxt { get { return _tooltipChipsTxt; } }
        public Node BtnAnim { get { return _btnAnim; } }
        public Node IndicatorSwitcher { get { return _indicatorSwitcher; } }
        public Node IndicatorChallenge { get { return _indicatorChallenge; } }
        public BitmapTextNode IndicatorChallengevalue { get { return _indicatorChallengevalue; } }
        public Node TimerChallengeStates { get { return _timerChallengeStates; } }
        public BitmapTextNode TimerChallengeText { get { return _timerChallengeText; } }
        public Node Indicator { get { return _indicator; } }
        public BitmapTextNode Indicatorvalue { get { return _indicatorvalue; } }
        public Node Civ_1_states { get { return _civ_1_states; } }
        public Node Civ_2_states { get { return _civ_2_states; } }
        public ColorCorrectionNode Chip_type { get { return _chip_type; } }
        public ButtonNode ArrowBtn { get { return _arrowBtn; } }
        public Node BlackoutController { get { return _blackoutController; } }

        /// <summary>
        /// Raised with no arguments from OncivBtnClicked. Having no subscribers is allowed, because
        /// the raiser checks for null first.
        /// </summary>
        public event Action civBtnClicked;
        /// <summary>
        /// Raised with no arguments from OnarrowBtnClicked, under the same null check as
        /// civBtnClicked.
        /// </summary>
        public event Action arrowBtnClicked;

        /// <summary>
        /// root must not be null: its Game and ContentManager are read for the base constructor
        /// call before any other step.
        /// </summary>
        public CIVViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // Copies the scene's bounds so this wrapper node covers the same area as the tree it
            // wraps.
            this.BoundingRect = root.BoundingRect;
            // The root is attached before the lookups run. If a lookup throws, the exception
            // leaves the constructor after AddChild has already happened.
            this.AddChild(root);
            // Runs last, so every reference and both click subscriptions exist by the time the
            // constructor returns.
            InitializeComponent(root);
        }

        /// <summary>
        /// Only traces and defers to the base class. No lookup or subscription happens here,
        /// because all setup is done in the constructor.
        /// </summary>
        protected override void OnInitialize() {
            Log.Trace("OnInitialize");

            base.OnInitialize();
        }

        /// <summary>
        /// Only traces and defers to the base class. The click handlers are not detached here; that
        /// happens in Dispose.
        /// </summary>
        protected override void OnDeinitialize() {
            Log.Trace("OnDeinitialize");

            base.OnDeinitialize();
        }

        /// <summary>
        /// Resolves each field by searching inside the node found just before it, for example
        /// _lastCall inside _chipsTooltip inside _civBtn inside _btnPanel inside _modes inside
        /// _root. The order matters: moving a lookup above its parent's lookup would search through
        /// a null reference. Any null result throws ViewVerificationException naming the field. The
        /// button Clicked subscriptions are made only after every lookup succeeds, so a failed
        /// verification leaves no handlers attached.
        /// </summary>
        private void InitializeComponent(Node root) {
            _root = root; 
            _modes = _root.BfSearch<Node>("Modes"); if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _btnPanel = _modes.BfSearch<Node>("btnPanel"); if (_btnPanel == null) throw new ViewVerificationException("Can not find field _btnPanel");
            _civBtn = _btnPanel.BfSearch<ButtonNode>("civBtn"); if (_civBtn == null) throw new ViewVerificationException("Can not find field _civBtn");
            _tooltipPlaceholder = _civBtn.BfSearch<Node>("tooltipPlaceholder"); if (_tooltipPlaceholder == null) throw new ViewVerificationException("Can not find field _tooltipPlaceholder");
            _chipsTooltip = _civBtn.BfSearch<Node>("chipsTooltip"); if (_chipsTooltip == null) throw new ViewVerificationException("Can not find field _chipsTooltip");
            _lastCall = _chipsTooltip.BfSearch<Node>("lastCall"); if (_lastCall == null) throw new ViewVerificationException("Can not find field _lastCall");
            _timerLastMinsTooltip = _lastCall.BfSearch<BitmapTextNode>("timerLastMinsTooltip"); if (_timerLastMinsTooltip == null) throw new ViewVerificationException("Can not find field _timerLastMinsTooltip");
            _mins = _chipsTooltip.BfSearch<Node>("mins"); if (_mins == null) throw new ViewVerificationException("Can not find field _mins");
            _minstimerMinsTooltip = _mins.BfSearch<BitmapTextNode>("timerMinsTooltip"); if (_minstimerMinsTooltip == null) throw new ViewVerificationException("Can not find field _minstimerMinsTooltip");
            _available = _chipsTooltip.BfSearch<Node>("available"); if (_available == null) throw new ViewVerificationException("Can not find field _available");
            _tooltipChipsTxt = _available.BfSearch<BitmapTextNode>("tooltipChipsTxt"); if (_tooltipChipsTxt == null) throw new ViewVerificationException("Can not find field _tooltipChipsTxt");
            _btnAnim = _civBtn.BfSearch<Node>("btnAnim"); if (_btnAnim == null) throw new ViewVerificationException("Can not find field _btnAnim");
            _indicatorSwitcher = _civBtn.BfSearch<Node>("indicatorSwitcher"); if (_indicatorSwitcher == null) throw new ViewVerificationException("Can not find field _indicatorSwitcher");
            _indicatorChallenge = _indicatorSwitcher.BfSearch<Node>("indicatorChallenge"); if (_indicatorChallenge == null) throw new ViewVerificationException("Can not find field _indicatorChallenge");
            _indicatorChallengevalue = _indicatorChallenge.BfSearch<BitmapTextNode>("value"); if (_indicatorChallengevalue == null) throw new ViewVerificationException("Can not find field _indicatorChallengevalue");
            _timerChallengeStates = _indicatorSwitcher.BfSearch<Node>("timerChallengeStates"); if (_timerChallengeStates == null) throw new ViewVerificationException("Can not find field _timerChallengeStates");
            _timerChallengeText = _timerChallengeStates.BfSearch<BitmapTextNode>("timerChallengeText"); if (_timerChallengeText == null) throw new ViewVerificationException("Can not find field _timerChallengeText");
            _indicator = _indicatorSwitcher.BfSearch<Node>("indicator"); if (_indicator == null) throw new ViewVerificationException("Can not find field _indicator");
            _indicatorvalue = _indicator.BfSearch<BitmapTextNode>("value"); if (_indicatorvalue == null) throw new ViewVerificationException("Can not find field _indicatorvalue");
            _civ_1_states = _indicatorSwitcher.BfSearch<Node>("civ_1_states"); if (_civ_1_states == null) throw new ViewVerificationException("Can not find field _civ_1_states");
            _civ_2_states = _indicatorSwitcher.BfSearch<Node>("civ_2_states"); if (_civ_2_states == null) throw new ViewVerificationException("Can not find field _civ_2_states");
            _chip_type = _civ_2_states.BfSearch<ColorCorrectionNode>("chip_type"); if (_chip_type == null) throw new ViewVerificationException("Can not find field _chip_type");
            _arrowBtn = _btnPanel.BfSearch<ButtonNode>("arrowBtn"); if (_arrowBtn == null) throw new ViewVerificationException("Can not find field _arrowBtn");
            _blackoutController = _modes.BfSearch<Node>("blackoutController"); if (_blackoutController == null) throw new ViewVerificationException("Can not find field _blackoutController");

            _civBtn.Clicked += OncivBtnClicked;
            _arrowBtn.Clicked += OnarrowBtnClicked;
        }
        

        /// <summary>
        /// Pattern shared by every plain sender below: log at Info, then queue the send with
        /// MarshalAsync on Game. The lambda reads the field when it runs, not when it is queued.
        /// The string must match an event name in the target node's state machine.
        /// </summary>
        public void btnPanel_minimize_bonus() {
            Log.Info("Sending event btnPanel minimize_bonus");
            ContextMarshaller.MarshalAsync(Game, () => { _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus")); });
        }

        /// <summary>
        /// Pattern shared by every _Sync sender below. With marshal true (the default), it logs and
        /// uses ContextMarshaller.Marshal instead of MarshalAsync. With marshal false, it calls
        /// SendEvent on the calling thread with no marshalling and no log.
        /// </summary>
        public void btnPanel_minimize_bonus_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event btnPanel minimize_bonus");
                ContextMarshaller.Marshal(Game, () => { _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus")); });
            }
            else {
                // The direct path skips the marshaller entirely. It only suits callers already
                // running in the context that Game marshals to.
                _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus"));
            }
        }

        /// <summary>
        /// Sends "hide_anim_minimize" to the button panel. It is a distinct string from "minimize"
        /// and "minimize_bonus", so each name must exist in the panel's state machine on its own.
        /// </summary>
        public void btnPanel_hide_anim_minimize() {
            Log.Info("Sending event btnPanel hide_anim_minimize");
            ContextMarshaller.MarshalAsync(Game, () => { _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("hide_anim_minimize")); });
        }

        public void btnPanel_hide_anim_minimize_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event btnPanel hide_anim_minimize");
                ContextMarshaller.Marshal(Game, () => { _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("hide_anim_minimize")); });
            }
            else {
                _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("hide_anim_minimize"));
            }
        }

        /// <summary>
        /// Sends the plain "minimize" event to _btnPanel. The bonus variants are separate events,
        /// not parameters of this one.
        /// </summary>
        public void btnPanel_minimize() {
            Log.Info("Sending event btnPanel minimize");
            ContextMarshaller.MarshalAsync(Game, () => { _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("minimize")); });
        }

        public void btnPanel_minimize_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event btnPanel minimize");
                ContextMarshaller.Marshal(Game, () => { _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("minimize")); });
            }
            else {
                _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("minimize"));
            }
        }

        /// <summary>
        /// Sends "minimize_to_minimize_bonus". The reverse direction, "minimize_bonus_to_minimize",
        /// is a separate method further down with its own string.
        /// </summary>
        public void btnPanel_minimize_to_minimize_bonus() {
            Log.Info("Sending event btnPanel minimize_to_minimize_bonus");
            ContextMarshaller.MarshalAsync(Game, () => { _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus")); });
        }

        public void btnPanel_minimize_to_minimize_bonus_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event btnPanel minimize_to_minimize_bonus");
                ContextMarshaller.Marshal(Game, () => { _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus")); });
            }
            else {
                _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus"));
            }
        }

        /// <summary>
        /// Sends "maximize" to _btnPanel, the counterpart of btnPanel_minimize. The two strings are
        /// unrelated to the state machine's current state as far as this class is concerned.
        /// </summary>
        public void btnPanel_maximize() {
            Log.Info("Sending event btnPanel maximize");
            ContextMarshaller.MarshalAsync(Game, () => { _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("maximize")); });
        }

        public void btnPanel_maximize_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event btnPanel maximize");
                ContextMarshaller.Marshal(Game, () => { _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("maximize")); });
            }
            else {
                _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("maximize"));
            }
        }

        /// <summary>
        /// Sends "hide_anim_maximize", which mirrors "hide_anim_minimize" but is its own string.
        /// </summary>
        public void btnPanel_hide_anim_maximize() {
            Log.Info("Sending event btnPanel hide_anim_maximize");
            ContextMarshaller.MarshalAsync(Game, () => { _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("hide_anim_maximize")); });
        }

        public void btnPanel_hide_anim_maximize_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event btnPanel hide_anim_maximize");
                ContextMarshaller.Marshal(Game, () => { _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("hide_anim_maximize")); });
            }
            else {
                _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("hide_anim_maximize"));
            }
        }

        /// <summary>
        /// Sends "maximize_bonus" to _btnPanel, the counterpart of "minimize_bonus".
        /// </summary>
        public void btnPanel_maximize_bonus() {
            Log.Info("Sending event btnPanel maximize_bonus");
            ContextMarshaller.MarshalAsync(Game, () => { _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus")); });
        }

        public void btnPanel_maximize_bonus_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event btnPanel maximize_bonus");
                ContextMarshaller.Marshal(Game, () => { _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus")); });
            }
            else {
                _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus"));
            }
        }

        /// <summary>
        /// Sends "minimize_bonus_to_minimize", the reverse of "minimize_to_minimize_bonus" above.
        /// </summary>
        public void btnPanel_minimize_bonus_to_minimize() {
            Log.Info("Sending event btnPanel minimize_bonus_to_minimize");
            ContextMarshaller.MarshalAsync(Game, () => { _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize")); });
        }

        public void btnPanel_minimize_bonus_to_minimize_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event btnPanel minimize_bonus_to_minimize");
                ContextMarshaller.Marshal(Game, () => { _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize")); });
            }
            else {
                _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize"));
            }
        }

        /// <summary>
        /// Sends "default" to _btnPanel. This class keeps no record of which panel event was sent
        /// last.
        /// </summary>
        public void btnPanel_default() {
            Log.Info("Sending event btnPanel default");
            ContextMarshaller.MarshalAsync(Game, () => { _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("default")); });
        }

        public void btnPanel_default_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event btnPanel default");
                ContextMarshaller.Marshal(Game, () => { _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("default")); });
            }
            else {
                _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        /// <summary>
        /// Sends "dis" to the main button's state machine. arrowBtn_dis sends the same string, but
        /// to a different node's state machine.
        /// </summary>
        public void civBtn_dis() {
            Log.Info("Sending event civBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => { _civBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")); });
        }

        public void civBtn_dis_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event civBtn dis");
                ContextMarshaller.Marshal(Game, () => { _civBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")); });
            }
            else {
                _civBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Sends "up" to _civBtn. arrowBtn_up sends the same string to _arrowBtn, and each only
        /// affects its own button.
        /// </summary>
        public void civBtn_up() {
            Log.Info("Sending event civBtn up");
            ContextMarshaller.MarshalAsync(Game, () => { _civBtn.StateMachine.SendEvent(new ParamEvent<string>("up")); });
        }

        public void civBtn_up_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event civBtn up");
                ContextMarshaller.Marshal(Game, () => { _civBtn.StateMachine.SendEvent(new ParamEvent<string>("up")); });
            }
            else {
                _civBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// First of the tooltip senders; all of them target _chipsTooltip, the parent of lastCall,
        /// mins and available. Each show_ string selects a different tooltip event. The class does
        /// not update any text node, so callers set the text through the properties.
        /// </summary>
        public void chipsTooltip_show_game_raiseBetTooltip() {
            Log.Info("Sending event chipsTooltip show_game_raiseBetTooltip");
            ContextMarshaller.MarshalAsync(Game, () => { _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_raiseBetTooltip")); });
        }

        public void chipsTooltip_show_game_raiseBetTooltip_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event chipsTooltip show_game_raiseBetTooltip");
                ContextMarshaller.Marshal(Game, () => { _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_raiseBetTooltip")); });
            }
            else {
                _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_raiseBetTooltip"));
            }
        }

        /// <summary>
        /// Sends "show_game_lastMinTooltip" (singular Min). The next method sends
        /// "show_game_lastMinsTooltip", and the two are different strings.
        /// </summary>
        public void chipsTooltip_show_game_lastMinTooltip() {
            Log.Info("Sending event chipsTooltip show_game_lastMinTooltip");
            ContextMarshaller.MarshalAsync(Game, () => { _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_lastMinTooltip")); });
        }

        public void chipsTooltip_show_game_lastMinTooltip_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event chipsTooltip show_game_lastMinTooltip");
                ContextMarshaller.Marshal(Game, () => { _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_lastMinTooltip")); });
            }
            else {
                _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_lastMinTooltip"));
            }
        }

        /// <summary>
        /// Sends "show_game_lastMinsTooltip" (plural Mins), distinct from
        /// "show_game_lastMinTooltip" above.
        /// </summary>
        public void chipsTooltip_show_game_lastMinsTooltip() {
            Log.Info("Sending event chipsTooltip show_game_lastMinsTooltip");
            ContextMarshaller.MarshalAsync(Game, () => { _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_lastMinsTooltip")); });
        }

        public void chipsTooltip_show_game_lastMinsTooltip_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event chipsTooltip show_game_lastMinsTooltip");
                ContextMarshaller.Marshal(Game, () => { _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_lastMinsTooltip")); });
            }
            else {
                _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_lastMinsTooltip"));
            }
        }

        /// <summary>
        /// The only tooltip event with the show_lobby_ prefix; every other show_ event here is
        /// show_game_.
        /// </summary>
        public void chipsTooltip_show_lobby_chipsTooltip() {
            Log.Info("Sending event chipsTooltip show_lobby_chipsTooltip");
            ContextMarshaller.MarshalAsync(Game, () => { _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_lobby_chipsTooltip")); });
        }

        public void chipsTooltip_show_lobby_chipsTooltip_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event chipsTooltip show_lobby_chipsTooltip");
                ContextMarshaller.Marshal(Game, () => { _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_lobby_chipsTooltip")); });
            }
            else {
                _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_lobby_chipsTooltip"));
            }
        }

        /// <summary>
        /// Sends "show_game_endMinsTooltip" to _chipsTooltip.
        /// </summary>
        public void chipsTooltip_show_game_endMinsTooltip() {
            Log.Info("Sending event chipsTooltip show_game_endMinsTooltip");
            ContextMarshaller.MarshalAsync(Game, () => { _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_endMinsTooltip")); });
        }

        public void chipsTooltip_show_game_endMinsTooltip_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event chipsTooltip show_game_endMinsTooltip");
                ContextMarshaller.Marshal(Game, () => { _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_endMinsTooltip")); });
            }
            else {
                _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_endMinsTooltip"));
            }
        }

        /// <summary>
        /// Sends "show_game_spinTooltip" to _chipsTooltip.
        /// </summary>
        public void chipsTooltip_show_game_spinTooltip() {
            Log.Info("Sending event chipsTooltip show_game_spinTooltip");
            ContextMarshaller.MarshalAsync(Game, () => { _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_spinTooltip")); });
        }

        public void chipsTooltip_show_game_spinTooltip_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event chipsTooltip show_game_spinTooltip");
                ContextMarshaller.Marshal(Game, () => { _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_spinTooltip")); });
            }
            else {
                _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_spinTooltip"));
            }
        }

        /// <summary>
        /// Sends "show_game_chipsAvailableTooltip" to _chipsTooltip.
        /// </summary>
        public void chipsTooltip_show_game_chipsAvailableTooltip() {
            Log.Info("Sending event chipsTooltip show_game_chipsAvailableTooltip");
            ContextMarshaller.MarshalAsync(Game, () => { _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_chipsAvailableTooltip")); });
        }

        public void chipsTooltip_show_game_chipsAvailableTooltip_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event chipsTooltip show_game_chipsAvailableTooltip");
                ContextMarshaller.Marshal(Game, () => { _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_chipsAvailableTooltip")); });
            }
            else {
                _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_chipsAvailableTooltip"));
            }
        }

        /// <summary>
        /// Sends "show_game_keepTrackTooltip" to _chipsTooltip.
        /// </summary>
        public void chipsTooltip_show_game_keepTrackTooltip() {
            Log.Info("Sending event chipsTooltip show_game_keepTrackTooltip");
            ContextMarshaller.MarshalAsync(Game, () => { _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_keepTrackTooltip")); });
        }

        public void chipsTooltip_show_game_keepTrackTooltip_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event chipsTooltip show_game_keepTrackTooltip");
                ContextMarshaller.Marshal(Game, () => { _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_keepTrackTooltip")); });
            }
            else {
                _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_keepTrackTooltip"));
            }
        }

        /// <summary>
        /// Sends "show_game_chipsTooltip", which differs from the lobby variant
        /// "show_lobby_chipsTooltip" only in its prefix.
        /// </summary>
        public void chipsTooltip_show_game_chipsTooltip() {
            Log.Info("Sending event chipsTooltip show_game_chipsTooltip");
            ContextMarshaller.MarshalAsync(Game, () => { _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_chipsTooltip")); });
        }

        public void chipsTooltip_show_game_chipsTooltip_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event chipsTooltip show_game_chipsTooltip");
                ContextMarshaller.Marshal(Game, () => { _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_chipsTooltip")); });
            }
            else {
                _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_chipsTooltip"));
            }
        }

        /// <summary>
        /// Sends "show_game_goodLuckTooltip" to _chipsTooltip.
        /// </summary>
        public void chipsTooltip_show_game_goodLuckTooltip() {
            Log.Info("Sending event chipsTooltip show_game_goodLuckTooltip");
            ContextMarshaller.MarshalAsync(Game, () => { _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_goodLuckTooltip")); });
        }

        public void chipsTooltip_show_game_goodLuckTooltip_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event chipsTooltip show_game_goodLuckTooltip");
                ContextMarshaller.Marshal(Game, () => { _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_goodLuckTooltip")); });
            }
            else {
                _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_goodLuckTooltip"));
            }
        }

        /// <summary>
        /// The only hide event for _chipsTooltip. A single "hide_chipsTooltip" string serves every
        /// show_ variant above.
        /// </summary>
        public void chipsTooltip_hide_chipsTooltip() {
            Log.Info("Sending event chipsTooltip hide_chipsTooltip");
            ContextMarshaller.MarshalAsync(Game, () => { _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_chipsTooltip")); });
        }

        public void chipsTooltip_hide_chipsTooltip_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event chipsTooltip hide_chipsTooltip");
                ContextMarshaller.Marshal(Game, () => { _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_chipsTooltip")); });
            }
            else {
                _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_chipsTooltip"));
            }
        }

        /// <summary>
        /// Sends "anim" to _btnAnim, which is found inside _civBtn rather than at panel level.
        /// </summary>
        public void btnAnim_anim() {
            Log.Info("Sending event btnAnim anim");
            ContextMarshaller.MarshalAsync(Game, () => { _btnAnim.StateMachine.SendEvent(new ParamEvent<string>("anim")); });
        }

        public void btnAnim_anim_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event btnAnim anim");
                ContextMarshaller.Marshal(Game, () => { _btnAnim.StateMachine.SendEvent(new ParamEvent<string>("anim")); });
            }
            else {
                _btnAnim.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }
        }

        /// <summary>
        /// Sends "empty" to _btnAnim, the alternative to "anim".
        /// </summary>
        public void btnAnim_empty() {
            Log.Info("Sending event btnAnim empty");
            ContextMarshaller.MarshalAsync(Game, () => { _btnAnim.StateMachine.SendEvent(new ParamEvent<string>("empty")); });
        }

        public void btnAnim_empty_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event btnAnim empty");
                ContextMarshaller.Marshal(Game, () => { _btnAnim.StateMachine.SendEvent(new ParamEvent<string>("empty")); });
            }
            else {
                _btnAnim.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }

        /// <summary>
        /// First of four _indicatorSwitcher events. "challenge" and "regular" name plain targets,
        /// while "challenge_regular" and "regular_challenge" are separate strings named as
        /// transitions between them.
        /// </summary>
        public void indicatorSwitcher_challenge() {
            Log.Info("Sending event indicatorSwitcher challenge");
            ContextMarshaller.MarshalAsync(Game, () => { _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<string>("challenge")); });
        }

        public void indicatorSwitcher_challenge_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event indicatorSwitcher challenge");
                ContextMarshaller.Marshal(Game, () => { _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<string>("challenge")); });
            }
            else {
                _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<string>("challenge"));
            }
        }

        /// <summary>
        /// Sends "challenge_regular", the reverse of "regular_challenge" below.
        /// </summary>
        public void indicatorSwitcher_challenge_regular() {
            Log.Info("Sending event indicatorSwitcher challenge_regular");
            ContextMarshaller.MarshalAsync(Game, () => { _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<string>("challenge_regular")); });
        }

        public void indicatorSwitcher_challenge_regular_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event indicatorSwitcher challenge_regular");
                ContextMarshaller.Marshal(Game, () => { _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<string>("challenge_regular")); });
            }
            else {
                _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<string>("challenge_regular"));
            }
        }

        /// <summary>
        /// Sends "regular_challenge", the reverse of "challenge_regular" above.
        /// </summary>
        public void indicatorSwitcher_regular_challenge() {
            Log.Info("Sending event indicatorSwitcher regular_challenge");
            ContextMarshaller.MarshalAsync(Game, () => { _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<string>("regular_challenge")); });
        }

        public void indicatorSwitcher_regular_challenge_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event indicatorSwitcher regular_challenge");
                ContextMarshaller.Marshal(Game, () => { _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<string>("regular_challenge")); });
            }
            else {
                _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<string>("regular_challenge"));
            }
        }

        /// <summary>
        /// Sends "regular" to _indicatorSwitcher.
        /// </summary>
        public void indicatorSwitcher_regular() {
            Log.Info("Sending event indicatorSwitcher regular");
            ContextMarshaller.MarshalAsync(Game, () => { _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<string>("regular")); });
        }

        public void indicatorSwitcher_regular_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event indicatorSwitcher regular");
                ContextMarshaller.Marshal(Game, () => { _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<string>("regular")); });
            }
            else {
                _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<string>("regular"));
            }
        }

        /// <summary>
        /// Sends "hide" to _indicatorChallenge. indicator_hide sends the same string to _indicator,
        /// and each affects only its own node.
        /// </summary>
        public void indicatorChallenge_hide() {
            Log.Info("Sending event indicatorChallenge hide");
            ContextMarshaller.MarshalAsync(Game, () => { _indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
        }

        public void indicatorChallenge_hide_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event indicatorChallenge hide");
                ContextMarshaller.Marshal(Game, () => { _indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
            }
            else {
                _indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Sends "show" to _indicatorChallenge. Whatever value text it shows comes from
        /// _indicatorChallengevalue, which callers set themselves.
        /// </summary>
        public void indicatorChallenge_show() {
            Log.Info("Sending event indicatorChallenge show");
            ContextMarshaller.MarshalAsync(Game, () => { _indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("show")); });
        }

        public void indicatorChallenge_show_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event indicatorChallenge show");
                ContextMarshaller.Marshal(Game, () => { _indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("show")); });
            }
            else {
                _indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// First of three _timerChallengeStates events; the timer text node inside it is left to
        /// callers.
        /// </summary>
        public void timerChallengeStates_last_day_timer() {
            Log.Info("Sending event timerChallengeStates last_day_timer");
            ContextMarshaller.MarshalAsync(Game, () => { _timerChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")); });
        }

        public void timerChallengeStates_last_day_timer_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event timerChallengeStates last_day_timer");
                ContextMarshaller.Marshal(Game, () => { _timerChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")); });
            }
            else {
                _timerChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"));
            }
        }

        /// <summary>
        /// Sends "hide_timer" to _timerChallengeStates.
        /// </summary>
        public void timerChallengeStates_hide_timer() {
            Log.Info("Sending event timerChallengeStates hide_timer");
            ContextMarshaller.MarshalAsync(Game, () => { _timerChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer")); });
        }

        public void timerChallengeStates_hide_timer_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event timerChallengeStates hide_timer");
                ContextMarshaller.Marshal(Game, () => { _timerChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer")); });
            }
            else {
                _timerChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer"));
            }
        }

        /// <summary>
        /// Sends "default_timer" to _timerChallengeStates.
        /// </summary>
        public void timerChallengeStates_default_timer() {
            Log.Info("Sending event timerChallengeStates default_timer");
            ContextMarshaller.MarshalAsync(Game, () => { _timerChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")); });
        }

        public void timerChallengeStates_default_timer_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event timerChallengeStates default_timer");
                ContextMarshaller.Marshal(Game, () => { _timerChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")); });
            }
            else {
                _timerChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"));
            }
        }

        /// <summary>
        /// Sends "hide" to _indicator, not to _indicatorChallenge.
        /// </summary>
        public void indicator_hide() {
            Log.Info("Sending event indicator hide");
            ContextMarshaller.MarshalAsync(Game, () => { _indicator.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
        }

        public void indicator_hide_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event indicator hide");
                ContextMarshaller.Marshal(Game, () => { _indicator.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
            }
            else {
                _indicator.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Sends "show" to _indicator; its text lives in _indicatorvalue.
        /// </summary>
        public void indicator_show() {
            Log.Info("Sending event indicator show");
            ContextMarshaller.MarshalAsync(Game, () => { _indicator.StateMachine.SendEvent(new ParamEvent<string>("show")); });
        }

        public void indicator_show_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event indicator show");
                ContextMarshaller.Marshal(Game, () => { _indicator.StateMachine.SendEvent(new ParamEvent<string>("show")); });
            }
            else {
                _indicator.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// Sends "indicator_dis" to _civ_1_states. The civ_2_states senders below use the same two
        /// strings against a different node.
        /// </summary>
        public void civ_1_states_indicator_dis() {
            Log.Info("Sending event civ_1_states indicator_dis");
            ContextMarshaller.MarshalAsync(Game, () => { _civ_1_states.StateMachine.SendEvent(new ParamEvent<string>("indicator_dis")); });
        }

        public void civ_1_states_indicator_dis_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event civ_1_states indicator_dis");
                ContextMarshaller.Marshal(Game, () => { _civ_1_states.StateMachine.SendEvent(new ParamEvent<string>("indicator_dis")); });
            }
            else {
                _civ_1_states.StateMachine.SendEvent(new ParamEvent<string>("indicator_dis"));
            }
        }

        /// <summary>
        /// Sends "indicator_default" to _civ_1_states.
        /// </summary>
        public void civ_1_states_indicator_default() {
            Log.Info("Sending event civ_1_states indicator_default");
            ContextMarshaller.MarshalAsync(Game, () => { _civ_1_states.StateMachine.SendEvent(new ParamEvent<string>("indicator_default")); });
        }

        public void civ_1_states_indicator_default_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event civ_1_states indicator_default");
                ContextMarshaller.Marshal(Game, () => { _civ_1_states.StateMachine.SendEvent(new ParamEvent<string>("indicator_default")); });
            }
            else {
                _civ_1_states.StateMachine.SendEvent(new ParamEvent<string>("indicator_default"));
            }
        }

        /// <summary>
        /// Sends "indicator_dis" to _civ_2_states, the parent of _chip_type, instead of
        /// _civ_1_states.
        /// </summary>
        public void civ_2_states_indicator_dis() {
            Log.Info("Sending event civ_2_states indicator_dis");
            ContextMarshaller.MarshalAsync(Game, () => { _civ_2_states.StateMachine.SendEvent(new ParamEvent<string>("indicator_dis")); });
        }

        public void civ_2_states_indicator_dis_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event civ_2_states indicator_dis");
                ContextMarshaller.Marshal(Game, () => { _civ_2_states.StateMachine.SendEvent(new ParamEvent<string>("indicator_dis")); });
            }
            else {
                _civ_2_states.StateMachine.SendEvent(new ParamEvent<string>("indicator_dis"));
            }
        }

        /// <summary>
        /// Sends "indicator_default" to _civ_2_states.
        /// </summary>
        public void civ_2_states_indicator_default() {
            Log.Info("Sending event civ_2_states indicator_default");
            ContextMarshaller.MarshalAsync(Game, () => { _civ_2_states.StateMachine.SendEvent(new ParamEvent<string>("indicator_default")); });
        }

        public void civ_2_states_indicator_default_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event civ_2_states indicator_default");
                ContextMarshaller.Marshal(Game, () => { _civ_2_states.StateMachine.SendEvent(new ParamEvent<string>("indicator_default")); });
            }
            else {
                _civ_2_states.StateMachine.SendEvent(new ParamEvent<string>("indicator_default"));
            }
        }

        /// <summary>
        /// First of five senders targeting the _chip_type ColorCorrectionNode, with strings CHIP_1
        /// to CHIP_5. They are declared out of numeric order, which has no effect because each
        /// method is independent.
        /// </summary>
        public void chip_type_CHIP_3() {
            Log.Info("Sending event chip_type CHIP_3");
            ContextMarshaller.MarshalAsync(Game, () => { _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")); });
        }

        public void chip_type_CHIP_3_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event chip_type CHIP_3");
                ContextMarshaller.Marshal(Game, () => { _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")); });
            }
            else {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3"));
            }
        }

        /// <summary>
        /// Sends "CHIP_2" to _chip_type's state machine.
        /// </summary>
        public void chip_type_CHIP_2() {
            Log.Info("Sending event chip_type CHIP_2");
            ContextMarshaller.MarshalAsync(Game, () => { _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")); });
        }

        public void chip_type_CHIP_2_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event chip_type CHIP_2");
                ContextMarshaller.Marshal(Game, () => { _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")); });
            }
            else {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2"));
            }
        }

        /// <summary>
        /// Sends "CHIP_5" to _chip_type's state machine.
        /// </summary>
        public void chip_type_CHIP_5() {
            Log.Info("Sending event chip_type CHIP_5");
            ContextMarshaller.MarshalAsync(Game, () => { _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")); });
        }

        public void chip_type_CHIP_5_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event chip_type CHIP_5");
                ContextMarshaller.Marshal(Game, () => { _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")); });
            }
            else {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5"));
            }
        }

        /// <summary>
        /// Sends "CHIP_4" to _chip_type's state machine.
        /// </summary>
        public void chip_type_CHIP_4() {
            Log.Info("Sending event chip_type CHIP_4");
            ContextMarshaller.MarshalAsync(Game, () => { _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")); });
        }

        public void chip_type_CHIP_4_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event chip_type CHIP_4");
                ContextMarshaller.Marshal(Game, () => { _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")); });
            }
            else {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4"));
            }
        }

        /// <summary>
        /// Sends "CHIP_1" to _chip_type's state machine.
        /// </summary>
        public void chip_type_CHIP_1() {
            Log.Info("Sending event chip_type CHIP_1");
            ContextMarshaller.MarshalAsync(Game, () => { _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")); });
        }

        public void chip_type_CHIP_1_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event chip_type CHIP_1");
                ContextMarshaller.Marshal(Game, () => { _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")); });
            }
            else {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1"));
            }
        }

        /// <summary>
        /// Sends "up2" to _arrowBtn. It is a separate event from "up", which arrowBtn_up sends.
        /// </summary>
        public void arrowBtn_up2() {
            Log.Info("Sending event arrowBtn up2");
            ContextMarshaller.MarshalAsync(Game, () => { _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")); });
        }

        public void arrowBtn_up2_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event arrowBtn up2");
                ContextMarshaller.Marshal(Game, () => { _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")); });
            }
            else {
                _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"));
            }
        }

        /// <summary>
        /// Sends "dis" to _arrowBtn, leaving _civBtn untouched.
        /// </summary>
        public void arrowBtn_dis() {
            Log.Info("Sending event arrowBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => { _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")); });
        }

        public void arrowBtn_dis_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event arrowBtn dis");
                ContextMarshaller.Marshal(Game, () => { _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")); });
            }
            else {
                _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Sends "up" to _arrowBtn only.
        /// </summary>
        public void arrowBtn_up() {
            Log.Info("Sending event arrowBtn up");
            ContextMarshaller.MarshalAsync(Game, () => { _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up")); });
        }

        public void arrowBtn_up_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event arrowBtn up");
                ContextMarshaller.Marshal(Game, () => { _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up")); });
            }
            else {
                _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Sends "blackout_on" to _blackoutController, which is found inside _modes rather than
        /// inside the button panel.
        /// </summary>
        public void blackoutController_blackout_on() {
            Log.Info("Sending event blackoutController blackout_on");
            ContextMarshaller.MarshalAsync(Game, () => { _blackoutController.StateMachine.SendEvent(new ParamEvent<string>("blackout_on")); });
        }

        public void blackoutController_blackout_on_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event blackoutController blackout_on");
                ContextMarshaller.Marshal(Game, () => { _blackoutController.StateMachine.SendEvent(new ParamEvent<string>("blackout_on")); });
            }
            else {
                _blackoutController.StateMachine.SendEvent(new ParamEvent<string>("blackout_on"));
            }
        }

        /// <summary>
        /// Sends "blackout_off", the counterpart of blackout_on.
        /// </summary>
        public void blackoutController_blackout_off() {
            Log.Info("Sending event blackoutController blackout_off");
            ContextMarshaller.MarshalAsync(Game, () => { _blackoutController.StateMachine.SendEvent(new ParamEvent<string>("blackout_off")); });
        }

        public void blackoutController_blackout_off_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event blackoutController blackout_off");
                ContextMarshaller.Marshal(Game, () => { _blackoutController.StateMachine.SendEvent(new ParamEvent<string>("blackout_off")); });
            }
            else {
                _blackoutController.StateMachine.SendEvent(new ParamEvent<string>("blackout_off"));
            }
        }

        /// <summary>
        /// Subscribed to _civBtn.Clicked in InitializeComponent. An override that does not call the
        /// base method stops civBtnClicked from being raised, and the Info log line is skipped too.
        /// </summary>
        protected virtual void OncivBtnClicked() {
            Log.Info("civBtnClicked");
            // The null check makes a click with no subscribers do nothing beyond logging.
            if (civBtnClicked != null) {
                civBtnClicked();
            }
        }

        /// <summary>
        /// Subscribed to _arrowBtn.Clicked. It follows the same rule as OncivBtnClicked: overrides
        /// must call the base method to keep arrowBtnClicked firing.
        /// </summary>
        protected virtual void OnarrowBtnClicked() {
            Log.Info("arrowBtnClicked");
            if (arrowBtnClicked != null) {
                arrowBtnClicked();
            }
        }

        /// <summary>
        /// Detaches both click handlers before the base class disposes. The null checks let this
        /// run even if a button field was never set, or was cleared by a subclass.
        /// </summary>
        protected override void Dispose(bool disposing) {
            Log.Trace("Dispose");
            // Removes the handler from whatever node _civBtn currently holds. If a subclass
            // swapped the field, the original button keeps its subscription.
            if (_civBtn != null) _civBtn.Clicked -= OncivBtnClicked;
            if (_arrowBtn != null) _arrowBtn.Clicked -= OnarrowBtnClicked;
            // Runs after the unsubscriptions, so button clicks no longer reach this object's
            // handlers when base disposal starts.
            base.Dispose(disposing);
        }
    }
}
