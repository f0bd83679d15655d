/*
 * Connects a scene subtree to game code in both directions. Method calls become named events on
 * node state machines, and button clicks become plain C# events. Construction attaches the root
 * and resolves each required node by name, starting each search from a parent resolved earlier.
 * The eight button Clicked events are hooked only after every lookup has passed. Each sender
 * builds a ParamEvent<string> holding a fixed event name and passes it to one node's
 * StateMachine.SendEvent, either inside a lambda given to ContextMarshaller with Game or directly
 * on the caller's thread. Dispose unhooks the same eight handlers before the base teardown runs,
 * while the public events keep their subscribers.
 */
using System;

using MetroLog;

using Pulse;
using Pulse.Scene;
using Pulse.Components;
using Pulse.Events;

using Solrivex.Common.View;
using Solrivex.Common;

namespace Solrivex.FeaturePlugins.Pirates.BaseViews {
    /// <summary>
    /// Wraps one scene subtree of the treasure hunt. The constructor adds the given root as a
    /// child, finds every named node this view drives and exposes them as read-only properties.
    /// Each state machine event has two senders: a plain one that always marshals asynchronously,
    /// and a _Sync one whose flag can bypass marshalling. Button clicks are passed on as
    /// parameterless Action events. An instance is only ever returned with every node found.
    /// </summary>
    public class RedBeardTreasureViewBase: Node {
        /// <summary>
        /// Every field below is assigned only in InitializeComponent and checked for null there, so
        /// none of them is null once the constructor returns. They are protected, so a subclass
        /// that reassigns one takes over that guarantee. The Clicked handler attached in
        /// InitializeComponent stays on the original button object, and Dispose later detaches from
        /// whatever the field holds then.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Start of the lookup chain for every field after _root, so a scene without "Modes" fails
        /// on this name before any other is checked. Modes_hide and Modes_show send their bare
        /// "hide" and "show" events here, with no node prefix in the string.
        /// </summary>
        protected Node _modes;
        /// <summary>
        /// Target of the fifteen tutorialController_ event names. It is also the lookup start for
        /// both _playBtnTutorial and _tutorialPopupHolder, so those two have to stay inside it in
        /// the scene.
        /// </summary>
        protected Node _tutorialController;
        /// <summary>
        /// A button with its own state machine, driven by the playBtnTutorial_ senders. Its Clicked
        /// is hooked to OnplayBtnTutorialClicked, which raises playBtnTutorialClicked.
        /// </summary>
        protected ButtonNode _playBtnTutorial;
        /// <summary>
        /// Within this class it serves only as the lookup start for _tutorialTimer and is otherwise
        /// handed out through TutorialPopupHolder. No sender here targets it.
        /// </summary>
        protected Node _tutorialPopupHolder;
        /// <summary>
        /// Requested as a BitmapTextNode, and TutorialTimer returns it with that type, so callers
        /// need no cast to reach its text members.
        /// </summary>
        protected BitmapTextNode _tutorialTimer;
        /// <summary>
        /// Receives the hide, show and empty events of the tooltipCannonballs_ senders.
        /// _tooltipCannonballsBtn is looked up under _modes, not under this node, so the button
        /// does not have to sit inside the tooltip in the scene.
        /// </summary>
        protected Node _tooltipCannonballs;
        /// <summary>
        /// Receives all twelve soundsController_ play and stop events. The buttons' own sound_play
        /// and sound_stop go to each button's state machine instead, not here.
        /// </summary>
        protected Node _soundsController;
        /// <summary>
        /// Hooked to OntooltipCannonballsBtnClicked at the end of InitializeComponent and unhooked
        /// in Dispose. Apart from that and the TooltipCannonballsBtn property, nothing in this
        /// class touches it.
        /// </summary>
        protected ButtonNode _tooltipCannonballsBtn;
        /// <summary>
        /// Receives subtract, add and default. It is the lookup start for _addCannonballsTxt, while
        /// _cannonballsTxt is looked up under _modes, so only the added amount has to live inside
        /// the effect node.
        /// </summary>
        protected Node _cannonballsEffectController;
        /// <summary>
        /// Resolved before _cannonballsTxt, so if both texts are missing from the scene the
        /// exception names _addCannonballsTxt.
        /// </summary>
        protected BitmapTextNode _addCannonballsTxt;
        /// <summary>
        /// Looked up under _modes, so it may sit anywhere in that subtree, inside or outside the
        /// effect node.
        /// </summary>
        protected BitmapTextNode _cannonballsTxt;
        /// <summary>
        /// Container for the playBtnController_ show, hide and default events and the lookup start
        /// for _playBtn. _playBtnTutorial belongs to the tutorial branch of the chain, not to this
        /// one.
        /// </summary>
        protected Node _playBtnController;
        /// <summary>
        /// Accepts the same event names as _playBtnTutorial but is a different node, so playBtn_up
        /// changes this button only, and its clicks raise playBtnClicked rather than
        /// playBtnTutorialClicked.
        /// </summary>
        protected ButtonNode _playBtn;
        /// <summary>
        /// Receives hide, blink and default. It is the lookup start for both _roundTxt and
        /// _timerTxt, which are resolved in that order.
        /// </summary>
        protected Node _timerStates;
        /// <summary>
        /// If this text is missing, the exception names _roundTxt, and _timerTxt is never checked.
        /// </summary>
        protected BitmapTextNode _roundTxt;
        /// <summary>
        /// Changing its text sends no timerStates event, and timerStates_timerStates_blink does
        /// nothing to the text here.
        /// </summary>
        protected BitmapTextNode _timerTxt;
        /// <summary>
        /// Has sound_play and sound_stop senders and a Clicked hook, but no up or dis senders like
        /// those of the map buttons and buyBtn.
        /// </summary>
        protected ButtonNode _infoBtn;
        /// <summary>
        /// Its click only logs and raises closeBtnClicked. This class itself neither hides Modes
        /// nor disposes anything in response.
        /// </summary>
        protected ButtonNode _closeBtn;
        /// <summary>
        /// No event is sent to it and no handler is hooked on it, yet its lookup is part of the
        /// chain, so a scene without "piggyFeatureHolder" still fails construction.
        /// </summary>
        protected Node _piggyFeatureHolder;
        /// <summary>
        /// Receives miniPO_show and miniPO_hide and is the lookup start for the three nodes after
        /// it. _priceTxt sits one step further down, under _buyBtn.
        /// </summary>
        protected Node _miniPO;
        /// <summary>
        /// Checked before _loyaltyTxt and _buyBtn, so it is the name reported when all three are
        /// missing.
        /// </summary>
        protected BitmapTextNode _amount;
        /// <summary>
        /// Reachable only through LoyaltyTxt. Nothing in this class sends events to it or sets its
        /// text.
        /// </summary>
        protected BitmapTextNode _loyaltyTxt;
        /// <summary>
        /// Both a button, with dis and up senders and a Clicked hook, and the lookup start for
        /// _priceTxt.
        /// </summary>
        protected ButtonNode _buyBtn;
        /// <summary>
        /// Resolved from _buyBtn rather than from _miniPO, so the price text has to lie inside the
        /// button's subtree.
        /// </summary>
        protected BitmapTextNode _priceTxt;
        /// <summary>
        /// Receives map_next, map_previous and map_current and is the last lookup start. All six
        /// remaining fields are resolved from it.
        /// </summary>
        protected Node _mapController;
        /// <summary>
        /// Map events go to _mapController, not to this node. Callers reach this node only through
        /// MapCurrent.
        /// </summary>
        protected Node _mapCurrent;
        /// <summary>
        /// Like _mapCurrent, it is exposed through MapNext and has no event of its own here.
        /// </summary>
        protected Node _mapNext;
        /// <summary>
        /// Checked after _mapNext, so a scene missing both reports _mapNext.
        /// </summary>
        protected Node _mapPrevious;
        /// <summary>
        /// Its click raises nextMapBtnClicked only. No map_next event is sent unless a subscriber
        /// calls mapController_mapController_map_next.
        /// </summary>
        protected ButtonNode _nextMapBtn;
        /// <summary>
        /// Mirror of _nextMapBtn: a click raises backMapBtnClicked and leaves _mapController
        /// untouched.
        /// </summary>
        protected ButtonNode _backMapBtn;
        /// <summary>
        /// The final lookup. If it fails, every earlier field is already assigned, but none of the
        /// eight Clicked handlers has been attached, because attaching comes after this check.
        /// </summary>
        protected Node _waterController;

