/*
 * Wraps a loaded scene tree in a node, binds a fixed set of its named descendants to typed fields,
 * and lets callers drive those nodes by sending string events. The constructor copies the root's
 * bounds, adds the root as a child and calls InitializeComponent, which fills the fields and hooks
 * each of eight buttons' Clicked to a virtual handler that logs and raises a public Action event.
 * Each state-machine method reads its field when it runs and sends one fixed event name, either
 * through ContextMarshaller or directly. Dispose removes the same eight handlers that
 * InitializeComponent attached.
 */
using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;


namespace Solrivex.FeaturePlugins.XmasMagic.BaseViews
{
    /// <summary>
    /// Generated-style view base. It owns the scene root as a child, exposes each verified node as
    /// a read-only property, wraps every scene state-machine event in an async and a _Sync method,
    /// and turns button clicks into plain Action events. Subclasses add behaviour by overriding the
    /// On...Clicked methods.
    /// </summary>
    public class ChristmasMagicViewBase: Node
    {
        /// <summary>
        /// One shared logger for all instances, named after the class.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(ChristmasMagicViewBase), null);
        /// <summary>
        /// Fields are protected so subclasses can use them directly. After a successful constructor
        /// none of them is null.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Anchor for the other lookups: only this node is searched from _root, and every other
        /// field is found under it or under one of the fields found beneath it.
        /// </summary>
        protected Node _modes;
        /// <summary>
        /// Searched under _modes; because the search is breadth-first, a node named tutorialHolder
        /// near the top of Modes would be found before a deeper one with the same name.
        /// </summary>
        protected Node _tutorialHolder;
        /// <summary>
        /// Target of the two blackout events only; no other method here sends events to this node.
        /// </summary>
        protected Node _blackoutAnimStates;
        /// <summary>
        /// One machine serves all three tooltip events, both show events and tooltip_empty, so they
        /// share the state of a single node.
        /// </summary>
        protected Node _tooltip;
        /// <summary>
        /// Target of all ten sound events, which come as play and stop pairs for machine_3,
        /// machine_2, bg, pbar and btn.
        /// </summary>
        protected Node _soundStates;
        /// <summary>
        /// Searched under _modes and returned by PiggyFeatureHolder; this class sends it no events.
        /// </summary>
        protected Node _piggyFeatureHolder;
        /// <summary>
        /// Receives only anim_start and anim_empty, sent by the two playAnimStates_ method pairs.
        /// </summary>
        protected Node _playAnimStates;
        /// <summary>
        /// Has a click handler plus dis and up event methods; the same pattern holds for _nextBtn,
        /// _pOTooltipBtn and _grandPrizeTooltipBtn.
        /// </summary>
        protected ButtonNode _backBtn;
        protected ButtonNode _nextBtn;
        /// <summary>
        /// _infoBtn and _closeBtn get click handlers but no state-event methods here, so their
        /// click events are the only members tied to them.
        /// </summary>
        protected ButtonNode _infoBtn;
        protected ButtonNode _closeBtn;
        /// <summary>
        /// The only button with events beyond dis and up, and the search root for _playBtnamount.
        /// </summary>
        protected ButtonNode _playBtn;
        /// <summary>
        /// The "amount" text inside playBtn. Kept apart from _salePanelamount, which has the same
        /// scene name.
        /// </summary>
        protected BitmapTextNode _playBtnamount;
        /// <summary>
        /// Parent for six lookups: the tooltip button, the three text nodes saleText, loyaltyTxt
        /// and amount, the booster holder and the buy button.
        /// </summary>
        protected Node _salePanel;
        protected ButtonNode _pOTooltipBtn;
        /// <summary>
        /// _saleText and _loyaltyTxt are text nodes that this class never writes; their text comes
        /// from the scene or from code that uses the properties.
        /// </summary>
        protected BitmapTextNode _saleText;
        protected BitmapTextNode _loyaltyTxt;
        /// <summary>
        /// The "amount" text inside salePanel, not the one on playBtn.
        /// </summary>
        protected BitmapTextNode _salePanelamount;
        /// <summary>
        /// Found by searching from _salePanel, so a boosterHolder elsewhere under Modes is not
        /// considered.
        /// </summary>
        protected Node _boosterHolder;
        /// <summary>
        /// Its clicks are forwarded through buyBtnClicked, and it is the search root for _priceTxt.
        /// </summary>
        protected ButtonNode _buyBtn;
        /// <summary>
        /// Searched inside _buyBtn rather than _salePanel, so a priceTxt node elsewhere in the sale
        /// panel cannot be picked up instead.
        /// </summary>
        protected BitmapTextNode _priceTxt;
        /// <summary>
        /// Searched from _modes; it carries the three timer events and is the search root for
        /// _timerText.
        /// </summary>
        protected Node _timerStates;
        /// <summary>
        /// Found under _timerStates, so the text belongs to the node whose states the timer events
        /// switch.
        /// </summary>
        protected BitmapTextNode _timerText;
        /// <summary>
        /// Parent for eight lookups: the tooltip button, the prize text, b1 to b3 and the three map
        /// holders; the eight Map_ event methods also target it.
        /// </summary>
        protected Node _map;
        /// <summary>
        /// Has dis and up methods and a click handler; its clicks do not send
        /// tooltip_grandPrizeTooltip_show by themselves.
        /// </summary>
        protected ButtonNode _grandPrizeTooltipBtn;
        /// <summary>
        /// Text node found under _map; this class does not write to it.
        /// </summary>
        protected BitmapTextNode _grandPrizeTxt;
        /// <summary>
        /// _b1, _b2 and _b3 are searched under _map, so nodes with these names outside Map are not
        /// matched.
        /// </summary>
        protected Node _b1;
        protected Node _b2;
        protected Node _b3;
        /// <summary>
        /// The holder names carry indices 0 to 2, but no method here ties them to the map_N events,
        /// which all go to _map itself.
        /// </summary>
        protected Node _map_0_holder;
        protected Node _map_1_holder;
        protected Node _map_2_holder;

