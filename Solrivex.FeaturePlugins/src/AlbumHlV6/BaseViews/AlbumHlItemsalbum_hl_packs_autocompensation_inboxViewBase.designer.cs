namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews {
    using System; 
    using Pulse; 
    using MetroLog; 
    using Pulse.Scene; 
    using Pulse.Events;
    using Solrivex.Common; 
    using Pulse.Graphics; 
    using Pulse.Content; 
    using Solrivex.Common.View; 

    /// <summary>
    /// AlbumHlItemsalbum_hl_packs_autocompensation_inboxViewBase
    /// </summary>
    public class AlbumHlItemsalbum_hl_packs_autocompensation_inboxViewBase : Node {

        /// <summary>
        /// Logger of this view
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AlbumHlItemsalbum_hl_packs_autocompensation_inboxViewBase");

        /// <summary>
        /// root element in scene
        /// </summary>
        protected Node _root;

        /// <summary>
        /// scene element type
        /// </summary>
        protected Node _type;

        /// <summary>
        /// scene element promo
        /// </summary>
        protected BitmapTextNode _promo;

        /// <summary>
        /// scene element packsCount
        /// </summary>
        protected BitmapTextNode _packsCount;

        /// <summary>
        /// scene element OkBtn
        /// </summary>
        protected ButtonNode _okBtn;

        /// <summary>
        /// scene element InfoBtn
        /// </summary>
        protected ButtonNode _infoBtn;

        /// <summary>
        /// scene element forceWild
        /// </summary>
        protected Node _forceWild;

        /// <summary>
        /// scene element rank
        /// </summary>
        protected Node _rank;

        /// <summary>
        /// Root element in scene
        /// </summary>
        public Node SceneRoot {
            get {
                return _root;
            }
        }

        /// <summary>
        /// Scene element type
        /// </summary>
        public Node Type {
            get {
                return _type;
            }
        }

        /// <summary>
        /// Scene element promo
        /// </summary>
        public BitmapTextNode Promo {
            get {
                return _promo;
            }
        }

        /// <summary>
        /// Scene element packsCount
        /// </summary>
        public BitmapTextNode PacksCount {
            get {
                return _packsCount;
            }
        }

        /// <summary>
        /// Scene element OkBtn
        /// </summary>
        public ButtonNode OkBtn {
            get {
                return _okBtn;
            }
        }

        /// <summary>
        /// Scene element InfoBtn
        /// </summary>
        public ButtonNode InfoBtn {
            get {
                return _infoBtn;
            }
        }

        /// <summary>
        /// Scene element forceWild
        /// </summary>
        public Node ForceWild {
            get {
                return _forceWild;
            }
        }

        /// <summary>
        /// Scene element rank
        /// </summary>
        public Node Rank {
            get {
                return _rank;
            }
        }

        /// <summary>
        /// Event raised when OkBtn is clicked
        /// </summary>
        public event Action OkBtnClicked;
        
        /// <summary>
        /// Event raised when InfoBtn is clicked
        /// </summary>
        public event Action InfoBtnClicked;
        
        /// <summary>
        /// Main constructor
        /// </summary>
        /// <param name="root">scene root as Node</param>
        public AlbumHlItemsalbum_hl_packs_autocompensation_inboxViewBase(Node root) : 
                base(root.Game, root.ContentManager) {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }
        
        /// <summary>
        /// Initializes an instance and associates scene elements with it fields
        /// </summary>
        /// <param name="root">scene root as Node</param>
        private void InitializeComponent(Node root) {
            _root = (root as Node);
            if ((_type = _root.BfSearch<Node>("type"))  == null)
                throw new ViewVerificationException("Can not find field _type");
            if ((_promo = _type.BfSearch<BitmapTextNode>("promo"))  == null)
                throw new ViewVerificationException("Can not find field _promo");
            if ((_packsCount = _type.BfSearch<BitmapTextNode>("packsCount"))  == null)
                throw new ViewVerificationException("Can not find field _packsCount");
            if ((_okBtn = _root.BfSearch<ButtonNode>("OkBtn"))  == null)
                throw new ViewVerificationException("Can not find field _okBtn");
            if ((_infoBtn = _root.BfSearch<ButtonNode>("InfoBtn"))  == null)
                throw new ViewVerificationException("Can not find field _infoBtn");
            if ((_forceWild = _root.BfSearch<Node>("forceWild"))  == null)
                throw new ViewVerificationException("Can not find field _forceWild");
            if ((_rank = _root.BfSearch<Node>("rank"))  == null)
                throw new ViewVerificationException("Can not find field _rank");
            _okBtn.Clicked += OnOkBtnClicked;
            _infoBtn.Clicked += OnInfoBtnClicked;
        }
        
        /// <summary>
        /// Handles initialization phase of the object instance lifecycle
        /// </summary>
        protected override void OnInitialize() {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }
        
        /// <summary>
        /// Handles deinitialization phase of the object instance lifecycle
        /// </summary>
        protected override void OnDeinitialize() {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }
        
        /// <summary>
        /// Sends broadcast event to type state machine of the current object's scene to make a transition into JOKER_CARD.
        /// Automatically marshals event to the main game context.
        /// </summary>
        public void type_JOKER_CARD() {
            Log.Info("Sending event type JOKER_CARD");
            ContextMarshaller.MarshalAsync(Game, () => _type.StateMachine.SendEvent(new ParamEvent<string>("JOKER_CARD")));
        }
        
        /// <summary>
        /// Sends broadcast event to type state machine of the current object's scene to make a transition into JOKER_CARD.
        /// Can marshal event to the main game context or send it in the current one.
        /// </summary>
        public void type_JOKER_CARD_Sync(bool marshal = true) {
            if ( marshal ) {
                Log.Info("Sending event type JOKER_CARD");
                ContextMarshaller.Marshal(Game, () => _type.StateMachine.SendEvent(new ParamEvent<string>("JOKER_CARD")));
            } else {
                _type.StateMachine.SendEvent(new ParamEvent<string>("JOKER_CARD"));
            }
        }
        
        /// <summary>
        /// Sends broadcast event to type state machine of the current object's scene to make a transition into PACK.
        /// Automatically marshals event to the main game context.
        /// </summary>
        public void type_PACK() {
            Log.Info("Sending event type PACK");
            ContextMarshaller.MarshalAsync(Game, () => _type.StateMachine.SendEvent(new ParamEvent<string>("PACK")));
        }
        
        /// <summary>
        /// Sends broadcast event to type state machine of the current object's scene to make a transition into PACK.
        /// Can marshal event to the main game context or send it in the current one.
        /// </summary>
        public void type_PACK_Sync(bool marshal = true) {
            if ( marshal ) {
                Log.Info("Sending event type PACK");
                ContextMarshaller.Marshal(Game, () => _type.StateMachine.SendEvent(new ParamEvent<string>("PACK")));
            } else {
                _type.StateMachine.SendEvent(new ParamEvent<string>("PACK"));
            }
        }
        
        /// <summary>
        /// Sends broadcast event to forceWild state machine of the current object's scene to make a transition into true.
        /// Automatically marshals event to the main game context.
        /// </summary>
        public void forceWild_true() {
            Log.Info("Sending event forceWild true");
            ContextMarshaller.MarshalAsync(Game, () => _forceWild.StateMachine.SendEvent(new ParamEvent<string>("true")));
        }
        
        /// <summary>
        /// Sends broadcast event to forceWild state machine of the current object's scene to make a transition into true.
        /// Can marshal event to the main game context or send it in the current one.
        /// </summary>
        public void forceWild_true_Sync(bool marshal = true) {
            if ( marshal ) {
                Log.Info("Sending event forceWild true");
                ContextMarshaller.Marshal(Game, () => _forceWild.StateMachine.SendEvent(new ParamEvent<string>("true")));
            } else {
                _forceWild.StateMachine.SendEvent(new ParamEvent<string>("true"));
            }
        }
        
        /// <summary>
        /// Sends broadcast event to forceWild state machine of the current object's scene to make a transition into false.
        /// Automatically marshals event to the main game context.
        /// </summary>
        public void forceWild_false() {
            Log.Info("Sending event forceWild false");
            ContextMarshaller.MarshalAsync(Game, () => _forceWild.StateMachine.SendEvent(new ParamEvent<string>("false")));
        }
        
        /// <summary>
        /// Sends broadcast event to forceWild state machine of the current object's scene to make a transition into false.
        /// Can marshal event to the main game context or send it in the current one.
        /// </summary>
        public void forceWild_false_Sync(bool marshal = true) {
            if ( marshal ) {
                Log.Info("Sending event forceWild false");
                ContextMarshaller.Marshal(Game, () => _forceWild.StateMachine.SendEvent(new ParamEvent<string>("false")));
            } else {
                _forceWild.StateMachine.SendEvent(new ParamEvent<string>("false"));
            }
        }
        
        /// <summary>
        /// Sends broadcast event to rank state machine of the current object's scene to make a transition into 3.
        /// Automatically marshals event to the main game context.
        /// </summary>
        public void rank_3() {
            Log.Info("Sending event rank 3");
            ContextMarshaller.MarshalAsync(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("3")));
        }
        
        /// <summary>
        /// Sends broadcast event to rank state machine of the current object's scene to make a transition into 3.
        /// Can marshal event to the main game context or send it in the current one.
        /// </summary>
        public void rank_3_Sync(bool marshal = true) {
            if ( marshal ) {
                Log.Info("Sending event rank 3");
                ContextMarshaller.Marshal(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("3")));
            } else {
                _rank.StateMachine.SendEvent(new ParamEvent<string>("3"));
            }
        }
        
        /// <summary>
        /// Sends broadcast event to rank state machine of the current object's scene to make a transition into 2.
        /// Automatically marshals event to the main game context.
        /// </summary>
        public void rank_2() {
            Log.Info("Sending event rank 2");
            ContextMarshaller.MarshalAsync(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("2")));
        }
        
        /// <summary>
        /// Sends broadcast event to rank state machine of the current object's scene to make a transition into 2.
        /// Can marshal event to the main game context or send it in the current one.
        /// </summary>
        public void rank_2_Sync(bool marshal = true) {
            if ( marshal ) {
                Log.Info("Sending event rank 2");
                ContextMarshaller.Marshal(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("2")));
            } else {
                _rank.StateMachine.SendEvent(new ParamEvent<string>("2"));
            }
        }
        
        /// <summary>
        /// Sends broadcast event to rank state machine of the current object's scene to make a transition into 5.
        /// Automatically marshals event to the main game context.
        /// </summary>
        public void rank_5() {
            Log.Info("Sending event rank 5");
            ContextMarshaller.MarshalAsync(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("5")));
        }
        
        /// <summary>
        /// Sends broadcast event to rank state machine of the current object's scene to make a transition into 5.
        /// Can marshal event to the main game context or send it in the current one.
        /// </summary>
        public void rank_5_Sync(bool marshal = true) {
            if ( marshal ) {
                Log.Info("Sending event rank 5");
                ContextMarshaller.Marshal(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("5")));
            } else {
                _rank.StateMachine.SendEvent(new ParamEvent<string>("5"));
            }
        }
        
        /// <summary>
        /// Sends broadcast event to rank state machine of the current object's scene to make a transition into 4.
        /// Automatically marshals event to the main game context.
        /// </summary>
        public void rank_4() {
            Log.Info("Sending event rank 4");
            ContextMarshaller.MarshalAsync(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("4")));
        }
        
        /// <summary>
        /// Sends broadcast event to rank state machine of the current object's scene to make a transition into 4.
        /// Can marshal event to the main game context or send it in the current one.
        /// </summary>
        public void rank_4_Sync(bool marshal = true) {
            if ( marshal ) {
                Log.Info("Sending event rank 4");
                ContextMarshaller.Marshal(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("4")));
            } else {
                _rank.StateMachine.SendEvent(new ParamEvent<string>("4"));
            }
        }
        
        /// <summary>
        /// Sends broadcast event to rank state machine of the current object's scene to make a transition into 1.
        /// Automatically marshals event to the main game context.
        /// </summary>
        public void rank_1() {
            Log.Info("Sending event rank 1");
            ContextMarshaller.MarshalAsync(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("1")));
        }
        
        /// <summary>
        /// Sends broadcast event to rank state machine of the current object's scene to make a transition into 1.
        /// Can marshal event to the main game context or send it in the current one.
        /// </summary>
        public void rank_1_Sync(bool marshal = true) {
            if ( marshal ) {
                Log.Info("Sending event rank 1");
                ContextMarshaller.Marshal(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("1")));
            } else {
                _rank.StateMachine.SendEvent(new ParamEvent<string>("1"));
            }
        }
        
        /// <summary>
        /// Called when the button OkBtn is clicked by user 
        /// </summary>
        protected virtual void OnOkBtnClicked() {
            Log.Info("OkBtnClicked");
            if ((OkBtnClicked!= null)) {
                OkBtnClicked();
            }
        }
        
        /// <summary>
        /// Called when the button InfoBtn is clicked by user 
        /// </summary>
        protected virtual void OnInfoBtnClicked() {
            Log.Info("InfoBtnClicked");
            if ((InfoBtnClicked!= null)) {
                InfoBtnClicked();
            }
        }
        
        /// <summary>
        /// Handles destruction phase of the object instance lifecycle
        /// </summary>
        protected override void Dispose(bool disposing) {
            Log.Trace("Dispose");
            if ((_okBtn != null)) {
                _okBtn.Clicked -= OnOkBtnClicked;
            }
            if ((_infoBtn != null)) {
                _infoBtn.Clicked -= OnInfoBtnClicked;
            }
            base.Dispose(disposing);
        }
    }
}
