using System;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Components;
using Solrivex.Common.View;
namespace Solrivex.BaseViews.Popups {
    /// <summary>
    /// This is a base class for Popups_free_spins_buy_popup view
    /// it provides direct access to view elements and basic view operations.
    /// </summary>
    public class PopupsFreeSpinsBuyPopupViewBase : Node {
        /// <summary>
        /// Initializes Popups_free_spins_buy_popup and sets bounding rect to the size of root.
        /// Once <see cref="root"/> changes, the size should be changed too.
        /// </summary>
        /// <param name="root">Root node for the view. Should be updated to reflect new view content.</param>
        public PopupsFreeSpinsBuyPopupViewBase(Node root): base(root.Game, root.ContentManager) {
            // Runs before the lookups, so the trace appears even when a missing element makes
            // construction throw.
            Log.Trace("Constructor");
            // The bounds are copied once; a later resize of the root is not reflected here.
            BoundingRect = root.BoundingRect;
            // The root must be attached before the lookups, and all seven elements must exist
            // under "scene", or the constructor throws.
            AddChild(root);
            // Both button Clicked handlers are attached inside this call, and Dispose removes them
            // again.
            InitializeComponent(root);
        }

        /// <summary>
        /// Called when the node is initialized. Wanted behaviour (<see cref="Node.RequestInitialize"/> XOR <see cref="Node.RequestDeinitialize"/>) behaviour is guaranteed during the execution.
        /// </summary>
        protected override void OnInitialize() {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Called when the node is deinitialized. Wanted behaviour (<see cref="Node.RequestInitialize"/> XOR <see cref="Node.RequestDeinitialize"/>) behaviour is guaranteed during the execution.
        /// Do modify scene node state (visibility, hittable, processed) when a transition is performed - use states' BeforeEnter()
        /// </summary>
        protected override void OnDeinitialize() {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Initializes scene element references and connects event handlers
        /// </summary>
        /// <param name="root">The scene node manager</param>
        private void InitializeComponent(Node root) {
            _root = root;
            _scene = _root.BfSearch<Node>("scene");
            if (_scene == null) throw new ViewVerificationException("Can not find field _scene");
            _loyaltyPointsText = _scene.BfSearch<BitmapTextNode>("LoyaltyPointsText");
            if (_loyaltyPointsText == null) throw new ViewVerificationException("Can not find field _loyaltyPointsText");
            _prizePack = _scene.BfSearch<BitmapTextNode>("prizePack");
            if (_prizePack == null) throw new ViewVerificationException("Can not find field _prizePack");
            _buyBtn = _scene.BfSearch<ButtonNode>("BuyBtn");
            if (_buyBtn == null) throw new ViewVerificationException("Can not find field _buyBtn");
            _priceText = _scene.BfSearch<BitmapTextNode>("PriceText");
            if (_priceText == null) throw new ViewVerificationException("Can not find field _priceText");
            _freeSpinsBuyText = _scene.BfSearch<BitmapTextNode>("FreeSpinsBuyText");
            if (_freeSpinsBuyText == null) throw new ViewVerificationException("Can not find field _freeSpinsBuyText");
            _closeBtn = _scene.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _buyBtn.Clicked += OnBuyBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
        }
        #pragma warning disable
                /// <summary>
                /// One logger is shared by all instances of this popup.
                /// </summary>
                private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PopupsFreeSpinsBuyPopupViewBase", null);
        #pragma warning enable
        /// <summary>
        /// Assigned once, in InitializeComponent.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Root of the scene
        /// </summary>
        public Node SceneRoot {
            get { return _root; }
        }
        /// <summary>
        /// Every other element is searched for beneath this node, and it also takes the show and
        /// hide events.
        /// </summary>
        protected Node _scene;
        public Node Scene {
            get { return _scene; }
        }
        protected BitmapTextNode _loyaltyPointsText;
        public BitmapTextNode LoyaltyPointsText {
            get { return _loyaltyPointsText; }
        }
        protected BitmapTextNode _prizePack;
        public BitmapTextNode PrizePack {
            get { return _prizePack; }
        }
        /// <summary>
        /// Its Clicked event is forwarded through OnBuyBtnClicked to the public BuyBtnClicked
        /// event.
        /// </summary>
        protected ButtonNode _buyBtn;
        public ButtonNode BuyBtn {
            get { return _buyBtn; }
        }
        protected BitmapTextNode _priceText;
        public BitmapTextNode PriceText {
            get { return _priceText; }
        }
        protected BitmapTextNode _freeSpinsBuyText;
        public BitmapTextNode FreeSpinsBuyText {
            get { return _freeSpinsBuyText; }
        }
        /// <summary>
        /// Its Clicked event is forwarded through OnCloseBtnClicked to the public CloseBtnClicked
        /// event.
        /// </summary>
        protected ButtonNode _closeBtn;
        public ButtonNode CloseBtn {
            get { return _closeBtn; }
        }
        /// <summary>
        /// Invoked when Button was clicked.
        /// </summary>
        public event Action BuyBtnClicked;

        /// <summary>
        /// Invoked when Button was clicked.
        /// </summary>
        public event Action CloseBtnClicked;

        /// <summary>
        /// Scenegraph node scene hide event dispatcher
        /// </summary>
        public void scene_hide() {
            // Send event to Scene (context: Game.Context)
            Log.Info("Sending event scene hide");
            // The send is queued on the game context and the method returns before the popup has
            // actually hidden.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => {
                _scene.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            });/* Auto-generated statement */
        }