        /// <summary>
        /// Wraps a loaded scene root. The base constructor takes the root's Game and
        /// ContentManager, so root must not be null; a null root fails before any logging. The
        /// order is fixed: the bounds are copied, the root is attached, and only then are the nodes
        /// looked up. If verification throws, the root has already been added as a child of this
        /// half-built node.
        /// </summary>
        public ChristmasMagicViewBase(Node root)
            :base(root.Game, root.ContentManager)
        {
            // The trace runs only after base(root.Game, root.ContentManager) has returned, so a
            // failure in the base constructor leaves no log line.
            Log.Trace("Constructor");
            
            // The view takes the root's bounds so that layout and hit testing of this wrapper
            // match the scene it holds.
            BoundingRect = root.BoundingRect;
            // Attaching before the lookups means the searches run on a tree that already hangs
            // under this view; a thrown verification error does not undo this.
            AddChild(root);
            
            // Throws ViewVerificationException when the scene lacks any expected node, so a
            // mismatched scene fails here rather than later with a null reference.
            InitializeComponent(root);
        }

        /// <summary>
        /// Only adds a trace before the base initialisation, which must still run.
        /// </summary>
        protected override void OnInitialize() {
            // The trace gives an ordered record of the lifecycle alongside Constructor and Dispose
            // traces, all through the one static logger.
            Log.Trace("OnInitialize");
            
            // Called after the trace, so the log entry precedes any work done by the base class.
            base.OnInitialize();
        }

        /// <summary>
        /// Only adds a trace; the base deinitialisation must still run.
        /// </summary>
        protected override void OnDeinitialize() {
            // Mirror of OnInitialize; the trace comes first and base.OnDeinitialize follows.
            Log.Trace("OnDeinitialize");
            
            base.OnDeinitialize();
        }

        /// <summary>
        /// Finds every named scene node and wires the button clicks. Each lookup is a breadth-first
        /// search that starts from the node found just before it, so a parent must be found before
        /// its children and the calls cannot be reordered freely. Scoping matters where names
        /// repeat: "amount" is searched under playBtn for _playBtnamount and under salePanel for
        /// _salePanelamount. Searching both from _modes would return whichever match the
        /// breadth-first order reaches first, and both fields could end up pointing at the same
        /// text node. Any missing node throws ViewVerificationException at once, naming the field,
        /// and the remaining fields stay null. The Clicked handlers are attached only after every
        /// lookup has succeeded, so a view that fails verification never has handlers on its
        /// buttons. Node names are case-sensitive scene names ("Modes", "Map", "GrandPrizeTxt",
        /// "POTooltipBtn") and must match the scene exactly.
        /// </summary>
        private void InitializeComponent(Node root) {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _tutorialHolder = _modes.BfSearch<Node>("tutorialHolder");
            if (_tutorialHolder == null) throw new ViewVerificationException("Can not find field _tutorialHolder");
            _blackoutAnimStates = _modes.BfSearch<Node>("blackoutAnimStates");
            if (_blackoutAnimStates == null) throw new ViewVerificationException("Can not find field _blackoutAnimStates");
            _tooltip = _modes.BfSearch<Node>("tooltip");
            if (_tooltip == null) throw new ViewVerificationException("Can not find field _tooltip");
            _soundStates = _modes.BfSearch<Node>("soundStates");
            if (_soundStates == null) throw new ViewVerificationException("Can not find field _soundStates");
            _piggyFeatureHolder = _modes.BfSearch<Node>("piggyFeatureHolder");
            if (_piggyFeatureHolder == null) throw new ViewVerificationException("Can not find field _piggyFeatureHolder");
            _playAnimStates = _modes.BfSearch<Node>("playAnimStates");
            if (_playAnimStates == null) throw new ViewVerificationException("Can not find field _playAnimStates");
            _backBtn = _modes.BfSearch<ButtonNode>("backBtn");
            if (_backBtn == null) throw new ViewVerificationException("Can not find field _backBtn");
            _nextBtn = _modes.BfSearch<ButtonNode>("nextBtn");
            if (_nextBtn == null) throw new ViewVerificationException("Can not find field _nextBtn");
            _infoBtn = _modes.BfSearch<ButtonNode>("infoBtn");
            if (_infoBtn == null) throw new ViewVerificationException("Can not find field _infoBtn");
            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _playBtn = _modes.BfSearch<ButtonNode>("playBtn");
            if (_playBtn == null) throw new ViewVerificationException("Can not find field _playBtn");
            _playBtnamount = _playBtn.BfSearch<BitmapTextNode>("amount");
            if (_playBtnamount == null) throw new ViewVerificationException("Can not find field _playBtnamount");
            _salePanel = _modes.BfSearch<Node>("salePanel");
            if (_salePanel == null) throw new ViewVerificationException("Can not find field _salePanel");
            _pOTooltipBtn = _salePanel.BfSearch<ButtonNode>("POTooltipBtn");
            if (_pOTooltipBtn == null) throw new ViewVerificationException("Can not find field _pOTooltipBtn");
            _saleText = _salePanel.BfSearch<BitmapTextNode>("saleText");
            if (_saleText == null) throw new ViewVerificationException("Can not find field _saleText");
            _loyaltyTxt = _salePanel.BfSearch<BitmapTextNode>("loyaltyTxt");
            if (_loyaltyTxt == null) throw new ViewVerificationException("Can not find field _loyaltyTxt");
            _salePanelamount = _salePanel.BfSearch<BitmapTextNode>("amount");
            if (_salePanelamount == null) throw new ViewVerificationException("Can not find field _salePanelamount");
            _boosterHolder = _salePanel.BfSearch<Node>("boosterHolder");
            if (_boosterHolder == null) throw new ViewVerificationException("Can not find field _boosterHolder");
            _buyBtn = _salePanel.BfSearch<ButtonNode>("buyBtn");
            if (_buyBtn == null) throw new ViewVerificationException("Can not find field _buyBtn");
            _priceTxt = _buyBtn.BfSearch<BitmapTextNode>("priceTxt");
            if (_priceTxt == null) throw new ViewVerificationException("Can not find field _priceTxt");
            _timerStates = _modes.BfSearch<Node>("timerStates");
            if (_timerStates == null) throw new ViewVerificationException("Can not find field _timerStates");
            _timerText = _timerStates.BfSearch<BitmapTextNode>("timerText");
            if (_timerText == null) throw new ViewVerificationException("Can not find field _timerText");
            _map = _modes.BfSearch<Node>("Map");
            if (_map == null) throw new ViewVerificationException("Can not find field _map");
            _grandPrizeTooltipBtn = _map.BfSearch<ButtonNode>("grandPrizeTooltipBtn");
            if (_grandPrizeTooltipBtn == null) throw new ViewVerificationException("Can not find field _grandPrizeTooltipBtn");
            _grandPrizeTxt = _map.BfSearch<BitmapTextNode>("GrandPrizeTxt");
            if (_grandPrizeTxt == null) throw new ViewVerificationException("Can not find field _grandPrizeTxt");
            _b1 = _map.BfSearch<Node>("b1");
            if (_b1 == null) throw new ViewVerificationException("Can not find field _b1");
            _b2 = _map.BfSearch<Node>("b2");
            if (_b2 == null) throw new ViewVerificationException("Can not find field _b2");
            _b3 = _map.BfSearch<Node>("b3");
            if (_b3 == null) throw new ViewVerificationException("Can not find field _b3");
            _map_0_holder = _map.BfSearch<Node>("map_0_holder");
            if (_map_0_holder == null) throw new ViewVerificationException("Can not find field _map_0_holder");
            _map_1_holder = _map.BfSearch<Node>("map_1_holder");
            if (_map_1_holder == null) throw new ViewVerificationException("Can not find field _map_1_holder");
            _map_2_holder = _map.BfSearch<Node>("map_2_holder");
            if (_map_2_holder == null) throw new ViewVerificationException("Can not find field _map_2_holder");
            _backBtn.Clicked += OnbackBtnClicked;
            _nextBtn.Clicked += OnnextBtnClicked;
            _infoBtn.Clicked += OninfoBtnClicked;
            _closeBtn.Clicked += OncloseBtnClicked;
            _playBtn.Clicked += OnplayBtnClicked;
            _pOTooltipBtn.Clicked += OnPOTooltipBtnClicked;
            _buyBtn.Clicked += OnbuyBtnClicked;
            _grandPrizeTooltipBtn.Clicked += OngrandPrizeTooltipBtnClicked;
        }

