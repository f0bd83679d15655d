/*
 * Wraps a scene node tree as a view. The constructor adds the given root node as a child, then
 * looks up fixed-named descendants, stores them in protected fields and throws
 * ViewVerificationException at the first name it cannot find. Public getters expose those nodes.
 * Pairs of methods send named string events to the state machines of nine of them, either through
 * Pulse.ContextMarshaller with the Game or, in a Sync variant called with marshal set to false,
 * directly. Clicks on the two buttons are forwarded to the albumBtnClicked and arrowBtnClicked
 * events, and Dispose detaches those forwarding handlers before disposing the base node.
 */
using System                          ;
using Solrivex.Common.View             ;
using MetroLog                        ;
using Autofac                         ;
using Pulse.Events                    ;
using Pulse.Components                ;
using Pulse.Scene                     ;

namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews {
    /// <summary>
    /// Base class for AlbumHl_panelView.
    /// </summary>
    public class AlbumHl_panelViewBase : Node  { 
        
        /// <summary>
        /// Set to the constructor's root node before any lookup runs. Every other field is found by
        /// searching below it, either directly or through another node found earlier.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Found by BfSearch from _root. tooltipPlaceholder, holder, tooltip, btnAnim, btnStates,
        /// timerBGStates and arrowBtn are all searched from this node rather than from _root, so
        /// they are only found when they sit beneath the Modes node.
        /// </summary>
        protected Node _modes;
        protected Node _tooltipPlaceholder;
        protected Node _holder;
        protected Node _tooltip;
        /// <summary>
        /// Searched inside _tooltip, not _modes, so it is found only when it lies under the tooltip
        /// node.
        /// </summary>
        protected BitmapTextNode _tooltipCardsTxt;
        protected Node _btnAnim;
        protected Node _btnStates;
        /// <summary>
        /// Searched inside _btnStates. Its Clicked event is wired to OnalbumBtnClicked only after
        /// every lookup has succeeded.
        /// </summary>
        protected ButtonNode _albumBtn;
        /// <summary>
        /// Searched inside _albumBtn, so the indicator has to be a descendant of the button node
        /// for initialization to pass.
        /// </summary>
        protected Node _indicator;
        /// <summary>
        /// End of the deepest chain of lookups: _modes, then _btnStates, _albumBtn, _indicator and
        /// finally this text node. A missing link anywhere in that chain throws before this field
        /// is set.
        /// </summary>
        protected BitmapTextNode _value;
        protected Node _timerBGStates;
        protected Node _timerStates;
        /// <summary>
        /// Reached through _timerBGStates and then _timerStates. If either of those is missing, the
        /// exception comes from that earlier lookup and this one never runs.
        /// </summary>
        protected BitmapTextNode _timerTxt;
        /// <summary>
        /// Searched from _modes and is the last lookup. Its Clicked event is wired to
        /// OnarrowBtnClicked as the final step of initialization.
        /// </summary>
        protected ButtonNode _arrowBtn;

        /// <summary>
        /// Static, so one logger is shared by every instance. Trace marks lifecycle calls, and Info
        /// marks events sent and clicks received.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AlbumHl_panelViewBase", null);

        /// <summary>
        /// SceneRoot
        /// </summary>
        public Node SceneRoot{
            // Once the constructor has returned, this getter and every other one give a non-null
            // node, because any failed lookup throws out of the constructor. Only a subclass
            // writing to the protected fields can change that.
            get { return _root;}
        }
        /// <summary>
        /// Modes
        /// </summary>
        public Node Modes{
            get { return _modes;}
        }
        /// <summary>
        /// tooltipPlaceholder
        /// </summary>
        public Node TooltipPlaceholder{
            get { return _tooltipPlaceholder;}
        }
        /// <summary>
        /// holder
        /// </summary>
        public Node Holder{
            get { return _holder;}
        }
        /// <summary>
        /// tooltip
        /// </summary>
        public Node Tooltip{
            get { return _tooltip;}
        }
        /// <summary>
        /// tooltipCardsTxt
        /// </summary>
        public BitmapTextNode TooltipCardsTxt{
            // Returns the text node found under the tooltip node, which is itself under Modes.
            get { return _tooltipCardsTxt;}
        }
        /// <summary>
        /// btnAnim
        /// </summary>
        public Node BtnAnim{
            get { return _btnAnim;}
        }
        /// <summary>
        /// btnStates
        /// </summary>
        public Node BtnStates{
            get { return _btnStates;}
        }
        /// <summary>
        /// albumBtn
        /// </summary>
        public ButtonNode AlbumBtn{
            get { return _albumBtn;}
        }
        /// <summary>
        /// indicator
        /// </summary>
        public Node Indicator{
            get { return _indicator;}
        }
        /// <summary>
        /// value
        /// </summary>
        public BitmapTextNode Value{
            // Returns the text node at the end of the btnStates, albumBtn and indicator chain.
            get { return _value;}
        }
        /// <summary>
        /// timerBGStates
        /// </summary>
        public Node TimerBGStates{
            get { return _timerBGStates;}
        }
        /// <summary>
        /// timerStates
        /// </summary>
        public Node TimerStates{
            get { return _timerStates;}
        }
        /// <summary>
        /// timerTxt
        /// </summary>
        public BitmapTextNode TimerTxt{
            get { return _timerTxt;}
        }
        /// <summary>
        /// arrowBtn
        /// </summary>
        public ButtonNode ArrowBtn{
            // The getters only read fields, so no search runs again after construction.
            get { return _arrowBtn;}
        }



        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="root">Root component for this View.</param>
        public AlbumHl_panelViewBase(Node root) : base(root.Game, root.ContentManager) {
            // Runs after the base constructor has read Game and ContentManager from root, so a
            // null root fails with NullReferenceException before this line.
            Log.Trace("Constructor");
            // The view's BoundingRect is set from the root's here, and this class does not assign
            // it again.
            BoundingRect = root.BoundingRect;
            // The root is attached before the lookups run, so it has already been added as a child
            // even when a later lookup throws.
            this.AddChild(root);
            // Looks up each named node in a fixed order, because several searches start from a
            // node found earlier: tooltipCardsTxt from tooltip, albumBtn from btnStates, indicator
            // from albumBtn, value from indicator, timerStates from timerBGStates and timerTxt
            // from timerStates. The first missing name throws ViewVerificationException naming the
            // field. The fields after it stay null, and neither click handler is attached, since
            // both are added only after all fourteen lookups succeed.
            InitializeComponent(root);
        }

        /// <summary>
        /// Initialized method.
        /// </summary>
        protected override void OnInitialize()
        {
            // Only traces and defers to the base. No node lookups happen here, because they
            // already ran in the constructor.
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Deinitialize method.
        /// </summary>
        protected override void OnDeinitialize()
        {
            // Only traces and defers to the base. The click handlers stay attached until Dispose
            // removes them.
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// InitializeComponent method.
        /// </summary>
        /// <param name="root">Root component for this View.</param>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _tooltipPlaceholder = _modes.BfSearch<Node>("tooltipPlaceholder");
            if (_tooltipPlaceholder == null) throw new ViewVerificationException("Can not find field _tooltipPlaceholder");
            _holder = _modes.BfSearch<Node>("holder");
            if (_holder == null) throw new ViewVerificationException("Can not find field _holder");
            _tooltip = _modes.BfSearch<Node>("tooltip");
            if (_tooltip == null) throw new ViewVerificationException("Can not find field _tooltip");
            _tooltipCardsTxt = _tooltip.BfSearch<BitmapTextNode>("tooltipCardsTxt");
            if (_tooltipCardsTxt == null) throw new ViewVerificationException("Can not find field _tooltipCardsTxt");
            _btnAnim = _modes.BfSearch<Node>("btnAnim");
            if (_btnAnim == null) throw new ViewVerificationException("Can not find field _btnAnim");
            _btnStates = _modes.BfSearch<Node>("btnStates");
            if (_btnStates == null) throw new ViewVerificationException("Can not find field _btnStates");
            _albumBtn = _btnStates.BfSearch<ButtonNode>("albumBtn");
            if (_albumBtn == null) throw new ViewVerificationException("Can not find field _albumBtn");
            _indicator = _albumBtn.BfSearch<Node>("indicator");
            if (_indicator == null) throw new ViewVerificationException("Can not find field _indicator");
            _value = _indicator.BfSearch<BitmapTextNode>("value");
            if (_value == null) throw new ViewVerificationException("Can not find field _value");
            _timerBGStates = _modes.BfSearch<Node>("timerBGStates");
            if (_timerBGStates == null) throw new ViewVerificationException("Can not find field _timerBGStates");
            _timerStates = _timerBGStates.BfSearch<Node>("timerStates");
            if (_timerStates == null) throw new ViewVerificationException("Can not find field _timerStates");
            _timerTxt = _timerStates.BfSearch<BitmapTextNode>("timerTxt");
            if (_timerTxt == null) throw new ViewVerificationException("Can not find field _timerTxt");
            _arrowBtn = _modes.BfSearch<ButtonNode>("arrowBtn");
            if (_arrowBtn == null) throw new ViewVerificationException("Can not find field _arrowBtn");
            _albumBtn.Clicked += new System.Action(OnalbumBtnClicked);
            _arrowBtn.Clicked += new System.Action(OnarrowBtnClicked);
        }

        /// <summary>
        /// Methods to send event to `Modes` state machines.
        /// </summary>
        public void Modes_hide() {
           // Each event name is a plain string, wrapped in a new ParamEvent<string> on every call.
           // What the name does is decided by the state machine on the target node, not by this
           // class.
           Log.Info("Sending event Modes hide");
            // The lambda reads _modes when it runs, not when it is handed over, because it
            // captures this rather than the node itself. The send goes to MarshalAsync together
            // with the Game, and nothing is passed back to the caller.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        /// <summary>
        /// With marshal true, this uses ContextMarshaller.Marshal instead of MarshalAsync. With
        /// marshal false, it sends directly from the caller and writes no log line.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event Modes hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            } else {
                // Direct path with no marshalling, so SendEvent runs wherever the caller is
                // running.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        /// <summary>
        /// Follows the same three paths as the hide pair. Only the event name differs.
        /// </summary>
        public void Modes_minimize_bonus() {
           Log.Info("Sending event Modes minimize_bonus");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus")));
        }
        public void Modes_minimize_bonus_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event Modes minimize_bonus");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus")));
            } else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus"));
            }
        }
        /// <summary>
        /// No sender checks the Modes machine's current state first, so the order of minimize,
        /// maximize and bonus events is left entirely to callers.
        /// </summary>
        public void Modes_minimize() {
           Log.Info("Sending event Modes minimize");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize")));
        }
        public void Modes_minimize_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event Modes minimize");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize")));
            } else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize"));
            }
        }
        /// <summary>
        /// Whether minimize_to_minimize_bonus has any effect depends only on the Modes machine at
        /// the moment the send runs, since nothing here looks at its state.
        /// </summary>
        public void Modes_minimize_to_minimize_bonus() {
           Log.Info("Sending event Modes minimize_to_minimize_bonus");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus")));
        }
        public void Modes_minimize_to_minimize_bonus_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event Modes minimize_to_minimize_bonus");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus")));
            } else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus"));
            }
        }
        /// <summary>
        /// maximize and maximize_bonus are separate names. Sending one does not also send the
        /// other.
        /// </summary>
        public void Modes_maximize() {
           Log.Info("Sending event Modes maximize");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize")));
        }
        public void Modes_maximize_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event Modes maximize");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize")));
            } else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize"));
            }
        }
        public void Modes_maximize_bonus() {
           Log.Info("Sending event Modes maximize_bonus");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus")));
        }
        public void Modes_maximize_bonus_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event Modes maximize_bonus");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus")));
            } else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus"));
            }
        }
        /// <summary>
        /// Counterpart name to minimize_to_minimize_bonus. Both are sent unchanged and are not
        /// checked against each other.
        /// </summary>
        public void Modes_minimize_bonus_to_minimize() {
           Log.Info("Sending event Modes minimize_bonus_to_minimize");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize")));
        }
        public void Modes_minimize_bonus_to_minimize_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event Modes minimize_bonus_to_minimize");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize")));
            } else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize"));
            }
        }
        /// <summary>
        /// default is the last of the eight event names this class sends to the Modes machine.
        /// </summary>
        public void Modes_default() {
           Log.Info("Sending event Modes default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }
        /// <summary>
        /// Same choice as the other Sync senders: a logged Marshal call, or an unlogged direct send
        /// when marshal is false.
        /// </summary>
        public void Modes_default_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event Modes default");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
            } else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
        /// <summary>
        /// Methods to send event to `tooltip` state machines.
        /// </summary>
        public void tooltip_show_game_betHigherTooltip() {
           // Tooltip events go to _tooltip, the node whose subtree also holds tooltipCardsTxt.
           // This group has six show_game events and one hide event.
           Log.Info("Sending event tooltip show_game_betHigherTooltip");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_betHigherTooltip")));
        }
        /// <summary>
        /// The marshal flag defaults to true, so calling this with no argument takes the logged,
        /// marshalled path.
        /// </summary>
        public void tooltip_show_game_betHigherTooltip_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event tooltip show_game_betHigherTooltip");
                Pulse.ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_betHigherTooltip")));
            } else {
                // Unlogged direct send to the tooltip machine.
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_betHigherTooltip"));
            }
        }
        public void tooltip_show_game_raiseBetTooltip() {
           Log.Info("Sending event tooltip show_game_raiseBetTooltip");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_raiseBetTooltip")));
        }
        public void tooltip_show_game_raiseBetTooltip_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event tooltip show_game_raiseBetTooltip");
                Pulse.ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_raiseBetTooltip")));
            } else {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_raiseBetTooltip"));
            }
        }
        public void tooltip_show_game_packsAwaitTooltip() {
           Log.Info("Sending event tooltip show_game_packsAwaitTooltip");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_packsAwaitTooltip")));
        }
        public void tooltip_show_game_packsAwaitTooltip_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event tooltip show_game_packsAwaitTooltip");
                Pulse.ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_packsAwaitTooltip")));
            } else {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_packsAwaitTooltip"));
            }
        }
        public void tooltip_show_game_spinTooltip() {
           Log.Info("Sending event tooltip show_game_spinTooltip");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_spinTooltip")));
        }
        public void tooltip_show_game_spinTooltip_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event tooltip show_game_spinTooltip");
                Pulse.ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_spinTooltip")));
            } else {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_spinTooltip"));
            }
        }
        /// <summary>
        /// Sends only the state event. Nothing here writes text into tooltipCardsTxt, so any text
        /// shown has to be set by other code.
        /// </summary>
        public void tooltip_show_game_cardsAvailableTooltip() {
           Log.Info("Sending event tooltip show_game_cardsAvailableTooltip");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_cardsAvailableTooltip")));
        }
        public void tooltip_show_game_cardsAvailableTooltip_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event tooltip show_game_cardsAvailableTooltip");
                Pulse.ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_cardsAvailableTooltip")));
            } else {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_cardsAvailableTooltip"));
            }
        }
        public void tooltip_show_game_goodLuckTooltip() {
           Log.Info("Sending event tooltip show_game_goodLuckTooltip");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_goodLuckTooltip")));
        }
        public void tooltip_show_game_goodLuckTooltip_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event tooltip show_game_goodLuckTooltip");
                Pulse.ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_goodLuckTooltip")));
            } else {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_goodLuckTooltip"));
            }
        }
        /// <summary>
        /// The only hide event for the tooltip machine. It is a different string from the Modes
        /// hide and goes to a different machine.
        /// </summary>
        public void tooltip_hide_albumTooltip() {
           Log.Info("Sending event tooltip hide_albumTooltip");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_albumTooltip")));
        }
        public void tooltip_hide_albumTooltip_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event tooltip hide_albumTooltip");
                Pulse.ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_albumTooltip")));
            } else {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_albumTooltip"));
            }
        }
        /// <summary>
        /// Methods to send event to `btnAnim` state machines.
        /// </summary>
        public void btnAnim_anim() {
           // btnAnim and btnStates both take an event named anim, but each pair of methods targets
           // only its own node's state machine, so calling one does not send to the other.
           Log.Info("Sending event btnAnim anim");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _btnAnim.StateMachine.SendEvent(new ParamEvent<string>("anim")));
        }
        public void btnAnim_anim_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event btnAnim anim");
                Pulse.ContextMarshaller.Marshal(Game, () => _btnAnim.StateMachine.SendEvent(new ParamEvent<string>("anim")));
            } else {
                _btnAnim.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }
        }
        /// <summary>
        /// empty is the second of btnAnim's two event names.
        /// </summary>
        public void btnAnim_empty() {
           Log.Info("Sending event btnAnim empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _btnAnim.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }
        public void btnAnim_empty_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event btnAnim empty");
                Pulse.ContextMarshaller.Marshal(Game, () => _btnAnim.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            } else {
                _btnAnim.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }
        /// <summary>
        /// Methods to send event to `btnStates` state machines.
        /// </summary>
        public void btnStates_anim() {
           // Sends anim to btnStates, which is the node albumBtn was searched under.
           Log.Info("Sending event btnStates anim");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _btnStates.StateMachine.SendEvent(new ParamEvent<string>("anim")));
        }
        public void btnStates_anim_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event btnStates anim");
                Pulse.ContextMarshaller.Marshal(Game, () => _btnStates.StateMachine.SendEvent(new ParamEvent<string>("anim")));
            } else {
                _btnStates.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }
        }
        /// <summary>
        /// regular is btnStates' other event name.
        /// </summary>
        public void btnStates_regular() {
           Log.Info("Sending event btnStates regular");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _btnStates.StateMachine.SendEvent(new ParamEvent<string>("regular")));
        }
        public void btnStates_regular_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event btnStates regular");
                Pulse.ContextMarshaller.Marshal(Game, () => _btnStates.StateMachine.SendEvent(new ParamEvent<string>("regular")));
            } else {
                _btnStates.StateMachine.SendEvent(new ParamEvent<string>("regular"));
            }
        }
        /// <summary>
        /// Methods to send event to `albumBtn` state machines.
        /// </summary>
        public void albumBtn_dis() {
           // albumBtn and arrowBtn both take dis and up. Each event goes only to the named
           // button's machine, and these sends do not touch the Clicked wiring.
           Log.Info("Sending event albumBtn dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _albumBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        public void albumBtn_dis_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event albumBtn dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _albumBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            } else {
                _albumBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        /// <summary>
        /// Sends up to the album button only. The arrow button has its own up sender.
        /// </summary>
        public void albumBtn_up() {
           Log.Info("Sending event albumBtn up");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _albumBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        public void albumBtn_up_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event albumBtn up");
                Pulse.ContextMarshaller.Marshal(Game, () => _albumBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            } else {
                _albumBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        /// <summary>
        /// Methods to send event to `indicator` state machines.
        /// </summary>
        public void indicator_add() {
           // indicator was found under albumBtn, so these events drive a machine inside the album
           // button's subtree.
           Log.Info("Sending event indicator add");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("add")));
        }
        public void indicator_add_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event indicator add");
                Pulse.ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("add")));
            } else {
                _indicator.StateMachine.SendEvent(new ParamEvent<string>("add"));
            }
        }
        /// <summary>
        /// show_static and show are separate names sent to the same indicator machine.
        /// </summary>
        public void indicator_show_static() {
           Log.Info("Sending event indicator show_static");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("show_static")));
        }
        public void indicator_show_static_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event indicator show_static");
                Pulse.ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("show_static")));
            } else {
                _indicator.StateMachine.SendEvent(new ParamEvent<string>("show_static"));
            }
        }
        /// <summary>
        /// Uses the string hide, as Modes_hide does, but it reaches the indicator's machine rather
        /// than the Modes machine.
        /// </summary>
        public void indicator_hide() {
           Log.Info("Sending event indicator hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        public void indicator_hide_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event indicator hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            } else {
                _indicator.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        /// <summary>
        /// The last of the four indicator events.
        /// </summary>
        public void indicator_show() {
           Log.Info("Sending event indicator show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }
        public void indicator_show_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event indicator show");
                Pulse.ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("show")));
            } else {
                _indicator.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }
        /// <summary>
        /// Methods to send event to `timerBGStates` state machines.
        /// </summary>
        public void timerBGStates_timer_hide() {
           // timerBGStates contains timerStates, which contains timerTxt. These four events go to
           // the outer node only.
           Log.Info("Sending event timerBGStates timer_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide")));
        }
        public void timerBGStates_timer_hide_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event timerBGStates timer_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide")));
            } else {
                _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide"));
            }
        }
        /// <summary>
        /// timer_static_hide and timer_hide are distinct names, and each is sent exactly as
        /// written.
        /// </summary>
        public void timerBGStates_timer_static_hide() {
           Log.Info("Sending event timerBGStates timer_static_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static_hide")));
        }
        public void timerBGStates_timer_static_hide_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event timerBGStates timer_static_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static_hide")));
            } else {
                _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static_hide"));
            }
        }
        /// <summary>
        /// Sent to the background node. The inner timerStates machine gets nothing from this call.
        /// </summary>
        public void timerBGStates_timer_show() {
           Log.Info("Sending event timerBGStates timer_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_show")));
        }
        public void timerBGStates_timer_show_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event timerBGStates timer_show");
                Pulse.ContextMarshaller.Marshal(Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_show")));
            } else {
                _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_show"));
            }
        }
        /// <summary>
        /// The last of the four timerBGStates events.
        /// </summary>
        public void timerBGStates_timer_static() {
           Log.Info("Sending event timerBGStates timer_static");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static")));
        }
        public void timerBGStates_timer_static_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event timerBGStates timer_static");
                Pulse.ContextMarshaller.Marshal(Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static")));
            } else {
                _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static"));
            }
        }
        /// <summary>
        /// Methods to send event to `timerStates` state machines.
        /// </summary>
        public void timerStates_last_day_timer() {
           // timerStates has two events, and they go to the inner node rather than to
           // timerBGStates.
           Log.Info("Sending event timerStates last_day_timer");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
        }
        public void timerStates_last_day_timer_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event timerStates last_day_timer");
                Pulse.ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
            } else {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"));
            }
        }
        /// <summary>
        /// default_timer is the other timerStates event. Neither sender changes the text in
        /// timerTxt.
        /// </summary>
        public void timerStates_default_timer() {
           Log.Info("Sending event timerStates default_timer");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
        }
        public void timerStates_default_timer_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event timerStates default_timer");
                Pulse.ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
            } else {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"));
            }
        }
        /// <summary>
        /// Methods to send event to `arrowBtn` state machines.
        /// </summary>
        public void arrowBtn_up2() {
           // arrowBtn takes both up and up2 as separate event names, and each is sent unchanged.
           Log.Info("Sending event arrowBtn up2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")));
        }
        public void arrowBtn_up2_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event arrowBtn up2");
                Pulse.ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")));
            } else {
                _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"));
            }
        }
        /// <summary>
        /// Sends dis to the arrow button only. The album button has its own dis sender.
        /// </summary>
        public void arrowBtn_dis() {
           Log.Info("Sending event arrowBtn dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        public void arrowBtn_dis_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event arrowBtn dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            } else {
                _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        /// <summary>
        /// The arrow button's up. It shares the string with albumBtn_up but goes to a different
        /// machine.
        /// </summary>
        public void arrowBtn_up() {
           Log.Info("Sending event arrowBtn up");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        /// <summary>
        /// Follows the same paths as every other Sync sender in this class.
        /// </summary>
        public void arrowBtn_up_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event arrowBtn up");
                Pulse.ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            } else {
                // Unlogged direct send. It is the last of the state machine senders.
                _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Raised from OnalbumBtnClicked each time the album button's Clicked fires. With no
        /// subscribers, a click is only logged.
        /// </summary>
        public event System.Action albumBtnClicked;
        /// <summary>
        /// Raised from OnarrowBtnClicked in the same way, for the arrow button.
        /// </summary>
        public event System.Action arrowBtnClicked;
        /// <summary>
        /// Virtual so a subclass can react to the click. An override that skips calling
        /// base.OnalbumBtnClicked stops albumBtnClicked from being raised.
        /// </summary>
        protected virtual void OnalbumBtnClicked() {
            Log.Info("albumBtnClicked");
            // An event with no handlers is null, and invoking it would throw
            // NullReferenceException. The check makes the call only when a handler exists.
            if(albumBtnClicked != null) {
                albumBtnClicked();
            }
        }
        /// <summary>
        /// Same forwarding as for the album button, for the arrow button's Clicked. Overriding it
        /// without calling the base has the same effect.
        /// </summary>
        protected virtual void OnarrowBtnClicked() {
            Log.Info("arrowBtnClicked");
            // The null check plays the same part here as in the album handler.
            if(arrowBtnClicked != null) {
                arrowBtnClicked();
            }
        }
        /// <summary>
        /// Removes both forwarding handlers, then disposes the base node and, through it, whatever
        /// that base disposal covers.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // The null checks let Dispose run even if a field was never set. Removing a delegate
            // equal to the one added in initialization detaches it, and removing one that was
            // never added leaves the event unchanged.
            if (_albumBtn != null) 
                _albumBtn.Clicked -= OnalbumBtnClicked;
            // The arrow button is detached in the same way as the album button.
            if (_arrowBtn != null) 
                _arrowBtn.Clicked -= OnarrowBtnClicked;
            // Base disposal runs last, after neither button can call back into this view.
            base.Dispose(disposing);
        }
    }
}
