#pragma warning disable 0108


using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Audio;
using Pulse.Events;
using Pulse.Input;
using Pulse.Scene;
using Pulse.Utils;
using System;


namespace Solrivex.FeaturePlugins.ScratchCards.BaseViews {
    /// <summary>
    /// Base view type for ScratchCardView.
    /// </summary>
    public class ScratchCardViewBase : Node {

        /// <summary>
        /// One shared logger for all instances. The events sent and the buttons pressed are logged
        /// at Info level, and lifecycle steps at Trace level.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ScratchCardViewBase");

        // Fields
        protected Node _root;
        /// <summary>
        /// These fields are set once in InitializeComponent and are never null after a successful
        /// construction. They are protected so subclasses can reach the parts directly.
        /// </summary>
        protected Node _modes;
        /// <summary>
        /// Like most parts, this one is looked up by name inside _modes rather than from _root, so
        /// it has to sit somewhere in the Modes subtree.
        /// </summary>
        protected Node _tutorialHolder;
        protected Node _soundStates;
        protected Node _cocktailFlyStates;
        protected Node _balanceTooltipStates;
        protected Node _grandPrizeTooltipStates;
        protected Node _mapHolder;
        /// <summary>
        /// This is one of the five buttons whose Clicked event is subscribed in InitializeComponent
        /// and removed in Dispose. Dispose unsubscribes through this field, so if the field is
        /// replaced after construction, Dispose works on the new node and not on the one that was
        /// subscribed.
        /// </summary>
        protected ButtonNode _closeBtn;
        protected ButtonNode _infoBtn;
        protected BitmapTextNode _hotDealRollsTxt;
        protected ButtonNode _buyBtn;
        /// <summary>
        /// This part is looked up inside _buyBtn, not _modes, so the price text has to be within
        /// the buy button's own subtree.
        /// </summary>
        protected BitmapTextNode _priceTxt;
        protected BitmapTextNode _loyaltyTxt;
        protected ButtonNode _grandPrizeBtn;
        /// <summary>
        /// It is the parent in which itemFieldSize, grandPrizeTxt and bgFieldSize are searched, and
        /// it is also the target of the grandPrizeController_ events.
        /// </summary>
        protected Node _grandPrizeController;
        protected Node _itemFieldSize;
        /// <summary>
        /// This part is searched under _itemFieldSize, which is itself found under
        /// _grandPrizeController, two levels below _modes.
        /// </summary>
        protected BitmapTextNode _amount;
        protected Node _boosterHolder;
        protected BitmapTextNode _grandPrizeTxt;
        protected Node _bgFieldSize;
        protected Node _grandTextStates;
        /// <summary>
        /// It receives the timer events, and _timerText is found only within it.
        /// </summary>
        protected Node _timerStates;
        protected BitmapTextNode _timerText;
        /// <summary>
        /// Both _balanceBtn and _balanceText are looked up within this node, and this node also
        /// receives the balance animation events.
        /// </summary>
        protected Node _balanceAnimStates;
        protected ButtonNode _balanceBtn;
        protected BitmapTextNode _balanceText;
        protected BitmapTextNode _roundText;

        /// <summary>
        /// Exposes the node passed to the constructor, not this wrapper node.
        /// </summary>
        public Node SceneRoot { get { return _root; } }

        /// <summary>
        /// Every other part is searched for inside this node. It also receives the open_card, idle,
        /// hide, show and empty events.
        /// </summary>
        public Node Modes { get { return _modes; } }

        /// <summary>
        /// These properties have no setter, so outside code can read a part but cannot replace it.
        /// Only this class and its subclasses can change the underlying protected fields.
        /// </summary>
        public Node TutorialHolder { get { return _tutorialHolder; } }

        public Node SoundStates { get { return _soundStates; } }

        public Node CocktailFlyStates { get { return _cocktailFlyStates; } }

        public Node BalanceTooltipStates { get { return _balanceTooltipStates; } }

        public Node GrandPrizeTooltipStates { get { return _grandPrizeTooltipStates; } }

        public Node MapHolder { get { return _mapHolder; } }

        /// <summary>
        /// Outside code can reach the button through this property, but closeBtnClicked is the
        /// event this class raises itself, after logging the press.
        /// </summary>
        public ButtonNode CloseBtn { get { return _closeBtn; } }

        public ButtonNode InfoBtn { get { return _infoBtn; } }

        public BitmapTextNode HotDealRollsTxt { get { return _hotDealRollsTxt; } }

        /// <summary>
        /// The node PriceTxt returns lives inside this button's subtree.
        /// </summary>
        public ButtonNode BuyBtn { get { return _buyBtn; } }

        public BitmapTextNode PriceTxt { get { return _priceTxt; } }