        /// <summary>
        /// Returns the node passed to the constructor, not this view. After construction that node
        /// is a child of this view.
        /// </summary>
        public Node SceneRoot {
            get => _root;
        }
        /// <summary>
        /// Handing out the node lets callers send any event to it or change it directly. That skips
        /// both the log line and the marshalling that the Modes_ senders add.
        /// </summary>
        public Node Modes {
            get => _modes;
        }
        /// <summary>
        /// An event name that has no sender in this class can still be sent through this property,
        /// by calling SendEvent on the node's StateMachine.
        /// </summary>
        public Node TutorialController {
            get => _tutorialController;
        }
        /// <summary>
        /// Code that subscribes to Clicked on this button directly gets clicks independently of
        /// playBtnTutorialClicked. Dispose removes only this view's own handler, not such outside
        /// subscriptions.
        /// </summary>
        public ButtonNode PlayBtnTutorial {
            get => _playBtnTutorial;
        }
        public Node TutorialPopupHolder {
            get => _tutorialPopupHolder;
        }
        /// <summary>
        /// First of eight BitmapTextNode properties. This class never sets text on any of them, so
        /// everything they display comes from callers.
        /// </summary>
        public BitmapTextNode TutorialTimer {
            get => _tutorialTimer;
        }
        public Node TooltipCannonballs {
            get => _tooltipCannonballs;
        }
        public Node SoundsController {
            get => _soundsController;
        }
        public ButtonNode TooltipCannonballsBtn {
            get => _tooltipCannonballsBtn;
        }
        public Node CannonballsEffectController {
            get => _cannonballsEffectController;
        }
        public BitmapTextNode AddCannonballsTxt {
            get => _addCannonballsTxt;
        }
        public BitmapTextNode CannonballsTxt {
            get => _cannonballsTxt;
        }
        public Node PlayBtnController {
            get => _playBtnController;
        }
        /// <summary>
        /// Returns the button that the playBtn_ senders target. Because the sender lambdas read the
        /// field when they run, a subclass that reassigns _playBtn moves both this property and
        /// those sends to the new button.
        /// </summary>
        public ButtonNode PlayBtn {
            get => _playBtn;
        }
        public Node TimerStates {
            get => _timerStates;
        }
        public BitmapTextNode RoundTxt {
            get => _roundTxt;
        }
        public BitmapTextNode TimerTxt {
            get => _timerTxt;
        }
        /// <summary>
        /// The returned button keeps this view's Clicked handler attached until Dispose runs.
        /// </summary>
        public ButtonNode InfoBtn {
            get => _infoBtn;
        }
        public ButtonNode CloseBtn {
            get => _closeBtn;
        }
        /// <summary>
        /// The only way to reach this node from outside, since no member of this class acts on it.
        /// </summary>
        public Node PiggyFeatureHolder {
            get => _piggyFeatureHolder;
        }
        public Node MiniPO {
            get => _miniPO;
        }
        public BitmapTextNode Amount {
            get => _amount;
        }
        public BitmapTextNode LoyaltyTxt {
            get => _loyaltyTxt;
        }
        public ButtonNode BuyBtn {
            get => _buyBtn;
        }
        public BitmapTextNode PriceTxt {
            get => _priceTxt;
        }
        /// <summary>
        /// Sending map events through this node directly skips the senders' logging. The
        /// mapController_ senders are the logged path.
        /// </summary>
        public Node MapController {
            get => _mapController;
        }
        public Node MapCurrent {
            get => _mapCurrent;
        }
        public Node MapNext {
            get => _mapNext;
        }
        public Node MapPrevious {
            get => _mapPrevious;
        }
        public ButtonNode NextMapBtn {
            get => _nextMapBtn;
        }
        public ButtonNode BackMapBtn {
            get => _backMapBtn;
        }
        /// <summary>
        /// No sender or handler in this class uses this node. Any event for it from outside has to
        /// go through this property.
        /// </summary>
        public Node WaterController {
            get => _waterController;
        }

