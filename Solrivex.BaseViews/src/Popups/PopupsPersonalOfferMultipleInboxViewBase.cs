/*
 * Wraps a loaded scene node tree as a popup view. The constructor adopts the given root as a child
 * and looks up named nodes beneath it, failing with ViewVerificationException if any is absent.
 * The found nodes are exposed through read-only properties. Button clicks are forwarded to
 * parameterless public events. Paired sender methods push named string events into a node's state
 * machine, either through ContextMarshaller or directly. Dispose detaches the click handlers
 * before the base cleanup.
 */
using System;
using MetroLog;
using Solrivex.Common.View;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews.Popups{
    
    public class PopupsPersonalOfferMultipleInboxViewBase : Node{
        /// <summary>
        /// One logger is shared by all instances. Lifecycle steps log at Trace level, while
        /// state-machine sends and button clicks log at Info level.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPersonalOfferMultipleInboxViewBase");

        /// <summary>
        /// Holds the node passed to the constructor, which is also this node's child. It is
        /// assigned first in InitializeComponent, so every later lookup can start from it.
        /// </summary>
        protected Node _root;
        protected ButtonNode _closeBtn;
        /// <summary>
        /// Every text node and buy button is looked up under this node rather than under _root, so
        /// in the scene they must sit below the node named "Modes". This node's state machine also
        /// receives the po_2, po_3 and po_4 events.
        /// </summary>
        protected Node _modes;
        /// <summary>
        /// These fields are assigned only in InitializeComponent. After the constructor returns
        /// normally, none of them is null, because a missing node throws instead of leaving a gap.
        /// </summary>
        protected BitmapTextNode _priceText_4;
        protected BitmapTextNode _loyaltyPointsText_4;
        protected BitmapTextNode _priceText_3;
        protected BitmapTextNode _timerText;
        protected BitmapTextNode _loyaltyPointsText_3;
        protected BitmapTextNode _priceText_2;
        protected BitmapTextNode _coinsText_4;
        protected BitmapTextNode _loyaltyPointsText_2;
        protected BitmapTextNode _priceText_1;
        protected BitmapTextNode _coinsText_3;
        protected BitmapTextNode _loyaltyPointsText_1;
        protected BitmapTextNode _coinsText_2;
        protected ButtonNode _buyCoinsBtn_4;
        protected BitmapTextNode _coinsText_1;
        protected ButtonNode _buyCoinsBtn_3;
        protected ButtonNode _buyCoinsBtn_2;
        protected ButtonNode _buyCoinsBtn_1;
        
        /// <summary>
        /// Returns the node handed to the constructor, not this wrapper. Scene-level operations
        /// reach the loaded tree through it.
        /// </summary>
        public Node SceneRoot{
            get => _root;
        }

        public ButtonNode CloseBtn{
            get => _closeBtn;
        }

        public Node Modes{
            get => _modes;
        }

        public BitmapTextNode PriceText_4{
            get => _priceText_4;
        }

        public BitmapTextNode LoyaltyPointsText_4{
            get => _loyaltyPointsText_4;
        }

        public BitmapTextNode PriceText_3{
            get => _priceText_3;
        }

        public BitmapTextNode TimerText{
            get => _timerText;
        }

        public BitmapTextNode LoyaltyPointsText_3{
            get => _loyaltyPointsText_3;
        }

        public BitmapTextNode PriceText_2{
            get => _priceText_2;
        }

        public BitmapTextNode CoinsText_4{
            get => _coinsText_4;
        }

        public BitmapTextNode LoyaltyPointsText_2{
            get => _loyaltyPointsText_2;
        }

        public BitmapTextNode PriceText_1{
            get => _priceText_1;
        }

        public BitmapTextNode CoinsText_3{
            get => _coinsText_3;
        }

        public BitmapTextNode LoyaltyPointsText_1{
            get => _loyaltyPointsText_1;
        }

        public BitmapTextNode CoinsText_2{
            get => _coinsText_2;
        }

        public ButtonNode BuyCoinsBtn_4{
            get => _buyCoinsBtn_4;
        }

        public BitmapTextNode CoinsText_1{
            get => _coinsText_1;
        }

        public ButtonNode BuyCoinsBtn_3{
            get => _buyCoinsBtn_3;
        }

        public ButtonNode BuyCoinsBtn_2{
            get => _buyCoinsBtn_2;
        }

        public ButtonNode BuyCoinsBtn_1{
            get => _buyCoinsBtn_1;
        }

        /// <summary>
        /// Raised by the protected On...Clicked methods below, with no arguments. A handler that
        /// must know which buy button fired has to subscribe to that button's own event.
        /// </summary>
        public event Action CloseBtnClicked;
        public event Action BuyCoinsBtn_4Clicked;
        public event Action BuyCoinsBtn_3Clicked;
        public event Action BuyCoinsBtn_2Clicked;
        public event Action BuyCoinsBtn_1Clicked;

        /// <summary>
        /// The base receives the root's Game and ContentManager, so the wrapper shares its context.
        /// Copying BoundingRect gives this node the same bounds as the content it wraps. If
        /// InitializeComponent throws, the exception leaves the constructor and no instance reaches
        /// the caller.
        /// </summary>
        public PopupsPersonalOfferMultipleInboxViewBase(Node root):base(root.Game, root.ContentManager){
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            
            InitializeComponent(root);
        }
        
        /// <summary>
        /// Adds only a trace line and then defers to the base initialisation. Node lookup has
        /// already happened in the constructor, not here.
        /// </summary>
        protected override void OnInitialize(){
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }
        
        protected override void OnDeinitialize(){
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// The order of lookups matters: _modes must be found before the nodes searched under it.
        /// Each missing node throws at once, so the fields after it stay unassigned. For example,
        /// if "BuyCoinsBtn_2" is absent, the message names _buyCoinsBtn_2 and _buyCoinsBtn_1
        /// remains null. Click handlers are attached only after every lookup has succeeded, so a
        /// failed lookup leaves no subscriptions behind.
        /// </summary>
        private void InitializeComponent(Node root){
            _root = root;
            
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if(_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            
            _modes = _root.BfSearch<Node>("Modes");
            if(_modes == null) throw new ViewVerificationException("Can not find field _modes");
            
            _priceText_4 = _modes.BfSearch<BitmapTextNode>("PriceText_4");
            if(_priceText_4 == null) throw new ViewVerificationException("Can not find field _priceText_4");
            
            _loyaltyPointsText_4 = _modes.BfSearch<BitmapTextNode>("LoyaltyPointsText_4");
            if(_loyaltyPointsText_4 == null) throw new ViewVerificationException("Can not find field _loyaltyPointsText_4");
            
            _priceText_3 = _modes.BfSearch<BitmapTextNode>("PriceText_3");
            if(_priceText_3 == null) throw new ViewVerificationException("Can not find field _priceText_3");
            
            _timerText = _modes.BfSearch<BitmapTextNode>("TimerText");
            if(_timerText == null) throw new ViewVerificationException("Can not find field _timerText");
            
            _loyaltyPointsText_3 = _modes.BfSearch<BitmapTextNode>("LoyaltyPointsText_3");
            if(_loyaltyPointsText_3 == null) throw new ViewVerificationException("Can not find field _loyaltyPointsText_3");
            
            _priceText_2 = _modes.BfSearch<BitmapTextNode>("PriceText_2");
            if(_priceText_2 == null) throw new ViewVerificationException("Can not find field _priceText_2");
            
            _coinsText_4 = _modes.BfSearch<BitmapTextNode>("CoinsText_4");
            if(_coinsText_4 == null) throw new ViewVerificationException("Can not find field _coinsText_4");
            
            _loyaltyPointsText_2 = _modes.BfSearch<BitmapTextNode>("LoyaltyPointsText_2");
            if(_loyaltyPointsText_2 == null) throw new ViewVerificationException("Can not find field _loyaltyPointsText_2");
            
            _priceText_1 = _modes.BfSearch<BitmapTextNode>("PriceText_1");
            if(_priceText_1 == null) throw new ViewVerificationException("Can not find field _priceText_1");
            
            _coinsText_3 = _modes.BfSearch<BitmapTextNode>("CoinsText_3");
            if(_coinsText_3 == null) throw new ViewVerificationException("Can not find field _coinsText_3");
            
            _loyaltyPointsText_1 = _modes.BfSearch<BitmapTextNode>("LoyaltyPointsText_1");
            if(_loyaltyPointsText_1 == null) throw new ViewVerificationException("Can not find field _loyaltyPointsText_1");
            
            _coinsText_2 = _modes.BfSearch<BitmapTextNode>("CoinsText_2");
            if(_coinsText_2 == null) throw new ViewVerificationException("Can not find field _coinsText_2");
            
            _buyCoinsBtn_4 = _modes.BfSearch<ButtonNode>("BuyCoinsBtn_4");
            if(_buyCoinsBtn_4 == null) throw new ViewVerificationException("Can not find field _buyCoinsBtn_4");
            
            _coinsText_1 = _modes.BfSearch<BitmapTextNode>("CoinsText_1");
            if(_coinsText_1 == null) throw new ViewVerificationException("Can not find field _coinsText_1");
            
            _buyCoinsBtn_3 = _modes.BfSearch<ButtonNode>("BuyCoinsBtn_3");
            if(_buyCoinsBtn_3 == null) throw new ViewVerificationException("Can not find field _buyCoinsBtn_3");
            
            _buyCoinsBtn_2 = _modes.BfSearch<ButtonNode>("BuyCoinsBtn_2");
            if(_buyCoinsBtn_2 == null) throw new ViewVerificationException("Can not find field _buyCoinsBtn_2");
            
            _buyCoinsBtn_1 = _modes.BfSearch<ButtonNode>("BuyCoinsBtn_1");
            if(_buyCoinsBtn_1 == null) throw new ViewVerificationException("Can not find field _buyCoinsBtn_1");
            
            
            _closeBtn.Clicked += OnCloseBtnClicked;
            _buyCoinsBtn_4.Clicked += OnBuyCoinsBtn_4Clicked;
            _buyCoinsBtn_3.Clicked += OnBuyCoinsBtn_3Clicked;
            _buyCoinsBtn_2.Clicked += OnBuyCoinsBtn_2Clicked;
            _buyCoinsBtn_1.Clicked += OnBuyCoinsBtn_1Clicked;
            
                        
        }

        /// <summary>
        /// This is the asynchronous sender. It logs, then passes a lambda to
        /// ContextMarshaller.MarshalAsync along with Game. The lambda reads _closeBtn when it runs,
        /// not when this method is called. Every sender below follows this shape, differing only in
        /// target node and event string.
        /// </summary>
        public void CloseBtn_hide(){
            Log.Info("Sending event \"CloseBtn hide\"");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        
        /// <summary>
        /// With marshal true, the call logs and routes the send through ContextMarshaller.Marshal
        /// rather than MarshalAsync. With marshal false, it skips both the log line and
        /// ContextMarshaller and sends on the calling thread. Each _Sync method below has this same
        /// two-way split.
        /// </summary>
        public void CloseBtn_hide_Sync(bool marshal = true){
            if(marshal){
                Log.Info("Sending event \"CloseBtn hide\"");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else{
                // This branch runs the state-machine send directly, so it executes in whatever
                // context the caller is in.
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        
        /// <summary>
        /// Sends "up" to the close button's state machine; any effect is decided by that state
        /// machine.
        /// </summary>
        public void CloseBtn_up(){
            Log.Info("Sending event \"CloseBtn up\"");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        
        public void CloseBtn_up_Sync(bool marshal = true){
            if(marshal){
                Log.Info("Sending event \"CloseBtn up\"");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else{
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        
        /// <summary>
        /// Sends "click_sound_play" to the close button; click_sound_default below is the other
        /// sound event it accepts here.
        /// </summary>
        public void CloseBtn_click_sound_play(){
            Log.Info("Sending event \"CloseBtn click_sound_play\"");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        
        public void CloseBtn_click_sound_play_Sync(bool marshal = true){
            if(marshal){
                Log.Info("Sending event \"CloseBtn click_sound_play\"");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else{
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        
        public void CloseBtn_click_sound_default(){
            Log.Info("Sending event \"CloseBtn click_sound_default\"");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        
        public void CloseBtn_click_sound_default_Sync(bool marshal = true){
            if(marshal){
                Log.Info("Sending event \"CloseBtn click_sound_default\"");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else{
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        
        /// <summary>
        /// Mode events go to the Modes node's state machine rather than to a button. Only po_2,
        /// po_3 and po_4 have senders in this class.
        /// </summary>
        public void Modes_po_3(){
            Log.Info("Sending event \"Modes po_3\"");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("po_3")));
        }
        
        public void Modes_po_3_Sync(bool marshal = true){
            if(marshal){
                Log.Info("Sending event \"Modes po_3\"");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("po_3")));
            }
            else{
                _modes.StateMachine.SendEvent(new ParamEvent<string>("po_3"));
            }
        }
        
        /// <summary>
        /// Same pattern as po_3, sending the "po_4" event string to Modes.
        /// </summary>
        public void Modes_po_4(){
            Log.Info("Sending event \"Modes po_4\"");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("po_4")));
        }
        
        public void Modes_po_4_Sync(bool marshal = true){
            if(marshal){
                Log.Info("Sending event \"Modes po_4\"");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("po_4")));
            }
            else{
                _modes.StateMachine.SendEvent(new ParamEvent<string>("po_4"));
            }
        }
        
        /// <summary>
        /// Same pattern as po_3, sending the "po_2" event string to Modes.
        /// </summary>
        public void Modes_po_2(){
            Log.Info("Sending event \"Modes po_2\"");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("po_2")));
        }
        
        public void Modes_po_2_Sync(bool marshal = true){
            if(marshal){
                Log.Info("Sending event \"Modes po_2\"");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("po_2")));
            }
            else{
                _modes.StateMachine.SendEvent(new ParamEvent<string>("po_2"));
            }
        }
        
        /// <summary>
        /// Each buy button has a matching pair of sound events, click_sound_play and
        /// click_sound_default. Every send builds a new ParamEvent&lt;string&gt; carrying only the
        /// event name.
        /// </summary>
        public void BuyCoinsBtn_4_click_sound_play(){
            Log.Info("Sending event \"BuyCoinsBtn_4 click_sound_play\"");
            ContextMarshaller.MarshalAsync(Game, () => _buyCoinsBtn_4.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        
        public void BuyCoinsBtn_4_click_sound_play_Sync(bool marshal = true){
            if(marshal){
                Log.Info("Sending event \"BuyCoinsBtn_4 click_sound_play\"");
                ContextMarshaller.Marshal(Game, () => _buyCoinsBtn_4.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else{
                _buyCoinsBtn_4.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        
        public void BuyCoinsBtn_4_click_sound_default(){
            Log.Info("Sending event \"BuyCoinsBtn_4 click_sound_default\"");
            ContextMarshaller.MarshalAsync(Game, () => _buyCoinsBtn_4.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        
        public void BuyCoinsBtn_4_click_sound_default_Sync(bool marshal = true){
            if(marshal){
                Log.Info("Sending event \"BuyCoinsBtn_4 click_sound_default\"");
                ContextMarshaller.Marshal(Game, () => _buyCoinsBtn_4.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else{
                _buyCoinsBtn_4.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        
        /// <summary>
        /// Identical to the BuyCoinsBtn_4 senders, but targeting _buyCoinsBtn_3.
        /// </summary>
        public void BuyCoinsBtn_3_click_sound_play(){
            Log.Info("Sending event \"BuyCoinsBtn_3 click_sound_play\"");
            ContextMarshaller.MarshalAsync(Game, () => _buyCoinsBtn_3.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        
        public void BuyCoinsBtn_3_click_sound_play_Sync(bool marshal = true){
            if(marshal){
                Log.Info("Sending event \"BuyCoinsBtn_3 click_sound_play\"");
                ContextMarshaller.Marshal(Game, () => _buyCoinsBtn_3.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else{
                _buyCoinsBtn_3.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        
        public void BuyCoinsBtn_3_click_sound_default(){
            Log.Info("Sending event \"BuyCoinsBtn_3 click_sound_default\"");
            ContextMarshaller.MarshalAsync(Game, () => _buyCoinsBtn_3.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        
        public void BuyCoinsBtn_3_click_sound_default_Sync(bool marshal = true){
            if(marshal){
                Log.Info("Sending event \"BuyCoinsBtn_3 click_sound_default\"");
                ContextMarshaller.Marshal(Game, () => _buyCoinsBtn_3.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else{
                _buyCoinsBtn_3.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        
        /// <summary>
        /// Identical to the BuyCoinsBtn_4 senders, but targeting _buyCoinsBtn_2.
        /// </summary>
        public void BuyCoinsBtn_2_click_sound_play(){
            Log.Info("Sending event \"BuyCoinsBtn_2 click_sound_play\"");
            ContextMarshaller.MarshalAsync(Game, () => _buyCoinsBtn_2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        
        public void BuyCoinsBtn_2_click_sound_play_Sync(bool marshal = true){
            if(marshal){
                Log.Info("Sending event \"BuyCoinsBtn_2 click_sound_play\"");
                ContextMarshaller.Marshal(Game, () => _buyCoinsBtn_2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else{
                _buyCoinsBtn_2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        
        public void BuyCoinsBtn_2_click_sound_default(){
            Log.Info("Sending event \"BuyCoinsBtn_2 click_sound_default\"");
            ContextMarshaller.MarshalAsync(Game, () => _buyCoinsBtn_2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        
        public void BuyCoinsBtn_2_click_sound_default_Sync(bool marshal = true){
            if(marshal){
                Log.Info("Sending event \"BuyCoinsBtn_2 click_sound_default\"");
                ContextMarshaller.Marshal(Game, () => _buyCoinsBtn_2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else{
                _buyCoinsBtn_2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        
        /// <summary>
        /// Identical to the BuyCoinsBtn_4 senders, but targeting _buyCoinsBtn_1.
        /// </summary>
        public void BuyCoinsBtn_1_click_sound_play(){
            Log.Info("Sending event \"BuyCoinsBtn_1 click_sound_play\"");
            ContextMarshaller.MarshalAsync(Game, () => _buyCoinsBtn_1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        
        public void BuyCoinsBtn_1_click_sound_play_Sync(bool marshal = true){
            if(marshal){
                Log.Info("Sending event \"BuyCoinsBtn_1 click_sound_play\"");
                ContextMarshaller.Marshal(Game, () => _buyCoinsBtn_1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else{
                _buyCoinsBtn_1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        
        public void BuyCoinsBtn_1_click_sound_default(){
            Log.Info("Sending event \"BuyCoinsBtn_1 click_sound_default\"");
            ContextMarshaller.MarshalAsync(Game, () => _buyCoinsBtn_1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        
        public void BuyCoinsBtn_1_click_sound_default_Sync(bool marshal = true){
            if(marshal){
                Log.Info("Sending event \"BuyCoinsBtn_1 click_sound_default\"");
                ContextMarshaller.Marshal(Game, () => _buyCoinsBtn_1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else{
                _buyCoinsBtn_1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        
        /// <summary>
        /// Subscribed to _closeBtn.Clicked in InitializeComponent. It is virtual, so a subclass
        /// that overrides it without calling base stops the public event from firing. With no
        /// subscribers, the null check means a click only produces the log line.
        /// </summary>
        protected virtual void OnCloseBtnClicked(){
            Log.Info("CloseBtnClicked");
            if(CloseBtnClicked != null){
                CloseBtnClicked();
            }
        }
        /// <summary>
        /// The four buy-button handlers mirror OnCloseBtnClicked. Each one relays a single button's
        /// Clicked to its own public event.
        /// </summary>
        protected virtual void OnBuyCoinsBtn_4Clicked(){
            Log.Info("BuyCoinsBtn_4Clicked");
            if(BuyCoinsBtn_4Clicked != null){
                BuyCoinsBtn_4Clicked();
            }
        }
        protected virtual void OnBuyCoinsBtn_3Clicked(){
            Log.Info("BuyCoinsBtn_3Clicked");
            if(BuyCoinsBtn_3Clicked != null){
                BuyCoinsBtn_3Clicked();
            }
        }
        protected virtual void OnBuyCoinsBtn_2Clicked(){
            Log.Info("BuyCoinsBtn_2Clicked");
            if(BuyCoinsBtn_2Clicked != null){
                BuyCoinsBtn_2Clicked();
            }
        }
        protected virtual void OnBuyCoinsBtn_1Clicked(){
            Log.Info("BuyCoinsBtn_1Clicked");
            if(BuyCoinsBtn_1Clicked != null){
                BuyCoinsBtn_1Clicked();
            }
        }
        
        /// <summary>
        /// Unsubscribes the five handlers that InitializeComponent attached, so the buttons stop
        /// holding references back to this view. Each null check skips a button field that was
        /// never assigned.
        /// </summary>
        protected override void Dispose(bool disposing){
            Log.Trace("Dispose");
            if(_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            if(_buyCoinsBtn_4 != null) _buyCoinsBtn_4.Clicked -= OnBuyCoinsBtn_4Clicked;
            if(_buyCoinsBtn_3 != null) _buyCoinsBtn_3.Clicked -= OnBuyCoinsBtn_3Clicked;
            if(_buyCoinsBtn_2 != null) _buyCoinsBtn_2.Clicked -= OnBuyCoinsBtn_2Clicked;
            if(_buyCoinsBtn_1 != null) _buyCoinsBtn_1.Clicked -= OnBuyCoinsBtn_1Clicked;
            
            // Base disposal runs only after the handlers are detached, so no click can reach this
            // view during or after the base cleanup.
            base.Dispose(disposing);
        }
    }
}