        public BitmapTextNode LoyaltyTxt { get { return _loyaltyTxt; } }

        public ButtonNode GrandPrizeBtn { get { return _grandPrizeBtn; } }

        public Node GrandPrizeController { get { return _grandPrizeController; } }

        public Node ItemFieldSize { get { return _itemFieldSize; } }

        /// <summary>
        /// Amount and BoosterHolder both come from inside ItemFieldSize.
        /// </summary>
        public BitmapTextNode Amount { get { return _amount; } }

        public Node BoosterHolder { get { return _boosterHolder; } }

        public BitmapTextNode GrandPrizeTxt { get { return _grandPrizeTxt; } }

        public Node BgFieldSize { get { return _bgFieldSize; } }

        public Node GrandTextStates { get { return _grandTextStates; } }

        public Node TimerStates { get { return _timerStates; } }

        /// <summary>
        /// TimerText comes from within the TimerStates subtree.
        /// </summary>
        public BitmapTextNode TimerText { get { return _timerText; } }

        public Node BalanceAnimStates { get { return _balanceAnimStates; } }

        public ButtonNode BalanceBtn { get { return _balanceBtn; } }

        public BitmapTextNode BalanceText { get { return _balanceText; } }

        public BitmapTextNode RoundText { get { return _roundText; } }

        /// <summary>
        /// Wraps an existing scene node. The view takes root's game, content manager and bounds, so
        /// root must be fully built before it is passed in. A missing part makes this constructor
        /// throw, and no instance is returned.
        /// </summary>
        public ScratchCardViewBase(Node root)
            : base(root.Game, root.ContentManager) 
        {
            // The base constructor call has already dereferenced root before this line runs, so a
            // null root fails with a NullReferenceException before this trace entry is written.
            Log.Trace("Constructor");

            // Bounds are copied before root is attached, so this node already matches root's size
            // when root becomes its child.
            this.BoundingRect = root.BoundingRect;
            // Root is attached before InitializeComponent, so the parts are searched in a tree
            // that already hangs under this view.
            this.AddChild(root);

            // If a lookup throws here, root has already been added as a child of this node. The
            // ViewVerificationException then propagates out of the constructor.
            InitializeComponent(root);

        }

        /// <summary>
        /// Adds only a trace line. Any initialisation work is left to the base class.
        /// </summary>
        protected override void OnInitialize() {
            Log.Trace("OnInitialize");
            // Calling base keeps the Node's own initialisation, which this override would
            // otherwise replace.
            base.OnInitialize();
        }

        /// <summary>
        /// Adds only a trace line before base deinitialisation. Button handlers are detached in
        /// Dispose, not here.
        /// </summary>
        protected override void OnDeinitialize() {
            // The trace entry is written before base teardown starts, so it appears even if the
            // base call then throws.
            Log.Trace("OnDeinitialize");
            
            
            // Without this call the Node's own deinitialisation would not run, because the
            // override replaces it.
            base.OnDeinitialize();
        }