        /// <summary>
        /// root must not be null. root.Game and root.ContentManager are read for the base call
        /// before the body runs, so a null root ends in a NullReferenceException, not a
        /// ViewVerificationException.
        /// </summary>
        public RedBeardTreasureViewBase(Node root): base(root.Game, root.ContentManager) {
            // Written before the bounds copy and the lookups, so a build that fails verification
            // still leaves this line in the log.
            Log.Trace("Constructor");
            
            // This view takes root's rectangle as its own, so code that sizes this view sees the
            // scene root's bounds. The copy is made once, and later changes to root's rectangle
            // are not followed here.
            BoundingRect = root.BoundingRect;
            // root is attached before the lookups run. If a lookup throws, root has already been
            // added to this node when the exception leaves the constructor, and no instance is
            // returned.
            AddChild(root);
            
            // Runs last. Every property, every sender and every click event depends on it
            // completing.
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only a trace line. Initialization itself is left to the base class.
        /// </summary>
        protected override void OnInitialize() {
            // The trace comes before the base call, so the log shows the method was entered even
            // if base.OnInitialize throws.
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Adds only a trace line. Deinitialization itself is left to the base class.
        /// </summary>
        protected override void OnDeinitialize() {
            // As in OnInitialize, the trace comes before the base call.
            Log.Trace("OnDeinitialize");
            // Click handlers are not detached here. They stay on the buttons after
            // deinitialization until Dispose runs.
            base.OnDeinitialize();
        }

        /// <summary>
        /// The lookups form a chain, and each search starts at a node found on an earlier line.
        /// Modes is searched under root, most nodes under Modes, tutorialTimer under
        /// tutorialPopupHolder, addCannonballsTxt under cannonballsEffectController, roundTxt and
        /// timerTxt under timerStates, amount, loyaltyTxt and buyBtn under miniPO, priceTxt under
        /// buyBtn, and the map nodes, both map buttons and waterController under mapController. A
        /// node therefore has to stay under that parent in the scene, and a reorder here has to
        /// keep every parent ahead of its children. The first lookup that returns null throws
        /// ViewVerificationException, and no later node is checked. The message names the field
        /// rather than the scene name, so a missing "priceTxt" reports "Can not find field
        /// _priceTxt". Click handlers are attached only after the last lookup succeeds, so a failed
        /// build leaves no handler of this view on any button.
        /// </summary>
        private void InitializeComponent(Node root) {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if( _modes == null ) throw new ViewVerificationException("Can not find field _modes");

            _tutorialController = _modes.BfSearch<Node>("tutorialController");
            if( _tutorialController == null ) throw new ViewVerificationException("Can not find field _tutorialController");

            _playBtnTutorial = _tutorialController.BfSearch<ButtonNode>("playBtnTutorial");
            if( _playBtnTutorial == null ) throw new ViewVerificationException("Can not find field _playBtnTutorial");

            _tutorialPopupHolder = _tutorialController.BfSearch<Node>("tutorialPopupHolder");
            if( _tutorialPopupHolder == null ) throw new ViewVerificationException("Can not find field _tutorialPopupHolder");

            _tutorialTimer = _tutorialPopupHolder.BfSearch<BitmapTextNode>("tutorialTimer");
            if( _tutorialTimer == null ) throw new ViewVerificationException("Can not find field _tutorialTimer");

            _tooltipCannonballs = _modes.BfSearch<Node>("tooltipCannonballs");
            if( _tooltipCannonballs == null ) throw new ViewVerificationException("Can not find field _tooltipCannonballs");

            _soundsController = _modes.BfSearch<Node>("soundsController");
            if( _soundsController == null ) throw new ViewVerificationException("Can not find field _soundsController");

            _tooltipCannonballsBtn = _modes.BfSearch<ButtonNode>("tooltipCannonballsBtn");
            if( _tooltipCannonballsBtn == null ) throw new ViewVerificationException("Can not find field _tooltipCannonballsBtn");

            _cannonballsEffectController = _modes.BfSearch<Node>("cannonballsEffectController");
            if( _cannonballsEffectController == null ) throw new ViewVerificationException("Can not find field _cannonballsEffectController");

            _addCannonballsTxt = _cannonballsEffectController.BfSearch<BitmapTextNode>("addCannonballsTxt");
            if( _addCannonballsTxt == null ) throw new ViewVerificationException("Can not find field _addCannonballsTxt");

            _cannonballsTxt = _modes.BfSearch<BitmapTextNode>("cannonballsTxt");
            if( _cannonballsTxt == null ) throw new ViewVerificationException("Can not find field _cannonballsTxt");

            _playBtnController = _modes.BfSearch<Node>("playBtnController");
            if( _playBtnController == null ) throw new ViewVerificationException("Can not find field _playBtnController");

            _playBtn = _playBtnController.BfSearch<ButtonNode>("playBtn");
            if( _playBtn == null ) throw new ViewVerificationException("Can not find field _playBtn");

            _timerStates = _modes.BfSearch<Node>("timerStates");
            if( _timerStates == null ) throw new ViewVerificationException("Can not find field _timerStates");

            _roundTxt = _timerStates.BfSearch<BitmapTextNode>("roundTxt");
            if( _roundTxt == null ) throw new ViewVerificationException("Can not find field _roundTxt");

            _timerTxt = _timerStates.BfSearch<BitmapTextNode>("timerTxt");
            if( _timerTxt == null ) throw new ViewVerificationException("Can not find field _timerTxt");

            _infoBtn = _modes.BfSearch<ButtonNode>("infoBtn");
            if( _infoBtn == null ) throw new ViewVerificationException("Can not find field _infoBtn");

            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
            if( _closeBtn == null ) throw new ViewVerificationException("Can not find field _closeBtn");

            _piggyFeatureHolder = _modes.BfSearch<Node>("piggyFeatureHolder");
            if( _piggyFeatureHolder == null ) throw new ViewVerificationException("Can not find field _piggyFeatureHolder");

            _miniPO = _modes.BfSearch<Node>("miniPO");
            if( _miniPO == null ) throw new ViewVerificationException("Can not find field _miniPO");

            _amount = _miniPO.BfSearch<BitmapTextNode>("amount");
            if( _amount == null ) throw new ViewVerificationException("Can not find field _amount");

            _loyaltyTxt = _miniPO.BfSearch<BitmapTextNode>("loyaltyTxt");
            if( _loyaltyTxt == null ) throw new ViewVerificationException("Can not find field _loyaltyTxt");

            _buyBtn = _miniPO.BfSearch<ButtonNode>("buyBtn");
            if( _buyBtn == null ) throw new ViewVerificationException("Can not find field _buyBtn");

            _priceTxt = _buyBtn.BfSearch<BitmapTextNode>("priceTxt");
            if( _priceTxt == null ) throw new ViewVerificationException("Can not find field _priceTxt");

            _mapController = _modes.BfSearch<Node>("mapController");
            if( _mapController == null ) throw new ViewVerificationException("Can not find field _mapController");

            _mapCurrent = _mapController.BfSearch<Node>("mapCurrent");
            if( _mapCurrent == null ) throw new ViewVerificationException("Can not find field _mapCurrent");

            _mapNext = _mapController.BfSearch<Node>("mapNext");
            if( _mapNext == null ) throw new ViewVerificationException("Can not find field _mapNext");

            _mapPrevious = _mapController.BfSearch<Node>("mapPrevious");
            if( _mapPrevious == null ) throw new ViewVerificationException("Can not find field _mapPrevious");

            _nextMapBtn = _mapController.BfSearch<ButtonNode>("nextMapBtn");
            if( _nextMapBtn == null ) throw new ViewVerificationException("Can not find field _nextMapBtn");

            _backMapBtn = _mapController.BfSearch<ButtonNode>("backMapBtn");
            if( _backMapBtn == null ) throw new ViewVerificationException("Can not find field _backMapBtn");

            _waterController = _mapController.BfSearch<Node>("waterController");
            if( _waterController == null ) throw new ViewVerificationException("Can not find field _waterController");

            _playBtnTutorial.Clicked += OnplayBtnTutorialClicked;
            _tooltipCannonballsBtn.Clicked += OntooltipCannonballsBtnClicked;
            _playBtn.Clicked += OnplayBtnClicked;
            _infoBtn.Clicked += OninfoBtnClicked;
            _closeBtn.Clicked += OncloseBtnClicked;
            _buyBtn.Clicked += OnbuyBtnClicked;
            _nextMapBtn.Clicked += OnnextMapBtnClicked;
            _backMapBtn.Clicked += OnbackMapBtnClicked;
        }

        /// <summary>
        /// The log line is written at call time, but the lambda reads _modes only when
        /// ContextMarshaller runs it. If a subclass swaps the field in between, the event goes to
        /// the new node.
        /// </summary>
        public void Modes_hide() {
            Log.Info("Sending event Modes hide");
            // The lambda reads the _modes field, so what it captures is this view, not the node
            // itself.
            ContextMarshaller.MarshalAsync(Game, () => {
                // "hide" has to match an event name of the Modes state machine in the scene. Each
                // event string appears three times per pair: once in the plain sender and once in
                // each branch of the _Sync sender. A rename must change all three, or the senders
                // will drive different transitions. The same holds for every sender pair below.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            });
        }
        /// <summary>
        /// With marshal true, the default, the send goes through ContextMarshaller.Marshal instead
        /// of MarshalAsync. With marshal false the event is sent at once on the calling thread,
        /// ContextMarshaller is not involved and no info line is logged, so those sends do not show
        /// up in the log. Every _Sync method below follows this pattern.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event Modes hide");
                ContextMarshaller.Marshal(Game, () => {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                });
            }
            else {
                // This branch reads _modes at call time and sends directly, with no context switch
                // of any kind.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        /// <summary>
        /// Nothing here stops "show" from being sent twice in a row. How a repeat is treated is up
        /// to the Modes state machine.
        /// </summary>
        public void Modes_show() {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, () => {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            });
        }
        /// <summary>
        /// Worked case: Modes_show_Sync() logs and hands the lambda to ContextMarshaller.Marshal.
        /// Modes_show_Sync(false) sends "show" at once and writes no log line.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(Game, () => {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
                });
            }
            else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }
        /// <summary>
        /// Tutorial step senders. Each one sends one fixed string to the tutorialController state
        /// machine. The methods are not in step order, and nothing here tracks the current step, so
        /// which step follows which is left entirely to the caller. The node name appears twice in
        /// the method name because the event string itself begins with "tutorialController_".
        /// </summary>
        public void tutorialController_tutorialController_step_0_show() {
            // Steps 0, 4, 6 and 9 have separate show and hide events. Steps 1, 2, 3, 5, 7 and 8
            // have one event each, with no suffix.
            Log.Info("Sending event tutorialController tutorialController_step_0_show");
            ContextMarshaller.MarshalAsync(Game, () => {
                _tutorialController.StateMachine.SendEvent(new ParamEvent<string>("tutorialController_step_0_show"));
            });
        }
        /// <summary>
        /// With marshal true this logs "Sending event tutorialController
        /// tutorialController_step_0_show", which is the node name and the event string joined by a
        /// space.
        /// </summary>
        public void tutorialController_tutorialController_step_0_show_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event tutorialController tutorialController_step_0_show");
                ContextMarshaller.Marshal(Game, () => {
                    _tutorialController.StateMachine.SendEvent(new ParamEvent<string>("tutorialController_step_0_show"));
                });
            }
            else {
                _tutorialController.StateMachine.SendEvent(new ParamEvent<string>("tutorialController_step_0_show"));
            }
        }
        /// <summary>
        /// Undone only by the separate step_6_hide sender. This class keeps no record of whether
        /// step 6 is showing.
        /// </summary>
        public void tutorialController_tutorialController_step_6_show() {
            Log.Info("Sending event tutorialController tutorialController_step_6_show");
            ContextMarshaller.MarshalAsync(Game, () => {
                _tutorialController.StateMachine.SendEvent(new ParamEvent<string>("tutorialController_step_6_show"));
            });
        }
        public void tutorialController_tutorialController_step_6_show_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event tutorialController tutorialController_step_6_show");
                ContextMarshaller.Marshal(Game, () => {
                    _tutorialController.StateMachine.SendEvent(new ParamEvent<string>("tutorialController_step_6_show"));
                });
            }
            else {
                _tutorialController.StateMachine.SendEvent(new ParamEvent<string>("tutorialController_step_6_show"));
            }
        }
        /// <summary>
        /// Sending step_4_hide without an earlier step_4_show is not blocked here. The state
        /// machine decides what that means.
        /// </summary>
        public void tutorialController_tutorialController_step_4_hide() {
            Log.Info("Sending event tutorialController tutorialController_step_4_hide");
            ContextMarshaller.MarshalAsync(Game, () => {
                _tutorialController.StateMachine.SendEvent(new ParamEvent<string>("tutorialController_step_4_hide"));
            });
        }
        public void tutorialController_tutorialController_step_4_hide_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event tutorialController tutorialController_step_4_hide");
                ContextMarshaller.Marshal(Game, () => {
                    _tutorialController.StateMachine.SendEvent(new ParamEvent<string>("tutorialController_step_4_hide"));
                });
            }
            else {
                _tutorialController.StateMachine.SendEvent(new ParamEvent<string>("tutorialController_step_4_hide"));
            }
        }
        /// <summary>
        /// Has no matching hide sender, since the event itself carries no show or hide suffix.
        /// </summary>
        public void tutorialController_tutorialController_step_7() {
            Log.Info("Sending event tutorialController tutorialController_step_7");
            ContextMarshaller.MarshalAsync(Game, () => {
                _tutorialController.StateMachine.SendEvent(new ParamEvent<string>("tutorialController_step_7"));
            });
        }
        public void tutorialController_tutorialController_step_7_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event tutorialController tutorialController_step_7");
                ContextMarshaller.Marshal(Game, () => {
                    _tutorialController.StateMachine.SendEvent(new ParamEvent<string>("tutorialController_step_7"));
                });
            }
            else {
                _tutorialController.StateMachine.SendEvent(new ParamEvent<string>("tutorialController_step_7"));
            }
        }
        /// <summary>
        /// The string is exactly "tutorialController_step_5". The state machine receives only that
        /// text, never the method name.
        /// </summary>
        public void tutorialController_tutorialController_step_5() {
            Log.Info("Sending event tutorialController tutorialController_step_5");
            ContextMarshaller.MarshalAsync(Game, () => {
                _tutorialController.StateMachine.SendEvent(new ParamEvent<string>("tutorialController_step_5"));
            });
        }
        /// <summary>
        /// Example: called from a click subscriber with marshal false, the event is sent before the
        /// subscriber returns, and no log line is written.
        /// </summary>
        public void tutorialController_tutorialController_step_5_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event tutorialController tutorialController_step_5");
                ContextMarshaller.Marshal(Game, () => {
                    _tutorialController.StateMachine.SendEvent(new ParamEvent<string>("tutorialController_step_5"));
                });
            }
            else {
                _tutorialController.StateMachine.SendEvent(new ParamEvent<string>("tutorialController_step_5"));
            }
        }
        /// <summary>
        /// Like every sender here, the only argument given to ParamEvent&lt;string&gt; is the event
        /// name itself.
        /// </summary>
        public void tutorialController_tutorialController_step_8() {
            Log.Info("Sending event tutorialController tutorialController_step_8");
            ContextMarshaller.MarshalAsync(Game, () => {
                _tutorialController.StateMachine.SendEvent(new ParamEvent<string>("tutorialController_step_8"));
            });
        }
        public void tutorialController_tutorialController_step_8_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event tutorialController tutorialController_step_8");
                ContextMarshaller.Marshal(Game, () => {
                    _tutorialController.StateMachine.SendEvent(new ParamEvent<string>("tutorialController_step_8"));
                });
            }
            else {
                _tutorialController.StateMachine.SendEvent(new ParamEvent<string>("tutorialController_step_8"));
            }
        }
        /// <summary>
        /// Sends step 3 to the same state machine as every other step. No sender targets
        /// _tutorialPopupHolder or _tutorialTimer directly.
        /// </summary>
        public void tutorialController_tutorialController_step_3() {
            Log.Info("Sending event tutorialController tutorialController_step_3");
            ContextMarshaller.MarshalAsync(Game, () => {
                _tutorialController.StateMachine.SendEvent(new ParamEvent<string>("tutorialController_step_3"));
            });
        }
        public void tutorialController_tutorialController_step_3_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event tutorialController tutorialController_step_3");
                ContextMarshaller.Marshal(Game, () => {
                    _tutorialController.StateMachine.SendEvent(new ParamEvent<string>("tutorialController_step_3"));
                });
            }
            else {
                _tutorialController.StateMachine.SendEvent(new ParamEvent<string>("tutorialController_step_3"));
            }
        }
        /// <summary>
        /// Step 2 can be sent at any time. No earlier step is checked first.
        /// </summary>
        public void tutorialController_tutorialController_step_2() {
            Log.Info("Sending event tutorialController tutorialController_step_2");
            ContextMarshaller.MarshalAsync(Game, () => {
                _tutorialController.StateMachine.SendEvent(new ParamEvent<string>("tutorialController_step_2"));
            });
        }
        public void tutorialController_tutorialController_step_2_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event tutorialController tutorialController_step_2");
                ContextMarshaller.Marshal(Game, () => {
                    _tutorialController.StateMachine.SendEvent(new ParamEvent<string>("tutorialController_step_2"));
                });
            }
            else {
                _tutorialController.StateMachine.SendEvent(new ParamEvent<string>("tutorialController_step_2"));
            }
        }
        /// <summary>
        /// The plain sender always goes through MarshalAsync. The _Sync variant below is the one to
        /// call when the send must avoid MarshalAsync.
        /// </summary>
        public void tutorialController_tutorialController_step_1() {
            Log.Info("Sending event tutorialController tutorialController_step_1");
            ContextMarshaller.MarshalAsync(Game, () => {
                _tutorialController.StateMachine.SendEvent(new ParamEvent<string>("tutorialController_step_1"));
            });
        }
        public void tutorialController_tutorialController_step_1_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event tutorialController tutorialController_step_1");
                ContextMarshaller.Marshal(Game, () => {
                    _tutorialController.StateMachine.SendEvent(new ParamEvent<string>("tutorialController_step_1"));
                });
            }
            else {
                _tutorialController.StateMachine.SendEvent(new ParamEvent<string>("tutorialController_step_1"));
            }
        }
        /// <summary>
        /// Hide counterpart of step_0_show. The two strings differ only in their suffix, so
        /// renaming step 0 means changing six string copies across both pairs.
        /// </summary>
        public void tutorialController_tutorialController_step_0_hide() {
            Log.Info("Sending event tutorialController tutorialController_step_0_hide");
            ContextMarshaller.MarshalAsync(Game, () => {
                _tutorialController.StateMachine.SendEvent(new ParamEvent<string>("tutorialController_step_0_hide"));
            });
        }
        public void tutorialController_tutorialController_step_0_hide_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event tutorialController tutorialController_step_0_hide");
                ContextMarshaller.Marshal(Game, () => {
                    _tutorialController.StateMachine.SendEvent(new ParamEvent<string>("tutorialController_step_0_hide"));
                });
            }
            else {
                _tutorialController.StateMachine.SendEvent(new ParamEvent<string>("tutorialController_step_0_hide"));
            }
        }
        /// <summary>
        /// Show event for step 4, the counterpart of the step_4_hide sender further up.
        /// </summary>
        public void tutorialController_tutorialController_step_4_show() {
            Log.Info("Sending event tutorialController tutorialController_step_4_show");
            ContextMarshaller.MarshalAsync(Game, () => {
                _tutorialController.StateMachine.SendEvent(new ParamEvent<string>("tutorialController_step_4_show"));
            });
        }
        public void tutorialController_tutorialController_step_4_show_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event tutorialController tutorialController_step_4_show");
                ContextMarshaller.Marshal(Game, () => {
                    _tutorialController.StateMachine.SendEvent(new ParamEvent<string>("tutorialController_step_4_show"));
                });
            }
            else {
                _tutorialController.StateMachine.SendEvent(new ParamEvent<string>("tutorialController_step_4_show"));
            }
        }
        /// <summary>
        /// Together with step_9_hide, this is the highest step number that has a sender here.
        /// </summary>
        public void tutorialController_tutorialController_step_9_show() {
            Log.Info("Sending event tutorialController tutorialController_step_9_show");
            ContextMarshaller.MarshalAsync(Game, () => {
                _tutorialController.StateMachine.SendEvent(new ParamEvent<string>("tutorialController_step_9_show"));
            });
        }
        public void tutorialController_tutorialController_step_9_show_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event tutorialController tutorialController_step_9_show");
                ContextMarshaller.Marshal(Game, () => {
                    _tutorialController.StateMachine.SendEvent(new ParamEvent<string>("tutorialController_step_9_show"));
                });
            }
            else {
                _tutorialController.StateMachine.SendEvent(new ParamEvent<string>("tutorialController_step_9_show"));
            }
        }
        /// <summary>
        /// Hide for step 6. Nothing in this class ties it to an earlier step_6_show.
        /// </summary>
        public void tutorialController_tutorialController_step_6_hide() {
            Log.Info("Sending event tutorialController tutorialController_step_6_hide");
            ContextMarshaller.MarshalAsync(Game, () => {
                _tutorialController.StateMachine.SendEvent(new ParamEvent<string>("tutorialController_step_6_hide"));
            });
        }
        public void tutorialController_tutorialController_step_6_hide_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event tutorialController tutorialController_step_6_hide");
                ContextMarshaller.Marshal(Game, () => {
                    _tutorialController.StateMachine.SendEvent(new ParamEvent<string>("tutorialController_step_6_hide"));
                });
            }
            else {
                _tutorialController.StateMachine.SendEvent(new ParamEvent<string>("tutorialController_step_6_hide"));
            }
        }
        /// <summary>
        /// Hide for step 9. As with every hide here, the nodes found under _tutorialController
        /// receive nothing directly.
        /// </summary>
        public void tutorialController_tutorialController_step_9_hide() {
            Log.Info("Sending event tutorialController tutorialController_step_9_hide");
            ContextMarshaller.MarshalAsync(Game, () => {
                _tutorialController.StateMachine.SendEvent(new ParamEvent<string>("tutorialController_step_9_hide"));
            });
        }
        public void tutorialController_tutorialController_step_9_hide_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event tutorialController tutorialController_step_9_hide");
                ContextMarshaller.Marshal(Game, () => {
                    _tutorialController.StateMachine.SendEvent(new ParamEvent<string>("tutorialController_step_9_hide"));
                });
            }
            else {
                _tutorialController.StateMachine.SendEvent(new ParamEvent<string>("tutorialController_step_9_hide"));
            }
        }
        /// <summary>
        /// "tutorialController_empty" is an event like the step events. This class gives it no
        /// special handling.
        /// </summary>
        public void tutorialController_tutorialController_empty() {
            Log.Info("Sending event tutorialController tutorialController_empty");
            ContextMarshaller.MarshalAsync(Game, () => {
                _tutorialController.StateMachine.SendEvent(new ParamEvent<string>("tutorialController_empty"));
            });
        }
        public void tutorialController_tutorialController_empty_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event tutorialController tutorialController_empty");
                ContextMarshaller.Marshal(Game, () => {
                    _tutorialController.StateMachine.SendEvent(new ParamEvent<string>("tutorialController_empty"));
                });
            }
            else {
                _tutorialController.StateMachine.SendEvent(new ParamEvent<string>("tutorialController_empty"));
            }
        }
        /// <summary>
        /// playBtnTutorial and playBtn accept the same event names: "upnoHealth", "upnoCannonball",
        /// "up", "sound_play" and "sound_stop". Each pair sends only to its own button's state
        /// machine, so driving one button never changes the other.
        /// </summary>
        public void playBtnTutorial_upnoHealth() {
            // upnoHealth, upnoCannonball and up are separate events that the caller picks between.
            // Nothing here reads a health or cannonball value to choose one.
            Log.Info("Sending event playBtnTutorial upnoHealth");
            ContextMarshaller.MarshalAsync(Game, () => {
                _playBtnTutorial.StateMachine.SendEvent(new ParamEvent<string>("upnoHealth"));
            });
        }
        public void playBtnTutorial_upnoHealth_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event playBtnTutorial upnoHealth");
                ContextMarshaller.Marshal(Game, () => {
                    _playBtnTutorial.StateMachine.SendEvent(new ParamEvent<string>("upnoHealth"));
                });
            }
            else {
                _playBtnTutorial.StateMachine.SendEvent(new ParamEvent<string>("upnoHealth"));
            }
        }
        /// <summary>
        /// Sent only on request. This class reads no cannonball count and never switches the button
        /// to this state by itself.
        /// </summary>
        public void playBtnTutorial_upnoCannonball() {
            Log.Info("Sending event playBtnTutorial upnoCannonball");
            ContextMarshaller.MarshalAsync(Game, () => {
                _playBtnTutorial.StateMachine.SendEvent(new ParamEvent<string>("upnoCannonball"));
            });
        }
        public void playBtnTutorial_upnoCannonball_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event playBtnTutorial upnoCannonball");
                ContextMarshaller.Marshal(Game, () => {
                    _playBtnTutorial.StateMachine.SendEvent(new ParamEvent<string>("upnoCannonball"));
                });
            }
            else {
                _playBtnTutorial.StateMachine.SendEvent(new ParamEvent<string>("upnoCannonball"));
            }
        }
        /// <summary>
        /// "up" is also an event name for buyBtn and the map buttons, but each sender is bound to
        /// its own field, so this one reaches _playBtnTutorial only.
        /// </summary>
        public void playBtnTutorial_up() {
            Log.Info("Sending event playBtnTutorial up");
            ContextMarshaller.MarshalAsync(Game, () => {
                _playBtnTutorial.StateMachine.SendEvent(new ParamEvent<string>("up"));
            });
        }
        public void playBtnTutorial_up_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event playBtnTutorial up");
                ContextMarshaller.Marshal(Game, () => {
                    _playBtnTutorial.StateMachine.SendEvent(new ParamEvent<string>("up"));
                });
            }
            else {
                _playBtnTutorial.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        /// <summary>
        /// sound_play and sound_stop are separate events. Nothing here records whether a sound is
        /// playing, and a stop with no earlier play is still sent.
        /// </summary>
        public void playBtnTutorial_sound_play() {
            Log.Info("Sending event playBtnTutorial sound_play");
            ContextMarshaller.MarshalAsync(Game, () => {
                _playBtnTutorial.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
            });
        }
        public void playBtnTutorial_sound_play_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event playBtnTutorial sound_play");
                ContextMarshaller.Marshal(Game, () => {
                    _playBtnTutorial.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
                });
            }
            else {
                _playBtnTutorial.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
            }
        }
        /// <summary>
        /// Stop event for this button's own state machine. It does not touch soundsController,
        /// which has its own sound events.
        /// </summary>
        public void playBtnTutorial_sound_stop() {
            Log.Info("Sending event playBtnTutorial sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => {
                _playBtnTutorial.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
            });
        }
        public void playBtnTutorial_sound_stop_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event playBtnTutorial sound_stop");
                ContextMarshaller.Marshal(Game, () => {
                    _playBtnTutorial.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
                });
            }
            else {
                _playBtnTutorial.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
            }
        }
        /// <summary>
        /// These events go to the tooltip node. tooltipCannonballsBtn has no sender of its own, and
        /// its click only raises tooltipCannonballsBtnClicked. The tooltip changes only when a
        /// subscriber calls one of these senders.
        /// </summary>
        public void tooltipCannonballs_tooltipCannonballs_hide() {
            Log.Info("Sending event tooltipCannonballs tooltipCannonballs_hide");
            ContextMarshaller.MarshalAsync(Game, () => {
                _tooltipCannonballs.StateMachine.SendEvent(new ParamEvent<string>("tooltipCannonballs_hide"));
            });
        }
        public void tooltipCannonballs_tooltipCannonballs_hide_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event tooltipCannonballs tooltipCannonballs_hide");
                ContextMarshaller.Marshal(Game, () => {
                    _tooltipCannonballs.StateMachine.SendEvent(new ParamEvent<string>("tooltipCannonballs_hide"));
                });
            }
            else {
                _tooltipCannonballs.StateMachine.SendEvent(new ParamEvent<string>("tooltipCannonballs_hide"));
            }
        }
        /// <summary>
        /// Show counterpart to tooltipCannonballs_hide. Nothing here hides the tooltip again after
        /// a delay.
        /// </summary>
        public void tooltipCannonballs_tooltipCannonballs_show() {
            Log.Info("Sending event tooltipCannonballs tooltipCannonballs_show");
            ContextMarshaller.MarshalAsync(Game, () => {
                _tooltipCannonballs.StateMachine.SendEvent(new ParamEvent<string>("tooltipCannonballs_show"));
            });
        }
        public void tooltipCannonballs_tooltipCannonballs_show_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event tooltipCannonballs tooltipCannonballs_show");
                ContextMarshaller.Marshal(Game, () => {
                    _tooltipCannonballs.StateMachine.SendEvent(new ParamEvent<string>("tooltipCannonballs_show"));
                });
            }
            else {
                _tooltipCannonballs.StateMachine.SendEvent(new ParamEvent<string>("tooltipCannonballs_show"));
            }
        }
        /// <summary>
        /// "empty" is a third event beside show and hide, and it is sent exactly like them.
        /// </summary>
        public void tooltipCannonballs_tooltipCannonballs_empty() {
            Log.Info("Sending event tooltipCannonballs tooltipCannonballs_empty");
            ContextMarshaller.MarshalAsync(Game, () => {
                _tooltipCannonballs.StateMachine.SendEvent(new ParamEvent<string>("tooltipCannonballs_empty"));
            });
        }
        public void tooltipCannonballs_tooltipCannonballs_empty_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event tooltipCannonballs tooltipCannonballs_empty");
                ContextMarshaller.Marshal(Game, () => {
                    _tooltipCannonballs.StateMachine.SendEvent(new ParamEvent<string>("tooltipCannonballs_empty"));
                });
            }
            else {
                _tooltipCannonballs.StateMachine.SendEvent(new ParamEvent<string>("tooltipCannonballs_empty"));
            }
        }
        /// <summary>
        /// explosion, explosion_1, explosion_defeat, shot, shot_1 and bg each have their own play
        /// and stop event on soundsController. This class never sends a stop by itself and keeps no
        /// pairing between the play and stop events.
        /// </summary>
        public void soundsController_soundsController_explosion_1_play() {
            Log.Info("Sending event soundsController soundsController_explosion_1_play");
            ContextMarshaller.MarshalAsync(Game, () => {
                _soundsController.StateMachine.SendEvent(new ParamEvent<string>("soundsController_explosion_1_play"));
            });
        }
        public void soundsController_soundsController_explosion_1_play_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event soundsController soundsController_explosion_1_play");
                ContextMarshaller.Marshal(Game, () => {
                    _soundsController.StateMachine.SendEvent(new ParamEvent<string>("soundsController_explosion_1_play"));
                });
            }
            else {
                _soundsController.StateMachine.SendEvent(new ParamEvent<string>("soundsController_explosion_1_play"));
            }
        }
        /// <summary>
        /// Stop for the explosion_1 event. The plain explosion events have separate names and are
        /// not sent from here.
        /// </summary>
        public void soundsController_soundsController_explosion_1_stop() {
            Log.Info("Sending event soundsController soundsController_explosion_1_stop");
            ContextMarshaller.MarshalAsync(Game, () => {
                _soundsController.StateMachine.SendEvent(new ParamEvent<string>("soundsController_explosion_1_stop"));
            });
        }
        public void soundsController_soundsController_explosion_1_stop_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event soundsController soundsController_explosion_1_stop");
                ContextMarshaller.Marshal(Game, () => {
                    _soundsController.StateMachine.SendEvent(new ParamEvent<string>("soundsController_explosion_1_stop"));
                });
            }
            else {
                _soundsController.StateMachine.SendEvent(new ParamEvent<string>("soundsController_explosion_1_stop"));
            }
        }
        /// <summary>
        /// "soundsController_explosion_play" and "soundsController_explosion_1_play" differ only by
        /// "_1", so one mistyped string would drive the other sound.
        /// </summary>
        public void soundsController_soundsController_explosion_play() {
            Log.Info("Sending event soundsController soundsController_explosion_play");
            ContextMarshaller.MarshalAsync(Game, () => {
                _soundsController.StateMachine.SendEvent(new ParamEvent<string>("soundsController_explosion_play"));
            });
        }
        public void soundsController_soundsController_explosion_play_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event soundsController soundsController_explosion_play");
                ContextMarshaller.Marshal(Game, () => {
                    _soundsController.StateMachine.SendEvent(new ParamEvent<string>("soundsController_explosion_play"));
                });
            }
            else {
                _soundsController.StateMachine.SendEvent(new ParamEvent<string>("soundsController_explosion_play"));
            }
        }
        /// <summary>
        /// Stop for the plain explosion event. explosion_defeat has its own stop sender.
        /// </summary>
        public void soundsController_soundsController_explosion_stop() {
            Log.Info("Sending event soundsController soundsController_explosion_stop");
            ContextMarshaller.MarshalAsync(Game, () => {
                _soundsController.StateMachine.SendEvent(new ParamEvent<string>("soundsController_explosion_stop"));
            });
        }
        public void soundsController_soundsController_explosion_stop_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event soundsController soundsController_explosion_stop");
                ContextMarshaller.Marshal(Game, () => {
                    _soundsController.StateMachine.SendEvent(new ParamEvent<string>("soundsController_explosion_stop"));
                });
            }
            else {
                _soundsController.StateMachine.SendEvent(new ParamEvent<string>("soundsController_explosion_stop"));
            }
        }
        /// <summary>
        /// shot and shot_1 follow the same split as explosion and explosion_1: two independent play
        /// and stop pairs.
        /// </summary>
        public void soundsController_soundsController_shot_play() {
            Log.Info("Sending event soundsController soundsController_shot_play");
            ContextMarshaller.MarshalAsync(Game, () => {
                _soundsController.StateMachine.SendEvent(new ParamEvent<string>("soundsController_shot_play"));
            });
        }
        public void soundsController_soundsController_shot_play_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event soundsController soundsController_shot_play");
                ContextMarshaller.Marshal(Game, () => {
                    _soundsController.StateMachine.SendEvent(new ParamEvent<string>("soundsController_shot_play"));
                });
            }
            else {
                _soundsController.StateMachine.SendEvent(new ParamEvent<string>("soundsController_shot_play"));
            }
        }
        /// <summary>
        /// Stop counterpart of shot_play. Sending it without an earlier shot_play is passed on
        /// unchanged.
        /// </summary>
        public void soundsController_soundsController_shot_stop() {
            Log.Info("Sending event soundsController soundsController_shot_stop");
            ContextMarshaller.MarshalAsync(Game, () => {
                _soundsController.StateMachine.SendEvent(new ParamEvent<string>("soundsController_shot_stop"));
            });
        }
        public void soundsController_soundsController_shot_stop_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event soundsController soundsController_shot_stop");
                ContextMarshaller.Marshal(Game, () => {
                    _soundsController.StateMachine.SendEvent(new ParamEvent<string>("soundsController_shot_stop"));
                });
            }
            else {
                _soundsController.StateMachine.SendEvent(new ParamEvent<string>("soundsController_shot_stop"));
            }
        }
        /// <summary>
        /// Defeat variant of the explosion sound, with its own play and stop names.
        /// </summary>
        public void soundsController_soundsController_explosion_defeat_play() {
            Log.Info("Sending event soundsController soundsController_explosion_defeat_play");
            ContextMarshaller.MarshalAsync(Game, () => {
                _soundsController.StateMachine.SendEvent(new ParamEvent<string>("soundsController_explosion_defeat_play"));
            });
        }
        public void soundsController_soundsController_explosion_defeat_play_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event soundsController soundsController_explosion_defeat_play");
                ContextMarshaller.Marshal(Game, () => {
                    _soundsController.StateMachine.SendEvent(new ParamEvent<string>("soundsController_explosion_defeat_play"));
                });
            }
            else {
                _soundsController.StateMachine.SendEvent(new ParamEvent<string>("soundsController_explosion_defeat_play"));
            }
        }
        public void soundsController_soundsController_explosion_defeat_stop() {
            Log.Info("Sending event soundsController soundsController_explosion_defeat_stop");
            ContextMarshaller.MarshalAsync(Game, () => {
                _soundsController.StateMachine.SendEvent(new ParamEvent<string>("soundsController_explosion_defeat_stop"));
            });
        }
        public void soundsController_soundsController_explosion_defeat_stop_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event soundsController soundsController_explosion_defeat_stop");
                ContextMarshaller.Marshal(Game, () => {
                    _soundsController.StateMachine.SendEvent(new ParamEvent<string>("soundsController_explosion_defeat_stop"));
                });
            }
            else {
                _soundsController.StateMachine.SendEvent(new ParamEvent<string>("soundsController_explosion_defeat_stop"));
            }
        }
        /// <summary>
        /// The bg stop sender comes before its play sender here. Calling bg_stop first is passed on
        /// like any other event.
        /// </summary>
        public void soundsController_soundsController_bg_stop() {
            Log.Info("Sending event soundsController soundsController_bg_stop");
            ContextMarshaller.MarshalAsync(Game, () => {
                _soundsController.StateMachine.SendEvent(new ParamEvent<string>("soundsController_bg_stop"));
            });
        }
        public void soundsController_soundsController_bg_stop_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event soundsController soundsController_bg_stop");
                ContextMarshaller.Marshal(Game, () => {
                    _soundsController.StateMachine.SendEvent(new ParamEvent<string>("soundsController_bg_stop"));
                });
            }
            else {
                _soundsController.StateMachine.SendEvent(new ParamEvent<string>("soundsController_bg_stop"));
            }
        }
        /// <summary>
        /// bg_play has no repeat guard, so calling it twice sends the event twice.
        /// </summary>
        public void soundsController_soundsController_bg_play() {
            Log.Info("Sending event soundsController soundsController_bg_play");
            ContextMarshaller.MarshalAsync(Game, () => {
                _soundsController.StateMachine.SendEvent(new ParamEvent<string>("soundsController_bg_play"));
            });
        }
        public void soundsController_soundsController_bg_play_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event soundsController soundsController_bg_play");
                ContextMarshaller.Marshal(Game, () => {
                    _soundsController.StateMachine.SendEvent(new ParamEvent<string>("soundsController_bg_play"));
                });
            }
            else {
                _soundsController.StateMachine.SendEvent(new ParamEvent<string>("soundsController_bg_play"));
            }
        }
        /// <summary>
        /// Second shot variant, paired with the shot_1_stop sender below.
        /// </summary>
        public void soundsController_soundsController_shot_1_play() {
            Log.Info("Sending event soundsController soundsController_shot_1_play");
            ContextMarshaller.MarshalAsync(Game, () => {
                _soundsController.StateMachine.SendEvent(new ParamEvent<string>("soundsController_shot_1_play"));
            });
        }
        public void soundsController_soundsController_shot_1_play_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event soundsController soundsController_shot_1_play");
                ContextMarshaller.Marshal(Game, () => {
                    _soundsController.StateMachine.SendEvent(new ParamEvent<string>("soundsController_shot_1_play"));
                });
            }
            else {
                _soundsController.StateMachine.SendEvent(new ParamEvent<string>("soundsController_shot_1_play"));
            }
        }
        /// <summary>
        /// Last of the soundsController senders. All twelve names start with "soundsController_",
        /// matching the node name.
        /// </summary>
        public void soundsController_soundsController_shot_1_stop() {
            Log.Info("Sending event soundsController soundsController_shot_1_stop");
            ContextMarshaller.MarshalAsync(Game, () => {
                _soundsController.StateMachine.SendEvent(new ParamEvent<string>("soundsController_shot_1_stop"));
            });
        }
        public void soundsController_soundsController_shot_1_stop_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event soundsController soundsController_shot_1_stop");
                ContextMarshaller.Marshal(Game, () => {
                    _soundsController.StateMachine.SendEvent(new ParamEvent<string>("soundsController_shot_1_stop"));
                });
            }
            else {
                _soundsController.StateMachine.SendEvent(new ParamEvent<string>("soundsController_shot_1_stop"));
            }
        }
        /// <summary>
        /// These senders drive only the effect node's state. The numbers shown in addCannonballsTxt
        /// and cannonballsTxt are not touched here and have to be set through the AddCannonballsTxt
        /// and CannonballsTxt properties.
        /// </summary>
        public void cannonballsEffectController_cannonballsEffectController_subtract() {
            Log.Info("Sending event cannonballsEffectController cannonballsEffectController_subtract");
            ContextMarshaller.MarshalAsync(Game, () => {
                _cannonballsEffectController.StateMachine.SendEvent(new ParamEvent<string>("cannonballsEffectController_subtract"));
            });
        }
        /// <summary>
        /// Example: cannonballsEffectController_cannonballsEffectController_subtract_Sync(false)
        /// sends "cannonballsEffectController_subtract" at once and writes no log line.
        /// </summary>
        public void cannonballsEffectController_cannonballsEffectController_subtract_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event cannonballsEffectController cannonballsEffectController_subtract");
                ContextMarshaller.Marshal(Game, () => {
                    _cannonballsEffectController.StateMachine.SendEvent(new ParamEvent<string>("cannonballsEffectController_subtract"));
                });
            }
            else {
                _cannonballsEffectController.StateMachine.SendEvent(new ParamEvent<string>("cannonballsEffectController_subtract"));
            }
        }
        /// <summary>
        /// add and subtract are separate events, not one signed value. The direction comes only
        /// from which sender the caller picks.
        /// </summary>
        public void cannonballsEffectController_cannonballsEffectController_add() {
            Log.Info("Sending event cannonballsEffectController cannonballsEffectController_add");
            ContextMarshaller.MarshalAsync(Game, () => {
                _cannonballsEffectController.StateMachine.SendEvent(new ParamEvent<string>("cannonballsEffectController_add"));
            });
        }
        public void cannonballsEffectController_cannonballsEffectController_add_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event cannonballsEffectController cannonballsEffectController_add");
                ContextMarshaller.Marshal(Game, () => {
                    _cannonballsEffectController.StateMachine.SendEvent(new ParamEvent<string>("cannonballsEffectController_add"));
                });
            }
            else {
                _cannonballsEffectController.StateMachine.SendEvent(new ParamEvent<string>("cannonballsEffectController_add"));
            }
        }
        /// <summary>
        /// default is a third state for the effect node, sent the same way as add and subtract.
        /// </summary>
        public void cannonballsEffectController_cannonballsEffectController_default() {
            Log.Info("Sending event cannonballsEffectController cannonballsEffectController_default");
            ContextMarshaller.MarshalAsync(Game, () => {
                _cannonballsEffectController.StateMachine.SendEvent(new ParamEvent<string>("cannonballsEffectController_default"));
            });
        }
        public void cannonballsEffectController_cannonballsEffectController_default_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event cannonballsEffectController cannonballsEffectController_default");
                ContextMarshaller.Marshal(Game, () => {
                    _cannonballsEffectController.StateMachine.SendEvent(new ParamEvent<string>("cannonballsEffectController_default"));
                });
            }
            else {
                _cannonballsEffectController.StateMachine.SendEvent(new ParamEvent<string>("cannonballsEffectController_default"));
            }
        }
        /// <summary>
        /// playBtnController is the container that playBtn was found under. These events change the
        /// container's state. The button's own state (up, upnoHealth, upnoCannonball) is set with
        /// the playBtn_ senders.
        /// </summary>
        public void playBtnController_playBtnController_show() {
            Log.Info("Sending event playBtnController playBtnController_show");
            ContextMarshaller.MarshalAsync(Game, () => {
                _playBtnController.StateMachine.SendEvent(new ParamEvent<string>("playBtnController_show"));
            });
        }
        public void playBtnController_playBtnController_show_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event playBtnController playBtnController_show");
                ContextMarshaller.Marshal(Game, () => {
                    _playBtnController.StateMachine.SendEvent(new ParamEvent<string>("playBtnController_show"));
                });
            }
            else {
                _playBtnController.StateMachine.SendEvent(new ParamEvent<string>("playBtnController_show"));
            }
        }
        /// <summary>
        /// Hide for the container. As far as this class is concerned, the button inside keeps
        /// whatever state the playBtn_ senders last gave it.
        /// </summary>
        public void playBtnController_playBtnController_hide() {
            Log.Info("Sending event playBtnController playBtnController_hide");
            ContextMarshaller.MarshalAsync(Game, () => {
                _playBtnController.StateMachine.SendEvent(new ParamEvent<string>("playBtnController_hide"));
            });
        }
        public void playBtnController_playBtnController_hide_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event playBtnController playBtnController_hide");
                ContextMarshaller.Marshal(Game, () => {
                    _playBtnController.StateMachine.SendEvent(new ParamEvent<string>("playBtnController_hide"));
                });
            }
            else {
                _playBtnController.StateMachine.SendEvent(new ParamEvent<string>("playBtnController_hide"));
            }
        }
        /// <summary>
        /// default is sent like show and hide. This class does not track which of the three was
        /// sent last.
        /// </summary>
        public void playBtnController_playBtnController_default() {
            Log.Info("Sending event playBtnController playBtnController_default");
            ContextMarshaller.MarshalAsync(Game, () => {
                _playBtnController.StateMachine.SendEvent(new ParamEvent<string>("playBtnController_default"));
            });
        }
        public void playBtnController_playBtnController_default_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event playBtnController playBtnController_default");
                ContextMarshaller.Marshal(Game, () => {
                    _playBtnController.StateMachine.SendEvent(new ParamEvent<string>("playBtnController_default"));
                });
            }
            else {
                _playBtnController.StateMachine.SendEvent(new ParamEvent<string>("playBtnController_default"));
            }
        }
        /// <summary>
        /// Same event name as playBtnTutorial_upnoHealth, sent to _playBtn instead.
        /// </summary>
        public void playBtn_upnoHealth() {
            Log.Info("Sending event playBtn upnoHealth");
            ContextMarshaller.MarshalAsync(Game, () => {
                _playBtn.StateMachine.SendEvent(new ParamEvent<string>("upnoHealth"));
            });
        }
        public void playBtn_upnoHealth_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event playBtn upnoHealth");
                ContextMarshaller.Marshal(Game, () => {
                    _playBtn.StateMachine.SendEvent(new ParamEvent<string>("upnoHealth"));
                });
            }
            else {
                _playBtn.StateMachine.SendEvent(new ParamEvent<string>("upnoHealth"));
            }
        }
        public void playBtn_upnoCannonball() {
            Log.Info("Sending event playBtn upnoCannonball");
            ContextMarshaller.MarshalAsync(Game, () => {
                _playBtn.StateMachine.SendEvent(new ParamEvent<string>("upnoCannonball"));
            });
        }
        public void playBtn_upnoCannonball_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event playBtn upnoCannonball");
                ContextMarshaller.Marshal(Game, () => {
                    _playBtn.StateMachine.SendEvent(new ParamEvent<string>("upnoCannonball"));
                });
            }
            else {
                _playBtn.StateMachine.SendEvent(new ParamEvent<string>("upnoCannonball"));
            }
        }
        /// <summary>
        /// Example: after playBtn_upnoCannonball, a later playBtn_up sends "up" to the same state
        /// machine. Whether that leaves the upnoCannonball state is up to the scene.
        /// </summary>
        public void playBtn_up() {
            Log.Info("Sending event playBtn up");
            ContextMarshaller.MarshalAsync(Game, () => {
                _playBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            });
        }
        public void playBtn_up_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event playBtn up");
                ContextMarshaller.Marshal(Game, () => {
                    _playBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
                });
            }
            else {
                _playBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        /// <summary>
        /// Sound event for _playBtn. The tutorial button's sound needs playBtnTutorial_sound_play
        /// instead.
        /// </summary>
        public void playBtn_sound_play() {
            Log.Info("Sending event playBtn sound_play");
            ContextMarshaller.MarshalAsync(Game, () => {
                _playBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
            });
        }
        public void playBtn_sound_play_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event playBtn sound_play");
                ContextMarshaller.Marshal(Game, () => {
                    _playBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
                });
            }
            else {
                _playBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
            }
        }
        public void playBtn_sound_stop() {
            Log.Info("Sending event playBtn sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => {
                _playBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
            });
        }
        public void playBtn_sound_stop_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event playBtn sound_stop");
                ContextMarshaller.Marshal(Game, () => {
                    _playBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
                });
            }
            else {
                _playBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
            }
        }
        /// <summary>
        /// timerStates is the parent of roundTxt and timerTxt. These senders change its state only;
        /// the texts are set through RoundTxt and TimerTxt.
        /// </summary>
        public void timerStates_timerStates_hide() {
            Log.Info("Sending event timerStates timerStates_hide");
            ContextMarshaller.MarshalAsync(Game, () => {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timerStates_hide"));
            });
        }
        public void timerStates_timerStates_hide_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event timerStates timerStates_hide");
                ContextMarshaller.Marshal(Game, () => {
                    _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timerStates_hide"));
                });
            }
            else {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timerStates_hide"));
            }
        }
        /// <summary>
        /// blink is its own event. Nothing here stops it after a time, so another event such as
        /// default or hide has to be sent.
        /// </summary>
        public void timerStates_timerStates_blink() {
            Log.Info("Sending event timerStates timerStates_blink");
            ContextMarshaller.MarshalAsync(Game, () => {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timerStates_blink"));
            });
        }
        public void timerStates_timerStates_blink_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event timerStates timerStates_blink");
                ContextMarshaller.Marshal(Game, () => {
                    _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timerStates_blink"));
                });
            }
            else {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timerStates_blink"));
            }
        }
        /// <summary>
        /// default is sent like hide and blink. This class does not record which was sent last.
        /// </summary>
        public void timerStates_timerStates_default() {
            Log.Info("Sending event timerStates timerStates_default");
            ContextMarshaller.MarshalAsync(Game, () => {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timerStates_default"));
            });
        }
        public void timerStates_timerStates_default_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event timerStates timerStates_default");
                ContextMarshaller.Marshal(Game, () => {
                    _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timerStates_default"));
                });
            }
            else {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timerStates_default"));
            }
        }
        /// <summary>
        /// infoBtn and closeBtn have only sound senders here. Their clicks are reported through
        /// infoBtnClicked and closeBtnClicked.
        /// </summary>
        public void infoBtn_sound_play() {
            Log.Info("Sending event infoBtn sound_play");
            ContextMarshaller.MarshalAsync(Game, () => {
                _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
            });
        }
        public void infoBtn_sound_play_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event infoBtn sound_play");
                ContextMarshaller.Marshal(Game, () => {
                    _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
                });
            }
            else {
                _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
            }
        }
        /// <summary>
        /// Stop counterpart for infoBtn. Nothing pairs it with an earlier sound_play.
        /// </summary>
        public void infoBtn_sound_stop() {
            Log.Info("Sending event infoBtn sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => {
                _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
            });
        }
        public void infoBtn_sound_stop_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event infoBtn sound_stop");
                ContextMarshaller.Marshal(Game, () => {
                    _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
                });
            }
            else {
                _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
            }
        }
        /// <summary>
        /// closeBtn's sound events are independent of infoBtn's, even though the strings are
        /// identical, because each goes to its own button.
        /// </summary>
        public void closeBtn_sound_play() {
            Log.Info("Sending event closeBtn sound_play");
            ContextMarshaller.MarshalAsync(Game, () => {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
            });
        }
        public void closeBtn_sound_play_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event closeBtn sound_play");
                ContextMarshaller.Marshal(Game, () => {
                    _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
                });
            }
            else {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
            }
        }
        public void closeBtn_sound_stop() {
            Log.Info("Sending event closeBtn sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
            });
        }
        public void closeBtn_sound_stop_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event closeBtn sound_stop");
                ContextMarshaller.Marshal(Game, () => {
                    _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
                });
            }
            else {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
            }
        }
        /// <summary>
        /// miniPO is the parent of amount, loyaltyTxt, buyBtn and priceTxt. Its show and hide
        /// events do not set buyBtn's state, which has its own senders, buyBtn_dis and buyBtn_up.
        /// </summary>
        public void miniPO_miniPO_hide() {
            Log.Info("Sending event miniPO miniPO_hide");
            ContextMarshaller.MarshalAsync(Game, () => {
                _miniPO.StateMachine.SendEvent(new ParamEvent<string>("miniPO_hide"));
            });
        }
        public void miniPO_miniPO_hide_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event miniPO miniPO_hide");
                ContextMarshaller.Marshal(Game, () => {
                    _miniPO.StateMachine.SendEvent(new ParamEvent<string>("miniPO_hide"));
                });
            }
            else {
                _miniPO.StateMachine.SendEvent(new ParamEvent<string>("miniPO_hide"));
            }
        }
        /// <summary>
        /// Show for the miniPO group. The texts inside are not filled by this call.
        /// </summary>
        public void miniPO_miniPO_show() {
            Log.Info("Sending event miniPO miniPO_show");
            ContextMarshaller.MarshalAsync(Game, () => {
                _miniPO.StateMachine.SendEvent(new ParamEvent<string>("miniPO_show"));
            });
        }
        public void miniPO_miniPO_show_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event miniPO miniPO_show");
                ContextMarshaller.Marshal(Game, () => {
                    _miniPO.StateMachine.SendEvent(new ParamEvent<string>("miniPO_show"));
                });
            }
            else {
                _miniPO.StateMachine.SendEvent(new ParamEvent<string>("miniPO_show"));
            }
        }
        /// <summary>
        /// "dis" is an event of buyBtn's state machine. OnbuyBtnClicked does not look at that
        /// state, so whether a click in this state still reaches buyBtnClicked depends on
        /// ButtonNode and the scene, not on this class.
        /// </summary>
        public void buyBtn_dis() {
            Log.Info("Sending event buyBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => {
                _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            });
        }
        public void buyBtn_dis_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event buyBtn dis");
                ContextMarshaller.Marshal(Game, () => {
                    _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
                });
            }
            else {
                _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        /// <summary>
        /// Counterpart of buyBtn_dis. "up" here is the same string the play buttons use, but it is
        /// sent to _buyBtn only.
        /// </summary>
        public void buyBtn_up() {
            Log.Info("Sending event buyBtn up");
            ContextMarshaller.MarshalAsync(Game, () => {
                _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            });
        }
        public void buyBtn_up_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event buyBtn up");
                ContextMarshaller.Marshal(Game, () => {
                    _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
                });
            }
            else {
                _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        /// <summary>
        /// No map index is kept here. Callers decide when next, previous or current applies, and
        /// they also keep nextMapBtn and backMapBtn at "dis" or "up" to match.
        /// </summary>
        public void mapController_mapController_map_next() {
            Log.Info("Sending event mapController mapController_map_next");
            ContextMarshaller.MarshalAsync(Game, () => {
                _mapController.StateMachine.SendEvent(new ParamEvent<string>("mapController_map_next"));
            });
        }
        public void mapController_mapController_map_next_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event mapController mapController_map_next");
                ContextMarshaller.Marshal(Game, () => {
                    _mapController.StateMachine.SendEvent(new ParamEvent<string>("mapController_map_next"));
                });
            }
            else {
                _mapController.StateMachine.SendEvent(new ParamEvent<string>("mapController_map_next"));
            }
        }
        /// <summary>
        /// Sends map_previous. Nothing here checks that a previous map exists first.
        /// </summary>
        public void mapController_mapController_map_previous() {
            Log.Info("Sending event mapController mapController_map_previous");
            ContextMarshaller.MarshalAsync(Game, () => {
                _mapController.StateMachine.SendEvent(new ParamEvent<string>("mapController_map_previous"));
            });
        }
        public void mapController_mapController_map_previous_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event mapController mapController_map_previous");
                ContextMarshaller.Marshal(Game, () => {
                    _mapController.StateMachine.SendEvent(new ParamEvent<string>("mapController_map_previous"));
                });
            }
            else {
                _mapController.StateMachine.SendEvent(new ParamEvent<string>("mapController_map_previous"));
            }
        }
        /// <summary>
        /// map_current is the third map event. This class does not compute which map is current.
        /// </summary>
        public void mapController_mapController_map_current() {
            Log.Info("Sending event mapController mapController_map_current");
            ContextMarshaller.MarshalAsync(Game, () => {
                _mapController.StateMachine.SendEvent(new ParamEvent<string>("mapController_map_current"));
            });
        }
        public void mapController_mapController_map_current_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event mapController mapController_map_current");
                ContextMarshaller.Marshal(Game, () => {
                    _mapController.StateMachine.SendEvent(new ParamEvent<string>("mapController_map_current"));
                });
            }
            else {
                _mapController.StateMachine.SendEvent(new ParamEvent<string>("mapController_map_current"));
            }
        }
        /// <summary>
        /// nextMapBtn and backMapBtn use the same event strings as buyBtn ("dis" and "up"), plus
        /// "sound_play" and "sound_stop". Each sender reaches only its own button.
        /// </summary>
        public void nextMapBtn_dis() {
            Log.Info("Sending event nextMapBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => {
                _nextMapBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            });
        }
        public void nextMapBtn_dis_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event nextMapBtn dis");
                ContextMarshaller.Marshal(Game, () => {
                    _nextMapBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
                });
            }
            else {
                _nextMapBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        /// <summary>
        /// Neither nextMapBtn_up nor nextMapBtn_dis is sent by a click. Both come only from
        /// callers.
        /// </summary>
        public void nextMapBtn_up() {
            Log.Info("Sending event nextMapBtn up");
            ContextMarshaller.MarshalAsync(Game, () => {
                _nextMapBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            });
        }
        public void nextMapBtn_up_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event nextMapBtn up");
                ContextMarshaller.Marshal(Game, () => {
                    _nextMapBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
                });
            }
            else {
                _nextMapBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        public void nextMapBtn_sound_play() {
            Log.Info("Sending event nextMapBtn sound_play");
            ContextMarshaller.MarshalAsync(Game, () => {
                _nextMapBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
            });
        }
        public void nextMapBtn_sound_play_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event nextMapBtn sound_play");
                ContextMarshaller.Marshal(Game, () => {
                    _nextMapBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
                });
            }
            else {
                _nextMapBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
            }
        }
        public void nextMapBtn_sound_stop() {
            Log.Info("Sending event nextMapBtn sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => {
                _nextMapBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
            });
        }
        public void nextMapBtn_sound_stop_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event nextMapBtn sound_stop");
                ContextMarshaller.Marshal(Game, () => {
                    _nextMapBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
                });
            }
            else {
                _nextMapBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
            }
        }
        /// <summary>
        /// backMapBtn declares up before dis, the reverse of nextMapBtn. The order has no effect on
        /// behaviour.
        /// </summary>
        public void backMapBtn_up() {
            Log.Info("Sending event backMapBtn up");
            ContextMarshaller.MarshalAsync(Game, () => {
                _backMapBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            });
        }
        public void backMapBtn_up_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event backMapBtn up");
                ContextMarshaller.Marshal(Game, () => {
                    _backMapBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
                });
            }
            else {
                _backMapBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        public void backMapBtn_dis() {
            Log.Info("Sending event backMapBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => {
                _backMapBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            });
        }
        public void backMapBtn_dis_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event backMapBtn dis");
                ContextMarshaller.Marshal(Game, () => {
                    _backMapBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
                });
            }
            else {
                _backMapBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        /// <summary>
        /// Sound for the back button only. nextMapBtn_sound_play is a separate sender.
        /// </summary>
        public void backMapBtn_sound_play() {
            Log.Info("Sending event backMapBtn sound_play");
            ContextMarshaller.MarshalAsync(Game, () => {
                _backMapBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
            });
        }
        public void backMapBtn_sound_play_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event backMapBtn sound_play");
                ContextMarshaller.Marshal(Game, () => {
                    _backMapBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
                });
            }
            else {
                _backMapBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
            }
        }
        /// <summary>
        /// Last sender in the class. Like every plain sender, it logs at call time and leaves the
        /// send to ContextMarshaller.MarshalAsync.
        /// </summary>
        public void backMapBtn_sound_stop() {
            Log.Info("Sending event backMapBtn sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => {
                _backMapBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
            });
        }
        public void backMapBtn_sound_stop_Sync(bool marshal = true) {
            if( marshal ) {
                Log.Info("Sending event backMapBtn sound_stop");
                ContextMarshaller.Marshal(Game, () => {
                    _backMapBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
                });
            }
            else {
                _backMapBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
            }
        }
        
        /// <summary>
        /// Raised from the On…Clicked methods, which are the handlers attached to each button's
        /// Clicked in InitializeComponent. With no subscribers, a click is logged and nothing else
        /// happens.
        /// </summary>
        public event Action playBtnTutorialClicked;
        /// <summary>
        /// A subscriber that throws propagates the exception out of OntooltipCannonballsBtnClicked,
        /// to whatever raised the button's Clicked.
        /// </summary>
        public event Action tooltipCannonballsBtnClicked;
        /// <summary>
        /// As field-like events, these can be invoked only inside this class. Subclasses raise them
        /// through the protected On…Clicked methods.
        /// </summary>
        public event Action playBtnClicked;
        public event Action infoBtnClicked;
        public event Action closeBtnClicked;
        /// <summary>
        /// Raised for every click the button reports. OnbuyBtnClicked runs no check on price or
        /// state first.
        /// </summary>
        public event Action buyBtnClicked;
        public event Action nextMapBtnClicked;
        /// <summary>
        /// Dispose does not clear the subscribers of these events. Only the handlers on the buttons
        /// are removed.
        /// </summary>
        public event Action backMapBtnClicked;

        /// <summary>
        /// A subclass can override this to react to the click. Leaving out the base call also drops
        /// the log line and the public event for this button.
        /// </summary>
        protected virtual void OnplayBtnTutorialClicked() {
            // The message is the bare event name, without the "Sending event" prefix the senders
            // use, so clicks and sends can be told apart in the log.
            Log.Info("playBtnTutorialClicked");

            // Without this check, a click with no subscribers would throw NullReferenceException.
            if ( playBtnTutorialClicked != null ) {
                // Subscribers run synchronously, in the order they were added, on the thread that
                // raised Clicked. No marshalling is applied here, unlike in the senders.
                playBtnTutorialClicked();
            }
        }
        protected virtual void OntooltipCannonballsBtnClicked() {
            Log.Info("tooltipCannonballsBtnClicked");

            if ( tooltipCannonballsBtnClicked != null ) {
                tooltipCannonballsBtnClicked();
            }
        }
        /// <summary>
        /// An override that calls base still logs "playBtnClicked" under this class's logger
        /// category.
        /// </summary>
        protected virtual void OnplayBtnClicked() {
            Log.Info("playBtnClicked");

            if ( playBtnClicked != null ) {
                playBtnClicked();
            }
        }
        protected virtual void OninfoBtnClicked() {
            Log.Info("infoBtnClicked");

            if ( infoBtnClicked != null ) {
                infoBtnClicked();
            }
        }
        /// <summary>
        /// Raising closeBtnClicked does not hide or dispose this view by itself.
        /// </summary>
        protected virtual void OncloseBtnClicked() {
            Log.Info("closeBtnClicked");

            if ( closeBtnClicked != null ) {
                closeBtnClicked();
            }
        }
        /// <summary>
        /// The log line is written before subscribers run, so it appears even when a subscriber
        /// throws.
        /// </summary>
        protected virtual void OnbuyBtnClicked() {
            Log.Info("buyBtnClicked");

            if ( buyBtnClicked != null ) {
                buyBtnClicked();
            }
        }
        /// <summary>
        /// Override point for nextMapBtn. A subclass can act on the click here without subscribing
        /// to nextMapBtnClicked.
        /// </summary>
        protected virtual void OnnextMapBtnClicked() {
            Log.Info("nextMapBtnClicked");

            if ( nextMapBtnClicked != null ) {
                nextMapBtnClicked();
            }
        }
        /// <summary>
        /// Same pattern as the other seven handlers: log first, then raise the event if it has
        /// subscribers.
        /// </summary>
        protected virtual void OnbackMapBtnClicked() {
            Log.Info("backMapBtnClicked");

            if ( backMapBtnClicked != null ) {
                backMapBtnClicked();
            }
        }

        /// <summary>
        /// Detaches exactly the eight handlers attached at the end of InitializeComponent. The null
        /// checks let this run even when a field is unset. In C#, removing a handler that was never
        /// added does nothing, so a second Dispose is harmless for this part. Detaching also drops
        /// the delegates each button holds, which reference this view.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // The trace is written before any handler is removed.
            Log.Trace("Dispose");

            // The eight detaches run whether disposing is true or false.
            if( _playBtnTutorial != null ) _playBtnTutorial.Clicked -= OnplayBtnTutorialClicked;
            if( _tooltipCannonballsBtn != null ) _tooltipCannonballsBtn.Clicked -= OntooltipCannonballsBtnClicked;
            if( _playBtn != null ) _playBtn.Clicked -= OnplayBtnClicked;
            if( _infoBtn != null ) _infoBtn.Clicked -= OninfoBtnClicked;
            if( _closeBtn != null ) _closeBtn.Clicked -= OncloseBtnClicked;
            if( _buyBtn != null ) _buyBtn.Clicked -= OnbuyBtnClicked;
            if( _nextMapBtn != null ) _nextMapBtn.Clicked -= OnnextMapBtnClicked;
            if( _backMapBtn != null ) _backMapBtn.Clicked -= OnbackMapBtnClicked;
            
            // Runs after the handlers are detached, so base teardown never runs with one of this
            // view's handlers still on a button.
            base.Dispose(disposing);
        }

        /// <summary>
        /// The logger category is this literal string, not the type name. Renaming the class, or
        /// logging from a subclass through these base methods, still writes under
        /// "RedBeardTreasureViewBase". The field is static, so all instances share one logger.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("RedBeardTreasureViewBase");
    }
}