        /// <summary>
        /// Scenegraph node scene hide synchronous event dispatcher
        /// </summary>
        /// <param name="marshal">Invoke the action on the game context</param>
        public void scene_hide_Sync(bool marshal = true) {
            // Send event to Scene (context: Game.Context)
            if(marshal) {
                Log.Info("Sending event scene hide");
                // Blocks until the hide event has been handled on the game context.
                Pulse.ContextMarshaller.Marshal(Game, () => {
                    _scene.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                });/* Auto-generated statement */
            } else {
                // Sends without marshalling; use false only when already running on the game
                // context.
                _scene.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Scenegraph node scene show event dispatcher
        /// </summary>
        public void scene_show() {
            // Send event to Scene (context: Game.Context)
            Log.Info("Sending event scene show");
            // Queued like scene_hide; the show state may not be active yet when this method
            // returns.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => {
                _scene.StateMachine.SendEvent(new ParamEvent<string>("show"));
            });/* Auto-generated statement */
        }

        /// <summary>
        /// Scenegraph node scene show synchronous event dispatcher
        /// </summary>
        /// <param name="marshal">Invoke the action on the game context</param>
        public void scene_show_Sync(bool marshal = true) {
            // Send event to Scene (context: Game.Context)
            if(marshal) {
                Log.Info("Sending event scene show");
                Pulse.ContextMarshaller.Marshal(Game, () => {
                    _scene.StateMachine.SendEvent(new ParamEvent<string>("show"));
                });/* Auto-generated statement */
            } else {
                _scene.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// Scenegraph node BuyBtn click_sound_play event dispatcher
        /// </summary>
        public void BuyBtn_click_sound_play() {
            // Send event to BuyBtn (context: Game.Context)
            Log.Info("Sending event BuyBtn click_sound_play");
            // Only plays the click sound state; it does not raise BuyBtnClicked.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => {
                _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            });/* Auto-generated statement */
        }

        /// <summary>
        /// Scenegraph node BuyBtn click_sound_play synchronous event dispatcher
        /// </summary>
        /// <param name="marshal">Invoke the action on the game context</param>
        public void BuyBtn_click_sound_play_Sync(bool marshal = true) {
            // Send event to BuyBtn (context: Game.Context)
            if(marshal) {
                Log.Info("Sending event BuyBtn click_sound_play");
                // Blocks until the sound event has run on the game context.
                Pulse.ContextMarshaller.Marshal(Game, () => {
                    _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
                });/* Auto-generated statement */
            } else {
                _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Scenegraph node BuyBtn click_sound_default event dispatcher
        /// </summary>
        public void BuyBtn_click_sound_default() {
            // Send event to BuyBtn (context: Game.Context)
            Log.Info("Sending event BuyBtn click_sound_default");
            // Returns the button's sound state to default without waiting for it.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => {
                _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            });/* Auto-generated statement */
        }