        /// <summary>
        /// Looks up every named part once and fails fast with ViewVerificationException naming the
        /// missing field. Each lookup is scoped to a parent found earlier (priceTxt under buyBtn;
        /// amount and boosterHolder under itemFieldSize; timerText under timerStates; balanceBtn
        /// and balanceText under balanceAnimStates), so a parent must be looked up before its
        /// children and a renamed parent breaks every lookup below it. The Clicked handlers are
        /// attached only after all lookups succeed, so a throw here leaves no button subscribed.
        /// </summary>
        private void InitializeComponent(Node root) {

            _root = root;

            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _tutorialHolder = _modes.BfSearch<Node>("tutorialHolder");
            if (_tutorialHolder == null) throw new ViewVerificationException("Can not find field _tutorialHolder");
            _soundStates = _modes.BfSearch<Node>("soundStates");
            if (_soundStates == null) throw new ViewVerificationException("Can not find field _soundStates");
            _cocktailFlyStates = _modes.BfSearch<Node>("cocktailFlyStates");
            if (_cocktailFlyStates == null) throw new ViewVerificationException("Can not find field _cocktailFlyStates");
            _balanceTooltipStates = _modes.BfSearch<Node>("balanceTooltipStates");
            if (_balanceTooltipStates == null) throw new ViewVerificationException("Can not find field _balanceTooltipStates");
            _grandPrizeTooltipStates = _modes.BfSearch<Node>("grandPrizeTooltipStates");
            if (_grandPrizeTooltipStates == null) throw new ViewVerificationException("Can not find field _grandPrizeTooltipStates");
            _mapHolder = _modes.BfSearch<Node>("mapHolder");
            if (_mapHolder == null) throw new ViewVerificationException("Can not find field _mapHolder");
            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _infoBtn = _modes.BfSearch<ButtonNode>("infoBtn");
            if (_infoBtn == null) throw new ViewVerificationException("Can not find field _infoBtn");
            _hotDealRollsTxt = _modes.BfSearch<BitmapTextNode>("hotDealRollsTxt");
            if (_hotDealRollsTxt == null) throw new ViewVerificationException("Can not find field _hotDealRollsTxt");
            _buyBtn = _modes.BfSearch<ButtonNode>("buyBtn");
            if (_buyBtn == null) throw new ViewVerificationException("Can not find field _buyBtn");
            _priceTxt = _buyBtn.BfSearch<BitmapTextNode>("priceTxt");
            if (_priceTxt == null) throw new ViewVerificationException("Can not find field _priceTxt");
            _loyaltyTxt = _modes.BfSearch<BitmapTextNode>("loyaltyTxt");
            if (_loyaltyTxt == null) throw new ViewVerificationException("Can not find field _loyaltyTxt");
            _grandPrizeBtn = _modes.BfSearch<ButtonNode>("grandPrizeBtn");
            if (_grandPrizeBtn == null) throw new ViewVerificationException("Can not find field _grandPrizeBtn");
            _grandPrizeController = _modes.BfSearch<Node>("grandPrizeController");
            if (_grandPrizeController == null) throw new ViewVerificationException("Can not find field _grandPrizeController");
            _itemFieldSize = _grandPrizeController.BfSearch<Node>("itemFieldSize");
            if (_itemFieldSize == null) throw new ViewVerificationException("Can not find field _itemFieldSize");
            _amount = _itemFieldSize.BfSearch<BitmapTextNode>("amount");
            if (_amount == null) throw new ViewVerificationException("Can not find field _amount");
            _boosterHolder = _itemFieldSize.BfSearch<Node>("boosterHolder");
            if (_boosterHolder == null) throw new ViewVerificationException("Can not find field _boosterHolder");
            _grandPrizeTxt = _grandPrizeController.BfSearch<BitmapTextNode>("grandPrizeTxt");
            if (_grandPrizeTxt == null) throw new ViewVerificationException("Can not find field _grandPrizeTxt");
            _bgFieldSize = _grandPrizeController.BfSearch<Node>("bgFieldSize");
            if (_bgFieldSize == null) throw new ViewVerificationException("Can not find field _bgFieldSize");
            _grandTextStates = _modes.BfSearch<Node>("grandTextStates");
            if (_grandTextStates == null) throw new ViewVerificationException("Can not find field _grandTextStates");
            _timerStates = _modes.BfSearch<Node>("timerStates");
            if (_timerStates == null) throw new ViewVerificationException("Can not find field _timerStates");
            _timerText = _timerStates.BfSearch<BitmapTextNode>("timerText");
            if (_timerText == null) throw new ViewVerificationException("Can not find field _timerText");
            _balanceAnimStates = _modes.BfSearch<Node>("balanceAnimStates");
            if (_balanceAnimStates == null) throw new ViewVerificationException("Can not find field _balanceAnimStates");
            _balanceBtn = _balanceAnimStates.BfSearch<ButtonNode>("balanceBtn");
            if (_balanceBtn == null) throw new ViewVerificationException("Can not find field _balanceBtn");
            _balanceText = _balanceAnimStates.BfSearch<BitmapTextNode>("balanceText");
            if (_balanceText == null) throw new ViewVerificationException("Can not find field _balanceText");
            _roundText = _modes.BfSearch<BitmapTextNode>("roundText");
            if (_roundText == null) throw new ViewVerificationException("Can not find field _roundText");

            _closeBtn.Clicked += OncloseBtnClicked;
            _infoBtn.Clicked += OninfoBtnClicked;
            _buyBtn.Clicked += OnbuyBtnClicked;
            _grandPrizeBtn.Clicked += OngrandPrizeBtnClicked;
            _balanceBtn.Clicked += OnbalanceBtnClicked;

        }