        /// <summary>
        /// Returns the root passed to the constructor, the same node that was added as this view's
        /// child.
        /// </summary>
        public Node SceneRoot
        {
            // Returns the field as InitializeComponent set it; because the field is protected, a
            // subclass that assigns _root changes what this returns.
            get { return _root; }
        }
        /// <summary>
        /// Read-only from outside; a subclass that reassigns _modes also redirects Modes_show and
        /// Modes_hide, since their lambdas read the field when they run.
        /// </summary>
        public Node Modes
        {
            get { return _modes; }
        }
        public Node TutorialHolder
        {
            get { return _tutorialHolder; }
        }
        public Node BlackoutAnimStates
        {
            get { return _blackoutAnimStates; }
        }
        public Node Tooltip
        {
            get { return _tooltip; }
        }
        public Node SoundStates
        {
            get { return _soundStates; }
        }
        public Node PiggyFeatureHolder
        {
            get { return _piggyFeatureHolder; }
        }
        public Node PlayAnimStates
        {
            get { return _playAnimStates; }
        }
        public ButtonNode BackBtn
        {
            get { return _backBtn; }
        }
        public ButtonNode NextBtn
        {
            get { return _nextBtn; }
        }
        public ButtonNode InfoBtn
        {
            get { return _infoBtn; }
        }
        public ButtonNode CloseBtn
        {
            get { return _closeBtn; }
        }
        public ButtonNode PlayBtn
        {
            // Same node whose Clicked raises playBtnClicked and that receives all five playBtn_
            // events.
            get { return _playBtn; }
        }
        /// <summary>
        /// Not null once construction has succeeded; this holds for every property here.
        /// </summary>
        public BitmapTextNode PlayBtnamount
        {
            get { return _playBtnamount; }
        }
        public Node SalePanel
        {
            get { return _salePanel; }
        }
        public ButtonNode POTooltipBtn
        {
            get { return _pOTooltipBtn; }
        }
        public BitmapTextNode SaleText
        {
            get { return _saleText; }
        }
        public BitmapTextNode LoyaltyTxt
        {
            get { return _loyaltyTxt; }
        }
        public BitmapTextNode SalePanelamount
        {
            get { return _salePanelamount; }
        }
        public Node BoosterHolder
        {
            get { return _boosterHolder; }
        }
        public ButtonNode BuyBtn
        {
            get { return _buyBtn; }
        }
        public BitmapTextNode PriceTxt
        {
            // Returns the text found under the buy button, not any text node directly under the
            // sale panel.
            get { return _priceTxt; }
        }
        public Node TimerStates
        {
            get { return _timerStates; }
        }
        public BitmapTextNode TimerText
        {
            get { return _timerText; }
        }
        public Node Map
        {
            // The node every Map_ event method sends to; its state machine must define all eight
            // map event names.
            get { return _map; }
        }
        public ButtonNode GrandPrizeTooltipBtn
        {
            get { return _grandPrizeTooltipBtn; }
        }
        public BitmapTextNode GrandPrizeTxt
        {
            get { return _grandPrizeTxt; }
        }
        public Node B1
        {
            get { return _b1; }
        }
        public Node B2
        {
            get { return _b2; }
        }
        public Node B3
        {
            get { return _b3; }
        }
        public Node Map_0_holder
        {
            get { return _map_0_holder; }
        }
        public Node Map_1_holder
        {
            get { return _map_1_holder; }
        }
        public Node Map_2_holder
        {
            get { return _map_2_holder; }
        }

