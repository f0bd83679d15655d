/*
 * Wraps a loaded scene node in a view that adopts the node as its own child, finds a fixed set of
 * named parts inside it, and exposes each part through a read-only property. The constructor
 * copies the root's bounds, attaches the root, and then calls InitializeComponent. That method
 * resolves each part under an already-found parent, throws ViewVerificationException at the first
 * missing one, and only then subscribes to the two buttons' Clicked events. Outside code drives
 * the visuals by calling the paired methods, which send a fixed string event to one part's
 * StateMachine through ContextMarshaller.MarshalAsync, through Marshal, or directly. Button clicks
 * pass from ButtonNode.Clicked through the virtual handlers to the public civBtnClicked and
 * arrowBtnClicked events. Dispose removes the two button subscriptions before base disposal runs.
 */
using System;
using System.Xml.Serialization;
using Solrivex.Common.View;
using Pulse;
using Pulse.Content;
using Pulse.Events;
using Pulse.Graphics;
using Pulse.Input;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Halloween.BaseViews {
    /// <summary>
    /// Because the view is itself a Node, it can be placed in a scene like any other node, with the
    /// loaded root beneath it and every part field pointing into that root's subtree. The fields
    /// are protected, so a derived view can use them directly instead of going through the
    /// read-only properties.
    /// </summary>
    public class HalloweenHlViewBase : Node {
        /// <summary>
        /// One logger is shared by all instances, keyed by this class's name.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("HalloweenHlViewBase");

        /// <summary>
        /// _root and every field after it are assigned only inside InitializeComponent, in the
        /// order the lookups run. If an earlier lookup threw, any field later in that order is
        /// still null. Dispose allows for this on the two button fields.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// _modes is the first level below the root, and every other part is found beneath it,
        /// either directly or through parts found earlier.
        /// </summary>
        protected Node _modes;
        /// <summary>
        /// _btnPanel is the search scope for both buttons. Its own state machine receives the
        /// minimize, maximize, hide_anim and default events.
        /// </summary>
        protected Node _btnPanel;
        /// <summary>
        /// _civBtn is searched again as the scope for five parts: the tooltip placeholder, the
        /// holder, the chips tooltip, the button animation and the indicator switcher.
        /// </summary>
        protected ButtonNode _civBtn;
        protected Node _tooltipPlaceholder;
        protected Node _holder;
        /// <summary>
        /// _chipsTooltip receives every show_..._Tooltip event and hide_chipsTooltip. Its two text
        /// nodes are reached through _c1, not directly from here.
        /// </summary>
        protected Node _chipsTooltip;
        protected Node _c1;
        /// <summary>
        /// _minutesText and _timerLastMinsTooltip are both looked up from _c1, so in the scene they
        /// must sit inside that node and not merely somewhere under the chips tooltip.
        /// </summary>
        protected BitmapTextNode _minutesText;
        protected BitmapTextNode _timerLastMinsTooltip;
        protected Node _btnAnim;
        /// <summary>
        /// _indicatorSwitcher is the scope for _indicator, _candyIndicator_2 and _candyIndicator_1.
        /// It also receives the four regular and challenge switch events.
        /// </summary>
        protected Node _indicatorSwitcher;
        protected Node _indicator;
        /// <summary>
        /// Holds the text node named "value" found under _indicator. It is kept apart from
        /// _indicatorChallengevalue even though the scene gives both the same name.
        /// </summary>
        protected BitmapTextNode _indicatorvalue;
        /// <summary>
        /// _candyIndicator_2 scopes three lookups: the challenge indicator, the challenge timer
        /// states and the chip_type node.
        /// </summary>
        protected Node _candyIndicator_2;
        protected Node _indicatorChallenge;
        protected BitmapTextNode _indicatorChallengevalue;
        protected Node _timerChallengeStates;
        /// <summary>
        /// _timerChallengeText must lie under _timerChallengeStates, which in turn lies under
        /// _candyIndicator_2, so moving either node in the scene breaks verification.
        /// </summary>
        protected BitmapTextNode _timerChallengeText;
        /// <summary>
        /// This is the only part typed as ColorCorrectionNode, and its state machine receives the
        /// CHIP_n events.
        /// </summary>
        protected ColorCorrectionNode _chip_type;
        /// <summary>
        /// _candyIndicator_1 is found under _indicatorSwitcher and is the scope only for
        /// _indicatorStates.
        /// </summary>
        protected Node _candyIndicator_1;
        protected Node _indicatorStates;
        /// <summary>
        /// _arrowBtn is looked up last, from _btnPanel rather than from the civ button's subtree,
        /// and its Clicked subscription is added right after that lookup.
        /// </summary>
        protected ButtonNode _arrowBtn;


        /// <summary>
        /// This is the same node passed to the constructor, now a child of this view.
        /// </summary>
        public Node SceneRoot{
            get { return _root; } 
        }

        /// <summary>
        /// Each property here returns its field with no setter and no lazy lookup, so it shows
        /// whatever InitializeComponent stored. A subclass can change what a property returns only
        /// by writing the protected field.
        /// </summary>
        public Node Modes{
            get { return _modes; } 
        }

        public Node BtnPanel{
            get { return _btnPanel; } 
        }

        /// <summary>
        /// A handler attached directly to CivBtn.Clicked bypasses OncivBtnClicked, so it gets no
        /// log line and is not affected by any override of that handler.
        /// </summary>
        public ButtonNode CivBtn{
            get { return _civBtn; } 
        }

        public Node TooltipPlaceholder{
            get { return _tooltipPlaceholder; } 
        }

        public Node Holder{
            get { return _holder; } 
        }

        public Node ChipsTooltip{
            get { return _chipsTooltip; } 
        }

        public Node C1{
            get { return _c1; } 
        }

        public BitmapTextNode MinutesText{
            get { return _minutesText; } 
        }

        public BitmapTextNode TimerLastMinsTooltip{
            get { return _timerLastMinsTooltip; } 
        }

        public Node BtnAnim{
            get { return _btnAnim; } 
        }

        public Node IndicatorSwitcher{
            get { return _indicatorSwitcher; } 
        }

        public Node Indicator{
            get { return _indicator; } 
        }

        /// <summary>
        /// Returns the text node under the regular indicator. The challenge indicator's text is
        /// IndicatorChallengevalue, a separate node.
        /// </summary>
        public BitmapTextNode Indicatorvalue{
            get { return _indicatorvalue; } 
        }

        public Node CandyIndicator_2{
            get { return _candyIndicator_2; } 
        }

        public Node IndicatorChallenge{
            get { return _indicatorChallenge; } 
        }

        public BitmapTextNode IndicatorChallengevalue{
            get { return _indicatorChallengevalue; } 
        }

        public Node TimerChallengeStates{
            get { return _timerChallengeStates; } 
        }

        public BitmapTextNode TimerChallengeText{
            get { return _timerChallengeText; } 
        }

        /// <summary>
        /// Because the field is typed as ColorCorrectionNode, callers get that type's members
        /// without a cast.
        /// </summary>
        public ColorCorrectionNode Chip_type{
            get { return _chip_type; } 
        }

        public Node CandyIndicator_1{
            get { return _candyIndicator_1; } 
        }

        public Node IndicatorStates{
            get { return _indicatorStates; } 
        }

        /// <summary>
        /// The CivBtn caveat applies here too: a handler attached directly to ArrowBtn.Clicked
        /// skips OnarrowBtnClicked and its log line.
        /// </summary>
        public ButtonNode ArrowBtn{
            get { return _arrowBtn; } 
        }

        #region Events
        /// <summary>
        /// Raised from OncivBtnClicked whenever the civ button reports a click.
        /// </summary>
        public event Action civBtnClicked;
        /// <summary>
        /// Raised from OnarrowBtnClicked whenever the arrow button reports a click.
        /// </summary>
        public event Action arrowBtnClicked;
        #endregion

        /// <summary>
        /// Copies the root's bounds before adopting it, so this view occupies the same rectangle as
        /// the loaded scene. The root becomes this node's child before any lookup runs. If
        /// InitializeComponent throws, the root is already attached but some fields are still null.
        /// </summary>
        public HalloweenHlViewBase(Node root) : base(root.Game, root.ContentManager){
            // A null root fails in the base-constructor arguments, since root.Game is read there,
            // so this trace line is never reached in that case.
            Log.Trace("Constructor");


            // The rectangle is copied once at construction. Nothing in this class updates
            // BoundingRect later if the root's bounds change.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Making a delegate from a virtual method through this binds it to the most-derived
            // override, so subclass overrides of the click handlers take effect even though the
            // wiring runs in the base constructor.
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only a trace line. Initialization behavior comes from the base class.
        /// </summary>
        protected override void OnInitialize(){
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Adds only a trace line. Subscriptions are removed in Dispose, not here.
        /// </summary>
        protected override void OnDeinitialize(){
            // The Clicked subscriptions stay in place across deinitialization, so a view that is
            // deinitialized and initialized again still reacts to clicks.
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Resolves every named part and fails fast with ViewVerificationException when one is
        /// missing, so a scene without the expected hierarchy never produces a half-wired view.
        /// Each search starts from the node found just before it, not from the root. A parent must
        /// therefore be assigned before its children, and reordering these lookups can break them.
        /// Scoping also separates the two nodes both named "value": one is searched under
        /// _indicator and the other under _indicatorChallenge. A breadth-first search from a shared
        /// ancestor would return whichever sits nearest. Click handlers are attached only after
        /// every lookup succeeds, so a failed verification leaves no subscriptions behind.
        /// </summary>
        private void InitializeComponent(Node root){
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if(_modes == null) throw new ViewVerificationException("Can not find field _modes");

            _btnPanel = _modes.BfSearch<Node>("btnPanel");
            if(_btnPanel == null) throw new ViewVerificationException("Can not find field _btnPanel");

            _civBtn = _btnPanel.BfSearch<ButtonNode>("civBtn");
            if(_civBtn == null) throw new ViewVerificationException("Can not find field _civBtn");

            _tooltipPlaceholder = _civBtn.BfSearch<Node>("tooltipPlaceholder");
            if(_tooltipPlaceholder == null) throw new ViewVerificationException("Can not find field _tooltipPlaceholder");

            _holder = _civBtn.BfSearch<Node>("holder");
            if(_holder == null) throw new ViewVerificationException("Can not find field _holder");

            _chipsTooltip = _civBtn.BfSearch<Node>("chipsTooltip");
            if(_chipsTooltip == null) throw new ViewVerificationException("Can not find field _chipsTooltip");

            _c1 = _chipsTooltip.BfSearch<Node>("c1");
            if(_c1 == null) throw new ViewVerificationException("Can not find field _c1");

            _minutesText = _c1.BfSearch<BitmapTextNode>("minutesText");
            if(_minutesText == null) throw new ViewVerificationException("Can not find field _minutesText");

            _timerLastMinsTooltip = _c1.BfSearch<BitmapTextNode>("timerLastMinsTooltip");
            if(_timerLastMinsTooltip == null) throw new ViewVerificationException("Can not find field _timerLastMinsTooltip");

            _btnAnim = _civBtn.BfSearch<Node>("btnAnim");
            if(_btnAnim == null) throw new ViewVerificationException("Can not find field _btnAnim");

            _indicatorSwitcher = _civBtn.BfSearch<Node>("indicatorSwitcher");
            if(_indicatorSwitcher == null) throw new ViewVerificationException("Can not find field _indicatorSwitcher");

            _indicator = _indicatorSwitcher.BfSearch<Node>("indicator");
            if(_indicator == null) throw new ViewVerificationException("Can not find field _indicator");

            _indicatorvalue = _indicator.BfSearch<BitmapTextNode>("value");
            if(_indicatorvalue == null) throw new ViewVerificationException("Can not find field _indicatorvalue");

            _candyIndicator_2 = _indicatorSwitcher.BfSearch<Node>("candyIndicator_2");
            if(_candyIndicator_2 == null) throw new ViewVerificationException("Can not find field _candyIndicator_2");

            _indicatorChallenge = _candyIndicator_2.BfSearch<Node>("indicatorChallenge");
            if(_indicatorChallenge == null) throw new ViewVerificationException("Can not find field _indicatorChallenge");

            _indicatorChallengevalue = _indicatorChallenge.BfSearch<BitmapTextNode>("value");
            if(_indicatorChallengevalue == null) throw new ViewVerificationException("Can not find field _indicatorChallengevalue");

            _timerChallengeStates = _candyIndicator_2.BfSearch<Node>("timerChallengeStates");
            if(_timerChallengeStates == null) throw new ViewVerificationException("Can not find field _timerChallengeStates");

            _timerChallengeText = _timerChallengeStates.BfSearch<BitmapTextNode>("timerChallengeText");
            if(_timerChallengeText == null) throw new ViewVerificationException("Can not find field _timerChallengeText");

            _chip_type = _candyIndicator_2.BfSearch<ColorCorrectionNode>("chip_type");
            if(_chip_type == null) throw new ViewVerificationException("Can not find field _chip_type");

            _candyIndicator_1 = _indicatorSwitcher.BfSearch<Node>("candyIndicator_1");
            if(_candyIndicator_1 == null) throw new ViewVerificationException("Can not find field _candyIndicator_1");

            _indicatorStates = _candyIndicator_1.BfSearch<Node>("indicatorStates");
            if(_indicatorStates == null) throw new ViewVerificationException("Can not find field _indicatorStates");

            _arrowBtn = _btnPanel.BfSearch<ButtonNode>("arrowBtn");
            if(_arrowBtn == null) throw new ViewVerificationException("Can not find field _arrowBtn");


            _civBtn.Clicked += OncivBtnClicked;
            _arrowBtn.Clicked += OnarrowBtnClicked;
        }

        #region LocalStateMachines

        /// <summary>
        /// Each state-machine method comes in two forms. The plain form hands the event to the game
        /// context through MarshalAsync. The _Sync form uses Marshal, or sends directly when
        /// marshal is false. Event names are plain strings and are not checked here. A name the
        /// target machine does not define is handled however that machine treats unknown events.
        /// </summary>
        public void btnPanel_minimize() {
            // The log line is written on the calling thread before the hand-off, so it can appear
            // before the event actually reaches the machine.
            Log.Info("Sending event btnPanel minimize");
            // The lambda captures this and reads _btnPanel when it runs, not when it is scheduled,
            // and each run creates a fresh ParamEvent. Whatever MarshalAsync returns is ignored,
            // so callers get no completion signal from this method.
            ContextMarshaller.MarshalAsync(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("minimize")));
        }

        /// <summary>
        /// With marshal false the event is sent on the calling thread and no log line is written.
        /// Use it only from code already running on the game's context.
        /// </summary>
        public void btnPanel_minimize_Sync(bool marshal = true) {
            // marshal defaults to true, so a call with no argument takes the Marshal path and
            // writes the log line.
            if (marshal) {
                Log.Info("Sending event btnPanel minimize");
                // This branch differs from the plain form only in calling Marshal instead of
                // MarshalAsync. The log text and lambda body are the same.
                ContextMarshaller.Marshal(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("minimize")));
            }
            else {
                // The direct send runs immediately. Any transition it triggers takes effect before
                // this method returns.
                _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("minimize"));
            }
        }

        /// <summary>
        /// Every pair below repeats the shape of btnPanel_minimize with its own target field and
        /// event string. Editing one string changes only that pair, so both methods of a pair must
        /// be kept in step.
        /// </summary>
        public void btnPanel_hide_anim_minimize() {
            Log.Info("Sending event btnPanel hide_anim_minimize");
            ContextMarshaller.MarshalAsync(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("hide_anim_minimize")));
        }

        public void btnPanel_hide_anim_minimize_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event btnPanel hide_anim_minimize");
                ContextMarshaller.Marshal(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("hide_anim_minimize")));
            }
            else {
                _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("hide_anim_minimize"));
            }
        }

        /// <summary>
        /// maximize goes to the same _btnPanel machine as minimize. This class keeps no record of
        /// which event was sent last, so the outcome depends only on the machine's current state.
        /// </summary>
        public void btnPanel_maximize() {
            Log.Info("Sending event btnPanel maximize");
            ContextMarshaller.MarshalAsync(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("maximize")));
        }

        public void btnPanel_maximize_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event btnPanel maximize");
                ContextMarshaller.Marshal(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("maximize")));
            }
            else {
                _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("maximize"));
            }
        }

        /// <summary>
        /// hide_anim_maximize is separate from both maximize and hide_anim_minimize. Each name must
        /// match a transition that the panel machine defines.
        /// </summary>
        public void btnPanel_hide_anim_maximize() {
            Log.Info("Sending event btnPanel hide_anim_maximize");
            ContextMarshaller.MarshalAsync(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("hide_anim_maximize")));
        }

        public void btnPanel_hide_anim_maximize_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event btnPanel hide_anim_maximize");
                ContextMarshaller.Marshal(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("hide_anim_maximize")));
            }
            else {
                _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("hide_anim_maximize"));
            }
        }

        /// <summary>
        /// The method name contains the word default as part of a longer identifier, so no @ prefix
        /// is needed. The event itself is the plain string "default".
        /// </summary>
        public void btnPanel_default() {
            Log.Info("Sending event btnPanel default");
            ContextMarshaller.MarshalAsync(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        public void btnPanel_default_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event btnPanel default");
                ContextMarshaller.Marshal(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else {
                _btnPanel.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        /// <summary>
        /// "dis" is sent to the civ button's machine. The arrow button has its own "dis" method.
        /// </summary>
        public void civBtn_dis() {
            Log.Info("Sending event civBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => _civBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        public void civBtn_dis_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event civBtn dis");
                ContextMarshaller.Marshal(Game, () => _civBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else {
                _civBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// "up" here goes to the civ button's machine. arrowBtn_up sends the same string to a
        /// different machine.
        /// </summary>
        public void civBtn_up() {
            Log.Info("Sending event civBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _civBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void civBtn_up_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event civBtn up");
                ContextMarshaller.Marshal(Game, () => _civBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else {
                _civBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// All chipsTooltip methods target one machine. Sending a show event does not first send
        /// hide_chipsTooltip, so any hiding between tooltips is left to that machine or to the
        /// caller.
        /// </summary>
        public void chipsTooltip_show_miniGame_hurryTooltip() {
            Log.Info("Sending event chipsTooltip show_miniGame_hurryTooltip");
            ContextMarshaller.MarshalAsync(Game, () => _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_miniGame_hurryTooltip")));
        }

        public void chipsTooltip_show_miniGame_hurryTooltip_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event chipsTooltip show_miniGame_hurryTooltip");
                ContextMarshaller.Marshal(Game, () => _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_miniGame_hurryTooltip")));
            }
            else {
                _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_miniGame_hurryTooltip"));
            }
        }

        /// <summary>
        /// "show_game_lastMinTooltip" and "show_game_lastMinsTooltip" differ by a single letter and
        /// are separate events. Calling one does not trigger the other.
        /// </summary>
        public void chipsTooltip_show_game_lastMinTooltip() {
            Log.Info("Sending event chipsTooltip show_game_lastMinTooltip");
            ContextMarshaller.MarshalAsync(Game, () => _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_lastMinTooltip")));
        }

        public void chipsTooltip_show_game_lastMinTooltip_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event chipsTooltip show_game_lastMinTooltip");
                ContextMarshaller.Marshal(Game, () => _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_lastMinTooltip")));
            }
            else {
                _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_lastMinTooltip"));
            }
        }

        /// <summary>
        /// Like the other tooltip methods, this sends one fixed name. Choosing which tooltip fits
        /// the game situation is left entirely to the caller.
        /// </summary>
        public void chipsTooltip_show_game_runsOutTooltip() {
            Log.Info("Sending event chipsTooltip show_game_runsOutTooltip");
            ContextMarshaller.MarshalAsync(Game, () => _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_runsOutTooltip")));
        }

        public void chipsTooltip_show_game_runsOutTooltip_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event chipsTooltip show_game_runsOutTooltip");
                ContextMarshaller.Marshal(Game, () => _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_runsOutTooltip")));
            }
            else {
                _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_runsOutTooltip"));
            }
        }

        public void chipsTooltip_show_miniGame_ohBooTooltip() {
            Log.Info("Sending event chipsTooltip show_miniGame_ohBooTooltip");
            ContextMarshaller.MarshalAsync(Game, () => _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_miniGame_ohBooTooltip")));
        }

        public void chipsTooltip_show_miniGame_ohBooTooltip_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event chipsTooltip show_miniGame_ohBooTooltip");
                ContextMarshaller.Marshal(Game, () => _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_miniGame_ohBooTooltip")));
            }
            else {
                _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_miniGame_ohBooTooltip"));
            }
        }

        /// <summary>
        /// The miniGame tooltips and the game tooltips share the same machine and the same hide
        /// event. Only the name prefix sets them apart.
        /// </summary>
        public void chipsTooltip_show_miniGame_beatClockTooltip() {
            Log.Info("Sending event chipsTooltip show_miniGame_beatClockTooltip");
            ContextMarshaller.MarshalAsync(Game, () => _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_miniGame_beatClockTooltip")));
        }

        public void chipsTooltip_show_miniGame_beatClockTooltip_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event chipsTooltip show_miniGame_beatClockTooltip");
                ContextMarshaller.Marshal(Game, () => _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_miniGame_beatClockTooltip")));
            }
            else {
                _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_miniGame_beatClockTooltip"));
            }
        }

        public void chipsTooltip_show_game_keepTrackTooltip() {
            Log.Info("Sending event chipsTooltip show_game_keepTrackTooltip");
            ContextMarshaller.MarshalAsync(Game, () => _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_keepTrackTooltip")));
        }

        public void chipsTooltip_show_game_keepTrackTooltip_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event chipsTooltip show_game_keepTrackTooltip");
                ContextMarshaller.Marshal(Game, () => _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_keepTrackTooltip")));
            }
            else {
                _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_keepTrackTooltip"));
            }
        }

        public void chipsTooltip_show_game_spinTooltip() {
            Log.Info("Sending event chipsTooltip show_game_spinTooltip");
            ContextMarshaller.MarshalAsync(Game, () => _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_spinTooltip")));
        }

        public void chipsTooltip_show_game_spinTooltip_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event chipsTooltip show_game_spinTooltip");
                ContextMarshaller.Marshal(Game, () => _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_spinTooltip")));
            }
            else {
                _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_spinTooltip"));
            }
        }

        public void chipsTooltip_show_game_candyAwaitTooltip() {
            Log.Info("Sending event chipsTooltip show_game_candyAwaitTooltip");
            ContextMarshaller.MarshalAsync(Game, () => _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_candyAwaitTooltip")));
        }

        public void chipsTooltip_show_game_candyAwaitTooltip_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event chipsTooltip show_game_candyAwaitTooltip");
                ContextMarshaller.Marshal(Game, () => _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_candyAwaitTooltip")));
            }
            else {
                _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_candyAwaitTooltip"));
            }
        }

        /// <summary>
        /// This is the plural counterpart of show_game_lastMinTooltip. The scene also has a text
        /// node named timerLastMinsTooltip under _c1, which these methods never touch.
        /// </summary>
        public void chipsTooltip_show_game_lastMinsTooltip() {
            Log.Info("Sending event chipsTooltip show_game_lastMinsTooltip");
            ContextMarshaller.MarshalAsync(Game, () => _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_lastMinsTooltip")));
        }

        public void chipsTooltip_show_game_lastMinsTooltip_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event chipsTooltip show_game_lastMinsTooltip");
                ContextMarshaller.Marshal(Game, () => _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_lastMinsTooltip")));
            }
            else {
                _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_lastMinsTooltip"));
            }
        }

        /// <summary>
        /// The string must match the machine's event exactly, including its spelling, because the
        /// event is compared as text.
        /// </summary>
        public void chipsTooltip_show_game_raiceBetTooltip() {
            Log.Info("Sending event chipsTooltip show_game_raiceBetTooltip");
            ContextMarshaller.MarshalAsync(Game, () => _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_raiceBetTooltip")));
        }

        public void chipsTooltip_show_game_raiceBetTooltip_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event chipsTooltip show_game_raiceBetTooltip");
                ContextMarshaller.Marshal(Game, () => _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_raiceBetTooltip")));
            }
            else {
                _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_raiceBetTooltip"));
            }
        }

        public void chipsTooltip_show_game_goodLuckTooltip() {
            Log.Info("Sending event chipsTooltip show_game_goodLuckTooltip");
            ContextMarshaller.MarshalAsync(Game, () => _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_goodLuckTooltip")));
        }

        public void chipsTooltip_show_game_goodLuckTooltip_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event chipsTooltip show_game_goodLuckTooltip");
                ContextMarshaller.Marshal(Game, () => _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_goodLuckTooltip")));
            }
            else {
                _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_goodLuckTooltip"));
            }
        }

        /// <summary>
        /// hide_chipsTooltip is the single hide event for every tooltip shown above. There is no
        /// per-tooltip hide method.
        /// </summary>
        public void chipsTooltip_hide_chipsTooltip() {
            Log.Info("Sending event chipsTooltip hide_chipsTooltip");
            ContextMarshaller.MarshalAsync(Game, () => _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_chipsTooltip")));
        }

        public void chipsTooltip_hide_chipsTooltip_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event chipsTooltip hide_chipsTooltip");
                ContextMarshaller.Marshal(Game, () => _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_chipsTooltip")));
            }
            else {
                _chipsTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_chipsTooltip"));
            }
        }

        /// <summary>
        /// _btnAnim takes two events, anim and empty. Nothing here forces one to follow the other.
        /// </summary>
        public void btnAnim_anim() {
            Log.Info("Sending event btnAnim anim");
            ContextMarshaller.MarshalAsync(Game, () => _btnAnim.StateMachine.SendEvent(new ParamEvent<string>("anim")));
        }

        public void btnAnim_anim_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event btnAnim anim");
                ContextMarshaller.Marshal(Game, () => _btnAnim.StateMachine.SendEvent(new ParamEvent<string>("anim")));
            }
            else {
                _btnAnim.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }
        }

        /// <summary>
        /// "empty" is an event name sent to the animation's machine. It is not an empty string.
        /// </summary>
        public void btnAnim_empty() {
            Log.Info("Sending event btnAnim empty");
            ContextMarshaller.MarshalAsync(Game, () => _btnAnim.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }

        public void btnAnim_empty_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event btnAnim empty");
                ContextMarshaller.Marshal(Game, () => _btnAnim.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else {
                _btnAnim.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }

        /// <summary>
        /// _indicatorSwitcher takes four events: challenge, regular, and the two transitional names
        /// that combine them.
        /// </summary>
        public void indicatorSwitcher_challenge() {
            Log.Info("Sending event indicatorSwitcher challenge");
            ContextMarshaller.MarshalAsync(Game, () => _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<string>("challenge")));
        }

        public void indicatorSwitcher_challenge_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event indicatorSwitcher challenge");
                ContextMarshaller.Marshal(Game, () => _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<string>("challenge")));
            }
            else {
                _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<string>("challenge"));
            }
        }

        /// <summary>
        /// "challenge_regular" and "regular_challenge" are distinct events. Swapping them sends a
        /// different transition.
        /// </summary>
        public void indicatorSwitcher_challenge_regular() {
            Log.Info("Sending event indicatorSwitcher challenge_regular");
            ContextMarshaller.MarshalAsync(Game, () => _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<string>("challenge_regular")));
        }

        public void indicatorSwitcher_challenge_regular_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event indicatorSwitcher challenge_regular");
                ContextMarshaller.Marshal(Game, () => _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<string>("challenge_regular")));
            }
            else {
                _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<string>("challenge_regular"));
            }
        }

        public void indicatorSwitcher_regular_challenge() {
            Log.Info("Sending event indicatorSwitcher regular_challenge");
            ContextMarshaller.MarshalAsync(Game, () => _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<string>("regular_challenge")));
        }

        public void indicatorSwitcher_regular_challenge_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event indicatorSwitcher regular_challenge");
                ContextMarshaller.Marshal(Game, () => _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<string>("regular_challenge")));
            }
            else {
                _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<string>("regular_challenge"));
            }
        }

        /// <summary>
        /// regular is the counterpart of challenge on the switcher. The indicators it contains have
        /// their own machines and do not receive this event.
        /// </summary>
        public void indicatorSwitcher_regular() {
            Log.Info("Sending event indicatorSwitcher regular");
            ContextMarshaller.MarshalAsync(Game, () => _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<string>("regular")));
        }

        public void indicatorSwitcher_regular_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event indicatorSwitcher regular");
                ContextMarshaller.Marshal(Game, () => _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<string>("regular")));
            }
            else {
                _indicatorSwitcher.StateMachine.SendEvent(new ParamEvent<string>("regular"));
            }
        }

        /// <summary>
        /// _indicator and _indicatorChallenge accept the same event names, but each call targets
        /// only its own state machine.
        /// </summary>
        public void indicator_show_anim() {
            Log.Info("Sending event indicator show_anim");
            ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("show_anim")));
        }

        /// <summary>
        /// Sends to _indicator only. Both this and the async form rely on the field set in
        /// InitializeComponent and never search the scene again.
        /// </summary>
        public void indicator_show_anim_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event indicator show_anim");
                ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("show_anim")));
            }
            else {
                _indicator.StateMachine.SendEvent(new ParamEvent<string>("show_anim"));
            }
        }

        public void indicator_hide_anim() {
            Log.Info("Sending event indicator hide_anim");
            ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("hide_anim")));
        }

        public void indicator_hide_anim_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event indicator hide_anim");
                ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("hide_anim")));
            }
            else {
                _indicator.StateMachine.SendEvent(new ParamEvent<string>("hide_anim"));
            }
        }

        /// <summary>
        /// hide_static and hide_anim are separate events, so a caller wanting a particular hide
        /// must pick the matching method.
        /// </summary>
        public void indicator_hide_static() {
            Log.Info("Sending event indicator hide_static");
            ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("hide_static")));
        }

        public void indicator_hide_static_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event indicator hide_static");
                ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("hide_static")));
            }
            else {
                _indicator.StateMachine.SendEvent(new ParamEvent<string>("hide_static"));
            }
        }

        /// <summary>
        /// regular_static is sent to _indicator. On the switcher, regular is a different event on a
        /// different machine.
        /// </summary>
        public void indicator_regular_static() {
            Log.Info("Sending event indicator regular_static");
            ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("regular_static")));
        }

        public void indicator_regular_static_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event indicator regular_static");
                ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("regular_static")));
            }
            else {
                _indicator.StateMachine.SendEvent(new ParamEvent<string>("regular_static"));
            }
        }

        /// <summary>
        /// This sends to _candyIndicator_2 only. _candyIndicator_1 has its own methods with the
        /// same event names.
        /// </summary>
        public void candyIndicator_2_candyIndicator_dis() {
            Log.Info("Sending event candyIndicator_2 candyIndicator_dis");
            ContextMarshaller.MarshalAsync(Game, () => _candyIndicator_2.StateMachine.SendEvent(new ParamEvent<string>("candyIndicator_dis")));
        }

        public void candyIndicator_2_candyIndicator_dis_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event candyIndicator_2 candyIndicator_dis");
                ContextMarshaller.Marshal(Game, () => _candyIndicator_2.StateMachine.SendEvent(new ParamEvent<string>("candyIndicator_dis")));
            }
            else {
                _candyIndicator_2.StateMachine.SendEvent(new ParamEvent<string>("candyIndicator_dis"));
            }
        }

        /// <summary>
        /// candyIndicator_regular is paired with candyIndicator_dis on this machine. Each call
        /// sends only one of them.
        /// </summary>
        public void candyIndicator_2_candyIndicator_regular() {
            Log.Info("Sending event candyIndicator_2 candyIndicator_regular");
            ContextMarshaller.MarshalAsync(Game, () => _candyIndicator_2.StateMachine.SendEvent(new ParamEvent<string>("candyIndicator_regular")));
        }

        public void candyIndicator_2_candyIndicator_regular_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event candyIndicator_2 candyIndicator_regular");
                ContextMarshaller.Marshal(Game, () => _candyIndicator_2.StateMachine.SendEvent(new ParamEvent<string>("candyIndicator_regular")));
            }
            else {
                _candyIndicator_2.StateMachine.SendEvent(new ParamEvent<string>("candyIndicator_regular"));
            }
        }

        /// <summary>
        /// This targets the challenge indicator's machine. The call with the same suffix on
        /// _indicator does not affect this node.
        /// </summary>
        public void indicatorChallenge_show_anim() {
            Log.Info("Sending event indicatorChallenge show_anim");
            ContextMarshaller.MarshalAsync(Game, () => _indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("show_anim")));
        }

        /// <summary>
        /// In the synchronous form, a false marshal argument sends on the calling thread to
        /// _indicatorChallenge, exactly as the other _Sync methods do for their own targets.
        /// </summary>
        public void indicatorChallenge_show_anim_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event indicatorChallenge show_anim");
                ContextMarshaller.Marshal(Game, () => _indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("show_anim")));
            }
            else {
                _indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("show_anim"));
            }
        }

        public void indicatorChallenge_hide_anim() {
            Log.Info("Sending event indicatorChallenge hide_anim");
            ContextMarshaller.MarshalAsync(Game, () => _indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("hide_anim")));
        }

        public void indicatorChallenge_hide_anim_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event indicatorChallenge hide_anim");
                ContextMarshaller.Marshal(Game, () => _indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("hide_anim")));
            }
            else {
                _indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("hide_anim"));
            }
        }

        public void indicatorChallenge_hide_static() {
            Log.Info("Sending event indicatorChallenge hide_static");
            ContextMarshaller.MarshalAsync(Game, () => _indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("hide_static")));
        }

        public void indicatorChallenge_hide_static_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event indicatorChallenge hide_static");
                ContextMarshaller.Marshal(Game, () => _indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("hide_static")));
            }
            else {
                _indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("hide_static"));
            }
        }

        public void indicatorChallenge_regular_static() {
            Log.Info("Sending event indicatorChallenge regular_static");
            ContextMarshaller.MarshalAsync(Game, () => _indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("regular_static")));
        }

        public void indicatorChallenge_regular_static_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event indicatorChallenge regular_static");
                ContextMarshaller.Marshal(Game, () => _indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("regular_static")));
            }
            else {
                _indicatorChallenge.StateMachine.SendEvent(new ParamEvent<string>("regular_static"));
            }
        }

        /// <summary>
        /// _timerChallengeStates takes last_day_timer, hide_timer and default_timer.
        /// _timerChallengeText is never sent events here and is reached only through its property.
        /// </summary>
        public void timerChallengeStates_last_day_timer() {
            Log.Info("Sending event timerChallengeStates last_day_timer");
            ContextMarshaller.MarshalAsync(Game, () => _timerChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
        }

        public void timerChallengeStates_last_day_timer_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event timerChallengeStates last_day_timer");
                ContextMarshaller.Marshal(Game, () => _timerChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
            }
            else {
                _timerChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"));
            }
        }

        public void timerChallengeStates_hide_timer() {
            Log.Info("Sending event timerChallengeStates hide_timer");
            ContextMarshaller.MarshalAsync(Game, () => _timerChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer")));
        }

        public void timerChallengeStates_hide_timer_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event timerChallengeStates hide_timer");
                ContextMarshaller.Marshal(Game, () => _timerChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer")));
            }
            else {
                _timerChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer"));
            }
        }

        /// <summary>
        /// default_timer is separate from btnPanel's "default" event, and each goes only to its own
        /// machine.
        /// </summary>
        public void timerChallengeStates_default_timer() {
            Log.Info("Sending event timerChallengeStates default_timer");
            ContextMarshaller.MarshalAsync(Game, () => _timerChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
        }

        public void timerChallengeStates_default_timer_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event timerChallengeStates default_timer");
                ContextMarshaller.Marshal(Game, () => _timerChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
            }
            else {
                _timerChallengeStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"));
            }
        }

        /// <summary>
        /// _chip_type takes one of the CHIP_n events. They are listed out of numeric order, and
        /// each is a separate string event.
        /// </summary>
        public void chip_type_CHIP_3() {
            Log.Info("Sending event chip_type CHIP_3");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
        }

        public void chip_type_CHIP_3_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event chip_type CHIP_3");
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
            }
            else {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3"));
            }
        }

        /// <summary>
        /// As with CHIP_3, this sends a fixed string. The number in the method name and the event
        /// name always match.
        /// </summary>
        public void chip_type_CHIP_2() {
            Log.Info("Sending event chip_type CHIP_2");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")));
        }

        public void chip_type_CHIP_2_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event chip_type CHIP_2");
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")));
            }
            else {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2"));
            }
        }

        public void chip_type_CHIP_5() {
            Log.Info("Sending event chip_type CHIP_5");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")));
        }

        public void chip_type_CHIP_5_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event chip_type CHIP_5");
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")));
            }
            else {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5"));
            }
        }

        public void chip_type_CHIP_4() {
            Log.Info("Sending event chip_type CHIP_4");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")));
        }

        public void chip_type_CHIP_4_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event chip_type CHIP_4");
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")));
            }
            else {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4"));
            }
        }

        /// <summary>
        /// No method maps a number to a CHIP_n event, so a caller holding a chip number must choose
        /// the matching method itself.
        /// </summary>
        public void chip_type_CHIP_1() {
            Log.Info("Sending event chip_type CHIP_1");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")));
        }

        public void chip_type_CHIP_1_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event chip_type CHIP_1");
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")));
            }
            else {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1"));
            }
        }

        /// <summary>
        /// This sends to _candyIndicator_1 only. The matching _candyIndicator_2 method drives a
        /// separate machine.
        /// </summary>
        public void candyIndicator_1_candyIndicator_dis() {
            Log.Info("Sending event candyIndicator_1 candyIndicator_dis");
            ContextMarshaller.MarshalAsync(Game, () => _candyIndicator_1.StateMachine.SendEvent(new ParamEvent<string>("candyIndicator_dis")));
        }

        public void candyIndicator_1_candyIndicator_dis_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event candyIndicator_1 candyIndicator_dis");
                ContextMarshaller.Marshal(Game, () => _candyIndicator_1.StateMachine.SendEvent(new ParamEvent<string>("candyIndicator_dis")));
            }
            else {
                _candyIndicator_1.StateMachine.SendEvent(new ParamEvent<string>("candyIndicator_dis"));
            }
        }

        public void candyIndicator_1_candyIndicator_regular() {
            Log.Info("Sending event candyIndicator_1 candyIndicator_regular");
            ContextMarshaller.MarshalAsync(Game, () => _candyIndicator_1.StateMachine.SendEvent(new ParamEvent<string>("candyIndicator_regular")));
        }

        public void candyIndicator_1_candyIndicator_regular_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event candyIndicator_1 candyIndicator_regular");
                ContextMarshaller.Marshal(Game, () => _candyIndicator_1.StateMachine.SendEvent(new ParamEvent<string>("candyIndicator_regular")));
            }
            else {
                _candyIndicator_1.StateMachine.SendEvent(new ParamEvent<string>("candyIndicator_regular"));
            }
        }

        /// <summary>
        /// _indicatorStates takes pumpkin_0, pumpkin_1 and pumpkin_2, which are listed out of
        /// numeric order here. Each is its own method pair, with no method that takes a count.
        /// </summary>
        public void indicatorStates_pumpkin_1() {
            Log.Info("Sending event indicatorStates pumpkin_1");
            ContextMarshaller.MarshalAsync(Game, () => _indicatorStates.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_1")));
        }

        public void indicatorStates_pumpkin_1_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event indicatorStates pumpkin_1");
                ContextMarshaller.Marshal(Game, () => _indicatorStates.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_1")));
            }
            else {
                _indicatorStates.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_1"));
            }
        }

        public void indicatorStates_pumpkin_2() {
            Log.Info("Sending event indicatorStates pumpkin_2");
            ContextMarshaller.MarshalAsync(Game, () => _indicatorStates.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_2")));
        }

        public void indicatorStates_pumpkin_2_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event indicatorStates pumpkin_2");
                ContextMarshaller.Marshal(Game, () => _indicatorStates.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_2")));
            }
            else {
                _indicatorStates.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_2"));
            }
        }

        /// <summary>
        /// pumpkin_0 is its own event and not a reset of the others, unless the machine defines it
        /// that way.
        /// </summary>
        public void indicatorStates_pumpkin_0() {
            Log.Info("Sending event indicatorStates pumpkin_0");
            ContextMarshaller.MarshalAsync(Game, () => _indicatorStates.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_0")));
        }

        public void indicatorStates_pumpkin_0_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event indicatorStates pumpkin_0");
                ContextMarshaller.Marshal(Game, () => _indicatorStates.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_0")));
            }
            else {
                _indicatorStates.StateMachine.SendEvent(new ParamEvent<string>("pumpkin_0"));
            }
        }

        /// <summary>
        /// "up2" is a different event from "up" on the same arrow button machine.
        /// </summary>
        public void arrowBtn_up2() {
            Log.Info("Sending event arrowBtn up2");
            ContextMarshaller.MarshalAsync(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")));
        }

        public void arrowBtn_up2_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event arrowBtn up2");
                ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")));
            }
            else {
                _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"));
            }
        }

        /// <summary>
        /// This "dis" goes to the arrow button's machine, so disabling one button this way leaves
        /// the other button's machine unchanged.
        /// </summary>
        public void arrowBtn_dis() {
            Log.Info("Sending event arrowBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        public void arrowBtn_dis_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event arrowBtn dis");
                ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else {
                _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// The arrow button accepts "up", "up2" and "dis". civBtn has "up" and "dis" but no "up2"
        /// method.
        /// </summary>
        public void arrowBtn_up() {
            Log.Info("Sending event arrowBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void arrowBtn_up_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event arrowBtn up");
                ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else {
                _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

	#endregion LocalStateMachines

        #region Handlers

        /// <summary>
        /// Overrides must call this base version, or civBtnClicked is never raised to outside
        /// subscribers. It runs on whatever context the button raises Clicked from.
        /// </summary>
        protected virtual void OncivBtnClicked() {
            // The log line is written before any subscriber runs, so it appears even when no one
            // is subscribed.
            Log.Info("civBtnClicked");
            // Copies the delegate to a local first. A subscriber removed between the null check
            // and the call then cannot turn the invocation into a null dereference.
            var handlers = civBtnClicked;
            if (handlers != null) {
                // Invoking the multicast delegate calls subscribers in the order they were added.
                // If one throws, the remaining subscribers are skipped and the exception
                // propagates out of the Clicked raise.
                handlers();
            }
        }
        /// <summary>
        /// Overrides must call this base version, or arrowBtnClicked is never raised. It has the
        /// same local-copy guard as the civBtn handler.
        /// </summary>
        protected virtual void OnarrowBtnClicked() {
            // The log line comes before the invocation, as in the civ button handler, so a click
            // is logged even with no subscribers.
            Log.Info("arrowBtnClicked");
            var handlers = arrowBtnClicked;
            if (handlers != null) {
                // Subscribers run synchronously inside the button's Clicked raise. A slow
                // subscriber therefore delays whatever raised the click.
                handlers();
            }
        }
        #endregion

        /// <summary>
        /// Detaches from the buttons before the base disposal runs, so a click cannot reach a view
        /// being torn down. The null checks cover a view whose construction threw partway through
        /// verification, before those buttons were found.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Subscribers to civBtnClicked and arrowBtnClicked are not removed here and stay
            // attached to this object after disposal.
            Log.Trace("Dispose");
            // The -= uses the same method group as the subscription, which builds an equal
            // delegate and so removes the handler added in InitializeComponent.
            if(_civBtn != null) _civBtn.Clicked -= OncivBtnClicked;
            if(_arrowBtn != null) _arrowBtn.Clicked -= OnarrowBtnClicked;
            // The button unsubscriptions run whatever the value of disposing, and that flag is
            // passed to the base unchanged after they finish.
            base.Dispose(disposing);
        }
    }
}