        /// <summary>
        /// Queues the event onto the game context with MarshalAsync. This is the path for callers
        /// off the game thread. All the paired state methods below follow this same scheme with
        /// their own node and event name.
        /// </summary>
        public void Modes_open_card() {
            // The log line is written on the calling thread before anything is queued. The log
            // therefore shows when the request was made, not when the state machine handled it.
            Log.Info("Sending event Modes open_card");
            // The ParamEvent is created inside the lambda, so a fresh event object is built each
            // time the marshalled call runs. The lambda reads _modes at that moment, not when this
            // method was called.
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("open_card")));
        }

        /// <summary>
        /// Sends the same "open_card" event as Modes_open_card. With marshal true it goes through
        /// ContextMarshaller.Marshal instead of MarshalAsync. With marshal false it is sent
        /// straight to the state machine on the calling thread and is not logged, so that path is
        /// meant for callers already on the game thread.
        /// </summary>
        public void Modes_open_card_Sync(bool marshal = true) {
            // Marshal defaults to true. For example, Modes_open_card_Sync() logs and goes through
            // ContextMarshaller.Marshal, while Modes_open_card_Sync(false) calls SendEvent
            // directly and writes nothing to the log.
            if(marshal) {
                Log.Info("Sending event Modes open_card");
                // This is the same lambda as in Modes_open_card. Only the marshaller method
                // differs.
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("open_card")));
            } else {
                // The unmarshalled branch skips the log line, so events sent this way leave no
                // trace in the log.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("open_card"));
            }
        }

        /// <summary>
        /// This has the same shape as Modes_open_card but sends "idle". The string must match the
        /// name the Modes state machine expects, because nothing here checks it.
        /// </summary>
        public void Modes_idle() {
            Log.Info("Sending event Modes idle");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("idle")));
        }

        /// <summary>
        /// The marshal=false branch calls SendEvent directly, so it skips both the log line and the
        /// marshaller.
        /// </summary>
        public void Modes_idle_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event Modes idle");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("idle")));
            } else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("idle"));
            }
        }

        /// <summary>
        /// Hide and show are separate events, and this class keeps no field that records which one
        /// was sent last. Callers that need the current visibility must track it themselves.
        /// </summary>
        public void Modes_hide() {
            Log.Info("Sending event Modes hide");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void Modes_hide_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event Modes hide");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            } else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// This is the exact counterpart of Modes_hide, sending "show" to the same state machine.
        /// </summary>
        public void Modes_show() {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        public void Modes_show_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            } else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// The only data carried to the Modes state machine is the string "empty" inside the
        /// ParamEvent.
        /// </summary>
        public void Modes_empty() {
            Log.Info("Sending event Modes empty");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }

        /// <summary>
        /// With false, any exception from SendEvent surfaces straight in the caller, because no
        /// marshaller sits between them.
        /// </summary>
        public void Modes_empty_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event Modes empty");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            } else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }

        /// <summary>
        /// Every soundStates method sends a named event to the sound state group. Playing and
        /// stopping are separate events, so a play sent without a later stop is never undone by
        /// this view.
        /// </summary>
        public void soundStates_scratch_sound_play() {
            // As in every pair, the log line is written before the event is handed to the
            // marshaller, so a failure in the queued send still leaves this entry behind.
            Log.Info("Sending event soundStates scratch_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("scratch_sound_play")));
        }

        public void soundStates_scratch_sound_play_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event soundStates scratch_sound_play");
                ContextMarshaller.Marshal(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("scratch_sound_play")));
            } else {
                _soundStates.StateMachine.SendEvent(new ParamEvent<string>("scratch_sound_play"));
            }
        }

        /// <summary>
        /// This pairs with scratch_sound_play on the same soundStates state machine. Only the
        /// string differs.
        /// </summary>
        public void soundStates_scratch_sound_stop() {
            Log.Info("Sending event soundStates scratch_sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("scratch_sound_stop")));
        }

        /// <summary>
        /// With marshal false, the stop is sent at once on the caller's thread. Its order relative
        /// to a play queued earlier with MarshalAsync then depends on when the marshaller runs that
        /// queued call.
        /// </summary>
        public void soundStates_scratch_sound_stop_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event soundStates scratch_sound_stop");
                ContextMarshaller.Marshal(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("scratch_sound_stop")));
            } else {
                _soundStates.StateMachine.SendEvent(new ParamEvent<string>("scratch_sound_stop"));
            }
        }

        /// <summary>
        /// progress_sound_play and progress_sound_stop form another play/stop pair on the same
        /// sound group.
        /// </summary>
        public void soundStates_progress_sound_play() {
            Log.Info("Sending event soundStates progress_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("progress_sound_play")));
        }

        public void soundStates_progress_sound_play_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event soundStates progress_sound_play");
                ContextMarshaller.Marshal(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("progress_sound_play")));
            } else {
                _soundStates.StateMachine.SendEvent(new ParamEvent<string>("progress_sound_play"));
            }
        }

        /// <summary>
        /// This sends the stop half of the progress pair. Nothing here checks that a matching play
        /// was sent before.
        /// </summary>
        public void soundStates_progress_sound_stop() {
            Log.Info("Sending event soundStates progress_sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("progress_sound_stop")));
        }

        public void soundStates_progress_sound_stop_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event soundStates progress_sound_stop");
                ContextMarshaller.Marshal(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("progress_sound_stop")));
            } else {
                _soundStates.StateMachine.SendEvent(new ParamEvent<string>("progress_sound_stop"));
            }
        }

        /// <summary>
        /// The background pair lists stop before play in this file. The order of the methods has no
        /// effect on behaviour.
        /// </summary>
        public void soundStates_bg_sound_stop() {
            Log.Info("Sending event soundStates bg_sound_stop");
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

        /// <summary>
        /// This sends "bg_sound_play" to the sound group and follows the same logging and
        /// marshalling as the other sound methods.
        /// </summary>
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

        /// <summary>
        /// bgCard is a separate pair from bg, with its own play and stop event names, so stopping
        /// one does not send the other's stop.
        /// </summary>
        public void soundStates_bgCard_sound_play() {
            Log.Info("Sending event soundStates bgCard_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("bgCard_sound_play")));
        }

        public void soundStates_bgCard_sound_play_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event soundStates bgCard_sound_play");
                ContextMarshaller.Marshal(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("bgCard_sound_play")));
            } else {
                _soundStates.StateMachine.SendEvent(new ParamEvent<string>("bgCard_sound_play"));
            }
        }

        /// <summary>
        /// This sends the stop half of the bgCard pair to the same sound state machine.
        /// </summary>
        public void soundStates_bgCard_sound_stop() {
            Log.Info("Sending event soundStates bgCard_sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("bgCard_sound_stop")));
        }

        public void soundStates_bgCard_sound_stop_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event soundStates bgCard_sound_stop");
                ContextMarshaller.Marshal(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("bgCard_sound_stop")));
            } else {
                _soundStates.StateMachine.SendEvent(new ParamEvent<string>("bgCard_sound_stop"));
            }
        }

        /// <summary>
        /// btn_sound_play is sent only by explicit calls. The click handlers in this class log and
        /// raise events but send no sound event.
        /// </summary>
        public void soundStates_btn_sound_play() {
            Log.Info("Sending event soundStates btn_sound_play");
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

        /// <summary>
        /// This sends the stop half of the button sound pair.
        /// </summary>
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
        /// The digit suffix is part of the event name the state group expects. The numbers have no
        /// meaning in this class.
        /// </summary>
        public void cocktailFlyStates_cocktail_fly_2() {
            Log.Info("Sending event cocktailFlyStates cocktail_fly_2");
            ContextMarshaller.MarshalAsync(Game, () => _cocktailFlyStates.StateMachine.SendEvent(new ParamEvent<string>("cocktail_fly_2")));
        }

        public void cocktailFlyStates_cocktail_fly_2_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event cocktailFlyStates cocktail_fly_2");
                ContextMarshaller.Marshal(Game, () => _cocktailFlyStates.StateMachine.SendEvent(new ParamEvent<string>("cocktail_fly_2")));
            } else {
                _cocktailFlyStates.StateMachine.SendEvent(new ParamEvent<string>("cocktail_fly_2"));
            }
        }

        /// <summary>
        /// It uses the same group and pattern as cocktail_fly_2. Only the suffix in the event
        /// string changes.
        /// </summary>
        public void cocktailFlyStates_cocktail_fly_1() {
            Log.Info("Sending event cocktailFlyStates cocktail_fly_1");
            ContextMarshaller.MarshalAsync(Game, () => _cocktailFlyStates.StateMachine.SendEvent(new ParamEvent<string>("cocktail_fly_1")));
        }

        public void cocktailFlyStates_cocktail_fly_1_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event cocktailFlyStates cocktail_fly_1");
                ContextMarshaller.Marshal(Game, () => _cocktailFlyStates.StateMachine.SendEvent(new ParamEvent<string>("cocktail_fly_1")));
            } else {
                _cocktailFlyStates.StateMachine.SendEvent(new ParamEvent<string>("cocktail_fly_1"));
            }
        }

        /// <summary>
        /// It is the third numbered fly event. Like the others, it is a plain string with no index
        /// value passed separately.
        /// </summary>
        public void cocktailFlyStates_cocktail_fly_0() {
            Log.Info("Sending event cocktailFlyStates cocktail_fly_0");
            ContextMarshaller.MarshalAsync(Game, () => _cocktailFlyStates.StateMachine.SendEvent(new ParamEvent<string>("cocktail_fly_0")));
        }

        public void cocktailFlyStates_cocktail_fly_0_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event cocktailFlyStates cocktail_fly_0");
                ContextMarshaller.Marshal(Game, () => _cocktailFlyStates.StateMachine.SendEvent(new ParamEvent<string>("cocktail_fly_0")));
            } else {
                _cocktailFlyStates.StateMachine.SendEvent(new ParamEvent<string>("cocktail_fly_0"));
            }
        }

        /// <summary>
        /// Sends "cocktail_empty" to the cocktail fly group. It sits alongside the numbered fly
        /// events in that group.
        /// </summary>
        public void cocktailFlyStates_cocktail_empty() {
            Log.Info("Sending event cocktailFlyStates cocktail_empty");
            ContextMarshaller.MarshalAsync(Game, () => _cocktailFlyStates.StateMachine.SendEvent(new ParamEvent<string>("cocktail_empty")));
        }

        /// <summary>
        /// This is the synchronous variant of cocktail_empty. With marshal false it is sent
        /// unlogged, directly on the caller.
        /// </summary>
        public void cocktailFlyStates_cocktail_empty_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event cocktailFlyStates cocktail_empty");
                ContextMarshaller.Marshal(Game, () => _cocktailFlyStates.StateMachine.SendEvent(new ParamEvent<string>("cocktail_empty")));
            } else {
                _cocktailFlyStates.StateMachine.SendEvent(new ParamEvent<string>("cocktail_empty"));
            }
        }

        /// <summary>
        /// The balance and grand-prize tooltip groups both use the event names tooltip_hide,
        /// tooltip_show and tooltip_empty. Only the target node tells them apart, so copying one
        /// method to the other group means changing the node, not the string.
        /// </summary>
        public void balanceTooltipStates_tooltip_hide() {
            Log.Info("Sending event balanceTooltipStates tooltip_hide");
            ContextMarshaller.MarshalAsync(Game, () => _balanceTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide")));
        }

        public void balanceTooltipStates_tooltip_hide_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event balanceTooltipStates tooltip_hide");
                ContextMarshaller.Marshal(Game, () => _balanceTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide")));
            } else {
                _balanceTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide"));
            }
        }

        /// <summary>
        /// tooltip_show is the counterpart of tooltip_hide on the balance tooltip group.
        /// </summary>
        public void balanceTooltipStates_tooltip_show() {
            Log.Info("Sending event balanceTooltipStates tooltip_show");
            ContextMarshaller.MarshalAsync(Game, () => _balanceTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show")));
        }

        public void balanceTooltipStates_tooltip_show_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event balanceTooltipStates tooltip_show");
                ContextMarshaller.Marshal(Game, () => _balanceTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show")));
            } else {
                _balanceTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show"));
            }
        }

        /// <summary>
        /// tooltip_empty is a third event on this group, separate from hide, and it is sent the
        /// same way.
        /// </summary>
        public void balanceTooltipStates_tooltip_empty() {
            Log.Info("Sending event balanceTooltipStates tooltip_empty");
            ContextMarshaller.MarshalAsync(Game, () => _balanceTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
        }

        public void balanceTooltipStates_tooltip_empty_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event balanceTooltipStates tooltip_empty");
                ContextMarshaller.Marshal(Game, () => _balanceTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
            } else {
                _balanceTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"));
            }
        }

        /// <summary>
        /// It sends the same string as balanceTooltipStates_tooltip_hide. The result differs only
        /// because the target is _grandPrizeTooltipStates.
        /// </summary>
        public void grandPrizeTooltipStates_tooltip_hide() {
            Log.Info("Sending event grandPrizeTooltipStates tooltip_hide");
            ContextMarshaller.MarshalAsync(Game, () => _grandPrizeTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide")));
        }

        public void grandPrizeTooltipStates_tooltip_hide_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event grandPrizeTooltipStates tooltip_hide");
                ContextMarshaller.Marshal(Game, () => _grandPrizeTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide")));
            } else {
                _grandPrizeTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide"));
            }
        }

        /// <summary>
        /// It uses the show string shared with the balance tooltip, aimed at the grand prize
        /// tooltip group.
        /// </summary>
        public void grandPrizeTooltipStates_tooltip_show() {
            Log.Info("Sending event grandPrizeTooltipStates tooltip_show");
            ContextMarshaller.MarshalAsync(Game, () => _grandPrizeTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show")));
        }

        public void grandPrizeTooltipStates_tooltip_show_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event grandPrizeTooltipStates tooltip_show");
                ContextMarshaller.Marshal(Game, () => _grandPrizeTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show")));
            } else {
                _grandPrizeTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show"));
            }
        }

        /// <summary>
        /// It uses the empty string shared with the balance tooltip, aimed at the grand prize
        /// tooltip group.
        /// </summary>
        public void grandPrizeTooltipStates_tooltip_empty() {
            Log.Info("Sending event grandPrizeTooltipStates tooltip_empty");
            ContextMarshaller.MarshalAsync(Game, () => _grandPrizeTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
        }

        public void grandPrizeTooltipStates_tooltip_empty_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event grandPrizeTooltipStates tooltip_empty");
                ContextMarshaller.Marshal(Game, () => _grandPrizeTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
            } else {
                _grandPrizeTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"));
            }
        }

        /// <summary>
        /// The event name repeats the node name ("grandPrizeController_booster"). The string must
        /// match the state machine on _grandPrizeController exactly, not the method name.
        /// </summary>
        public void grandPrizeController_grandPrizeController_booster() {
            // The log text names both the node and the event, so the word grandPrizeController
            // appears twice in each entry.
            Log.Info("Sending event grandPrizeController grandPrizeController_booster");
            ContextMarshaller.MarshalAsync(Game, () => _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_booster")));
        }

        public void grandPrizeController_grandPrizeController_booster_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event grandPrizeController grandPrizeController_booster");
                ContextMarshaller.Marshal(Game, () => _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_booster")));
            } else {
                _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_booster"));
            }
        }

        /// <summary>
        /// default is the other event this class sends to the grand prize controller group, next to
        /// booster.
        /// </summary>
        public void grandPrizeController_grandPrizeController_default() {
            Log.Info("Sending event grandPrizeController grandPrizeController_default");
            ContextMarshaller.MarshalAsync(Game, () => _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_default")));
        }

        public void grandPrizeController_grandPrizeController_default_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event grandPrizeController grandPrizeController_default");
                ContextMarshaller.Marshal(Game, () => _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_default")));
            } else {
                _grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_default"));
            }
        }

        /// <summary>
        /// grandTextStates takes two events from this class, text_lastRound and text_regular.
        /// </summary>
        public void grandTextStates_text_lastRound() {
            Log.Info("Sending event grandTextStates text_lastRound");
            ContextMarshaller.MarshalAsync(Game, () => _grandTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_lastRound")));
        }

        public void grandTextStates_text_lastRound_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event grandTextStates text_lastRound");
                ContextMarshaller.Marshal(Game, () => _grandTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_lastRound")));
            } else {
                _grandTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_lastRound"));
            }
        }

        /// <summary>
        /// This sends the counterpart of text_lastRound to the same grand text group.
        /// </summary>
        public void grandTextStates_text_regular() {
            Log.Info("Sending event grandTextStates text_regular");
            ContextMarshaller.MarshalAsync(Game, () => _grandTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_regular")));
        }

        public void grandTextStates_text_regular_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event grandTextStates text_regular");
                ContextMarshaller.Marshal(Game, () => _grandTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_regular")));
            } else {
                _grandTextStates.StateMachine.SendEvent(new ParamEvent<string>("text_regular"));
            }
        }

        /// <summary>
        /// The timer group takes three events: last_day_timer, hide_timer and default_timer.
        /// Nothing here stops two of them from being sent in a row. The last event to reach the
        /// state machine wins.
        /// </summary>
        public void timerStates_last_day_timer() {
            Log.Info("Sending event timerStates last_day_timer");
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

        /// <summary>
        /// This sends hide_timer. _timerText stays looked up and reachable through TimerText
        /// whatever event was sent last.
        /// </summary>
        public void timerStates_hide_timer() {
            Log.Info("Sending event timerStates hide_timer");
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

        /// <summary>
        /// This sends default_timer, the third timer event, through the same logging and
        /// marshalling.
        /// </summary>
        public void timerStates_default_timer() {
            Log.Info("Sending event timerStates default_timer");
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
        /// Sends "balance_anim" to the balance animation group. balanceBtn and balanceText are
        /// found under this same node.
        /// </summary>
        public void balanceAnimStates_balance_anim() {
            Log.Info("Sending event balanceAnimStates balance_anim");
            ContextMarshaller.MarshalAsync(Game, () => _balanceAnimStates.StateMachine.SendEvent(new ParamEvent<string>("balance_anim")));
        }

        public void balanceAnimStates_balance_anim_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event balanceAnimStates balance_anim");
                ContextMarshaller.Marshal(Game, () => _balanceAnimStates.StateMachine.SendEvent(new ParamEvent<string>("balance_anim")));
            } else {
                _balanceAnimStates.StateMachine.SendEvent(new ParamEvent<string>("balance_anim"));
            }
        }

        /// <summary>
        /// balance_regular is the other balance animation event this class sends, alongside
        /// balance_anim.
        /// </summary>
        public void balanceAnimStates_balance_regular() {
            Log.Info("Sending event balanceAnimStates balance_regular");
            ContextMarshaller.MarshalAsync(Game, () => _balanceAnimStates.StateMachine.SendEvent(new ParamEvent<string>("balance_regular")));
        }

        public void balanceAnimStates_balance_regular_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event balanceAnimStates balance_regular");
                ContextMarshaller.Marshal(Game, () => _balanceAnimStates.StateMachine.SendEvent(new ParamEvent<string>("balance_regular")));
            } else {
                _balanceAnimStates.StateMachine.SendEvent(new ParamEvent<string>("balance_regular"));
            }
        }


        /// <summary>
        /// These public events are the view's only outward channel for presses. They are raised on
        /// whichever thread the button raises Clicked from.
        /// </summary>
        public event Action closeBtnClicked;

        /// <summary>
        /// This is a field-like event, so it is null until the first handler subscribes, and -=
        /// removes a handler again.
        /// </summary>
        public event Action infoBtnClicked;

        /// <summary>
        /// It is raised only from OnbuyBtnClicked. A subclass override that does not call base
        /// stops this event from firing.
        /// </summary>
        public event Action buyBtnClicked;

        public event Action grandPrizeBtnClicked;

        public event Action balanceBtnClicked;

        /// <summary>
        /// Raised by _closeBtn.Clicked. The press is always logged. With no subscriber it goes no
        /// further. Subclasses can override to intercept a press before the public event fires.
        /// </summary>
        protected virtual void OncloseBtnClicked() {
            // The log line is written before the null check, so every press reaches the log even
            // when nobody listens.
            Log.Info("closeBtnClicked");
            // The check is needed because invoking a null delegate throws a
            // NullReferenceException.
            if(closeBtnClicked != null)
                closeBtnClicked();
        }

        /// <summary>
        /// Raised by _infoBtn.Clicked. It is logged, then forwarded to infoBtnClicked when that has
        /// a subscriber.
        /// </summary>
        protected virtual void OninfoBtnClicked() {
            // The log line comes first, so a handler that throws still leaves the press recorded.
            Log.Info("infoBtnClicked");
            // Every subscriber in the invocation list runs in order. If one throws, the later ones
            // are skipped and the exception goes back to whatever raised Clicked.
            if(infoBtnClicked != null)
                infoBtnClicked();
        }

        /// <summary>
        /// Raised by _buyBtn.Clicked. The view only reports the press, so any purchase logic lives
        /// in the subscriber.
        /// </summary>
        protected virtual void OnbuyBtnClicked() {
            // The press is logged at Info level under the name buyBtnClicked, whether or not a
            // subscriber is attached.
            Log.Info("buyBtnClicked");
            // With no subscriber the press ends here, and nothing else in the view reacts to it.
            if(buyBtnClicked != null)
                buyBtnClicked();
        }

        /// <summary>
        /// Raised by _grandPrizeBtn.Clicked. It is logged, then forwarded when grandPrizeBtnClicked
        /// has a subscriber.
        /// </summary>
        protected virtual void OngrandPrizeBtnClicked() {
            // This logs under grandPrizeBtnClicked, matching the public event name, not the button
            // node's name.
            Log.Info("grandPrizeBtnClicked");
            // The forwarded event carries no arguments, so subscribers cannot tell from the call
            // which view raised it unless they captured that themselves.
            if(grandPrizeBtnClicked != null)
                grandPrizeBtnClicked();
        }

        /// <summary>
        /// Raised by _balanceBtn.Clicked. That button sits inside balanceAnimStates, so its visible
        /// state follows that group.
        /// </summary>
        protected virtual void OnbalanceBtnClicked() {
            // This logs under balanceBtnClicked before forwarding the press.
            Log.Info("balanceBtnClicked");
            // The same null-check and invocation rules as the other handlers apply here.
            if(balanceBtnClicked != null)
                balanceBtnClicked();
        }

        /// <summary>
        /// The null checks matter because a field stays null when its lookup, or one before it,
        /// threw in InitializeComponent. Each handler removed here must match the one added in
        /// InitializeComponent, or the button keeps calling into a disposed view.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // A trace entry is written on every call, whatever the disposing flag.
            Log.Trace("Dispose");

            
            // The handlers are detached whether disposing is true or false. The flag is only
            // passed on to base.
            if(_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
            if(_infoBtn != null) _infoBtn.Clicked -= OninfoBtnClicked;
            // Removing by method group matches on both target and method, so this removes exactly
            // the delegate InitializeComponent added for this instance.
            if(_buyBtn != null) _buyBtn.Clicked -= OnbuyBtnClicked;
            if(_grandPrizeBtn != null) _grandPrizeBtn.Clicked -= OngrandPrizeBtnClicked;
            if(_balanceBtn != null) _balanceBtn.Clicked -= OnbalanceBtnClicked;
            

            // The base call comes after the handlers are detached, so the buttons are still
            // reachable while unsubscribing.
            base.Dispose(disposing);
        }

    }

}

#pragma warning restore 0108
