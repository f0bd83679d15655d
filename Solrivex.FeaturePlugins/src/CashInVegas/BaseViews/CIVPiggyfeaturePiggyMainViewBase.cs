#pragma warning disable 109,108

namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
    /// <summary>
    /// A scene node that wraps the given root and exposes the nodes found inside it. Subclasses can
    /// react to clicks by subscribing to the public events or by overriding the protected virtual
    /// On...Clicked methods. An override that skips the base call stops the matching public event
    /// from being raised.
    /// </summary>
    public class CIVPiggyfeaturePiggyMainViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// The node handed to the constructor. It is added as this node's child and is also the
        /// start of every lookup chain, since _modes is looked up from it.
        /// </summary>
        protected Pulse.Scene.Node _root;
		/// <summary>
		/// Found from _root under the name Modes. Every later lookup starts from this node or from
		/// a node found beneath it, and the Modes_* methods send their events to its state machine.
		/// </summary>
		protected Pulse.Scene.Node _modes;
		/// <summary>
		/// Start node for the giftsCollect lookups and target of the giftsCollect_* event methods.
		/// It must be assigned before any of its amount or itemHolder fields.
		/// </summary>
		protected Pulse.Scene.Node _giftsCollect;
		/// <summary>
		/// The giftsCollect amount and itemHolder fields, indexed 0 to 4, are looked up from
		/// _giftsCollect with names such as amount_4. The gifts fields below use the very same
		/// names, so the node each lookup starts from is what separates the two sets.
		/// </summary>
		protected Pulse.Scene.BitmapTextNode _giftsCollectamount_4;
		protected Pulse.Scene.BitmapTextNode _giftsCollectamount_3;
		protected Pulse.Scene.BitmapTextNode _giftsCollectamount_2;
		/// <summary>
		/// Holder nodes are only looked up and exposed here; nothing in this class sends events to
		/// them or changes them.
		/// </summary>
		protected Pulse.Scene.Node _giftsCollectitemHolder_4;
		protected Pulse.Scene.BitmapTextNode _giftsCollectamount_1;
		protected Pulse.Scene.Node _giftsCollectitemHolder_3;
		protected Pulse.Scene.Node _giftsCollectitemHolder_2;
		protected Pulse.Scene.BitmapTextNode _giftsCollectamount_0;
		protected Pulse.Scene.Node _giftsCollectitemHolder_1;
		protected Pulse.Scene.Node _giftsCollectitemHolder_0;
		/// <summary>
		/// One of five buttons whose Clicked event is wired in InitializeComponent and unwired in
		/// Dispose. The others are _pigBtn, _closeBtn, _infoBtn and _buyBtn.
		/// </summary>
		protected Pulse.Scene.ButtonNode _collectBtn;
		/// <summary>
		/// Looked up from _modes under the name PigBtn, with a capital P, and wired to
		/// OnPigBtnClicked. No event-sending method in this class targets it.
		/// </summary>
		protected Pulse.Scene.ButtonNode _pigBtn;
		/// <summary>
		/// Found from _modes. The only events this class sends it are maxedOut_show and
		/// maxedOut_hide.
		/// </summary>
		protected Pulse.Scene.Node _maxedOutStates;
		/// <summary>
		/// Found from _modes. It is the start node for the tooltip, the second amount and
		/// itemHolder set, and all five multiplier flag nodes, so it must be assigned before any of
		/// them.
		/// </summary>
		protected Pulse.Scene.Node _gifts;
		/// <summary>
		/// The name is spelled toturialTooltip in both the field and the lookup string. Renaming
		/// only one side of the scene or code makes the lookup return null and the constructor
		/// throw.
		/// </summary>
		protected Pulse.Scene.Node _toturialTooltip;
		protected Pulse.Scene.BitmapTextNode _giftsamount_4;
		protected Pulse.Scene.BitmapTextNode _giftsamount_3;
		protected Pulse.Scene.Node _giftsitemHolder_4;
		protected Pulse.Scene.BitmapTextNode _giftsamount_2;
		protected Pulse.Scene.BitmapTextNode _giftsamount_1;
		protected Pulse.Scene.Node _giftsitemHolder_3;
		/// <summary>
		/// Each multiplierFlagStates_N node has its own state machine and its own child named
		/// multiplierFlagText. The text field is looked up from the flag node rather than from
		/// _gifts because that same child name occurs five times.
		/// </summary>
		protected Pulse.Scene.Node _multiplierFlagStates_4;
		/// <summary>
		/// The text node is found under multiplierFlagStates_4, so it always belongs to flag 4 and
		/// is assigned only after that flag node has been found.
		/// </summary>
		protected Pulse.Scene.BitmapTextNode _multiplierFlagStates_4multiplierFlagText;
		protected Pulse.Scene.Node _giftsitemHolder_1;
		protected Pulse.Scene.Node _giftsitemHolder_2;
		protected Pulse.Scene.Node _multiplierFlagStates_3;
		protected Pulse.Scene.BitmapTextNode _multiplierFlagStates_3multiplierFlagText;
		protected Pulse.Scene.BitmapTextNode _giftsamount_0;
		protected Pulse.Scene.Node _multiplierFlagStates_2;
		protected Pulse.Scene.BitmapTextNode _multiplierFlagStates_2multiplierFlagText;
		protected Pulse.Scene.Node _giftsitemHolder_0;
		protected Pulse.Scene.Node _multiplierFlagStates_1;
		protected Pulse.Scene.BitmapTextNode _multiplierFlagStates_1multiplierFlagText;
		protected Pulse.Scene.Node _multiplierFlagStates_0;
		protected Pulse.Scene.BitmapTextNode _multiplierFlagStates_0multiplierFlagText;
		/// <summary>
		/// Found from _modes after the whole gifts group and wired to OncloseBtnClicked. Its state
		/// machine takes the dis, up, spund_play and spund_stop events sent below.
		/// </summary>
		protected Pulse.Scene.ButtonNode _closeBtn;
		/// <summary>
		/// Found from _modes and wired to OninfoBtnClicked. It has the same four event methods as
		/// the close button, aimed at its own state machine.
		/// </summary>
		protected Pulse.Scene.ButtonNode _infoBtn;
		/// <summary>
		/// Looked up from _modes under the name LoyaltyPointsText. No event method here targets it,
		/// so it is reached only through the LoyaltyPointsText property.
		/// </summary>
		protected Pulse.Scene.BitmapTextNode _loyaltyPointsText;
		/// <summary>
		/// Found from _modes and used as the start node for _saleBadgeStates and _priceText, so it
		/// is looked up before both.
		/// </summary>
		protected Pulse.Scene.ButtonNode _buyBtn;
		/// <summary>
		/// Found inside _buyBtn. Events sent to it go to this inner node's state machine, not the
		/// button's.
		/// </summary>
		protected Pulse.Scene.Node _saleBadgeStates;
		/// <summary>
		/// Looked up from _saleBadgeStates, one level deeper than _priceText, which is looked up
		/// straight from _buyBtn.
		/// </summary>
		protected Pulse.Scene.BitmapTextNode _oldPriceText;
		protected Pulse.Scene.BitmapTextNode _priceText;
        /// <summary>
        /// Read-only accessors over the protected fields. Once the constructor returns, each one
        /// yields a non-null node, because any failed lookup throws first. Only a subclass
        /// assigning a protected field can change what a property returns.
        /// </summary>
        public Pulse.Scene.Node SceneRoot { get { return _root; } }
		public Pulse.Scene.Node Modes { get { return _modes; } }
		public Pulse.Scene.Node GiftsCollect { get { return _giftsCollect; } }
		public Pulse.Scene.BitmapTextNode GiftsCollectamount_4 { get { return _giftsCollectamount_4; } }
		public Pulse.Scene.BitmapTextNode GiftsCollectamount_3 { get { return _giftsCollectamount_3; } }
		public Pulse.Scene.BitmapTextNode GiftsCollectamount_2 { get { return _giftsCollectamount_2; } }
		public Pulse.Scene.Node GiftsCollectitemHolder_4 { get { return _giftsCollectitemHolder_4; } }
		public Pulse.Scene.BitmapTextNode GiftsCollectamount_1 { get { return _giftsCollectamount_1; } }
		public Pulse.Scene.Node GiftsCollectitemHolder_3 { get { return _giftsCollectitemHolder_3; } }
		public Pulse.Scene.Node GiftsCollectitemHolder_2 { get { return _giftsCollectitemHolder_2; } }
		public Pulse.Scene.BitmapTextNode GiftsCollectamount_0 { get { return _giftsCollectamount_0; } }
		public Pulse.Scene.Node GiftsCollectitemHolder_1 { get { return _giftsCollectitemHolder_1; } }
		public Pulse.Scene.Node GiftsCollectitemHolder_0 { get { return _giftsCollectitemHolder_0; } }
		public Pulse.Scene.ButtonNode CollectBtn { get { return _collectBtn; } }
		public Pulse.Scene.ButtonNode PigBtn { get { return _pigBtn; } }
		public Pulse.Scene.Node MaxedOutStates { get { return _maxedOutStates; } }
		public Pulse.Scene.Node Gifts { get { return _gifts; } }
		public Pulse.Scene.Node ToturialTooltip { get { return _toturialTooltip; } }
		public Pulse.Scene.BitmapTextNode Giftsamount_4 { get { return _giftsamount_4; } }
		public Pulse.Scene.BitmapTextNode Giftsamount_3 { get { return _giftsamount_3; } }
		public Pulse.Scene.Node GiftsitemHolder_4 { get { return _giftsitemHolder_4; } }
		public Pulse.Scene.BitmapTextNode Giftsamount_2 { get { return _giftsamount_2; } }
		public Pulse.Scene.BitmapTextNode Giftsamount_1 { get { return _giftsamount_1; } }
		public Pulse.Scene.Node GiftsitemHolder_3 { get { return _giftsitemHolder_3; } }
		public Pulse.Scene.Node MultiplierFlagStates_4 { get { return _multiplierFlagStates_4; } }
		public Pulse.Scene.BitmapTextNode MultiplierFlagStates_4multiplierFlagText { get { return _multiplierFlagStates_4multiplierFlagText; } }
		public Pulse.Scene.Node GiftsitemHolder_1 { get { return _giftsitemHolder_1; } }
		public Pulse.Scene.Node GiftsitemHolder_2 { get { return _giftsitemHolder_2; } }
		public Pulse.Scene.Node MultiplierFlagStates_3 { get { return _multiplierFlagStates_3; } }
		public Pulse.Scene.BitmapTextNode MultiplierFlagStates_3multiplierFlagText { get { return _multiplierFlagStates_3multiplierFlagText; } }
		public Pulse.Scene.BitmapTextNode Giftsamount_0 { get { return _giftsamount_0; } }
		public Pulse.Scene.Node MultiplierFlagStates_2 { get { return _multiplierFlagStates_2; } }
		public Pulse.Scene.BitmapTextNode MultiplierFlagStates_2multiplierFlagText { get { return _multiplierFlagStates_2multiplierFlagText; } }
		public Pulse.Scene.Node GiftsitemHolder_0 { get { return _giftsitemHolder_0; } }
		public Pulse.Scene.Node MultiplierFlagStates_1 { get { return _multiplierFlagStates_1; } }
		public Pulse.Scene.BitmapTextNode MultiplierFlagStates_1multiplierFlagText { get { return _multiplierFlagStates_1multiplierFlagText; } }
		public Pulse.Scene.Node MultiplierFlagStates_0 { get { return _multiplierFlagStates_0; } }
		public Pulse.Scene.BitmapTextNode MultiplierFlagStates_0multiplierFlagText { get { return _multiplierFlagStates_0multiplierFlagText; } }
		public Pulse.Scene.ButtonNode CloseBtn { get { return _closeBtn; } }
		public Pulse.Scene.ButtonNode InfoBtn { get { return _infoBtn; } }
		public Pulse.Scene.BitmapTextNode LoyaltyPointsText { get { return _loyaltyPointsText; } }
		public Pulse.Scene.ButtonNode BuyBtn { get { return _buyBtn; } }
		public Pulse.Scene.Node SaleBadgeStates { get { return _saleBadgeStates; } }
		public Pulse.Scene.BitmapTextNode OldPriceText { get { return _oldPriceText; } }
		public Pulse.Scene.BitmapTextNode PriceText { get { return _priceText; } }

        /// <summary>
        /// Raised only by the matching On...Clicked method below; with no subscriber the field is
        /// null and the raise is skipped. The names mix lower and upper initials
        /// (collectBtnClicked, PigBtnClicked) and must be used exactly as declared.
        /// </summary>
        public event System.Action collectBtnClicked;
		public event System.Action PigBtnClicked;
		public event System.Action closeBtnClicked;
		public event System.Action infoBtnClicked;
		public event System.Action BuyBtnClicked;

        /// <summary>
        /// The base constructor gets Game and ContentManager from root, so a null root throws
        /// NullReferenceException before any line of this body runs.
        /// </summary>
        public CIVPiggyfeaturePiggyMainViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {
            // Trace level, unlike the Info level used by the event-sending methods and click
            // relays.
            Log.Trace("Constructor");
            // Takes the root's bounding rectangle at construction, so this wrapper reports the
            // bounds of the content it holds.
            BoundingRect = root.BoundingRect;
            // The root is added as a child before the lookups run. If a lookup then throws, the
            // root is already attached to this node, which the caller never receives.
            AddChild(root);
            // Runs last. It fills every field and attaches the click handlers, and it throws
            // ViewVerificationException if the scene lacks any expected node.
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds a trace line and leaves all initialisation work to the base class.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Same pattern for teardown: a trace line, then the base implementation.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Assigns every field in a fixed order where each node is looked up from a parent already
        /// assigned: _modes from _root, groups from _modes, flag texts from their flag node, and
        /// the sale badge and price from _buyBtn. Moving a child ahead of its parent would call
        /// BfSearch on a null field and raise NullReferenceException instead of
        /// ViewVerificationException. The first null result throws and leaves the later fields
        /// null. The five Clicked subscriptions come after every check, so a failing scene gets no
        /// handlers attached.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
			_modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
			if(_modes == null)
			    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");
			
			_giftsCollect = _modes.BfSearch<Pulse.Scene.Node>("giftsCollect");
			if(_giftsCollect == null)
			    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _giftsCollect");
			
			_giftsCollectamount_4 = _giftsCollect.BfSearch<Pulse.Scene.BitmapTextNode>("amount_4");
			if(_giftsCollectamount_4 == null)
			    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _giftsCollectamount_4");
			
			_giftsCollectamount_3 = _giftsCollect.BfSearch<Pulse.Scene.BitmapTextNode>("amount_3");
			if(_giftsCollectamount_3 == null)
			    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _giftsCollectamount_3");
			
			_giftsCollectamount_2 = _giftsCollect.BfSearch<Pulse.Scene.BitmapTextNode>("amount_2");
			if(_giftsCollectamount_2 == null)
			    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _giftsCollectamount_2");
			
			_giftsCollectitemHolder_4 = _giftsCollect.BfSearch<Pulse.Scene.Node>("itemHolder_4");
			if(_giftsCollectitemHolder_4 == null)
			    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _giftsCollectitemHolder_4");
			
			_giftsCollectamount_1 = _giftsCollect.BfSearch<Pulse.Scene.BitmapTextNode>("amount_1");
			if(_giftsCollectamount_1 == null)
			    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _giftsCollectamount_1");
			
			_giftsCollectitemHolder_3 = _giftsCollect.BfSearch<Pulse.Scene.Node>("itemHolder_3");
			if(_giftsCollectitemHolder_3 == null)
			    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _giftsCollectitemHolder_3");
			
			_giftsCollectitemHolder_2 = _giftsCollect.BfSearch<Pulse.Scene.Node>("itemHolder_2");
			if(_giftsCollectitemHolder_2 == null)
			    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _giftsCollectitemHolder_2");
			
			_giftsCollectamount_0 = _giftsCollect.BfSearch<Pulse.Scene.BitmapTextNode>("amount_0");
			if(_giftsCollectamount_0 == null)
			    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _giftsCollectamount_0");
			
			_giftsCollectitemHolder_1 = _giftsCollect.BfSearch<Pulse.Scene.Node>("itemHolder_1");
			if(_giftsCollectitemHolder_1 == null)
			    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _giftsCollectitemHolder_1");
			
			_giftsCollectitemHolder_0 = _giftsCollect.BfSearch<Pulse.Scene.Node>("itemHolder_0");
			if(_giftsCollectitemHolder_0 == null)
			    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _giftsCollectitemHolder_0");
			
			_collectBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("collectBtn");
			if(_collectBtn == null)
			    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _collectBtn");
			
			_pigBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("PigBtn");
			if(_pigBtn == null)
			    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _pigBtn");
			
			_maxedOutStates = _modes.BfSearch<Pulse.Scene.Node>("maxedOutStates");
			if(_maxedOutStates == null)
			    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _maxedOutStates");
			
			_gifts = _modes.BfSearch<Pulse.Scene.Node>("gifts");
			if(_gifts == null)
			    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _gifts");
			
			_toturialTooltip = _gifts.BfSearch<Pulse.Scene.Node>("toturialTooltip");
			if(_toturialTooltip == null)
			    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _toturialTooltip");
			
			_giftsamount_4 = _gifts.BfSearch<Pulse.Scene.BitmapTextNode>("amount_4");
			if(_giftsamount_4 == null)
			    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _giftsamount_4");
			
			_giftsamount_3 = _gifts.BfSearch<Pulse.Scene.BitmapTextNode>("amount_3");
			if(_giftsamount_3 == null)
			    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _giftsamount_3");
			
			_giftsitemHolder_4 = _gifts.BfSearch<Pulse.Scene.Node>("itemHolder_4");
			if(_giftsitemHolder_4 == null)
			    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _giftsitemHolder_4");
			
			_giftsamount_2 = _gifts.BfSearch<Pulse.Scene.BitmapTextNode>("amount_2");
			if(_giftsamount_2 == null)
			    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _giftsamount_2");
			
			_giftsamount_1 = _gifts.BfSearch<Pulse.Scene.BitmapTextNode>("amount_1");
			if(_giftsamount_1 == null)
			    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _giftsamount_1");
			
			_giftsitemHolder_3 = _gifts.BfSearch<Pulse.Scene.Node>("itemHolder_3");
			if(_giftsitemHolder_3 == null)
			    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _giftsitemHolder_3");
			
			_multiplierFlagStates_4 = _gifts.BfSearch<Pulse.Scene.Node>("multiplierFlagStates_4");
			if(_multiplierFlagStates_4 == null)
			    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _multiplierFlagStates_4");
			
			_multiplierFlagStates_4multiplierFlagText = _multiplierFlagStates_4.BfSearch<Pulse.Scene.BitmapTextNode>("multiplierFlagText");
			if(_multiplierFlagStates_4multiplierFlagText == null)
			    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _multiplierFlagStates_4multiplierFlagText");
			
			_giftsitemHolder_1 = _gifts.BfSearch<Pulse.Scene.Node>("itemHolder_1");
			if(_giftsitemHolder_1 == null)
			    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _giftsitemHolder_1");
			
			_giftsitemHolder_2 = _gifts.BfSearch<Pulse.Scene.Node>("itemHolder_2");
			if(_giftsitemHolder_2 == null)
			    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _giftsitemHolder_2");
			
			_multiplierFlagStates_3 = _gifts.BfSearch<Pulse.Scene.Node>("multiplierFlagStates_3");
			if(_multiplierFlagStates_3 == null)
			    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _multiplierFlagStates_3");
			
			_multiplierFlagStates_3multiplierFlagText = _multiplierFlagStates_3.BfSearch<Pulse.Scene.BitmapTextNode>("multiplierFlagText");
			if(_multiplierFlagStates_3multiplierFlagText == null)
			    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _multiplierFlagStates_3multiplierFlagText");
			
			_giftsamount_0 = _gifts.BfSearch<Pulse.Scene.BitmapTextNode>("amount_0");
			if(_giftsamount_0 == null)
			    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _giftsamount_0");
			
			_multiplierFlagStates_2 = _gifts.BfSearch<Pulse.Scene.Node>("multiplierFlagStates_2");
			if(_multiplierFlagStates_2 == null)
			    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _multiplierFlagStates_2");
			
			_multiplierFlagStates_2multiplierFlagText = _multiplierFlagStates_2.BfSearch<Pulse.Scene.BitmapTextNode>("multiplierFlagText");
			if(_multiplierFlagStates_2multiplierFlagText == null)
			    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _multiplierFlagStates_2multiplierFlagText");
			
			_giftsitemHolder_0 = _gifts.BfSearch<Pulse.Scene.Node>("itemHolder_0");
			if(_giftsitemHolder_0 == null)
			    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _giftsitemHolder_0");
			
			_multiplierFlagStates_1 = _gifts.BfSearch<Pulse.Scene.Node>("multiplierFlagStates_1");
			if(_multiplierFlagStates_1 == null)
			    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _multiplierFlagStates_1");
			
			_multiplierFlagStates_1multiplierFlagText = _multiplierFlagStates_1.BfSearch<Pulse.Scene.BitmapTextNode>("multiplierFlagText");
			if(_multiplierFlagStates_1multiplierFlagText == null)
			    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _multiplierFlagStates_1multiplierFlagText");
			
			_multiplierFlagStates_0 = _gifts.BfSearch<Pulse.Scene.Node>("multiplierFlagStates_0");
			if(_multiplierFlagStates_0 == null)
			    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _multiplierFlagStates_0");
			
			_multiplierFlagStates_0multiplierFlagText = _multiplierFlagStates_0.BfSearch<Pulse.Scene.BitmapTextNode>("multiplierFlagText");
			if(_multiplierFlagStates_0multiplierFlagText == null)
			    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _multiplierFlagStates_0multiplierFlagText");
			
			_closeBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("closeBtn");
			if(_closeBtn == null)
			    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");
			
			_infoBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("infoBtn");
			if(_infoBtn == null)
			    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _infoBtn");
			
			_loyaltyPointsText = _modes.BfSearch<Pulse.Scene.BitmapTextNode>("LoyaltyPointsText");
			if(_loyaltyPointsText == null)
			    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _loyaltyPointsText");
			
			_buyBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("BuyBtn");
			if(_buyBtn == null)
			    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _buyBtn");
			
			_saleBadgeStates = _buyBtn.BfSearch<Pulse.Scene.Node>("saleBadgeStates");
			if(_saleBadgeStates == null)
			    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _saleBadgeStates");
			
			_oldPriceText = _saleBadgeStates.BfSearch<Pulse.Scene.BitmapTextNode>("OldPriceText");
			if(_oldPriceText == null)
			    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _oldPriceText");
			
			_priceText = _buyBtn.BfSearch<Pulse.Scene.BitmapTextNode>("PriceText");
			if(_priceText == null)
			    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _priceText");

			
			_collectBtn.Clicked += OncollectBtnClicked;
			_pigBtn.Clicked += OnPigBtnClicked;
			_closeBtn.Clicked += OncloseBtnClicked;
			_infoBtn.Clicked += OninfoBtnClicked;
			_buyBtn.Clicked += OnBuyBtnClicked;

        }

        
        /// <summary>
        /// Logs at Info level, then hands a lambda to ContextMarshaller.MarshalAsync with this
        /// node's Game. The lambda reads _modes when it runs, not when it is created, and builds a
        /// fresh ParamEvent&lt;string&gt; carrying break_anim_0 for the Modes state machine.
        /// </summary>
        public void Modes_break_anim_0()
        {
            Log.Info("Sending event Modes break_anim_0");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("break_anim_0")));
        }
        
        /// <summary>
        /// Same event as Modes_break_anim_0, but by default it goes through
        /// ContextMarshaller.Marshal instead of MarshalAsync. Passing marshal as false skips the
        /// marshaller entirely.
        /// </summary>
        public void Modes_break_anim_0_Sync(bool marshal=true)
        {
            // The log line and the marshaller both belong to the true branch only.
            if (marshal) {
                Log.Info("Sending event Modes break_anim_0");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("break_anim_0")));
            } else {
                // The send happens on whatever thread calls this method, and nothing is logged, so
                // this path leaves no trace in the Info log.
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("break_anim_0"));
            }
        }
        
        /// <summary>
        /// Sends break_anim_1 to the Modes state machine. It differs from Modes_break_anim_0 only
        /// in the event string, so what follows depends on the state machine in the scene, not on
        /// code here.
        /// </summary>
        public void Modes_break_anim_1()
        {
            Log.Info("Sending event Modes break_anim_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("break_anim_1")));
        }
        
        /// <summary>
        /// Synchronous counterpart of Modes_break_anim_1, with the same marshal switch and no log
        /// line on the direct path.
        /// </summary>
        public void Modes_break_anim_1_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event Modes break_anim_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("break_anim_1")));
            } else {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("break_anim_1"));
            }
        }
        
        /// <summary>
        /// break_auto is a separate string from break and from the break_anim_0_auto and
        /// break_anim_1_auto variants. Each call sends exactly one of them, and nothing here chains
        /// them.
        /// </summary>
        public void Modes_break_auto()
        {
            Log.Info("Sending event Modes break_auto");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("break_auto")));
        }
        
        /// <summary>
        /// With marshal true this logs the same text as the plain form, so the log alone does not
        /// show which form was used.
        /// </summary>
        public void Modes_break_auto_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event Modes break_auto");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("break_auto")));
            } else {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("break_auto"));
            }
        }
        
        /// <summary>
        /// Sends the plain break string, which is distinct from break_auto and from every
        /// break_anim variant.
        /// </summary>
        public void Modes_break()
        {
            Log.Info("Sending event Modes break");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("break")));
        }
        
        /// <summary>
        /// Marshalled or direct send of break, chosen by the marshal flag, which defaults to true.
        /// </summary>
        public void Modes_break_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event Modes break");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("break")));
            } else {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("break"));
            }
        }
        
        /// <summary>
        /// Sends break_anim_1_auto to the Modes state machine through MarshalAsync, with an Info
        /// log line first.
        /// </summary>
        public void Modes_break_anim_1_auto()
        {
            Log.Info("Sending event Modes break_anim_1_auto");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("break_anim_1_auto")));
        }
        
        /// <summary>
        /// Sync form of break_anim_1_auto. With marshal false it sends on the caller's thread
        /// without logging.
        /// </summary>
        public void Modes_break_anim_1_auto_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event Modes break_anim_1_auto");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("break_anim_1_auto")));
            } else {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("break_anim_1_auto"));
            }
        }
        
        /// <summary>
        /// Sends break_anim_0_auto, the index-0 partner of break_anim_1_auto above, to the same
        /// Modes state machine.
        /// </summary>
        public void Modes_break_anim_0_auto()
        {
            Log.Info("Sending event Modes break_anim_0_auto");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("break_anim_0_auto")));
        }
        
        /// <summary>
        /// Sync form of break_anim_0_auto with the same default of marshal true.
        /// </summary>
        public void Modes_break_anim_0_auto_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event Modes break_anim_0_auto");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("break_anim_0_auto")));
            } else {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("break_anim_0_auto"));
            }
        }
        
        /// <summary>
        /// Sends the event named default to the Modes state machine. As with every send here, the
        /// string is its only payload.
        /// </summary>
        public void Modes_default()
        {
            Log.Info("Sending event Modes default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
        }
        
        /// <summary>
        /// Sync form of Modes_default. Each call, marshalled or direct, creates its own
        /// ParamEvent&lt;string&gt;.
        /// </summary>
        public void Modes_default_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event Modes default");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
            } else {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
            }
        }
        
        /// <summary>
        /// Targets _giftsCollect, not _gifts. gifts_gifts_5 further down sends the same gifts_5
        /// string to the other node's state machine, so the method-name prefix is what picks the
        /// node.
        /// </summary>
        public void giftsCollect_gifts_5()
        {
            Log.Info("Sending event giftsCollect gifts_5");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _giftsCollect.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_5")));
        }
        
        /// <summary>
        /// Sync form of giftsCollect_gifts_5. The target is still _giftsCollect in both branches.
        /// </summary>
        public void giftsCollect_gifts_5_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event giftsCollect gifts_5");
                Pulse.ContextMarshaller.Marshal(Game, () => _giftsCollect.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_5")));
            } else {
                _giftsCollect.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_5"));
            }
        }
        
        /// <summary>
        /// Sends gifts_4 to the giftsCollect state machine. The series runs from gifts_5 down to
        /// gifts_1, plus gifts_default.
        /// </summary>
        public void giftsCollect_gifts_4()
        {
            Log.Info("Sending event giftsCollect gifts_4");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _giftsCollect.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_4")));
        }
        
        /// <summary>
        /// Sync form of giftsCollect_gifts_4.
        /// </summary>
        public void giftsCollect_gifts_4_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event giftsCollect gifts_4");
                Pulse.ContextMarshaller.Marshal(Game, () => _giftsCollect.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_4")));
            } else {
                _giftsCollect.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_4"));
            }
        }
        
        /// <summary>
        /// Sends gifts_3 to the giftsCollect state machine. Each count is its own event, and no
        /// method here takes the count as a number.
        /// </summary>
        public void giftsCollect_gifts_3()
        {
            Log.Info("Sending event giftsCollect gifts_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _giftsCollect.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_3")));
        }
        
        public void giftsCollect_gifts_3_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event giftsCollect gifts_3");
                Pulse.ContextMarshaller.Marshal(Game, () => _giftsCollect.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_3")));
            } else {
                _giftsCollect.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_3"));
            }
        }
        
        /// <summary>
        /// Sends gifts_2 to the giftsCollect state machine through MarshalAsync.
        /// </summary>
        public void giftsCollect_gifts_2()
        {
            Log.Info("Sending event giftsCollect gifts_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _giftsCollect.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_2")));
        }
        
        public void giftsCollect_gifts_2_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event giftsCollect gifts_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _giftsCollect.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_2")));
            } else {
                _giftsCollect.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_2"));
            }
        }
        
        /// <summary>
        /// Sends gifts_1, the lowest numbered event in the giftsCollect series.
        /// </summary>
        public void giftsCollect_gifts_1()
        {
            Log.Info("Sending event giftsCollect gifts_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _giftsCollect.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_1")));
        }
        
        public void giftsCollect_gifts_1_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event giftsCollect gifts_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _giftsCollect.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_1")));
            } else {
                _giftsCollect.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_1"));
            }
        }
        
        /// <summary>
        /// Sends gifts_default to the giftsCollect state machine. The same string is sent to _gifts
        /// by gifts_gifts_default.
        /// </summary>
        public void giftsCollect_gifts_default()
        {
            Log.Info("Sending event giftsCollect gifts_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _giftsCollect.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_default")));
        }
        
        public void giftsCollect_gifts_default_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event giftsCollect gifts_default");
                Pulse.ContextMarshaller.Marshal(Game, () => _giftsCollect.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_default")));
            } else {
                _giftsCollect.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_default"));
            }
        }
        
        /// <summary>
        /// The event string is spelled spund_play, and the closeBtn, infoBtn and BuyBtn methods
        /// send the same spelling. It is passed exactly as written, so renaming the event means
        /// changing both the scene and every one of these literals.
        /// </summary>
        public void collectBtn_spund_play()
        {
            Log.Info("Sending event collectBtn spund_play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_play")));
        }
        
        /// <summary>
        /// Sync form of collectBtn_spund_play. The direct branch sends to the button's state
        /// machine without going through ContextMarshaller.
        /// </summary>
        public void collectBtn_spund_play_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event collectBtn spund_play");
                Pulse.ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_play")));
            } else {
                _collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_play"));
            }
        }
        
        /// <summary>
        /// Sends spund_stop to the collect button's own state machine. Unlike the close and info
        /// buttons, the collect button has no dis or up methods here.
        /// </summary>
        public void collectBtn_spund_stop()
        {
            Log.Info("Sending event collectBtn spund_stop");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_stop")));
        }
        
        public void collectBtn_spund_stop_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event collectBtn spund_stop");
                Pulse.ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_stop")));
            } else {
                _collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_stop"));
            }
        }
        
        /// <summary>
        /// Sends maxedOut_show to _maxedOutStates. Show and hide are separate events, and nothing
        /// in this class records which one was sent last.
        /// </summary>
        public void maxedOutStates_maxedOut_show()
        {
            Log.Info("Sending event maxedOutStates maxedOut_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _maxedOutStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("maxedOut_show")));
        }
        
        public void maxedOutStates_maxedOut_show_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event maxedOutStates maxedOut_show");
                Pulse.ContextMarshaller.Marshal(Game, () => _maxedOutStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("maxedOut_show")));
            } else {
                _maxedOutStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("maxedOut_show"));
            }
        }
        
        /// <summary>
        /// Hide counterpart of maxedOut_show. Repeated calls send the event again each time, with
        /// no check here.
        /// </summary>
        public void maxedOutStates_maxedOut_hide()
        {
            Log.Info("Sending event maxedOutStates maxedOut_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _maxedOutStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("maxedOut_hide")));
        }
        
        public void maxedOutStates_maxedOut_hide_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event maxedOutStates maxedOut_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _maxedOutStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("maxedOut_hide")));
            } else {
                _maxedOutStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("maxedOut_hide"));
            }
        }
        
        /// <summary>
        /// Sends the same gifts_5 string as giftsCollect_gifts_5, but to the state machine of
        /// _gifts.
        /// </summary>
        public void gifts_gifts_5()
        {
            Log.Info("Sending event gifts gifts_5");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_5")));
        }
        
        public void gifts_gifts_5_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event gifts gifts_5");
                Pulse.ContextMarshaller.Marshal(Game, () => _gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_5")));
            } else {
                _gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_5"));
            }
        }
        
        /// <summary>
        /// Sends gifts_4 to the _gifts state machine.
        /// </summary>
        public void gifts_gifts_4()
        {
            Log.Info("Sending event gifts gifts_4");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_4")));
        }
        
        public void gifts_gifts_4_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event gifts gifts_4");
                Pulse.ContextMarshaller.Marshal(Game, () => _gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_4")));
            } else {
                _gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_4"));
            }
        }
        
        /// <summary>
        /// Sends gifts_3 to the _gifts state machine.
        /// </summary>
        public void gifts_gifts_3()
        {
            Log.Info("Sending event gifts gifts_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_3")));
        }
        
        public void gifts_gifts_3_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event gifts gifts_3");
                Pulse.ContextMarshaller.Marshal(Game, () => _gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_3")));
            } else {
                _gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_3"));
            }
        }
        
        /// <summary>
        /// Sends gifts_2 to the _gifts state machine.
        /// </summary>
        public void gifts_gifts_2()
        {
            Log.Info("Sending event gifts gifts_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_2")));
        }
        
        public void gifts_gifts_2_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event gifts gifts_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_2")));
            } else {
                _gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_2"));
            }
        }
        
        /// <summary>
        /// Sends gifts_1 to the _gifts state machine.
        /// </summary>
        public void gifts_gifts_1()
        {
            Log.Info("Sending event gifts gifts_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_1")));
        }
        
        public void gifts_gifts_1_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event gifts gifts_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_1")));
            } else {
                _gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_1"));
            }
        }
        
        /// <summary>
        /// Sends gifts_default to _gifts. Sending to _gifts does not reach the giftsCollect node;
        /// the two have separate methods.
        /// </summary>
        public void gifts_gifts_default()
        {
            Log.Info("Sending event gifts gifts_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_default")));
        }
        
        public void gifts_gifts_default_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event gifts gifts_default");
                Pulse.ContextMarshaller.Marshal(Game, () => _gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_default")));
            } else {
                _gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_default"));
            }
        }
        
        /// <summary>
        /// The tooltip node gets three events from this class: tooltip_hide, tooltip_show and
        /// tooltip_empty. Each method sends exactly one of them.
        /// </summary>
        public void toturialTooltip_tooltip_hide()
        {
            Log.Info("Sending event toturialTooltip tooltip_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _toturialTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_hide")));
        }
        
        public void toturialTooltip_tooltip_hide_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event toturialTooltip tooltip_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _toturialTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_hide")));
            } else {
                _toturialTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_hide"));
            }
        }
        
        /// <summary>
        /// Sends tooltip_show to the node found under _gifts as toturialTooltip.
        /// </summary>
        public void toturialTooltip_tooltip_show()
        {
            Log.Info("Sending event toturialTooltip tooltip_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _toturialTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_show")));
        }
        
        public void toturialTooltip_tooltip_show_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event toturialTooltip tooltip_show");
                Pulse.ContextMarshaller.Marshal(Game, () => _toturialTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_show")));
            } else {
                _toturialTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_show"));
            }
        }
        
        /// <summary>
        /// Sends tooltip_empty, a third event alongside show and hide.
        /// </summary>
        public void toturialTooltip_tooltip_empty()
        {
            Log.Info("Sending event toturialTooltip tooltip_empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _toturialTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_empty")));
        }
        
        public void toturialTooltip_tooltip_empty_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event toturialTooltip tooltip_empty");
                Pulse.ContextMarshaller.Marshal(Game, () => _toturialTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_empty")));
            } else {
                _toturialTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_empty"));
            }
        }
        
        /// <summary>
        /// Each flag index has its own show and hide pair aimed only at that flag node, so showing
        /// flag 4 sends nothing to flags 0 to 3.
        /// </summary>
        public void multiplierFlagStates_4_flag_show()
        {
            Log.Info("Sending event multiplierFlagStates_4 flag_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_show")));
        }
        
        public void multiplierFlagStates_4_flag_show_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event multiplierFlagStates_4 flag_show");
                Pulse.ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_show")));
            } else {
                _multiplierFlagStates_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_show"));
            }
        }
        
        /// <summary>
        /// Sends flag_hide to flag 4 only. The flag's text node is left as it is.
        /// </summary>
        public void multiplierFlagStates_4_flag_hide()
        {
            Log.Info("Sending event multiplierFlagStates_4 flag_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_hide")));
        }
        
        public void multiplierFlagStates_4_flag_hide_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event multiplierFlagStates_4 flag_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_hide")));
            } else {
                _multiplierFlagStates_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_hide"));
            }
        }


        /// <summary>
        /// Show for flag 3, sending the same flag_show string to a different state machine.
        /// </summary>
        public void multiplierFlagStates_3_flag_show()
        {
            Log.Info("Sending event multiplierFlagStates_3 flag_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_show")));
        }
        
        public void multiplierFlagStates_3_flag_show_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event multiplierFlagStates_3 flag_show");
                Pulse.ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_show")));
            } else {
                _multiplierFlagStates_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_show"));
            }
        }
        
        /// <summary>
        /// Hide for flag 3.
        /// </summary>
        public void multiplierFlagStates_3_flag_hide()
        {
            Log.Info("Sending event multiplierFlagStates_3 flag_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_hide")));
        }
        
        public void multiplierFlagStates_3_flag_hide_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event multiplierFlagStates_3 flag_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_hide")));
            } else {
                _multiplierFlagStates_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_hide"));
            }
        }


        /// <summary>
        /// Show for flag 2.
        /// </summary>
        public void multiplierFlagStates_2_flag_show()
        {
            Log.Info("Sending event multiplierFlagStates_2 flag_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_show")));
        }
        
        public void multiplierFlagStates_2_flag_show_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event multiplierFlagStates_2 flag_show");
                Pulse.ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_show")));
            } else {
                _multiplierFlagStates_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_show"));
            }
        }
        
        /// <summary>
        /// Hide for flag 2.
        /// </summary>
        public void multiplierFlagStates_2_flag_hide()
        {
            Log.Info("Sending event multiplierFlagStates_2 flag_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_hide")));
        }
        
        public void multiplierFlagStates_2_flag_hide_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event multiplierFlagStates_2 flag_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_hide")));
            } else {
                _multiplierFlagStates_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_hide"));
            }
        }


        /// <summary>
        /// Show for flag 1.
        /// </summary>
        public void multiplierFlagStates_1_flag_show()
        {
            Log.Info("Sending event multiplierFlagStates_1 flag_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_show")));
        }
        
        public void multiplierFlagStates_1_flag_show_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event multiplierFlagStates_1 flag_show");
                Pulse.ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_show")));
            } else {
                _multiplierFlagStates_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_show"));
            }
        }
        
        /// <summary>
        /// Hide for flag 1.
        /// </summary>
        public void multiplierFlagStates_1_flag_hide()
        {
            Log.Info("Sending event multiplierFlagStates_1 flag_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_hide")));
        }
        
        public void multiplierFlagStates_1_flag_hide_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event multiplierFlagStates_1 flag_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_hide")));
            } else {
                _multiplierFlagStates_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_hide"));
            }
        }


        /// <summary>
        /// Show for flag 0, the lowest index of the five flag nodes.
        /// </summary>
        public void multiplierFlagStates_0_flag_show()
        {
            Log.Info("Sending event multiplierFlagStates_0 flag_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_show")));
        }
        
        public void multiplierFlagStates_0_flag_show_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event multiplierFlagStates_0 flag_show");
                Pulse.ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_show")));
            } else {
                _multiplierFlagStates_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_show"));
            }
        }
        
        /// <summary>
        /// Hide for flag 0.
        /// </summary>
        public void multiplierFlagStates_0_flag_hide()
        {
            Log.Info("Sending event multiplierFlagStates_0 flag_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_hide")));
        }
        
        public void multiplierFlagStates_0_flag_hide_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event multiplierFlagStates_0 flag_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _multiplierFlagStates_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_hide")));
            } else {
                _multiplierFlagStates_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_hide"));
            }
        }


        /// <summary>
        /// Sends the dis string, as written, to the close button's state machine. This class keeps
        /// its Clicked subscription whatever state the button is in.
        /// </summary>
        public void closeBtn_dis()
        {
            Log.Info("Sending event closeBtn dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
        }
        
        public void closeBtn_dis_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event closeBtn dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
            } else {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
            }
        }
        
        /// <summary>
        /// Sends the up string to the close button's state machine.
        /// </summary>
        public void closeBtn_up()
        {
            Log.Info("Sending event closeBtn up");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
        }
        
        public void closeBtn_up_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event closeBtn up");
                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
            } else {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            }
        }
        
        /// <summary>
        /// Sends spund_play to the close button, the same string the collect and buy buttons
        /// receive.
        /// </summary>
        public void closeBtn_spund_play()
        {
            Log.Info("Sending event closeBtn spund_play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_play")));
        }
        
        public void closeBtn_spund_play_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event closeBtn spund_play");
                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_play")));
            } else {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_play"));
            }
        }
        
        /// <summary>
        /// Sends spund_stop to the close button.
        /// </summary>
        public void closeBtn_spund_stop()
        {
            Log.Info("Sending event closeBtn spund_stop");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_stop")));
        }
        
        public void closeBtn_spund_stop_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event closeBtn spund_stop");
                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_stop")));
            } else {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_stop"));
            }
        }


        /// <summary>
        /// Sends dis to the info button: the same string as the close button's, but to a different
        /// state machine.
        /// </summary>
        public void infoBtn_dis()
        {
            Log.Info("Sending event infoBtn dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
        }
        
        public void infoBtn_dis_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event infoBtn dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
            } else {
                _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
            }
        }
        
        /// <summary>
        /// Sends up to the info button's state machine.
        /// </summary>
        public void infoBtn_up()
        {
            Log.Info("Sending event infoBtn up");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
        }
        
        public void infoBtn_up_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event infoBtn up");
                Pulse.ContextMarshaller.Marshal(Game, () => _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
            } else {
                _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            }
        }
        
        /// <summary>
        /// Sends spund_play to the info button.
        /// </summary>
        public void infoBtn_spund_play()
        {
            Log.Info("Sending event infoBtn spund_play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_play")));
        }
        
        public void infoBtn_spund_play_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event infoBtn spund_play");
                Pulse.ContextMarshaller.Marshal(Game, () => _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_play")));
            } else {
                _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_play"));
            }
        }
        
        /// <summary>
        /// Sends spund_stop to the info button.
        /// </summary>
        public void infoBtn_spund_stop()
        {
            Log.Info("Sending event infoBtn spund_stop");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_stop")));
        }
        
        public void infoBtn_spund_stop_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event infoBtn spund_stop");
                Pulse.ContextMarshaller.Marshal(Game, () => _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_stop")));
            } else {
                _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_stop"));
            }
        }


        /// <summary>
        /// Sends spund_play to the buy button's own state machine. Its sale badge is reached
        /// through separate methods, and its price text has no event method.
        /// </summary>
        public void BuyBtn_spund_play()
        {
            Log.Info("Sending event BuyBtn spund_play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_play")));
        }
        
        public void BuyBtn_spund_play_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event BuyBtn spund_play");
                Pulse.ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_play")));
            } else {
                _buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_play"));
            }
        }
        
        /// <summary>
        /// Sends spund_stop to the buy button.
        /// </summary>
        public void BuyBtn_spund_stop()
        {
            Log.Info("Sending event BuyBtn spund_stop");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_stop")));
        }
        
        public void BuyBtn_spund_stop_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event BuyBtn spund_stop");
                Pulse.ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_stop")));
            } else {
                _buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_stop"));
            }
        }


        /// <summary>
        /// _saleBadgeStates sits under _buyBtn, so these events reach a node inside the buy button
        /// rather than the button's own state machine.
        /// </summary>
        public void saleBadgeStates_sale_show()
        {
            Log.Info("Sending event saleBadgeStates sale_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _saleBadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sale_show")));
        }
        
        public void saleBadgeStates_sale_show_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event saleBadgeStates sale_show");
                Pulse.ContextMarshaller.Marshal(Game, () => _saleBadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sale_show")));
            } else {
                _saleBadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sale_show"));
            }
        }
        
        /// <summary>
        /// Sends sale_hide to the sale badge. It sends no event to OldPriceText, which lies beneath
        /// the badge.
        /// </summary>
        public void saleBadgeStates_sale_hide()
        {
            Log.Info("Sending event saleBadgeStates sale_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _saleBadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sale_hide")));
        }
        
        public void saleBadgeStates_sale_hide_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event saleBadgeStates sale_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _saleBadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sale_hide")));
            } else {
                _saleBadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sale_hide"));
            }
        }


        /// <summary>
        /// Called from _collectBtn.Clicked. It logs, then raises collectBtnClicked only if a
        /// handler is attached, since invoking a null field-like event would throw
        /// NullReferenceException.
        /// </summary>
        protected virtual void OncollectBtnClicked()
        {
			Log.Info("collectBtnClicked");
            if (collectBtnClicked != null) {
                collectBtnClicked();
            }
        }

        /// <summary>
        /// Relay for _pigBtn. An override replaces both the log line and the raise unless it calls
        /// the base method.
        /// </summary>
        protected virtual void OnPigBtnClicked()
        {
			Log.Info("PigBtnClicked");
            if (PigBtnClicked != null) {
                PigBtnClicked();
            }
        }

        /// <summary>
        /// Relay for _closeBtn. Only this method raises closeBtnClicked.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
			Log.Info("closeBtnClicked");
            if (closeBtnClicked != null) {
                closeBtnClicked();
            }
        }

        /// <summary>
        /// Relay for _infoBtn with the same null check before raising infoBtnClicked.
        /// </summary>
        protected virtual void OninfoBtnClicked()
        {
			Log.Info("infoBtnClicked");
            if (infoBtnClicked != null) {
                infoBtnClicked();
            }
        }

        /// <summary>
        /// Relay for _buyBtn, raising BuyBtnClicked when at least one handler is attached.
        /// </summary>
        protected virtual void OnBuyBtnClicked()
        {
			Log.Info("BuyBtnClicked");
            if (BuyBtnClicked != null) {
                BuyBtnClicked();
            }
        }

        /// <summary>
        /// Detaches the five click handlers so the buttons no longer hold delegates pointing at
        /// this view. The null checks let this run even when a field was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing) {
			Log.Trace("Dispose");
			if(_collectBtn != null) _collectBtn.Clicked -= OncollectBtnClicked;
			if(_pigBtn != null) _pigBtn.Clicked -= OnPigBtnClicked;
			if(_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
			if(_infoBtn != null) _infoBtn.Clicked -= OninfoBtnClicked;
			if(_buyBtn != null) _buyBtn.Clicked -= OnBuyBtnClicked;

            // Runs after the handlers are removed, so the base class disposes with no click
            // handlers of this class still attached.
            base.Dispose(disposing);
        }

        /// <summary>
        /// One static MetroLog logger, named after the class and shared by every instance. The
        /// constructor, lifecycle overrides, send methods, click relays and Dispose all write
        /// through it.
        /// </summary>
        static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("CIVPiggyfeaturePiggyMainViewBase"); 
    }
}