        /// <summary>
        /// Queues the "show" event on the game context and returns without waiting. Each
        /// state-machine method in this class comes as such an async form plus a _Sync form. The
        /// lambda reads the field when it runs, not when it is queued.
        /// </summary>
        public void Modes_show() {
            // Written on the calling thread before the event is handed on, so it records that the
            // event was requested, not that it was handled.
            Log.Info("Sending event Modes show");
            // The ParamEvent is built inside the lambda, so each run creates a fresh event object
            // carrying the name show.
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }
        /// <summary>
        /// With marshal true, the event is sent through the game context and the call waits for it.
        /// With marshal false, the event is sent directly on the calling thread and nothing is
        /// logged, so pass false only when already on the game context.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event Modes show");
                // Uses Marshal instead of MarshalAsync; the log line is still written first, on
                // the caller's thread, before the event is handed on.
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            } else {
                // This unmarshalled branch skips both the context switch and the log line. This
                // holds for every _Sync method below.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }
        public void Modes_hide() {
            Log.Info("Sending event Modes hide");
            // Neither show nor hide checks the current state, so hide sent while already hidden is
            // passed to the machine unchanged.
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        public void Modes_hide_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event Modes hide");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            } else {
                // No null check: this line relies on the constructor having found _modes, as every
                // direct send below does.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        /// <summary>
        /// Drives the blackout overlay's state machine. The "blackout_show" and "blackout_empty"
        /// names must match states defined in the scene; the call itself does not check that a
        /// state exists.
        /// </summary>
        public void blackoutAnimStates_blackout_show() {
            Log.Info("Sending event blackoutAnimStates blackout_show");
            // The log text and the event name are separate literals, so renaming an event means
            // changing both strings to keep the logs accurate.
            ContextMarshaller.MarshalAsync(Game, () => _blackoutAnimStates.StateMachine.SendEvent(new ParamEvent<string>("blackout_show")));
        }
        public void blackoutAnimStates_blackout_show_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event blackoutAnimStates blackout_show");
                ContextMarshaller.Marshal(Game, () => _blackoutAnimStates.StateMachine.SendEvent(new ParamEvent<string>("blackout_show")));
            } else {
                _blackoutAnimStates.StateMachine.SendEvent(new ParamEvent<string>("blackout_show"));
            }
        }
        public void blackoutAnimStates_blackout_empty() {
            Log.Info("Sending event blackoutAnimStates blackout_empty");
            // Goes to the same machine as blackout_show; what each name leads to is defined in the
            // scene's state machine.
            ContextMarshaller.MarshalAsync(Game, () => _blackoutAnimStates.StateMachine.SendEvent(new ParamEvent<string>("blackout_empty")));
        }
        public void blackoutAnimStates_blackout_empty_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event blackoutAnimStates blackout_empty");
                ContextMarshaller.Marshal(Game, () => _blackoutAnimStates.StateMachine.SendEvent(new ParamEvent<string>("blackout_empty")));
            } else {
                _blackoutAnimStates.StateMachine.SendEvent(new ParamEvent<string>("blackout_empty"));
            }
        }
        /// <summary>
        /// Each tooltip method sends its event to the single shared _tooltip state machine, so
        /// showing one tooltip goes through the same machine as clearing them with tooltip_empty.
        /// </summary>
        public void tooltip_grandPrizeTooltip_show() {
            Log.Info("Sending event tooltip grandPrizeTooltip_show");
            // Routed through _tooltip, not _grandPrizeTooltipBtn; that button's own dis and up
            // events are separate methods.
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeTooltip_show")));
        }
        public void tooltip_grandPrizeTooltip_show_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event tooltip grandPrizeTooltip_show");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeTooltip_show")));
            } else {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeTooltip_show"));
            }
        }
        public void tooltip_playBtnTooltip_show() {
            Log.Info("Sending event tooltip playBtnTooltip_show");
            // Also targets _tooltip, while _playBtn itself receives only its own button events.
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("playBtnTooltip_show")));
        }
        public void tooltip_playBtnTooltip_show_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event tooltip playBtnTooltip_show");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("playBtnTooltip_show")));
            } else {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("playBtnTooltip_show"));
            }
        }
        public void tooltip_tooltip_empty() {
            Log.Info("Sending event tooltip tooltip_empty");
            // Sent to the same machine as both show events, so it is the one way this class offers
            // to clear whichever tooltip that machine is showing.
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
        }
        public void tooltip_tooltip_empty_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event tooltip tooltip_empty");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
            } else {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"));
            }
        }
        /// <summary>
        /// Every sound method targets the one _soundStates machine. Play and stop come as separate
        /// events, so a caller that sends a play must send the matching stop itself.
        /// </summary>
        public void soundStates_machine_3_anim_sound_play() {
            Log.Info("Sending event soundStates machine_3_anim_sound_play");
            // The machine number lives only inside the event string; machine_3 and machine_2 are
            // distinct names on the one _soundStates machine.
            ContextMarshaller.MarshalAsync(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("machine_3_anim_sound_play")));
        }
        public void soundStates_machine_3_anim_sound_play_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event soundStates machine_3_anim_sound_play");
                ContextMarshaller.Marshal(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("machine_3_anim_sound_play")));
            } else {
                _soundStates.StateMachine.SendEvent(new ParamEvent<string>("machine_3_anim_sound_play"));
            }
        }
        public void soundStates_machine_3_anim_sound_stop() {
            Log.Info("Sending event soundStates machine_3_anim_sound_stop");
            // Stop is a separate event from play; nothing here tracks whether the matching play
            // was sent.
            ContextMarshaller.MarshalAsync(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("machine_3_anim_sound_stop")));
        }
        public void soundStates_machine_3_anim_sound_stop_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event soundStates machine_3_anim_sound_stop");
                ContextMarshaller.Marshal(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("machine_3_anim_sound_stop")));
            } else {
                _soundStates.StateMachine.SendEvent(new ParamEvent<string>("machine_3_anim_sound_stop"));
            }
        }
        public void soundStates_machine_2_anim_sound_play() {
            Log.Info("Sending event soundStates machine_2_anim_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("machine_2_anim_sound_play")));
        }
        public void soundStates_machine_2_anim_sound_play_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event soundStates machine_2_anim_sound_play");
                ContextMarshaller.Marshal(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("machine_2_anim_sound_play")));
            } else {
                _soundStates.StateMachine.SendEvent(new ParamEvent<string>("machine_2_anim_sound_play"));
            }
        }
        public void soundStates_machine_2_anim_sound_stop() {
            Log.Info("Sending event soundStates machine_2_anim_sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("machine_2_anim_sound_stop")));
        }
        public void soundStates_machine_2_anim_sound_stop_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event soundStates machine_2_anim_sound_stop");
                ContextMarshaller.Marshal(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("machine_2_anim_sound_stop")));
            } else {
                _soundStates.StateMachine.SendEvent(new ParamEvent<string>("machine_2_anim_sound_stop"));
            }
        }
        public void soundStates_bg_sound_stop() {
            Log.Info("Sending event soundStates bg_sound_stop");
            // bg_sound_stop appears before bg_sound_play in this class, but nothing enforces an
            // order between the two calls.
            ContextMarshaller.MarshalAsync(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("bg_sound_stop")));
        }
        public void soundStates_bg_sound_stop_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event soundStates bg_sound_stop");
                ContextMarshaller.Marshal(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("bg_sound_stop")));
            } else {
                _soundStates.StateMachine.SendEvent(new ParamEvent<string>("bg_sound_stop"));
            }
        }
        public void soundStates_bg_sound_play() {
            Log.Info("Sending event soundStates bg_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("bg_sound_play")));
        }
        public void soundStates_bg_sound_play_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event soundStates bg_sound_play");
                ContextMarshaller.Marshal(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("bg_sound_play")));
            } else {
                _soundStates.StateMachine.SendEvent(new ParamEvent<string>("bg_sound_play"));
            }
        }
        public void soundStates_pbar_sound_play() {
            Log.Info("Sending event soundStates pbar_sound_play");
            // pbar_sound_play and pbar_sound_stop follow the same pattern as the other sound
            // pairs, with no link to any progress value in this class.
            ContextMarshaller.MarshalAsync(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("pbar_sound_play")));
        }
        public void soundStates_pbar_sound_play_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event soundStates pbar_sound_play");
                ContextMarshaller.Marshal(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("pbar_sound_play")));
            } else {
                _soundStates.StateMachine.SendEvent(new ParamEvent<string>("pbar_sound_play"));
            }
        }
        public void soundStates_pbar_sound_stop() {
            Log.Info("Sending event soundStates pbar_sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("pbar_sound_stop")));
        }
        public void soundStates_pbar_sound_stop_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event soundStates pbar_sound_stop");
                ContextMarshaller.Marshal(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("pbar_sound_stop")));
            } else {
                _soundStates.StateMachine.SendEvent(new ParamEvent<string>("pbar_sound_stop"));
            }
        }
        public void soundStates_btn_sound_play() {
            Log.Info("Sending event soundStates btn_sound_play");
            // No click handler here sends btn_sound_play; a click only logs and raises its public
            // event, so a click sound must be sent separately.
            ContextMarshaller.MarshalAsync(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_play")));
        }
        public void soundStates_btn_sound_play_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event soundStates btn_sound_play");
                ContextMarshaller.Marshal(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_play")));
            } else {
                _soundStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_play"));
            }
        }
        public void soundStates_btn_sound_stop() {
            Log.Info("Sending event soundStates btn_sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_stop")));
        }
        public void soundStates_btn_sound_stop_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event soundStates btn_sound_stop");
                ContextMarshaller.Marshal(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_stop")));
            } else {
                _soundStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_stop"));
            }
        }
        /// <summary>
        /// "anim_start" and "anim_empty" go to playAnimStates, which is a separate node from
        /// playBtn. Driving the button's own states does not touch this animation.
        /// </summary>
        public void playAnimStates_anim_start() {
            Log.Info("Sending event playAnimStates anim_start");
            // Independent of playBtn_btn_play; sending one does not send the other, so a caller
            // that wants both must call both.
            ContextMarshaller.MarshalAsync(Game, () => _playAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_start")));
        }
        public void playAnimStates_anim_start_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event playAnimStates anim_start");
                ContextMarshaller.Marshal(Game, () => _playAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_start")));
            } else {
                _playAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_start"));
            }
        }
        public void playAnimStates_anim_empty() {
            Log.Info("Sending event playAnimStates anim_empty");
            // anim_empty goes to the same machine as anim_start; this class does not wait for the
            // animation before it is sent.
            ContextMarshaller.MarshalAsync(Game, () => _playAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_empty")));
        }
        public void playAnimStates_anim_empty_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event playAnimStates anim_empty");
                ContextMarshaller.Marshal(Game, () => _playAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_empty")));
            } else {
                _playAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_empty"));
            }
        }
        /// <summary>
        /// "dis" and "up" are sent to this button's own state machine. Other buttons use the same
        /// event names on their own machines, so each call affects only the button it names.
        /// </summary>
        public void backBtn_dis() {
            Log.Info("Sending event backBtn dis");
            // Sending dis does not unhook or gate the Clicked handler; OnbackBtnClicked still runs
            // for any click the button raises.
            ContextMarshaller.MarshalAsync(Game, () => _backBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        public void backBtn_dis_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event backBtn dis");
                ContextMarshaller.Marshal(Game, () => _backBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            } else {
                _backBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        public void backBtn_up() {
            Log.Info("Sending event backBtn up");
            // Calling up twice sends two events; this class does no deduplication for any event.
            ContextMarshaller.MarshalAsync(Game, () => _backBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        public void backBtn_up_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event backBtn up");
                ContextMarshaller.Marshal(Game, () => _backBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            } else {
                _backBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        public void nextBtn_dis() {
            Log.Info("Sending event nextBtn dis");
            // Same event name as backBtn_dis but sent to _nextBtn's machine, so the two buttons
            // change state independently.
            ContextMarshaller.MarshalAsync(Game, () => _nextBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        public void nextBtn_dis_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event nextBtn dis");
                ContextMarshaller.Marshal(Game, () => _nextBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            } else {
                _nextBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        public void nextBtn_up() {
            Log.Info("Sending event nextBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _nextBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        public void nextBtn_up_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event nextBtn up");
                ContextMarshaller.Marshal(Game, () => _nextBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            } else {
                _nextBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        /// <summary>
        /// playBtn's machine takes more events than the other buttons: btn_play, btn_stop and
        /// hide_btn in addition to dis and up.
        /// </summary>
        public void playBtn_btn_play() {
            Log.Info("Sending event playBtn btn_play");
            // Goes to the button's own machine, not to _playAnimStates or _soundStates, so no
            // animation or sound event is sent along with it.
            ContextMarshaller.MarshalAsync(Game, () => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("btn_play")));
        }
        public void playBtn_btn_play_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event playBtn btn_play");
                ContextMarshaller.Marshal(Game, () => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("btn_play")));
            } else {
                _playBtn.StateMachine.SendEvent(new ParamEvent<string>("btn_play"));
            }
        }
        public void playBtn_btn_stop() {
            Log.Info("Sending event playBtn btn_stop");
            ContextMarshaller.MarshalAsync(Game, () => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("btn_stop")));
        }
        public void playBtn_btn_stop_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event playBtn btn_stop");
                ContextMarshaller.Marshal(Game, () => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("btn_stop")));
            } else {
                _playBtn.StateMachine.SendEvent(new ParamEvent<string>("btn_stop"));
            }
        }
        public void playBtn_hide_btn() {
            Log.Info("Sending event playBtn hide_btn");
            // This class has no matching show event for the button; up, dis, btn_play and btn_stop
            // are the other names sent to _playBtn.
            ContextMarshaller.MarshalAsync(Game, () => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("hide_btn")));
        }
        public void playBtn_hide_btn_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event playBtn hide_btn");
                ContextMarshaller.Marshal(Game, () => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("hide_btn")));
            } else {
                _playBtn.StateMachine.SendEvent(new ParamEvent<string>("hide_btn"));
            }
        }
        public void playBtn_dis() {
            Log.Info("Sending event playBtn dis");
            // Unlike the other buttons, playBtn's dis is one of five events on the same machine,
            // so its effect depends on which of them the scene handles from the current state.
            ContextMarshaller.MarshalAsync(Game, () => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        public void playBtn_dis_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event playBtn dis");
                ContextMarshaller.Marshal(Game, () => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            } else {
                _playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        public void playBtn_up() {
            Log.Info("Sending event playBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        public void playBtn_up_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event playBtn up");
                ContextMarshaller.Marshal(Game, () => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            } else {
                _playBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        /// <summary>
        /// Sale panel events all carry the "hotDealController_" prefix and go to the _salePanel
        /// machine, not to _boosterHolder.
        /// </summary>
        public void salePanel_hotDealController_hide() {
            Log.Info("Sending event salePanel hotDealController_hide");
            // One of three sale events; booster_0 and booster_0_sale are sent by their own methods
            // and also go to _salePanel.
            ContextMarshaller.MarshalAsync(Game, () => _salePanel.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_hide")));
        }
        public void salePanel_hotDealController_hide_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event salePanel hotDealController_hide");
                ContextMarshaller.Marshal(Game, () => _salePanel.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_hide")));
            } else {
                _salePanel.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_hide"));
            }
        }
        public void salePanel_hotDealController_booster_0_sale() {
            Log.Info("Sending event salePanel hotDealController_booster_0_sale");
            // The booster index appears only in the event string; no method here takes an index,
            // so each booster state needs its own method.
            ContextMarshaller.MarshalAsync(Game, () => _salePanel.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_0_sale")));
        }
        public void salePanel_hotDealController_booster_0_sale_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event salePanel hotDealController_booster_0_sale");
                ContextMarshaller.Marshal(Game, () => _salePanel.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_0_sale")));
            } else {
                _salePanel.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_0_sale"));
            }
        }
        public void salePanel_hotDealController_booster_0() {
            Log.Info("Sending event salePanel hotDealController_booster_0");
            ContextMarshaller.MarshalAsync(Game, () => _salePanel.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_0")));
        }
        public void salePanel_hotDealController_booster_0_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event salePanel hotDealController_booster_0");
                ContextMarshaller.Marshal(Game, () => _salePanel.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_0")));
            } else {
                _salePanel.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_0"));
            }
        }
        public void POTooltipBtn_dis() {
            Log.Info("Sending event POTooltipBtn dis");
            // Sent to the tooltip button inside the sale panel; it does not affect _tooltip or the
            // grandPrizeTooltip events.
            ContextMarshaller.MarshalAsync(Game, () => _pOTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        public void POTooltipBtn_dis_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event POTooltipBtn dis");
                ContextMarshaller.Marshal(Game, () => _pOTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            } else {
                _pOTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        public void POTooltipBtn_up() {
            Log.Info("Sending event POTooltipBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _pOTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        public void POTooltipBtn_up_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event POTooltipBtn up");
                ContextMarshaller.Marshal(Game, () => _pOTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            } else {
                _pOTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        /// <summary>
        /// The three timer events (last_day_timer, hide_timer, default_timer) select timer
        /// presentations on _timerStates. They do not set _timerText; callers write the text
        /// separately.
        /// </summary>
        public void timerStates_last_day_timer() {
            Log.Info("Sending event timerStates last_day_timer");
            // Selects the last-day presentation only; the remaining time shown in _timerText is
            // not computed or set here.
            ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
        }
        public void timerStates_last_day_timer_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event timerStates last_day_timer");
                ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
            } else {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"));
            }
        }
        public void timerStates_hide_timer() {
            Log.Info("Sending event timerStates hide_timer");
            // hide_timer is an event on _timerStates; the node itself is not removed or detached
            // by this call.
            ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer")));
        }
        public void timerStates_hide_timer_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event timerStates hide_timer");
                ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer")));
            } else {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer"));
            }
        }
        public void timerStates_default_timer() {
            Log.Info("Sending event timerStates default_timer");
            // default_timer is the third timer name; the choice among the three is left to the
            // caller.
            ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
        }
        public void timerStates_default_timer_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event timerStates default_timer");
                ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
            } else {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"));
            }
        }
        /// <summary>
        /// The map events go to the _map machine. The event names are passed through exactly as
        /// written in the scene, and the class does not enforce any order among them.
        /// </summary>
        public void Map_map_1_0() {
            Log.Info("Sending event Map map_1_0");
            // Map names encode indices only as text; no method parses them or checks the machine's
            // current state before sending.
            ContextMarshaller.MarshalAsync(Game, () => _map.StateMachine.SendEvent(new ParamEvent<string>("map_1_0")));
        }
        public void Map_map_1_0_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event Map map_1_0");
                ContextMarshaller.Marshal(Game, () => _map.StateMachine.SendEvent(new ParamEvent<string>("map_1_0")));
            } else {
                _map.StateMachine.SendEvent(new ParamEvent<string>("map_1_0"));
            }
        }
        public void Map_map_1_2() {
            Log.Info("Sending event Map map_1_2");
            ContextMarshaller.MarshalAsync(Game, () => _map.StateMachine.SendEvent(new ParamEvent<string>("map_1_2")));
        }
        public void Map_map_1_2_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event Map map_1_2");
                ContextMarshaller.Marshal(Game, () => _map.StateMachine.SendEvent(new ParamEvent<string>("map_1_2")));
            } else {
                _map.StateMachine.SendEvent(new ParamEvent<string>("map_1_2"));
            }
        }
        public void Map_map_2() {
            Log.Info("Sending event Map map_2");
            // map_2 and map_1_2 are distinct strings; each needs its own transition in the scene
            // for the call to have an effect.
            ContextMarshaller.MarshalAsync(Game, () => _map.StateMachine.SendEvent(new ParamEvent<string>("map_2")));
        }
        public void Map_map_2_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event Map map_2");
                ContextMarshaller.Marshal(Game, () => _map.StateMachine.SendEvent(new ParamEvent<string>("map_2")));
            } else {
                _map.StateMachine.SendEvent(new ParamEvent<string>("map_2"));
            }
        }
        public void Map_map_2_1() {
            Log.Info("Sending event Map map_2_1");
            ContextMarshaller.MarshalAsync(Game, () => _map.StateMachine.SendEvent(new ParamEvent<string>("map_2_1")));
        }
        public void Map_map_2_1_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event Map map_2_1");
                ContextMarshaller.Marshal(Game, () => _map.StateMachine.SendEvent(new ParamEvent<string>("map_2_1")));
            } else {
                _map.StateMachine.SendEvent(new ParamEvent<string>("map_2_1"));
            }
        }
        public void Map_map_2_0() {
            Log.Info("Sending event Map map_2_0");
            ContextMarshaller.MarshalAsync(Game, () => _map.StateMachine.SendEvent(new ParamEvent<string>("map_2_0")));
        }
        public void Map_map_2_0_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event Map map_2_0");
                ContextMarshaller.Marshal(Game, () => _map.StateMachine.SendEvent(new ParamEvent<string>("map_2_0")));
            } else {
                _map.StateMachine.SendEvent(new ParamEvent<string>("map_2_0"));
            }
        }
        public void Map_map_0_1() {
            Log.Info("Sending event Map map_0_1");
            ContextMarshaller.MarshalAsync(Game, () => _map.StateMachine.SendEvent(new ParamEvent<string>("map_0_1")));
        }
        public void Map_map_0_1_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event Map map_0_1");
                ContextMarshaller.Marshal(Game, () => _map.StateMachine.SendEvent(new ParamEvent<string>("map_0_1")));
            } else {
                _map.StateMachine.SendEvent(new ParamEvent<string>("map_0_1"));
            }
        }
        public void Map_map_1() {
            Log.Info("Sending event Map map_1");
            ContextMarshaller.MarshalAsync(Game, () => _map.StateMachine.SendEvent(new ParamEvent<string>("map_1")));
        }
        public void Map_map_1_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event Map map_1");
                ContextMarshaller.Marshal(Game, () => _map.StateMachine.SendEvent(new ParamEvent<string>("map_1")));
            } else {
                _map.StateMachine.SendEvent(new ParamEvent<string>("map_1"));
            }
        }
        public void Map_map_0() {
            Log.Info("Sending event Map map_0");
            ContextMarshaller.MarshalAsync(Game, () => _map.StateMachine.SendEvent(new ParamEvent<string>("map_0")));
        }
        public void Map_map_0_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event Map map_0");
                ContextMarshaller.Marshal(Game, () => _map.StateMachine.SendEvent(new ParamEvent<string>("map_0")));
            } else {
                _map.StateMachine.SendEvent(new ParamEvent<string>("map_0"));
            }
        }
        public void grandPrizeTooltipBtn_dis() {
            Log.Info("Sending event grandPrizeTooltipBtn dis");
            // Goes to the grand prize tooltip button's machine; the Map_ events are unaffected by
            // it.
            ContextMarshaller.MarshalAsync(Game, () => _grandPrizeTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        public void grandPrizeTooltipBtn_dis_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event grandPrizeTooltipBtn dis");
                ContextMarshaller.Marshal(Game, () => _grandPrizeTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            } else {
                _grandPrizeTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        public void grandPrizeTooltipBtn_up() {
            Log.Info("Sending event grandPrizeTooltipBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _grandPrizeTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        public void grandPrizeTooltipBtn_up_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event grandPrizeTooltipBtn up");
                ContextMarshaller.Marshal(Game, () => _grandPrizeTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            } else {
                _grandPrizeTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        /// <summary>
        /// Raised on each click of backBtn after logging. Because of ?.Invoke, a click with no
        /// subscribers is only logged. The same applies to every click event below.
        /// </summary>
        public event Action backBtnClicked;
        /// <summary>
        /// Protected and virtual so a subclass can react to the click. An override that does not
        /// call the base method stops the public event from being raised.
        /// </summary>
        protected virtual void OnbackBtnClicked() {
            // Logged before the public event is raised, so the line appears even if a subscriber
            // throws.
            Log.Info("backBtnClicked");
            // The null-conditional reads the delegate once, so a subscriber removed on another
            // thread between the check and the call does not cause a NullReferenceException here.
            backBtnClicked?.Invoke();
        }
        /// <summary>
        /// Public event names keep the scene's lower-case first letter, as all click events in this
        /// class do except POTooltipBtnClicked.
        /// </summary>
        public event Action nextBtnClicked;
        protected virtual void OnnextBtnClicked() {
            Log.Info("nextBtnClicked");
            nextBtnClicked?.Invoke();
        }
        /// <summary>
        /// No state-event methods exist for infoBtn here, so this event and its On method are the
        /// only members tied to that button.
        /// </summary>
        public event Action infoBtnClicked;
        protected virtual void OninfoBtnClicked() {
            Log.Info("infoBtnClicked");
            infoBtnClicked?.Invoke();
        }
        /// <summary>
        /// A close click does not send Modes_hide or any other event by itself; a subscriber or
        /// override has to do that.
        /// </summary>
        public event Action closeBtnClicked;
        protected virtual void OncloseBtnClicked() {
            Log.Info("closeBtnClicked");
            closeBtnClicked?.Invoke();
        }
        public event Action playBtnClicked;
        /// <summary>
        /// Only forwards the click; it does not send btn_play, anim_start or any sound event.
        /// </summary>
        protected virtual void OnplayBtnClicked() {
            Log.Info("playBtnClicked");
            playBtnClicked?.Invoke();
        }
        /// <summary>
        /// The event keeps the scene's capitalised "POTooltipBtn" name, while the field is
        /// _pOTooltipBtn.
        /// </summary>
        public event Action POTooltipBtnClicked;
        protected virtual void OnPOTooltipBtnClicked() {
            // Log text matches the event name, which keeps the capital P of the scene name.
            Log.Info("POTooltipBtnClicked");
            POTooltipBtnClicked?.Invoke();
        }
        /// <summary>
        /// Only forwards the click. This class performs no purchase logic and no check for repeated
        /// taps.
        /// </summary>
        public event Action buyBtnClicked;
        protected virtual void OnbuyBtnClicked() {
            Log.Info("buyBtnClicked");
            buyBtnClicked?.Invoke();
        }
        public event Action grandPrizeTooltipBtnClicked;
        /// <summary>
        /// Does not send tooltip_grandPrizeTooltip_show; showing the tooltip is left to subscribers
        /// or an override.
        /// </summary>
        protected virtual void OngrandPrizeTooltipBtnClicked() {
            Log.Info("grandPrizeTooltipBtnClicked");
            grandPrizeTooltipBtnClicked?.Invoke();
        }

    

        /// <summary>
        /// Detaches the click handlers before the base dispose runs, so a button that outlives this
        /// view no longer calls back into it. The null checks let Dispose run after a constructor
        /// that threw partway, when some fields were never assigned.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // The trace and the handler removal run for both values of disposing, since nothing
            // below checks the flag.
            Log.Trace("Dispose");
            // A field can be null here only if InitializeComponent threw before reaching that
            // lookup.
            if(_backBtn != null) _backBtn.Clicked -= OnbackBtnClicked;
            // Each removal names the same method the wiring added, so the two lists must stay in
            // step: a handler added in InitializeComponent without a line here would stay
            // attached.
            if(_nextBtn != null) _nextBtn.Clicked -= OnnextBtnClicked;
            if(_infoBtn != null) _infoBtn.Clicked -= OninfoBtnClicked;
            if(_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
            // _playBtn's handler is removed like the rest; its extra state events need no cleanup
            // here because they attach nothing.
            if(_playBtn != null) _playBtn.Clicked -= OnplayBtnClicked;
            if(_pOTooltipBtn != null) _pOTooltipBtn.Clicked -= OnPOTooltipBtnClicked;
            if(_buyBtn != null) _buyBtn.Clicked -= OnbuyBtnClicked;
            // Last of eight removals, matching the eight Clicked subscriptions made in
            // InitializeComponent.
            if(_grandPrizeTooltipBtn != null) _grandPrizeTooltipBtn.Clicked -= OngrandPrizeTooltipBtnClicked;
            
            // Runs last so the handlers are removed while the child nodes still exist.
            base.Dispose(disposing);
        }
        
    }
}
