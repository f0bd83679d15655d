using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews.Popups
{
    /// <summary>
    /// Base for PopupsPopupsPurchaseSuccessfulView<para/>
    /// Description: Popup that is showed to user after successful purchase.
    /// </summary>
    public class PopupsPopupsPurchaseSuccessfulViewBase : Node
    {
        /// <summary>
        /// A single logger is shared by all instances, so its entries do not say which popup
        /// instance wrote them.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPopupsPurchaseSuccessfulViewBase");

        #region Fields

        /// <summary>
        /// Root scene node.
        /// </summary>
        protected Node _root;

        /// <summary>
        /// Each field below is filled once in InitializeComponent and is never reassigned
        /// afterwards.
        /// </summary>
        protected Node _treasureBoxPlacePopups1;
        
        protected ButtonNode _collectBtn;
        
        protected BitmapTextNode _btnName;
        
        /// <summary>
        /// WinStates is the parent of all eight booster holders and receives the bundle_N and
        /// default events.
        /// </summary>
        protected Node _winStates;
        
        protected Node _boosterHolder_7;
        
        protected Node _boosterHolder_3;
        
        protected Node _boosterHolder_6;
        
        protected Node _boosterHolder_2;
        
        protected Node _boosterHolder_5;
        
        protected Node _boosterHolder_1;
        
        protected Node _boosterHolder_4;
        
        protected Node _boosterHolder_0;
        
        /// <summary>
        /// This node is the parent of the coin and loyalty point texts and receives the
        /// collectibles and coins events.
        /// </summary>
        protected Node _prizeController;
        
        protected BitmapTextNode _coinsText;
        
        protected BitmapTextNode _loyaltyPointsText;
        
        protected ButtonNode _closeBtn;
        #endregion

        #region Public Properties
        /// <summary>
        /// Root node described in this scene.
        /// </summary>
        public Node SceneRoot
        {
            get { return _root; }
        }


        public Node TreasureBoxPlacePopups1
        {
            get { return _treasureBoxPlacePopups1; }
        }
        
        public ButtonNode CollectBtn
        {
            get { return _collectBtn; }
        }
        
        public BitmapTextNode BtnName
        {
            get { return _btnName; }
        }
        
        public Node WinStates
        {
            get { return _winStates; }
        }
        
        public Node BoosterHolder_7
        {
            get { return _boosterHolder_7; }
        }
        
        public Node BoosterHolder_3
        {
            get { return _boosterHolder_3; }
        }
        
        public Node BoosterHolder_6
        {
            get { return _boosterHolder_6; }
        }
        
        public Node BoosterHolder_2
        {
            get { return _boosterHolder_2; }
        }
        
        public Node BoosterHolder_5
        {
            get { return _boosterHolder_5; }
        }
        
        public Node BoosterHolder_1
        {
            get { return _boosterHolder_1; }
        }
        
        public Node BoosterHolder_4
        {
            get { return _boosterHolder_4; }
        }
        
        public Node BoosterHolder_0
        {
            get { return _boosterHolder_0; }
        }
        
        public Node PrizeController
        {
            get { return _prizeController; }
        }
        
        public BitmapTextNode CoinsText
        {
            get { return _coinsText; }
        }
        
        public BitmapTextNode LoyaltyPointsText
        {
            get { return _loyaltyPointsText; }
        }
        
        public ButtonNode CloseBtn
        {
            get { return _closeBtn; }
        }

        #endregion Public Properties

        #region Events
        /// <summary>
        /// Fires when CollectBtn is clicked
        /// </summary>
        public event Action CollectBtnClicked;
        
        /// <summary>
        /// Fires when CloseBtn is clicked
        /// </summary>
        public event Action CloseBtnClicked;
        #endregion Events

        #region Constructors

        /// <summary>
        /// The root must not be null: the base constructor call reads root.Game and
        /// root.ContentManager before any line of this body runs, so a null root throws there and
        /// never reaches the scene lookups.
        /// </summary>
        public PopupsPopupsPurchaseSuccessfulViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            
            // The bounds are copied from the root before it is attached, so this view covers the
            // same area as the scene it wraps.
            BoundingRect = root.BoundingRect;
            // The root is attached before the lookups run. If a lookup later throws, the root
            // stays a child of this partly built node.
            AddChild(root);
            
            // Every named node must exist, or construction stops with a ViewVerificationException
            // naming the missing field. The lookups are scoped: BtnName is searched under
            // CollectBtn, the eight BoosterHolder_N nodes under WinStates, and CoinsText and
            // LoyaltyPointsText under prizeController. A node with a matching name elsewhere in
            // the scene is not accepted. The name "prizeController" starts lower case, unlike the
            // others, and must match the scene exactly. Click handlers are attached only after all
            // lookups succeed, so a failed lookup leaves no subscriptions behind.
            InitializeComponent(root);
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Method is called after all initialization occured and
        /// before update loop start inside view manager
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
        /// Initializes scene  graph nodes and events
        /// </summary>
        private  void InitializeComponent(Node root)
        {
            _root = root;
            
            _treasureBoxPlacePopups1 = _root.BfSearch<Node>("TreasureBoxPlacePopups1");
            if (_treasureBoxPlacePopups1 == null) throw new ViewVerificationException("Can not find field _treasureBoxPlacePopups1");
            
            _collectBtn = _root.BfSearch<ButtonNode>("CollectBtn");
            if (_collectBtn == null) throw new ViewVerificationException("Can not find field _collectBtn");
            
            _btnName = _collectBtn.BfSearch<BitmapTextNode>("BtnName");
            if (_btnName == null) throw new ViewVerificationException("Can not find field _btnName");
            
            _winStates = _root.BfSearch<Node>("WinStates");
            if (_winStates == null) throw new ViewVerificationException("Can not find field _winStates");
            
            _boosterHolder_7 = _winStates.BfSearch<Node>("BoosterHolder_7");
            if (_boosterHolder_7 == null) throw new ViewVerificationException("Can not find field _boosterHolder_7");
            
            _boosterHolder_3 = _winStates.BfSearch<Node>("BoosterHolder_3");
            if (_boosterHolder_3 == null) throw new ViewVerificationException("Can not find field _boosterHolder_3");
            
            _boosterHolder_6 = _winStates.BfSearch<Node>("BoosterHolder_6");
            if (_boosterHolder_6 == null) throw new ViewVerificationException("Can not find field _boosterHolder_6");
            
            _boosterHolder_2 = _winStates.BfSearch<Node>("BoosterHolder_2");
            if (_boosterHolder_2 == null) throw new ViewVerificationException("Can not find field _boosterHolder_2");
            
            _boosterHolder_5 = _winStates.BfSearch<Node>("BoosterHolder_5");
            if (_boosterHolder_5 == null) throw new ViewVerificationException("Can not find field _boosterHolder_5");
            
            _boosterHolder_1 = _winStates.BfSearch<Node>("BoosterHolder_1");
            if (_boosterHolder_1 == null) throw new ViewVerificationException("Can not find field _boosterHolder_1");
            
            _boosterHolder_4 = _winStates.BfSearch<Node>("BoosterHolder_4");
            if (_boosterHolder_4 == null) throw new ViewVerificationException("Can not find field _boosterHolder_4");
            
            _boosterHolder_0 = _winStates.BfSearch<Node>("BoosterHolder_0");
            if (_boosterHolder_0 == null) throw new ViewVerificationException("Can not find field _boosterHolder_0");
            
            _prizeController = _root.BfSearch<Node>("prizeController");
            if (_prizeController == null) throw new ViewVerificationException("Can not find field _prizeController");
            
            _coinsText = _prizeController.BfSearch<BitmapTextNode>("CoinsText");
            if (_coinsText == null) throw new ViewVerificationException("Can not find field _coinsText");
            
            _loyaltyPointsText = _prizeController.BfSearch<BitmapTextNode>("LoyaltyPointsText");
            if (_loyaltyPointsText == null) throw new ViewVerificationException("Can not find field _loyaltyPointsText");
            
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            

            
            
            _collectBtn.Clicked += OnCollectBtnClicked;
            
            _closeBtn.Clicked += OnCloseBtnClicked;
        }

        /// <summary>
        /// Sends event ParamEvent<string> with value [click_sound_play] to the CollectBtn
        /// </summary>
        public void CollectBtn_click_sound_play()
        {
            Log.Info("Sending event CollectBtn click_sound_play");
            
            // The async form hands the send to ContextMarshaller and returns at once, so the state
            // machine may not have changed yet when this method returns. The lambda reads
            // _collectBtn when it runs, not when it is queued.
            ContextMarshaller.MarshalAsync(this.Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        
        /// <summary>
        /// Sends event ParamEvent<string> with value [click_sound_play] to the CollectBtn
        /// </summary>
        /// <param name="marshal">Marshal call if true (default value is true)</param>
        public void CollectBtn_click_sound_play_Sync(bool marshal = true)
        {
            // With marshal true, the send goes through ContextMarshaller.Marshal on this view's
            // Game. Unlike the async form, this call waits for the result.
            if (marshal)
            {
                Log.Info("Sending event CollectBtn click_sound_play");
                
                ContextMarshaller.Marshal(this.Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                // With marshal false, the event is sent directly on the caller's thread, with no
                // log entry. Use this only when the caller is already where the state machine may
                // be changed.
                _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        
        /// <summary>
        /// Sends event ParamEvent<string> with value [click_sound_default] to the CollectBtn
        /// </summary>
        public void CollectBtn_click_sound_default()
        {
            Log.Info("Sending event CollectBtn click_sound_default");
            
            ContextMarshaller.MarshalAsync(this.Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        
        /// <summary>
        /// Sends event ParamEvent<string> with value [click_sound_default] to the CollectBtn
        /// </summary>
        /// <param name="marshal">Marshal call if true (default value is true)</param>
        public void CollectBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CollectBtn click_sound_default");
                
                ContextMarshaller.Marshal(this.Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        
        /// <summary>
        /// Sends event ParamEvent<string> with value [bundle_4] to the WinStates
        /// </summary>
        public void WinStates_bundle_4()
        {
            Log.Info("Sending event WinStates bundle_4");
            
            // The bundle_N methods differ only in the event string, and each string must match a
            // transition in the WinStates state machine. There are eight booster holders (0 to 7)
            // and the bundle events cover 0 to 7 as well.
            ContextMarshaller.MarshalAsync(this.Game, () => _winStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_4")));
        }
        
        /// <summary>
        /// Sends event ParamEvent<string> with value [bundle_4] to the WinStates
        /// </summary>
        /// <param name="marshal">Marshal call if true (default value is true)</param>
        public void WinStates_bundle_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event WinStates bundle_4");
                
                ContextMarshaller.Marshal(this.Game, () => _winStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_4")));
            }
            else
            {
                _winStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_4"));
            }
        }
        
        /// <summary>
        /// Sends event ParamEvent<string> with value [bundle_7] to the WinStates
        /// </summary>
        public void WinStates_bundle_7()
        {
            Log.Info("Sending event WinStates bundle_7");
            
            ContextMarshaller.MarshalAsync(this.Game, () => _winStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_7")));
        }
        
        /// <summary>
        /// Sends event ParamEvent<string> with value [bundle_7] to the WinStates
        /// </summary>
        /// <param name="marshal">Marshal call if true (default value is true)</param>
        public void WinStates_bundle_7_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event WinStates bundle_7");
                
                ContextMarshaller.Marshal(this.Game, () => _winStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_7")));
            }
            else
            {
                _winStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_7"));
            }
        }
        
        /// <summary>
        /// Sends event ParamEvent<string> with value [bundle_6] to the WinStates
        /// </summary>
        public void WinStates_bundle_6()
        {
            Log.Info("Sending event WinStates bundle_6");
            
            ContextMarshaller.MarshalAsync(this.Game, () => _winStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_6")));
        }
        
        /// <summary>
        /// Sends event ParamEvent<string> with value [bundle_6] to the WinStates
        /// </summary>
        /// <param name="marshal">Marshal call if true (default value is true)</param>
        public void WinStates_bundle_6_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event WinStates bundle_6");
                
                ContextMarshaller.Marshal(this.Game, () => _winStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_6")));
            }
            else
            {
                _winStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_6"));
            }
        }
        
        /// <summary>
        /// Sends event ParamEvent<string> with value [bundle_1] to the WinStates
        /// </summary>
        public void WinStates_bundle_1()
        {
            Log.Info("Sending event WinStates bundle_1");
            
            ContextMarshaller.MarshalAsync(this.Game, () => _winStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_1")));
        }
        
        /// <summary>
        /// Sends event ParamEvent<string> with value [bundle_1] to the WinStates
        /// </summary>
        /// <param name="marshal">Marshal call if true (default value is true)</param>
        public void WinStates_bundle_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event WinStates bundle_1");
                
                ContextMarshaller.Marshal(this.Game, () => _winStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_1")));
            }
            else
            {
                _winStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_1"));
            }
        }
        
        /// <summary>
        /// Sends event ParamEvent<string> with value [bundle_0] to the WinStates
        /// </summary>
        public void WinStates_bundle_0()
        {
            Log.Info("Sending event WinStates bundle_0");
            
            ContextMarshaller.MarshalAsync(this.Game, () => _winStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_0")));
        }
        
        /// <summary>
        /// Sends event ParamEvent<string> with value [bundle_0] to the WinStates
        /// </summary>
        /// <param name="marshal">Marshal call if true (default value is true)</param>
        public void WinStates_bundle_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event WinStates bundle_0");
                
                ContextMarshaller.Marshal(this.Game, () => _winStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_0")));
            }
            else
            {
                _winStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_0"));
            }
        }
        
        /// <summary>
        /// Sends event ParamEvent<string> with value [bundle_3] to the WinStates
        /// </summary>
        public void WinStates_bundle_3()
        {
            Log.Info("Sending event WinStates bundle_3");
            
            ContextMarshaller.MarshalAsync(this.Game, () => _winStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_3")));
        }
        
        /// <summary>
        /// Sends event ParamEvent<string> with value [bundle_3] to the WinStates
        /// </summary>
        /// <param name="marshal">Marshal call if true (default value is true)</param>
        public void WinStates_bundle_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event WinStates bundle_3");
                
                ContextMarshaller.Marshal(this.Game, () => _winStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_3")));
            }
            else
            {
                _winStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_3"));
            }
        }
        
        /// <summary>
        /// Sends event ParamEvent<string> with value [bundle_2] to the WinStates
        /// </summary>
        public void WinStates_bundle_2()
        {
            Log.Info("Sending event WinStates bundle_2");
            
            ContextMarshaller.MarshalAsync(this.Game, () => _winStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_2")));
        }
        
        /// <summary>
        /// Sends event ParamEvent<string> with value [bundle_2] to the WinStates
        /// </summary>
        /// <param name="marshal">Marshal call if true (default value is true)</param>
        public void WinStates_bundle_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event WinStates bundle_2");
                
                ContextMarshaller.Marshal(this.Game, () => _winStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_2")));
            }
            else
            {
                _winStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_2"));
            }
        }
        
        /// <summary>
        /// Sends event ParamEvent<string> with value [bundle_5] to the WinStates
        /// </summary>
        public void WinStates_bundle_5()
        {
            Log.Info("Sending event WinStates bundle_5");
            
            ContextMarshaller.MarshalAsync(this.Game, () => _winStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_5")));
        }
        
        /// <summary>
        /// Sends event ParamEvent<string> with value [bundle_5] to the WinStates
        /// </summary>
        /// <param name="marshal">Marshal call if true (default value is true)</param>
        public void WinStates_bundle_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event WinStates bundle_5");
                
                ContextMarshaller.Marshal(this.Game, () => _winStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_5")));
            }
            else
            {
                _winStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_5"));
            }
        }
        
        /// <summary>
        /// Sends event ParamEvent<string> with value [default] to the WinStates
        /// </summary>
        public void WinStates_default()
        {
            Log.Info("Sending event WinStates default");
            
            // "default" is sent to the same WinStates state machine as the bundle events. It is an
            // event name here, not a C# keyword.
            ContextMarshaller.MarshalAsync(this.Game, () => _winStates.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }
        
        /// <summary>
        /// Sends event ParamEvent<string> with value [default] to the WinStates
        /// </summary>
        /// <param name="marshal">Marshal call if true (default value is true)</param>
        public void WinStates_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event WinStates default");
                
                ContextMarshaller.Marshal(this.Game, () => _winStates.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _winStates.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
        
        /// <summary>
        /// Sends event ParamEvent<string> with value [collectibles] to the prizeController
        /// </summary>
        public void prizeController_collectibles()
        {
            Log.Info("Sending event prizeController collectibles");
            
            // The prizeController events are collectibles and coins. They go to the parent node,
            // not to the CoinsText or LoyaltyPointsText nodes.
            ContextMarshaller.MarshalAsync(this.Game, () => _prizeController.StateMachine.SendEvent(new ParamEvent<string>("collectibles")));
        }
        
        /// <summary>
        /// Sends event ParamEvent<string> with value [collectibles] to the prizeController
        /// </summary>
        /// <param name="marshal">Marshal call if true (default value is true)</param>
        public void prizeController_collectibles_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event prizeController collectibles");
                
                ContextMarshaller.Marshal(this.Game, () => _prizeController.StateMachine.SendEvent(new ParamEvent<string>("collectibles")));
            }
            else
            {
                _prizeController.StateMachine.SendEvent(new ParamEvent<string>("collectibles"));
            }
        }
        
        /// <summary>
        /// Sends event ParamEvent<string> with value [coins] to the prizeController
        /// </summary>
        public void prizeController_coins()
        {
            Log.Info("Sending event prizeController coins");
            
            ContextMarshaller.MarshalAsync(this.Game, () => _prizeController.StateMachine.SendEvent(new ParamEvent<string>("coins")));
        }
        
        /// <summary>
        /// Sends event ParamEvent<string> with value [coins] to the prizeController
        /// </summary>
        /// <param name="marshal">Marshal call if true (default value is true)</param>
        public void prizeController_coins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event prizeController coins");
                
                ContextMarshaller.Marshal(this.Game, () => _prizeController.StateMachine.SendEvent(new ParamEvent<string>("coins")));
            }
            else
            {
                _prizeController.StateMachine.SendEvent(new ParamEvent<string>("coins"));
            }
        }
        
        /// <summary>
        /// Sends event ParamEvent<string> with value [hide] to the CloseBtn
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            
            // CloseBtn takes hide and up events as well as the two click sound events, all through
            // its own state machine.
            ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        
        /// <summary>
        /// Sends event ParamEvent<string> with value [hide] to the CloseBtn
        /// </summary>
        /// <param name="marshal">Marshal call if true (default value is true)</param>
        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hide");
                
                ContextMarshaller.Marshal(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        
        /// <summary>
        /// Sends event ParamEvent<string> with value [up] to the CloseBtn
        /// </summary>
        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            
            ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        
        /// <summary>
        /// Sends event ParamEvent<string> with value [up] to the CloseBtn
        /// </summary>
        /// <param name="marshal">Marshal call if true (default value is true)</param>
        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn up");
                
                ContextMarshaller.Marshal(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        
        /// <summary>
        /// Sends event ParamEvent<string> with value [click_sound_play] to the CloseBtn
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            
            ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        
        /// <summary>
        /// Sends event ParamEvent<string> with value [click_sound_play] to the CloseBtn
        /// </summary>
        /// <param name="marshal">Marshal call if true (default value is true)</param>
        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                
                ContextMarshaller.Marshal(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        
        /// <summary>
        /// Sends event ParamEvent<string> with value [click_sound_default] to the CloseBtn
        /// </summary>
        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            
            ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        
        /// <summary>
        /// Sends event ParamEvent<string> with value [click_sound_default] to the CloseBtn
        /// </summary>
        /// <param name="marshal">Marshal call if true (default value is true)</param>
        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                
                ContextMarshaller.Marshal(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// This method is virtual so a subclass can react to the click. An override that does not
        /// call the base method stops CollectBtnClicked from firing.
        /// </summary>
        protected virtual void OnCollectBtnClicked()
        {
            Log.Info("CollectBtnClicked");
            
            // With no subscribers the click is only logged.
            if (CollectBtnClicked != null)
            {
                CollectBtnClicked();
            }
        }

        /// <summary>
        /// The same rules apply as for the collect handler: an override that skips the base method
        /// silences CloseBtnClicked.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }
        
        /// <summary>
        /// Dispose implementation
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            
            // The null checks cover a button field that was never assigned. Unsubscribing here
            // keeps a button that outlives this view from calling back into it.
            if (_collectBtn != null) _collectBtn.Clicked -= OnCollectBtnClicked; 
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked; 
            
            // The handlers are detached before the base disposal runs, so no click can reach this
            // view while the base class tears it down.
            base.Dispose(disposing);
        }
        #endregion Methods
    }
}