        /// <summary>
        /// Scenegraph node BuyBtn click_sound_default synchronous event dispatcher
        /// </summary>
        /// <param name="marshal">Invoke the action on the game context</param>
        public void BuyBtn_click_sound_default_Sync(bool marshal = true) {
            // Send event to BuyBtn (context: Game.Context)
            if(marshal) {
                Log.Info("Sending event BuyBtn click_sound_default");
                Pulse.ContextMarshaller.Marshal(Game, () => {
                    _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
                });/* Auto-generated statement */
            } else {
                _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Scenegraph node CloseBtn hide event dispatcher
        /// </summary>
        public void CloseBtn_hide() {
            // Send event to CloseBtn (context: Game.Context)
            Log.Info("Sending event CloseBtn hide");
            // Hides only the close button, not the popup; use scene_hide for the whole view.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            });/* Auto-generated statement */
        }

        /// <summary>
        /// Scenegraph node CloseBtn hide synchronous event dispatcher
        /// </summary>
        /// <param name="marshal">Invoke the action on the game context</param>
        public void CloseBtn_hide_Sync(bool marshal = true) {
            // Send event to CloseBtn (context: Game.Context)
            if(marshal) {
                Log.Info("Sending event CloseBtn hide");
                Pulse.ContextMarshaller.Marshal(Game, () => {
                    _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                });/* Auto-generated statement */
            } else {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Scenegraph node CloseBtn up event dispatcher
        /// </summary>
        public void CloseBtn_up() {
            // Send event to CloseBtn (context: Game.Context)
            Log.Info("Sending event CloseBtn up");
            // Queues the event and returns at once; the button's state may not have changed yet.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            });/* Auto-generated statement */
        }

        /// <summary>
        /// Scenegraph node CloseBtn up synchronous event dispatcher
        /// </summary>
        /// <param name="marshal">Invoke the action on the game context</param>
        public void CloseBtn_up_Sync(bool marshal = true) {
            // Send event to CloseBtn (context: Game.Context)
            if(marshal) {
                Log.Info("Sending event CloseBtn up");
                // Blocks until the event has run on the game context.
                Pulse.ContextMarshaller.Marshal(Game, () => {
                    _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
                });/* Auto-generated statement */
            } else {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Scenegraph node CloseBtn click_sound_play event dispatcher
        /// </summary>
        public void CloseBtn_click_sound_play() {
            // Send event to CloseBtn (context: Game.Context)
            Log.Info("Sending event CloseBtn click_sound_play");
            // Only plays the click sound state; it does not raise CloseBtnClicked.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            });/* Auto-generated statement */
        }

        /// <summary>
        /// Scenegraph node CloseBtn click_sound_play synchronous event dispatcher
        /// </summary>
        /// <param name="marshal">Invoke the action on the game context</param>
        public void CloseBtn_click_sound_play_Sync(bool marshal = true) {
            // Send event to CloseBtn (context: Game.Context)
            if(marshal) {
                Log.Info("Sending event CloseBtn click_sound_play");
                Pulse.ContextMarshaller.Marshal(Game, () => {
                    _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
                });/* Auto-generated statement */
            } else {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Scenegraph node CloseBtn click_sound_default event dispatcher
        /// </summary>
        public void CloseBtn_click_sound_default() {
            // Send event to CloseBtn (context: Game.Context)
            Log.Info("Sending event CloseBtn click_sound_default");
            // Returns the close button's sound state to default without waiting for it.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            });/* Auto-generated statement */
        }

        /// <summary>
        /// Scenegraph node CloseBtn click_sound_default synchronous event dispatcher
        /// </summary>
        /// <param name="marshal">Invoke the action on the game context</param>
        public void CloseBtn_click_sound_default_Sync(bool marshal = true) {
            // Send event to CloseBtn (context: Game.Context)
            if(marshal) {
                Log.Info("Sending event CloseBtn click_sound_default");
                Pulse.ContextMarshaller.Marshal(Game, () => {
                    _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
                });/* Auto-generated statement */
            } else {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Runs on each Clicked of the buy button; derived views can override it to add behaviour
        /// before or instead of raising the event.
        /// </summary>
        protected virtual void OnBuyBtnClicked() {
            Log.Info("BuyBtnClicked");
            // With no subscribers the click is only logged and nothing is raised.
            if(BuyBtnClicked != null) {
                BuyBtnClicked();
            }/* Auto-generated statement */
        }

        /// <summary>
        /// Runs on each Clicked of the close button; closing the popup is left to the subscribers.
        /// </summary>
        protected virtual void OnCloseBtnClicked() {
            Log.Info("CloseBtnClicked");
            if(CloseBtnClicked != null) {
                CloseBtnClicked();
            }/* Auto-generated statement */
        }
        /// <summary>
        /// Detaches the click handlers so the buttons no longer call into this view once it is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // The null checks cover a constructor that threw before these fields were assigned.
            if (_buyBtn != null) _buyBtn.Clicked -= OnBuyBtnClicked;
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            // The base dispose runs last, after the handlers are removed.
            base.Dispose(disposing);
        }
    }
}
