using System;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.XmasMagic.BaseViews
{
	/// <summary>
	/// Main root node view.
	/// </summary>
	public class ChristmasMagicmap_1ViewBase : Node
	{
		/// <summary>
		/// Logger for this class.
		/// </summary>
		static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("ChristmasMagicmap_1ViewBase");

		#region Nodes

		/// <summary>
		/// Returns the root node.
		/// </summary>
		public Node SceneRoot { get { return _root; } }
		
		/// <summary>
		/// Field <c>_root</c>.
		/// </summary>
		protected Node _root;
		
		/// <summary>
		/// Node name: <c>Modes</c>.
		///
		/// Comments: Modes state machine.
		/// </summary>
		public Node Modes { get { return _modes; } }
		
		/// <summary>
		/// Field <c>_modes</c>.
		///
		/// Comments: Modes state machine.
		/// </summary>
		protected Node _modes;
		
		/// <summary>
		/// Node name: <c>greenGnomeStates</c>.
		/// </summary>
		public Node GreenGnomeStates { get { return _greenGnomeStates; } }
		
		/// <summary>
		/// Field <c>_greenGnomeStates</c>.
		/// </summary>
		protected Node _greenGnomeStates;
		
		/// <summary>
		/// Node name: <c>greenGnomeHolder</c>.
		/// </summary>
		public Node GreenGnomeHolder { get { return _greenGnomeHolder; } }
		
		/// <summary>
		/// Field <c>_greenGnomeHolder</c>.
		/// </summary>
		protected Node _greenGnomeHolder;
		
		/// <summary>
		/// Node name: <c>sledStates</c>.
		/// </summary>
		public Node SledStates { get { return _sledStates; } }
		
		/// <summary>
		/// Field <c>_sledStates</c>.
		/// </summary>
		protected Node _sledStates;
		
		/// <summary>
		/// Node name: <c>machine_3</c>.
		/// </summary>
		public Node Machine_3 { get { return _machine_3; } }
		
		/// <summary>
		/// Field <c>_machine_3</c>.
		/// </summary>
		protected Node _machine_3;
		
		/// <summary>
		/// Node name: <c>machineChallengeHolder</c>.
		/// </summary>
		public Node MachineChallengeHolder { get { return _machineChallengeHolder; } }
		
		/// <summary>
		/// Field <c>_machineChallengeHolder</c>.
		/// </summary>
		protected Node _machineChallengeHolder;
		
		/// <summary>
		/// Node name: <c>textStates</c>.
		/// </summary>
		public Node TextStates { get { return _textStates; } }
		
		/// <summary>
		/// Field <c>_textStates</c>.
		/// </summary>
		protected Node _textStates;
		
		/// <summary>
		/// Node name: <c>machineWinText</c>.
		/// </summary>
		public BitmapTextNode MachineWinText { get { return _machineWinText; } }
		
		/// <summary>
		/// Field <c>_machineWinText</c>.
		/// </summary>
		protected BitmapTextNode _machineWinText;
		
		/// <summary>
		/// Node name: <c>giftBoxHolder_8</c>.
		/// </summary>
		public Node GiftBoxHolder_8 { get { return _giftBoxHolder_8; } }
		
		/// <summary>
		/// Field <c>_giftBoxHolder_8</c>.
		/// </summary>
		protected Node _giftBoxHolder_8;
		
		/// <summary>
		/// Node name: <c>bagsStates</c>.
		/// </summary>
		public Node BagsStates { get { return _bagsStates; } }
		
		/// <summary>
		/// Field <c>_bagsStates</c>.
		/// </summary>
		protected Node _bagsStates;
		
		/// <summary>
		/// Node name: <c>bigBag_0</c>.
		/// </summary>
		public Node BigBag_0 { get { return _bigBag_0; } }
		
		/// <summary>
		/// Field <c>_bigBag_0</c>.
		/// </summary>
		protected Node _bigBag_0;
		
		/// <summary>
		/// Node name: <c>giftsWin</c>.
		/// </summary>
		public BitmapTextNode BigBag_0giftsWin { get { return _bigBag_0giftsWin; } }
		
		/// <summary>
		/// Field <c>_bigBag_0giftsWin</c>.
		/// </summary>
		protected BitmapTextNode _bigBag_0giftsWin;
		
		/// <summary>
		/// Node name: <c>giftsCount</c>.
		/// </summary>
		public BitmapTextNode BigBag_0giftsCount { get { return _bigBag_0giftsCount; } }
		
		/// <summary>
		/// Field <c>_bigBag_0giftsCount</c>.
		/// </summary>
		protected BitmapTextNode _bigBag_0giftsCount;
		
		/// <summary>
		/// Node name: <c>bigBag_1</c>.
		/// </summary>
		public Node BigBag_1 { get { return _bigBag_1; } }
		
		/// <summary>
		/// Field <c>_bigBag_1</c>.
		/// </summary>
		protected Node _bigBag_1;
		
		/// <summary>
		/// Node name: <c>giftsWin</c>.
		/// </summary>
		public BitmapTextNode BigBag_1giftsWin { get { return _bigBag_1giftsWin; } }
		
		/// <summary>
		/// Field <c>_bigBag_1giftsWin</c>.
		/// </summary>
		protected BitmapTextNode _bigBag_1giftsWin;
		
		/// <summary>
		/// Node name: <c>giftsCount</c>.
		/// </summary>
		public BitmapTextNode BigBag_1giftsCount { get { return _bigBag_1giftsCount; } }
		
		/// <summary>
		/// Field <c>_bigBag_1giftsCount</c>.
		/// </summary>
		protected BitmapTextNode _bigBag_1giftsCount;
		
		/// <summary>
		/// Node name: <c>bigBag_2</c>.
		/// </summary>
		public Node BigBag_2 { get { return _bigBag_2; } }
		
		/// <summary>
		/// Field <c>_bigBag_2</c>.
		/// </summary>
		protected Node _bigBag_2;
		
		/// <summary>
		/// Node name: <c>giftsWin</c>.
		/// </summary>
		public BitmapTextNode BigBag_2giftsWin { get { return _bigBag_2giftsWin; } }
		
		/// <summary>
		/// Field <c>_bigBag_2giftsWin</c>.
		/// </summary>
		protected BitmapTextNode _bigBag_2giftsWin;
		
		/// <summary>
		/// Node name: <c>giftsCount</c>.
		/// </summary>
		public BitmapTextNode BigBag_2giftsCount { get { return _bigBag_2giftsCount; } }
		
		/// <summary>
		/// Field <c>_bigBag_2giftsCount</c>.
		/// </summary>
		protected BitmapTextNode _bigBag_2giftsCount;
		
		/// <summary>
		/// Node name: <c>bigBag_3</c>.
		/// </summary>
		public Node BigBag_3 { get { return _bigBag_3; } }
		
		/// <summary>
		/// Field <c>_bigBag_3</c>.
		/// </summary>
		protected Node _bigBag_3;
		
		/// <summary>
		/// Node name: <c>giftsWin</c>.
		/// </summary>
		public BitmapTextNode BigBag_3giftsWin { get { return _bigBag_3giftsWin; } }
		
		/// <summary>
		/// Field <c>_bigBag_3giftsWin</c>.
		/// </summary>
		protected BitmapTextNode _bigBag_3giftsWin;
		
		/// <summary>
		/// Node name: <c>giftsCount</c>.
		/// </summary>
		public BitmapTextNode BigBag_3giftsCount { get { return _bigBag_3giftsCount; } }
		
		/// <summary>
		/// Field <c>_bigBag_3giftsCount</c>.
		/// </summary>
		protected BitmapTextNode _bigBag_3giftsCount;
		
		/// <summary>
		/// Node name: <c>giftBoxHolder_fake</c>.
		/// </summary>
		public ColorCorrectionNode Machine_3giftBoxHolder_fake { get { return _machine_3giftBoxHolder_fake; } }
		
		/// <summary>
		/// Field <c>_machine_3giftBoxHolder_fake</c>.
		/// </summary>
		protected ColorCorrectionNode _machine_3giftBoxHolder_fake;
		
		/// <summary>
		/// Node name: <c>tileGift_top</c>.
		/// </summary>
		public TileNode TileGift_top { get { return _tileGift_top; } }
		
		/// <summary>
		/// Field <c>_tileGift_top</c>.
		/// </summary>
		protected TileNode _tileGift_top;
		
		/// <summary>
		/// Node name: <c>tileGift_bot</c>.
		/// </summary>
		public TileNode TileGift_bot { get { return _tileGift_bot; } }
		
		/// <summary>
		/// Field <c>_tileGift_bot</c>.
		/// </summary>
		protected TileNode _tileGift_bot;
		
		/// <summary>
		/// Node name: <c>giftBoxHolder_6</c>.
		/// </summary>
		public Node GiftBoxHolder_6 { get { return _giftBoxHolder_6; } }
		
		/// <summary>
		/// Field <c>_giftBoxHolder_6</c>.
		/// </summary>
		protected Node _giftBoxHolder_6;
		
		/// <summary>
		/// Node name: <c>giftBoxHolder_5</c>.
		/// </summary>
		public Node GiftBoxHolder_5 { get { return _giftBoxHolder_5; } }
		
		/// <summary>
		/// Field <c>_giftBoxHolder_5</c>.
		/// </summary>
		protected Node _giftBoxHolder_5;
		
		/// <summary>
		/// Node name: <c>giftBoxHolder_4</c>.
		/// </summary>
		public Node GiftBoxHolder_4 { get { return _giftBoxHolder_4; } }
		
		/// <summary>
		/// Field <c>_giftBoxHolder_4</c>.
		/// </summary>
		protected Node _giftBoxHolder_4;
		
		/// <summary>
		/// Node name: <c>giftBoxHolder_3</c>.
		/// </summary>
		public Node GiftBoxHolder_3 { get { return _giftBoxHolder_3; } }
		
		/// <summary>
		/// Field <c>_giftBoxHolder_3</c>.
		/// </summary>
		protected Node _giftBoxHolder_3;
		
		/// <summary>
		/// Node name: <c>giftBoxHolder_2</c>.
		/// </summary>
		public Node GiftBoxHolder_2 { get { return _giftBoxHolder_2; } }
		
		/// <summary>
		/// Field <c>_giftBoxHolder_2</c>.
		/// </summary>
		protected Node _giftBoxHolder_2;
		
		/// <summary>
		/// Node name: <c>giftBoxHolder_1</c>.
		/// </summary>
		public Node GiftBoxHolder_1 { get { return _giftBoxHolder_1; } }
		
		/// <summary>
		/// Field <c>_giftBoxHolder_1</c>.
		/// </summary>
		protected Node _giftBoxHolder_1;
		
		/// <summary>
		/// Node name: <c>machine_2</c>.
		/// </summary>
		public Node Machine_2 { get { return _machine_2; } }
		
		/// <summary>
		/// Field <c>_machine_2</c>.
		/// </summary>
		protected Node _machine_2;
		
		/// <summary>
		/// Node name: <c>purpureGnomeHolderTop</c>.
		/// </summary>
		public Node PurpureGnomeHolderTop { get { return _purpureGnomeHolderTop; } }
		
		/// <summary>
		/// Field <c>_purpureGnomeHolderTop</c>.
		/// </summary>
		protected Node _purpureGnomeHolderTop;
		
		/// <summary>
		/// Node name: <c>giftBoxHolder_0</c>.
		/// </summary>
		public Node GiftBoxHolder_0 { get { return _giftBoxHolder_0; } }
		
		/// <summary>
		/// Field <c>_giftBoxHolder_0</c>.
		/// </summary>
		protected Node _giftBoxHolder_0;
		
		/// <summary>
		/// Node name: <c>giftBoxHolder_fake</c>.
		/// </summary>
		public ColorCorrectionNode Machine_2giftBoxHolder_fake { get { return _machine_2giftBoxHolder_fake; } }
		
		/// <summary>
		/// Field <c>_machine_2giftBoxHolder_fake</c>.
		/// </summary>
		protected ColorCorrectionNode _machine_2giftBoxHolder_fake;
		
		/// <summary>
		/// Node name: <c>itemHolder_fake</c>.
		/// </summary>
		public ColorCorrectionNode ItemHolder_fake { get { return _itemHolder_fake; } }
		
		/// <summary>
		/// Field <c>_itemHolder_fake</c>.
		/// </summary>
		protected ColorCorrectionNode _itemHolder_fake;
		
		/// <summary>
		/// Node name: <c>purpureGnomeHolder</c>.
		/// </summary>
		public Node PurpureGnomeHolder { get { return _purpureGnomeHolder; } }
		
		/// <summary>
		/// Field <c>_purpureGnomeHolder</c>.
		/// </summary>
		protected Node _purpureGnomeHolder;
		
		/// <summary>
		/// Node name: <c>machine_1</c>.
		/// </summary>
		public Node Machine_1 { get { return _machine_1; } }
		
		/// <summary>
		/// Field <c>_machine_1</c>.
		/// </summary>
		protected Node _machine_1;
		
		/// <summary>
		/// Node name: <c>redGmoneHolder</c>.
		/// </summary>
		public Node RedGmoneHolder { get { return _redGmoneHolder; } }
		
		/// <summary>
		/// Field <c>_redGmoneHolder</c>.
		/// </summary>
		protected Node _redGmoneHolder;
		
		/// <summary>
		/// Node name: <c>tileItem_top</c>.
		/// </summary>
		public TileNode TileItem_top { get { return _tileItem_top; } }
		
		/// <summary>
		/// Field <c>_tileItem_top</c>.
		/// </summary>
		protected TileNode _tileItem_top;
		
		/// <summary>
		/// Node name: <c>tileItem_bot</c>.
		/// </summary>
		public TileNode TileItem_bot { get { return _tileItem_bot; } }
		
		/// <summary>
		/// Field <c>_tileItem_bot</c>.
		/// </summary>
		protected TileNode _tileItem_bot;
		
		/// <summary>
		/// Node name: <c>itemHolder_6</c>.
		/// </summary>
		public Node ItemHolder_6 { get { return _itemHolder_6; } }
		
		/// <summary>
		/// Field <c>_itemHolder_6</c>.
		/// </summary>
		protected Node _itemHolder_6;
		
		/// <summary>
		/// Node name: <c>itemHolder_5</c>.
		/// </summary>
		public Node ItemHolder_5 { get { return _itemHolder_5; } }
		
		/// <summary>
		/// Field <c>_itemHolder_5</c>.
		/// </summary>
		protected Node _itemHolder_5;
		
		/// <summary>
		/// Node name: <c>itemHolder_4</c>.
		/// </summary>
		public Node ItemHolder_4 { get { return _itemHolder_4; } }
		
		/// <summary>
		/// Field <c>_itemHolder_4</c>.
		/// </summary>
		protected Node _itemHolder_4;
		
		/// <summary>
		/// Node name: <c>itemHolder_3</c>.
		/// </summary>
		public Node ItemHolder_3 { get { return _itemHolder_3; } }
		
		/// <summary>
		/// Field <c>_itemHolder_3</c>.
		/// </summary>
		protected Node _itemHolder_3;
		
		/// <summary>
		/// Node name: <c>itemHolder_2</c>.
		/// </summary>
		public Node ItemHolder_2 { get { return _itemHolder_2; } }
		
		/// <summary>
		/// Field <c>_itemHolder_2</c>.
		/// </summary>
		protected Node _itemHolder_2;
		
		/// <summary>
		/// Node name: <c>itemHolder_1</c>.
		/// </summary>
		public Node ItemHolder_1 { get { return _itemHolder_1; } }
		
		/// <summary>
		/// Field <c>_itemHolder_1</c>.
		/// </summary>
		protected Node _itemHolder_1;
		
		/// <summary>
		/// Node name: <c>itemHolder_0</c>.
		/// </summary>
		public Node ItemHolder_0 { get { return _itemHolder_0; } }
		
		/// <summary>
		/// Field <c>_itemHolder_0</c>.
		/// </summary>
		protected Node _itemHolder_0;
		
		#endregion

        /// <summary>
        /// Wraps the loaded scene root so the rest of the feature can drive it through named state
        /// events. Construction either succeeds with every field set or throws, so no field is null
        /// on a constructed instance.
        /// </summary>
        public ChristmasMagicmap_1ViewBase(Node root)
            : base( root.Game, root.ContentManager )
        {
            // Written at trace level only, so it appears only when trace logging is enabled for
            // this logger.
            Log.Trace("Constructor");

            // Copy the bounding rect of the root.
            BoundingRect = root.BoundingRect;

            // Add the root node to this node.
            AddChild(root);

            // Attach the nodes and components.
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only trace logging. The base call must stay so the base Node setup still runs.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");

            // Keep this call; dropping it would skip the base class's own initialization.
            base.OnInitialize();
        }

        /// <summary>
        /// Adds only trace logging. The base call must stay so the base Node teardown still runs.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");

            // Keep this call; dropping it would skip the base class's own deinitialization.
            base.OnDeinitialize();
        }

        #region Scene graph

        /// <summary>
        /// Locates all of the nodes from the scene tree and
        /// stores the references in the fields declared above.
        ///
        /// If a node is not found, a ViewVerificationException will
        /// be thrown.
        /// </summary>
        /// <param name="root">The root node.</param>
        private void InitializeComponent(Node root)
        {
            // Locate _root.
                        _root = root;
            
            // Locate _modes.
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            // Locate _greenGnomeStates.
            _greenGnomeStates = _modes.BfSearch<Node>("greenGnomeStates");
            if (_greenGnomeStates == null) throw new ViewVerificationException("Can not find field _greenGnomeStates");
            // Locate _greenGnomeHolder.
            _greenGnomeHolder = _greenGnomeStates.BfSearch<Node>("greenGnomeHolder");
            if (_greenGnomeHolder == null) throw new ViewVerificationException("Can not find field _greenGnomeHolder");
            // Locate _sledStates.
            _sledStates = _modes.BfSearch<Node>("sledStates");
            if (_sledStates == null) throw new ViewVerificationException("Can not find field _sledStates");
            // Locate _machine_3.
            _machine_3 = _modes.BfSearch<Node>("machine_3");
            if (_machine_3 == null) throw new ViewVerificationException("Can not find field _machine_3");
            // Locate _machineChallengeHolder.
            _machineChallengeHolder = _machine_3.BfSearch<Node>("machineChallengeHolder");
            if (_machineChallengeHolder == null) throw new ViewVerificationException("Can not find field _machineChallengeHolder");
            // Locate _textStates.
            _textStates = _machine_3.BfSearch<Node>("textStates");
            if (_textStates == null) throw new ViewVerificationException("Can not find field _textStates");
            // Locate _machineWinText.
            _machineWinText = _textStates.BfSearch<BitmapTextNode>("machineWinText");
            if (_machineWinText == null) throw new ViewVerificationException("Can not find field _machineWinText");
            // Locate _giftBoxHolder_8.
            _giftBoxHolder_8 = _machine_3.BfSearch<Node>("giftBoxHolder_8");
            if (_giftBoxHolder_8 == null) throw new ViewVerificationException("Can not find field _giftBoxHolder_8");
            // Locate _bagsStates.
            _bagsStates = _machine_3.BfSearch<Node>("bagsStates");
            if (_bagsStates == null) throw new ViewVerificationException("Can not find field _bagsStates");
            // Locate _bigBag_0.
            _bigBag_0 = _bagsStates.BfSearch<Node>("bigBag_0");
            if (_bigBag_0 == null) throw new ViewVerificationException("Can not find field _bigBag_0");
            // Locate _bigBag_0giftsWin.
            _bigBag_0giftsWin = _bigBag_0.BfSearch<BitmapTextNode>("giftsWin");
            if (_bigBag_0giftsWin == null) throw new ViewVerificationException("Can not find field _bigBag_0giftsWin");
            // Locate _bigBag_0giftsCount.
            _bigBag_0giftsCount = _bigBag_0.BfSearch<BitmapTextNode>("giftsCount");
            if (_bigBag_0giftsCount == null) throw new ViewVerificationException("Can not find field _bigBag_0giftsCount");
            // Locate _bigBag_1.
            _bigBag_1 = _bagsStates.BfSearch<Node>("bigBag_1");
            if (_bigBag_1 == null) throw new ViewVerificationException("Can not find field _bigBag_1");
            // Locate _bigBag_1giftsWin.
            _bigBag_1giftsWin = _bigBag_1.BfSearch<BitmapTextNode>("giftsWin");
            if (_bigBag_1giftsWin == null) throw new ViewVerificationException("Can not find field _bigBag_1giftsWin");
            // Locate _bigBag_1giftsCount.
            _bigBag_1giftsCount = _bigBag_1.BfSearch<BitmapTextNode>("giftsCount");
            if (_bigBag_1giftsCount == null) throw new ViewVerificationException("Can not find field _bigBag_1giftsCount");
            // Locate _bigBag_2.
            _bigBag_2 = _bagsStates.BfSearch<Node>("bigBag_2");
            if (_bigBag_2 == null) throw new ViewVerificationException("Can not find field _bigBag_2");
            // Locate _bigBag_2giftsWin.
            _bigBag_2giftsWin = _bigBag_2.BfSearch<BitmapTextNode>("giftsWin");
            if (_bigBag_2giftsWin == null) throw new ViewVerificationException("Can not find field _bigBag_2giftsWin");
            // Locate _bigBag_2giftsCount.
            _bigBag_2giftsCount = _bigBag_2.BfSearch<BitmapTextNode>("giftsCount");
            if (_bigBag_2giftsCount == null) throw new ViewVerificationException("Can not find field _bigBag_2giftsCount");
            // Locate _bigBag_3.
            _bigBag_3 = _bagsStates.BfSearch<Node>("bigBag_3");
            if (_bigBag_3 == null) throw new ViewVerificationException("Can not find field _bigBag_3");
            // Locate _bigBag_3giftsWin.
            _bigBag_3giftsWin = _bigBag_3.BfSearch<BitmapTextNode>("giftsWin");
            if (_bigBag_3giftsWin == null) throw new ViewVerificationException("Can not find field _bigBag_3giftsWin");
            // Locate _bigBag_3giftsCount.
            _bigBag_3giftsCount = _bigBag_3.BfSearch<BitmapTextNode>("giftsCount");
            if (_bigBag_3giftsCount == null) throw new ViewVerificationException("Can not find field _bigBag_3giftsCount");
            // Locate _machine_3giftBoxHolder_fake.
            _machine_3giftBoxHolder_fake = _machine_3.BfSearch<ColorCorrectionNode>("giftBoxHolder_fake");
            if (_machine_3giftBoxHolder_fake == null) throw new ViewVerificationException("Can not find field _machine_3giftBoxHolder_fake");
            // Locate _tileGift_top.
            _tileGift_top = _modes.BfSearch<TileNode>("tileGift_top");
            if (_tileGift_top == null) throw new ViewVerificationException("Can not find field _tileGift_top");
            // Locate _tileGift_bot.
            _tileGift_bot = _modes.BfSearch<TileNode>("tileGift_bot");
            if (_tileGift_bot == null) throw new ViewVerificationException("Can not find field _tileGift_bot");
            // Locate _giftBoxHolder_6.
            _giftBoxHolder_6 = _modes.BfSearch<Node>("giftBoxHolder_6");
            if (_giftBoxHolder_6 == null) throw new ViewVerificationException("Can not find field _giftBoxHolder_6");
            // Locate _giftBoxHolder_5.
            _giftBoxHolder_5 = _modes.BfSearch<Node>("giftBoxHolder_5");
            if (_giftBoxHolder_5 == null) throw new ViewVerificationException("Can not find field _giftBoxHolder_5");
            // Locate _giftBoxHolder_4.
            _giftBoxHolder_4 = _modes.BfSearch<Node>("giftBoxHolder_4");
            if (_giftBoxHolder_4 == null) throw new ViewVerificationException("Can not find field _giftBoxHolder_4");
            // Locate _giftBoxHolder_3.
            _giftBoxHolder_3 = _modes.BfSearch<Node>("giftBoxHolder_3");
            if (_giftBoxHolder_3 == null) throw new ViewVerificationException("Can not find field _giftBoxHolder_3");
            // Locate _giftBoxHolder_2.
            _giftBoxHolder_2 = _modes.BfSearch<Node>("giftBoxHolder_2");
            if (_giftBoxHolder_2 == null) throw new ViewVerificationException("Can not find field _giftBoxHolder_2");
            // Locate _giftBoxHolder_1.
            _giftBoxHolder_1 = _modes.BfSearch<Node>("giftBoxHolder_1");
            if (_giftBoxHolder_1 == null) throw new ViewVerificationException("Can not find field _giftBoxHolder_1");
            // Locate _machine_2.
            _machine_2 = _modes.BfSearch<Node>("machine_2");
            if (_machine_2 == null) throw new ViewVerificationException("Can not find field _machine_2");
            // Locate _purpureGnomeHolderTop.
            _purpureGnomeHolderTop = _machine_2.BfSearch<Node>("purpureGnomeHolderTop");
            if (_purpureGnomeHolderTop == null) throw new ViewVerificationException("Can not find field _purpureGnomeHolderTop");
            // Locate _giftBoxHolder_0.
            _giftBoxHolder_0 = _machine_2.BfSearch<Node>("giftBoxHolder_0");
            if (_giftBoxHolder_0 == null) throw new ViewVerificationException("Can not find field _giftBoxHolder_0");
            // Locate _machine_2giftBoxHolder_fake.
            _machine_2giftBoxHolder_fake = _machine_2.BfSearch<ColorCorrectionNode>("giftBoxHolder_fake");
            if (_machine_2giftBoxHolder_fake == null) throw new ViewVerificationException("Can not find field _machine_2giftBoxHolder_fake");
            // Locate _itemHolder_fake.
            _itemHolder_fake = _machine_2.BfSearch<ColorCorrectionNode>("itemHolder_fake");
            if (_itemHolder_fake == null) throw new ViewVerificationException("Can not find field _itemHolder_fake");
            // Locate _purpureGnomeHolder.
            _purpureGnomeHolder = _machine_2.BfSearch<Node>("purpureGnomeHolder");
            if (_purpureGnomeHolder == null) throw new ViewVerificationException("Can not find field _purpureGnomeHolder");
            // Locate _machine_1.
            _machine_1 = _modes.BfSearch<Node>("machine_1");
            if (_machine_1 == null) throw new ViewVerificationException("Can not find field _machine_1");
            // Locate _redGmoneHolder.
            _redGmoneHolder = _machine_1.BfSearch<Node>("redGmoneHolder");
            if (_redGmoneHolder == null) throw new ViewVerificationException("Can not find field _redGmoneHolder");
            // Locate _tileItem_top.
            _tileItem_top = _modes.BfSearch<TileNode>("tileItem_top");
            if (_tileItem_top == null) throw new ViewVerificationException("Can not find field _tileItem_top");
            // Locate _tileItem_bot.
            _tileItem_bot = _modes.BfSearch<TileNode>("tileItem_bot");
            if (_tileItem_bot == null) throw new ViewVerificationException("Can not find field _tileItem_bot");
            // Locate _itemHolder_6.
            _itemHolder_6 = _modes.BfSearch<Node>("itemHolder_6");
            if (_itemHolder_6 == null) throw new ViewVerificationException("Can not find field _itemHolder_6");
            // Locate _itemHolder_5.
            _itemHolder_5 = _modes.BfSearch<Node>("itemHolder_5");
            if (_itemHolder_5 == null) throw new ViewVerificationException("Can not find field _itemHolder_5");
            // Locate _itemHolder_4.
            _itemHolder_4 = _modes.BfSearch<Node>("itemHolder_4");
            if (_itemHolder_4 == null) throw new ViewVerificationException("Can not find field _itemHolder_4");
            // Locate _itemHolder_3.
            _itemHolder_3 = _modes.BfSearch<Node>("itemHolder_3");
            if (_itemHolder_3 == null) throw new ViewVerificationException("Can not find field _itemHolder_3");
            // Locate _itemHolder_2.
            _itemHolder_2 = _modes.BfSearch<Node>("itemHolder_2");
            if (_itemHolder_2 == null) throw new ViewVerificationException("Can not find field _itemHolder_2");
            // Locate _itemHolder_1.
            _itemHolder_1 = _modes.BfSearch<Node>("itemHolder_1");
            if (_itemHolder_1 == null) throw new ViewVerificationException("Can not find field _itemHolder_1");
            // Locate _itemHolder_0.
            _itemHolder_0 = _modes.BfSearch<Node>("itemHolder_0");
            if (_itemHolder_0 == null) throw new ViewVerificationException("Can not find field _itemHolder_0");
        }

        #endregion
       
        #region State machine event invocation

        /// <summary>
        /// State machine modes: invoke event inactive.
        /// </summary>
        public void Modes_inactive()
        {
            // Every non-Sync sender follows this pattern. The event is queued through MarshalAsync
            // and this method returns without waiting, so the state machine may not have changed
            // yet when the caller continues.
            Log.Info("Sending event Modes inactive");

            // The event name string must match the event defined in the scene's state machine
            // exactly, including case. A fresh ParamEvent is built on each call, so repeated calls
            // send separate events.
            ContextMarshaller.MarshalAsync(Game, () =>
                _modes.StateMachine.SendEvent(new ParamEvent<String>("inactive")));
            
        }

        /// <summary>
        /// State machine modes: invoke event inactive.
        /// </summary>
        public void Modes_inactive_Sync(bool marshal = true)
        {
            // Every Sync sender follows this pattern. With the default of true, the send goes
            // through Marshal instead of MarshalAsync.
            if (marshal)
            {
                Log.Info("Sending event Modes inactive");

                // Marshal is used here where the queued variant uses MarshalAsync. Keep the two
                // variants on different marshalling calls, or the Sync variant behaves the same as
                // the queued one.
                ContextMarshaller.Marshal(Game, () =>
                    _modes.StateMachine.SendEvent(new ParamEvent<String>("inactive")));

            }
            else
            {
                 // With marshal set to false the event is sent directly on the calling thread and
                 // nothing is logged. Pass false only from code already running in the game's own
                 // context.
                 _modes.StateMachine.SendEvent(new ParamEvent<String>("inactive"));
            }
        }

        /// <summary>
        /// State machine modes: invoke event hide.
        /// </summary>
        public void Modes_hide()
        {
            // Queued send of "hide" to the Modes state machine; the call returns before the event
            // is handled.
            Log.Info("Sending event Modes hide");

            ContextMarshaller.MarshalAsync(Game, () =>
                _modes.StateMachine.SendEvent(new ParamEvent<String>("hide")));
            
        }

        /// <summary>
        /// State machine modes: invoke event hide.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event Modes hide");

                ContextMarshaller.Marshal(Game, () =>
                    _modes.StateMachine.SendEvent(new ParamEvent<String>("hide")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _modes.StateMachine.SendEvent(new ParamEvent<String>("hide"));
            }
        }

        /// <summary>
        /// State machine modes: invoke event show.
        /// </summary>
        public void Modes_show()
        {
            // Queued send of "show" to the Modes state machine; the call returns before the event
            // is handled.
            Log.Info("Sending event Modes show");

            ContextMarshaller.MarshalAsync(Game, () =>
                _modes.StateMachine.SendEvent(new ParamEvent<String>("show")));
            
        }

        /// <summary>
        /// State machine modes: invoke event show.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event Modes show");

                ContextMarshaller.Marshal(Game, () =>
                    _modes.StateMachine.SendEvent(new ParamEvent<String>("show")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _modes.StateMachine.SendEvent(new ParamEvent<String>("show"));
            }
        }

        /// <summary>
        /// State machine greenGnomeStates: invoke event greenGnome_hideStatic.
        /// </summary>
        public void greenGnomeStates_greenGnome_hideStatic()
        {
            // _greenGnomeStates was located under Modes, so it is always set once the constructor
            // has returned.
            Log.Info("Sending event greenGnomeStates greenGnome_hideStatic");

            ContextMarshaller.MarshalAsync(Game, () =>
                _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<String>("greenGnome_hideStatic")));
            
        }

        /// <summary>
        /// State machine greenGnomeStates: invoke event greenGnome_hideStatic.
        /// </summary>
        public void greenGnomeStates_greenGnome_hideStatic_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event greenGnomeStates greenGnome_hideStatic");

                ContextMarshaller.Marshal(Game, () =>
                    _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<String>("greenGnome_hideStatic")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<String>("greenGnome_hideStatic"));
            }
        }

        /// <summary>
        /// State machine greenGnomeStates: invoke event greenGnome_anim.
        /// </summary>
        public void greenGnomeStates_greenGnome_anim()
        {
            Log.Info("Sending event greenGnomeStates greenGnome_anim");

            // Queued, so the caller does not wait for "greenGnome_anim" to reach the state
            // machine.
            ContextMarshaller.MarshalAsync(Game, () =>
                _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<String>("greenGnome_anim")));
            
        }

        /// <summary>
        /// State machine greenGnomeStates: invoke event greenGnome_anim.
        /// </summary>
        public void greenGnomeStates_greenGnome_anim_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event greenGnomeStates greenGnome_anim");

                ContextMarshaller.Marshal(Game, () =>
                    _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<String>("greenGnome_anim")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<String>("greenGnome_anim"));
            }
        }

        /// <summary>
        /// State machine greenGnomeStates: invoke event greenGnome_hide.
        /// </summary>
        public void greenGnomeStates_greenGnome_hide()
        {
            Log.Info("Sending event greenGnomeStates greenGnome_hide");

            // Queued, so the caller does not wait for "greenGnome_hide" to be handled.
            ContextMarshaller.MarshalAsync(Game, () =>
                _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<String>("greenGnome_hide")));
            
        }

        /// <summary>
        /// State machine greenGnomeStates: invoke event greenGnome_hide.
        /// </summary>
        public void greenGnomeStates_greenGnome_hide_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event greenGnomeStates greenGnome_hide");

                ContextMarshaller.Marshal(Game, () =>
                    _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<String>("greenGnome_hide")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<String>("greenGnome_hide"));
            }
        }

        /// <summary>
        /// State machine greenGnomeStates: invoke event greenGnome_show.
        /// </summary>
        public void greenGnomeStates_greenGnome_show()
        {
            Log.Info("Sending event greenGnomeStates greenGnome_show");

            // Queued, so the caller does not wait for "greenGnome_show" to be handled.
            ContextMarshaller.MarshalAsync(Game, () =>
                _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<String>("greenGnome_show")));
            
        }

        /// <summary>
        /// State machine greenGnomeStates: invoke event greenGnome_show.
        /// </summary>
        public void greenGnomeStates_greenGnome_show_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event greenGnomeStates greenGnome_show");

                ContextMarshaller.Marshal(Game, () =>
                    _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<String>("greenGnome_show")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<String>("greenGnome_show"));
            }
        }

        /// <summary>
        /// State machine greenGnomeStates: invoke event greenGnome_default.
        /// </summary>
        public void greenGnomeStates_greenGnome_default()
        {
            Log.Info("Sending event greenGnomeStates greenGnome_default");

            // Queued, so the caller does not wait for "greenGnome_default" to be handled.
            ContextMarshaller.MarshalAsync(Game, () =>
                _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<String>("greenGnome_default")));
            
        }

        /// <summary>
        /// State machine greenGnomeStates: invoke event greenGnome_default.
        /// </summary>
        public void greenGnomeStates_greenGnome_default_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event greenGnomeStates greenGnome_default");

                ContextMarshaller.Marshal(Game, () =>
                    _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<String>("greenGnome_default")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<String>("greenGnome_default"));
            }
        }

        /// <summary>
        /// State machine sledStates: invoke event sled_1_2.
        /// </summary>
        public void sledStates_sled_1_2()
        {
            // The sled events are plain names. The numbers in them are part of the event string
            // and carry no value this code reads.
            Log.Info("Sending event sledStates sled_1_2");

            ContextMarshaller.MarshalAsync(Game, () =>
                _sledStates.StateMachine.SendEvent(new ParamEvent<String>("sled_1_2")));
            
        }

        /// <summary>
        /// State machine sledStates: invoke event sled_1_2.
        /// </summary>
        public void sledStates_sled_1_2_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event sledStates sled_1_2");

                ContextMarshaller.Marshal(Game, () =>
                    _sledStates.StateMachine.SendEvent(new ParamEvent<String>("sled_1_2")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _sledStates.StateMachine.SendEvent(new ParamEvent<String>("sled_1_2"));
            }
        }

        /// <summary>
        /// State machine sledStates: invoke event sled_4.
        /// </summary>
        public void sledStates_sled_4()
        {
            Log.Info("Sending event sledStates sled_4");

            ContextMarshaller.MarshalAsync(Game, () =>
                _sledStates.StateMachine.SendEvent(new ParamEvent<String>("sled_4")));
            
        }

        /// <summary>
        /// State machine sledStates: invoke event sled_4.
        /// </summary>
        public void sledStates_sled_4_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event sledStates sled_4");

                ContextMarshaller.Marshal(Game, () =>
                    _sledStates.StateMachine.SendEvent(new ParamEvent<String>("sled_4")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _sledStates.StateMachine.SendEvent(new ParamEvent<String>("sled_4"));
            }
        }

        /// <summary>
        /// State machine sledStates: invoke event sled_0_1.
        /// </summary>
        public void sledStates_sled_0_1()
        {
            Log.Info("Sending event sledStates sled_0_1");

            ContextMarshaller.MarshalAsync(Game, () =>
                _sledStates.StateMachine.SendEvent(new ParamEvent<String>("sled_0_1")));
            
        }

        /// <summary>
        /// State machine sledStates: invoke event sled_0_1.
        /// </summary>
        public void sledStates_sled_0_1_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event sledStates sled_0_1");

                ContextMarshaller.Marshal(Game, () =>
                    _sledStates.StateMachine.SendEvent(new ParamEvent<String>("sled_0_1")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _sledStates.StateMachine.SendEvent(new ParamEvent<String>("sled_0_1"));
            }
        }

        /// <summary>
        /// State machine sledStates: invoke event sled_3_4.
        /// </summary>
        public void sledStates_sled_3_4()
        {
            Log.Info("Sending event sledStates sled_3_4");

            ContextMarshaller.MarshalAsync(Game, () =>
                _sledStates.StateMachine.SendEvent(new ParamEvent<String>("sled_3_4")));
            
        }

        /// <summary>
        /// State machine sledStates: invoke event sled_3_4.
        /// </summary>
        public void sledStates_sled_3_4_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event sledStates sled_3_4");

                ContextMarshaller.Marshal(Game, () =>
                    _sledStates.StateMachine.SendEvent(new ParamEvent<String>("sled_3_4")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _sledStates.StateMachine.SendEvent(new ParamEvent<String>("sled_3_4"));
            }
        }

        /// <summary>
        /// State machine sledStates: invoke event sled_1.
        /// </summary>
        public void sledStates_sled_1()
        {
            Log.Info("Sending event sledStates sled_1");

            ContextMarshaller.MarshalAsync(Game, () =>
                _sledStates.StateMachine.SendEvent(new ParamEvent<String>("sled_1")));
            
        }

        /// <summary>
        /// State machine sledStates: invoke event sled_1.
        /// </summary>
        public void sledStates_sled_1_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event sledStates sled_1");

                ContextMarshaller.Marshal(Game, () =>
                    _sledStates.StateMachine.SendEvent(new ParamEvent<String>("sled_1")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _sledStates.StateMachine.SendEvent(new ParamEvent<String>("sled_1"));
            }
        }

        /// <summary>
        /// State machine sledStates: invoke event sled_3.
        /// </summary>
        public void sledStates_sled_3()
        {
            Log.Info("Sending event sledStates sled_3");

            ContextMarshaller.MarshalAsync(Game, () =>
                _sledStates.StateMachine.SendEvent(new ParamEvent<String>("sled_3")));
            
        }

        /// <summary>
        /// State machine sledStates: invoke event sled_3.
        /// </summary>
        public void sledStates_sled_3_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event sledStates sled_3");

                ContextMarshaller.Marshal(Game, () =>
                    _sledStates.StateMachine.SendEvent(new ParamEvent<String>("sled_3")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _sledStates.StateMachine.SendEvent(new ParamEvent<String>("sled_3"));
            }
        }

        /// <summary>
        /// State machine sledStates: invoke event sled_2.
        /// </summary>
        public void sledStates_sled_2()
        {
            Log.Info("Sending event sledStates sled_2");

            ContextMarshaller.MarshalAsync(Game, () =>
                _sledStates.StateMachine.SendEvent(new ParamEvent<String>("sled_2")));
            
        }

        /// <summary>
        /// State machine sledStates: invoke event sled_2.
        /// </summary>
        public void sledStates_sled_2_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event sledStates sled_2");

                ContextMarshaller.Marshal(Game, () =>
                    _sledStates.StateMachine.SendEvent(new ParamEvent<String>("sled_2")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _sledStates.StateMachine.SendEvent(new ParamEvent<String>("sled_2"));
            }
        }

        /// <summary>
        /// State machine sledStates: invoke event sled_2_3.
        /// </summary>
        public void sledStates_sled_2_3()
        {
            Log.Info("Sending event sledStates sled_2_3");

            ContextMarshaller.MarshalAsync(Game, () =>
                _sledStates.StateMachine.SendEvent(new ParamEvent<String>("sled_2_3")));
            
        }

        /// <summary>
        /// State machine sledStates: invoke event sled_2_3.
        /// </summary>
        public void sledStates_sled_2_3_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event sledStates sled_2_3");

                ContextMarshaller.Marshal(Game, () =>
                    _sledStates.StateMachine.SendEvent(new ParamEvent<String>("sled_2_3")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _sledStates.StateMachine.SendEvent(new ParamEvent<String>("sled_2_3"));
            }
        }

        /// <summary>
        /// State machine sledStates: invoke event sled_0.
        /// </summary>
        public void sledStates_sled_0()
        {
            Log.Info("Sending event sledStates sled_0");

            ContextMarshaller.MarshalAsync(Game, () =>
                _sledStates.StateMachine.SendEvent(new ParamEvent<String>("sled_0")));
            
        }

        /// <summary>
        /// State machine sledStates: invoke event sled_0.
        /// </summary>
        public void sledStates_sled_0_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event sledStates sled_0");

                ContextMarshaller.Marshal(Game, () =>
                    _sledStates.StateMachine.SendEvent(new ParamEvent<String>("sled_0")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _sledStates.StateMachine.SendEvent(new ParamEvent<String>("sled_0"));
            }
        }

        /// <summary>
        /// State machine machine_3: invoke event machine_inactive.
        /// </summary>
        public void machine_3_machine_inactive()
        {
            // The three machine nodes receive the same event names. Each sender targets its own
            // node's state machine, so a send to machine_3 leaves machine_1 and machine_2
            // unchanged.
            Log.Info("Sending event machine_3 machine_inactive");

            ContextMarshaller.MarshalAsync(Game, () =>
                _machine_3.StateMachine.SendEvent(new ParamEvent<String>("machine_inactive")));
            
        }

        /// <summary>
        /// State machine machine_3: invoke event machine_inactive.
        /// </summary>
        public void machine_3_machine_inactive_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event machine_3 machine_inactive");

                ContextMarshaller.Marshal(Game, () =>
                    _machine_3.StateMachine.SendEvent(new ParamEvent<String>("machine_inactive")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _machine_3.StateMachine.SendEvent(new ParamEvent<String>("machine_inactive"));
            }
        }

        /// <summary>
        /// State machine machine_3: invoke event machine_anim_start.
        /// </summary>
        public void machine_3_machine_anim_start()
        {
            Log.Info("Sending event machine_3 machine_anim_start");

            ContextMarshaller.MarshalAsync(Game, () =>
                _machine_3.StateMachine.SendEvent(new ParamEvent<String>("machine_anim_start")));
            
        }

        /// <summary>
        /// State machine machine_3: invoke event machine_anim_start.
        /// </summary>
        public void machine_3_machine_anim_start_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event machine_3 machine_anim_start");

                ContextMarshaller.Marshal(Game, () =>
                    _machine_3.StateMachine.SendEvent(new ParamEvent<String>("machine_anim_start")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _machine_3.StateMachine.SendEvent(new ParamEvent<String>("machine_anim_start"));
            }
        }

        /// <summary>
        /// State machine machine_3: invoke event machine_anim_end.
        /// </summary>
        public void machine_3_machine_anim_end()
        {
            Log.Info("Sending event machine_3 machine_anim_end");

            ContextMarshaller.MarshalAsync(Game, () =>
                _machine_3.StateMachine.SendEvent(new ParamEvent<String>("machine_anim_end")));
            
        }

        /// <summary>
        /// State machine machine_3: invoke event machine_anim_end.
        /// </summary>
        public void machine_3_machine_anim_end_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event machine_3 machine_anim_end");

                ContextMarshaller.Marshal(Game, () =>
                    _machine_3.StateMachine.SendEvent(new ParamEvent<String>("machine_anim_end")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _machine_3.StateMachine.SendEvent(new ParamEvent<String>("machine_anim_end"));
            }
        }

        /// <summary>
        /// State machine machine_3: invoke event machine_default.
        /// </summary>
        public void machine_3_machine_default()
        {
            Log.Info("Sending event machine_3 machine_default");

            ContextMarshaller.MarshalAsync(Game, () =>
                _machine_3.StateMachine.SendEvent(new ParamEvent<String>("machine_default")));
            
        }

        /// <summary>
        /// State machine machine_3: invoke event machine_default.
        /// </summary>
        public void machine_3_machine_default_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event machine_3 machine_default");

                ContextMarshaller.Marshal(Game, () =>
                    _machine_3.StateMachine.SendEvent(new ParamEvent<String>("machine_default")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _machine_3.StateMachine.SendEvent(new ParamEvent<String>("machine_default"));
            }
        }

        /// <summary>
        /// State machine textStates: invoke event text_show.
        /// </summary>
        public void textStates_text_show()
        {
            // textStates was searched for only inside machine_3, so these text events reach
            // machine_3's text and no other machine's.
            Log.Info("Sending event textStates text_show");

            ContextMarshaller.MarshalAsync(Game, () =>
                _textStates.StateMachine.SendEvent(new ParamEvent<String>("text_show")));
            
        }

        /// <summary>
        /// State machine textStates: invoke event text_show.
        /// </summary>
        public void textStates_text_show_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event textStates text_show");

                ContextMarshaller.Marshal(Game, () =>
                    _textStates.StateMachine.SendEvent(new ParamEvent<String>("text_show")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _textStates.StateMachine.SendEvent(new ParamEvent<String>("text_show"));
            }
        }

        /// <summary>
        /// State machine textStates: invoke event text_hide.
        /// </summary>
        public void textStates_text_hide()
        {
            Log.Info("Sending event textStates text_hide");

            ContextMarshaller.MarshalAsync(Game, () =>
                _textStates.StateMachine.SendEvent(new ParamEvent<String>("text_hide")));
            
        }

        /// <summary>
        /// State machine textStates: invoke event text_hide.
        /// </summary>
        public void textStates_text_hide_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event textStates text_hide");

                ContextMarshaller.Marshal(Game, () =>
                    _textStates.StateMachine.SendEvent(new ParamEvent<String>("text_hide")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _textStates.StateMachine.SendEvent(new ParamEvent<String>("text_hide"));
            }
        }

        /// <summary>
        /// State machine textStates: invoke event text_static.
        /// </summary>
        public void textStates_text_static()
        {
            Log.Info("Sending event textStates text_static");

            ContextMarshaller.MarshalAsync(Game, () =>
                _textStates.StateMachine.SendEvent(new ParamEvent<String>("text_static")));
            
        }

        /// <summary>
        /// State machine textStates: invoke event text_static.
        /// </summary>
        public void textStates_text_static_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event textStates text_static");

                ContextMarshaller.Marshal(Game, () =>
                    _textStates.StateMachine.SendEvent(new ParamEvent<String>("text_static")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _textStates.StateMachine.SendEvent(new ParamEvent<String>("text_static"));
            }
        }

        /// <summary>
        /// State machine textStates: invoke event text_empty.
        /// </summary>
        public void textStates_text_empty()
        {
            Log.Info("Sending event textStates text_empty");

            ContextMarshaller.MarshalAsync(Game, () =>
                _textStates.StateMachine.SendEvent(new ParamEvent<String>("text_empty")));
            
        }

        /// <summary>
        /// State machine textStates: invoke event text_empty.
        /// </summary>
        public void textStates_text_empty_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event textStates text_empty");

                ContextMarshaller.Marshal(Game, () =>
                    _textStates.StateMachine.SendEvent(new ParamEvent<String>("text_empty")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _textStates.StateMachine.SendEvent(new ParamEvent<String>("text_empty"));
            }
        }

        /// <summary>
        /// State machine bagsStates: invoke event step_1.
        /// </summary>
        public void bagsStates_step_1()
        {
            // bagsStates also sits under machine_3. The step events go to the shared bags state
            // machine, while the bag_ events further down go to each bigBag node separately.
            Log.Info("Sending event bagsStates step_1");

            ContextMarshaller.MarshalAsync(Game, () =>
                _bagsStates.StateMachine.SendEvent(new ParamEvent<String>("step_1")));
            
        }

        /// <summary>
        /// State machine bagsStates: invoke event step_1.
        /// </summary>
        public void bagsStates_step_1_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event bagsStates step_1");

                ContextMarshaller.Marshal(Game, () =>
                    _bagsStates.StateMachine.SendEvent(new ParamEvent<String>("step_1")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _bagsStates.StateMachine.SendEvent(new ParamEvent<String>("step_1"));
            }
        }

        /// <summary>
        /// State machine bagsStates: invoke event step_3.
        /// </summary>
        public void bagsStates_step_3()
        {
            Log.Info("Sending event bagsStates step_3");

            ContextMarshaller.MarshalAsync(Game, () =>
                _bagsStates.StateMachine.SendEvent(new ParamEvent<String>("step_3")));
            
        }

        /// <summary>
        /// State machine bagsStates: invoke event step_3.
        /// </summary>
        public void bagsStates_step_3_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event bagsStates step_3");

                ContextMarshaller.Marshal(Game, () =>
                    _bagsStates.StateMachine.SendEvent(new ParamEvent<String>("step_3")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _bagsStates.StateMachine.SendEvent(new ParamEvent<String>("step_3"));
            }
        }

        /// <summary>
        /// State machine bagsStates: invoke event step_2.
        /// </summary>
        public void bagsStates_step_2()
        {
            Log.Info("Sending event bagsStates step_2");

            ContextMarshaller.MarshalAsync(Game, () =>
                _bagsStates.StateMachine.SendEvent(new ParamEvent<String>("step_2")));
            
        }

        /// <summary>
        /// State machine bagsStates: invoke event step_2.
        /// </summary>
        public void bagsStates_step_2_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event bagsStates step_2");

                ContextMarshaller.Marshal(Game, () =>
                    _bagsStates.StateMachine.SendEvent(new ParamEvent<String>("step_2")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _bagsStates.StateMachine.SendEvent(new ParamEvent<String>("step_2"));
            }
        }

        /// <summary>
        /// State machine bagsStates: invoke event step_4.
        /// </summary>
        public void bagsStates_step_4()
        {
            Log.Info("Sending event bagsStates step_4");

            ContextMarshaller.MarshalAsync(Game, () =>
                _bagsStates.StateMachine.SendEvent(new ParamEvent<String>("step_4")));
            
        }

        /// <summary>
        /// State machine bagsStates: invoke event step_4.
        /// </summary>
        public void bagsStates_step_4_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event bagsStates step_4");

                ContextMarshaller.Marshal(Game, () =>
                    _bagsStates.StateMachine.SendEvent(new ParamEvent<String>("step_4")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _bagsStates.StateMachine.SendEvent(new ParamEvent<String>("step_4"));
            }
        }

        /// <summary>
        /// State machine bagsStates: invoke event step_0_1.
        /// </summary>
        public void bagsStates_step_0_1()
        {
            Log.Info("Sending event bagsStates step_0_1");

            ContextMarshaller.MarshalAsync(Game, () =>
                _bagsStates.StateMachine.SendEvent(new ParamEvent<String>("step_0_1")));
            
        }

        /// <summary>
        /// State machine bagsStates: invoke event step_0_1.
        /// </summary>
        public void bagsStates_step_0_1_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event bagsStates step_0_1");

                ContextMarshaller.Marshal(Game, () =>
                    _bagsStates.StateMachine.SendEvent(new ParamEvent<String>("step_0_1")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _bagsStates.StateMachine.SendEvent(new ParamEvent<String>("step_0_1"));
            }
        }

        /// <summary>
        /// State machine bagsStates: invoke event step_2_3.
        /// </summary>
        public void bagsStates_step_2_3()
        {
            Log.Info("Sending event bagsStates step_2_3");

            ContextMarshaller.MarshalAsync(Game, () =>
                _bagsStates.StateMachine.SendEvent(new ParamEvent<String>("step_2_3")));
            
        }

        /// <summary>
        /// State machine bagsStates: invoke event step_2_3.
        /// </summary>
        public void bagsStates_step_2_3_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event bagsStates step_2_3");

                ContextMarshaller.Marshal(Game, () =>
                    _bagsStates.StateMachine.SendEvent(new ParamEvent<String>("step_2_3")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _bagsStates.StateMachine.SendEvent(new ParamEvent<String>("step_2_3"));
            }
        }

        /// <summary>
        /// State machine bagsStates: invoke event step_1_anim.
        /// </summary>
        public void bagsStates_step_1_anim()
        {
            Log.Info("Sending event bagsStates step_1_anim");

            ContextMarshaller.MarshalAsync(Game, () =>
                _bagsStates.StateMachine.SendEvent(new ParamEvent<String>("step_1_anim")));
            
        }

        /// <summary>
        /// State machine bagsStates: invoke event step_1_anim.
        /// </summary>
        public void bagsStates_step_1_anim_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event bagsStates step_1_anim");

                ContextMarshaller.Marshal(Game, () =>
                    _bagsStates.StateMachine.SendEvent(new ParamEvent<String>("step_1_anim")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _bagsStates.StateMachine.SendEvent(new ParamEvent<String>("step_1_anim"));
            }
        }

        /// <summary>
        /// State machine bagsStates: invoke event step_0_anim.
        /// </summary>
        public void bagsStates_step_0_anim()
        {
            Log.Info("Sending event bagsStates step_0_anim");

            ContextMarshaller.MarshalAsync(Game, () =>
                _bagsStates.StateMachine.SendEvent(new ParamEvent<String>("step_0_anim")));
            
        }

        /// <summary>
        /// State machine bagsStates: invoke event step_0_anim.
        /// </summary>
        public void bagsStates_step_0_anim_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event bagsStates step_0_anim");

                ContextMarshaller.Marshal(Game, () =>
                    _bagsStates.StateMachine.SendEvent(new ParamEvent<String>("step_0_anim")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _bagsStates.StateMachine.SendEvent(new ParamEvent<String>("step_0_anim"));
            }
        }

        /// <summary>
        /// State machine bagsStates: invoke event step_3_anim.
        /// </summary>
        public void bagsStates_step_3_anim()
        {
            Log.Info("Sending event bagsStates step_3_anim");

            ContextMarshaller.MarshalAsync(Game, () =>
                _bagsStates.StateMachine.SendEvent(new ParamEvent<String>("step_3_anim")));
            
        }

        /// <summary>
        /// State machine bagsStates: invoke event step_3_anim.
        /// </summary>
        public void bagsStates_step_3_anim_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event bagsStates step_3_anim");

                ContextMarshaller.Marshal(Game, () =>
                    _bagsStates.StateMachine.SendEvent(new ParamEvent<String>("step_3_anim")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _bagsStates.StateMachine.SendEvent(new ParamEvent<String>("step_3_anim"));
            }
        }

        /// <summary>
        /// State machine bagsStates: invoke event step_2_anim.
        /// </summary>
        public void bagsStates_step_2_anim()
        {
            Log.Info("Sending event bagsStates step_2_anim");

            ContextMarshaller.MarshalAsync(Game, () =>
                _bagsStates.StateMachine.SendEvent(new ParamEvent<String>("step_2_anim")));
            
        }

        /// <summary>
        /// State machine bagsStates: invoke event step_2_anim.
        /// </summary>
        public void bagsStates_step_2_anim_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event bagsStates step_2_anim");

                ContextMarshaller.Marshal(Game, () =>
                    _bagsStates.StateMachine.SendEvent(new ParamEvent<String>("step_2_anim")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _bagsStates.StateMachine.SendEvent(new ParamEvent<String>("step_2_anim"));
            }
        }

        /// <summary>
        /// State machine bagsStates: invoke event step_1_2.
        /// </summary>
        public void bagsStates_step_1_2()
        {
            Log.Info("Sending event bagsStates step_1_2");

            ContextMarshaller.MarshalAsync(Game, () =>
                _bagsStates.StateMachine.SendEvent(new ParamEvent<String>("step_1_2")));
            
        }

        /// <summary>
        /// State machine bagsStates: invoke event step_1_2.
        /// </summary>
        public void bagsStates_step_1_2_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event bagsStates step_1_2");

                ContextMarshaller.Marshal(Game, () =>
                    _bagsStates.StateMachine.SendEvent(new ParamEvent<String>("step_1_2")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _bagsStates.StateMachine.SendEvent(new ParamEvent<String>("step_1_2"));
            }
        }

        /// <summary>
        /// State machine bagsStates: invoke event step_0.
        /// </summary>
        public void bagsStates_step_0()
        {
            Log.Info("Sending event bagsStates step_0");

            ContextMarshaller.MarshalAsync(Game, () =>
                _bagsStates.StateMachine.SendEvent(new ParamEvent<String>("step_0")));
            
        }

        /// <summary>
        /// State machine bagsStates: invoke event step_0.
        /// </summary>
        public void bagsStates_step_0_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event bagsStates step_0");

                ContextMarshaller.Marshal(Game, () =>
                    _bagsStates.StateMachine.SendEvent(new ParamEvent<String>("step_0")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _bagsStates.StateMachine.SendEvent(new ParamEvent<String>("step_0"));
            }
        }

        /// <summary>
        /// State machine bigBag_0: invoke event bag_inactive.
        /// </summary>
        public void bigBag_0_bag_inactive()
        {
            // Each bigBag node holds its own giftsWin and giftsCount texts, found by searching
            // inside that bag. The same child names therefore resolve to a different node per bag,
            // and these events affect only bigBag_0.
            Log.Info("Sending event bigBag_0 bag_inactive");

            ContextMarshaller.MarshalAsync(Game, () =>
                _bigBag_0.StateMachine.SendEvent(new ParamEvent<String>("bag_inactive")));
            
        }

        /// <summary>
        /// State machine bigBag_0: invoke event bag_inactive.
        /// </summary>
        public void bigBag_0_bag_inactive_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event bigBag_0 bag_inactive");

                ContextMarshaller.Marshal(Game, () =>
                    _bigBag_0.StateMachine.SendEvent(new ParamEvent<String>("bag_inactive")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _bigBag_0.StateMachine.SendEvent(new ParamEvent<String>("bag_inactive"));
            }
        }

        /// <summary>
        /// State machine bigBag_0: invoke event bag_text_hide.
        /// </summary>
        public void bigBag_0_bag_text_hide()
        {
            Log.Info("Sending event bigBag_0 bag_text_hide");

            ContextMarshaller.MarshalAsync(Game, () =>
                _bigBag_0.StateMachine.SendEvent(new ParamEvent<String>("bag_text_hide")));
            
        }

        /// <summary>
        /// State machine bigBag_0: invoke event bag_text_hide.
        /// </summary>
        public void bigBag_0_bag_text_hide_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event bigBag_0 bag_text_hide");

                ContextMarshaller.Marshal(Game, () =>
                    _bigBag_0.StateMachine.SendEvent(new ParamEvent<String>("bag_text_hide")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _bigBag_0.StateMachine.SendEvent(new ParamEvent<String>("bag_text_hide"));
            }
        }

        /// <summary>
        /// State machine bigBag_0: invoke event bag_anim.
        /// </summary>
        public void bigBag_0_bag_anim()
        {
            Log.Info("Sending event bigBag_0 bag_anim");

            ContextMarshaller.MarshalAsync(Game, () =>
                _bigBag_0.StateMachine.SendEvent(new ParamEvent<String>("bag_anim")));
            
        }

        /// <summary>
        /// State machine bigBag_0: invoke event bag_anim.
        /// </summary>
        public void bigBag_0_bag_anim_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event bigBag_0 bag_anim");

                ContextMarshaller.Marshal(Game, () =>
                    _bigBag_0.StateMachine.SendEvent(new ParamEvent<String>("bag_anim")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _bigBag_0.StateMachine.SendEvent(new ParamEvent<String>("bag_anim"));
            }
        }

        /// <summary>
        /// State machine bigBag_0: invoke event bag_default.
        /// </summary>
        public void bigBag_0_bag_default()
        {
            Log.Info("Sending event bigBag_0 bag_default");

            ContextMarshaller.MarshalAsync(Game, () =>
                _bigBag_0.StateMachine.SendEvent(new ParamEvent<String>("bag_default")));
            
        }

        /// <summary>
        /// State machine bigBag_0: invoke event bag_default.
        /// </summary>
        public void bigBag_0_bag_default_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event bigBag_0 bag_default");

                ContextMarshaller.Marshal(Game, () =>
                    _bigBag_0.StateMachine.SendEvent(new ParamEvent<String>("bag_default")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _bigBag_0.StateMachine.SendEvent(new ParamEvent<String>("bag_default"));
            }
        }

        /// <summary>
        /// State machine bigBag_1: invoke event bag_inactive.
        /// </summary>
        public void bigBag_1_bag_inactive()
        {
            // Same event names as bigBag_0, but these go only to bigBag_1's own state machine.
            Log.Info("Sending event bigBag_1 bag_inactive");

            ContextMarshaller.MarshalAsync(Game, () =>
                _bigBag_1.StateMachine.SendEvent(new ParamEvent<String>("bag_inactive")));
            
        }

        /// <summary>
        /// State machine bigBag_1: invoke event bag_inactive.
        /// </summary>
        public void bigBag_1_bag_inactive_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event bigBag_1 bag_inactive");

                ContextMarshaller.Marshal(Game, () =>
                    _bigBag_1.StateMachine.SendEvent(new ParamEvent<String>("bag_inactive")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _bigBag_1.StateMachine.SendEvent(new ParamEvent<String>("bag_inactive"));
            }
        }

        /// <summary>
        /// State machine bigBag_1: invoke event bag_text_hide.
        /// </summary>
        public void bigBag_1_bag_text_hide()
        {
            Log.Info("Sending event bigBag_1 bag_text_hide");

            ContextMarshaller.MarshalAsync(Game, () =>
                _bigBag_1.StateMachine.SendEvent(new ParamEvent<String>("bag_text_hide")));
            
        }

        /// <summary>
        /// State machine bigBag_1: invoke event bag_text_hide.
        /// </summary>
        public void bigBag_1_bag_text_hide_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event bigBag_1 bag_text_hide");

                ContextMarshaller.Marshal(Game, () =>
                    _bigBag_1.StateMachine.SendEvent(new ParamEvent<String>("bag_text_hide")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _bigBag_1.StateMachine.SendEvent(new ParamEvent<String>("bag_text_hide"));
            }
        }

        /// <summary>
        /// State machine bigBag_1: invoke event bag_anim.
        /// </summary>
        public void bigBag_1_bag_anim()
        {
            Log.Info("Sending event bigBag_1 bag_anim");

            ContextMarshaller.MarshalAsync(Game, () =>
                _bigBag_1.StateMachine.SendEvent(new ParamEvent<String>("bag_anim")));
            
        }

        /// <summary>
        /// State machine bigBag_1: invoke event bag_anim.
        /// </summary>
        public void bigBag_1_bag_anim_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event bigBag_1 bag_anim");

                ContextMarshaller.Marshal(Game, () =>
                    _bigBag_1.StateMachine.SendEvent(new ParamEvent<String>("bag_anim")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _bigBag_1.StateMachine.SendEvent(new ParamEvent<String>("bag_anim"));
            }
        }

        /// <summary>
        /// State machine bigBag_1: invoke event bag_default.
        /// </summary>
        public void bigBag_1_bag_default()
        {
            Log.Info("Sending event bigBag_1 bag_default");

            ContextMarshaller.MarshalAsync(Game, () =>
                _bigBag_1.StateMachine.SendEvent(new ParamEvent<String>("bag_default")));
            
        }

        /// <summary>
        /// State machine bigBag_1: invoke event bag_default.
        /// </summary>
        public void bigBag_1_bag_default_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event bigBag_1 bag_default");

                ContextMarshaller.Marshal(Game, () =>
                    _bigBag_1.StateMachine.SendEvent(new ParamEvent<String>("bag_default")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _bigBag_1.StateMachine.SendEvent(new ParamEvent<String>("bag_default"));
            }
        }

        /// <summary>
        /// State machine bigBag_2: invoke event bag_inactive.
        /// </summary>
        public void bigBag_2_bag_inactive()
        {
            // Same event names as the other bags, but these go only to bigBag_2's own state
            // machine.
            Log.Info("Sending event bigBag_2 bag_inactive");

            ContextMarshaller.MarshalAsync(Game, () =>
                _bigBag_2.StateMachine.SendEvent(new ParamEvent<String>("bag_inactive")));
            
        }

        /// <summary>
        /// State machine bigBag_2: invoke event bag_inactive.
        /// </summary>
        public void bigBag_2_bag_inactive_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event bigBag_2 bag_inactive");

                ContextMarshaller.Marshal(Game, () =>
                    _bigBag_2.StateMachine.SendEvent(new ParamEvent<String>("bag_inactive")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _bigBag_2.StateMachine.SendEvent(new ParamEvent<String>("bag_inactive"));
            }
        }

        /// <summary>
        /// State machine bigBag_2: invoke event bag_text_hide.
        /// </summary>
        public void bigBag_2_bag_text_hide()
        {
            Log.Info("Sending event bigBag_2 bag_text_hide");

            ContextMarshaller.MarshalAsync(Game, () =>
                _bigBag_2.StateMachine.SendEvent(new ParamEvent<String>("bag_text_hide")));
            
        }

        /// <summary>
        /// State machine bigBag_2: invoke event bag_text_hide.
        /// </summary>
        public void bigBag_2_bag_text_hide_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event bigBag_2 bag_text_hide");

                ContextMarshaller.Marshal(Game, () =>
                    _bigBag_2.StateMachine.SendEvent(new ParamEvent<String>("bag_text_hide")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _bigBag_2.StateMachine.SendEvent(new ParamEvent<String>("bag_text_hide"));
            }
        }

        /// <summary>
        /// State machine bigBag_2: invoke event bag_anim.
        /// </summary>
        public void bigBag_2_bag_anim()
        {
            Log.Info("Sending event bigBag_2 bag_anim");

            ContextMarshaller.MarshalAsync(Game, () =>
                _bigBag_2.StateMachine.SendEvent(new ParamEvent<String>("bag_anim")));
            
        }

        /// <summary>
        /// State machine bigBag_2: invoke event bag_anim.
        /// </summary>
        public void bigBag_2_bag_anim_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event bigBag_2 bag_anim");

                ContextMarshaller.Marshal(Game, () =>
                    _bigBag_2.StateMachine.SendEvent(new ParamEvent<String>("bag_anim")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _bigBag_2.StateMachine.SendEvent(new ParamEvent<String>("bag_anim"));
            }
        }

        /// <summary>
        /// State machine bigBag_2: invoke event bag_default.
        /// </summary>
        public void bigBag_2_bag_default()
        {
            Log.Info("Sending event bigBag_2 bag_default");

            ContextMarshaller.MarshalAsync(Game, () =>
                _bigBag_2.StateMachine.SendEvent(new ParamEvent<String>("bag_default")));
            
        }

        /// <summary>
        /// State machine bigBag_2: invoke event bag_default.
        /// </summary>
        public void bigBag_2_bag_default_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event bigBag_2 bag_default");

                ContextMarshaller.Marshal(Game, () =>
                    _bigBag_2.StateMachine.SendEvent(new ParamEvent<String>("bag_default")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _bigBag_2.StateMachine.SendEvent(new ParamEvent<String>("bag_default"));
            }
        }

        /// <summary>
        /// State machine bigBag_3: invoke event bag_inactive.
        /// </summary>
        public void bigBag_3_bag_inactive()
        {
            // Same event names as the other bags, but these go only to bigBag_3's own state
            // machine.
            Log.Info("Sending event bigBag_3 bag_inactive");

            ContextMarshaller.MarshalAsync(Game, () =>
                _bigBag_3.StateMachine.SendEvent(new ParamEvent<String>("bag_inactive")));
            
        }

        /// <summary>
        /// State machine bigBag_3: invoke event bag_inactive.
        /// </summary>
        public void bigBag_3_bag_inactive_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event bigBag_3 bag_inactive");

                ContextMarshaller.Marshal(Game, () =>
                    _bigBag_3.StateMachine.SendEvent(new ParamEvent<String>("bag_inactive")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _bigBag_3.StateMachine.SendEvent(new ParamEvent<String>("bag_inactive"));
            }
        }

        /// <summary>
        /// State machine bigBag_3: invoke event bag_text_hide.
        /// </summary>
        public void bigBag_3_bag_text_hide()
        {
            Log.Info("Sending event bigBag_3 bag_text_hide");

            ContextMarshaller.MarshalAsync(Game, () =>
                _bigBag_3.StateMachine.SendEvent(new ParamEvent<String>("bag_text_hide")));
            
        }

        /// <summary>
        /// State machine bigBag_3: invoke event bag_text_hide.
        /// </summary>
        public void bigBag_3_bag_text_hide_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event bigBag_3 bag_text_hide");

                ContextMarshaller.Marshal(Game, () =>
                    _bigBag_3.StateMachine.SendEvent(new ParamEvent<String>("bag_text_hide")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _bigBag_3.StateMachine.SendEvent(new ParamEvent<String>("bag_text_hide"));
            }
        }

        /// <summary>
        /// State machine bigBag_3: invoke event bag_anim.
        /// </summary>
        public void bigBag_3_bag_anim()
        {
            Log.Info("Sending event bigBag_3 bag_anim");

            ContextMarshaller.MarshalAsync(Game, () =>
                _bigBag_3.StateMachine.SendEvent(new ParamEvent<String>("bag_anim")));
            
        }

        /// <summary>
        /// State machine bigBag_3: invoke event bag_anim.
        /// </summary>
        public void bigBag_3_bag_anim_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event bigBag_3 bag_anim");

                ContextMarshaller.Marshal(Game, () =>
                    _bigBag_3.StateMachine.SendEvent(new ParamEvent<String>("bag_anim")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _bigBag_3.StateMachine.SendEvent(new ParamEvent<String>("bag_anim"));
            }
        }

        /// <summary>
        /// State machine bigBag_3: invoke event bag_default.
        /// </summary>
        public void bigBag_3_bag_default()
        {
            Log.Info("Sending event bigBag_3 bag_default");

            ContextMarshaller.MarshalAsync(Game, () =>
                _bigBag_3.StateMachine.SendEvent(new ParamEvent<String>("bag_default")));
            
        }

        /// <summary>
        /// State machine bigBag_3: invoke event bag_default.
        /// </summary>
        public void bigBag_3_bag_default_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event bigBag_3 bag_default");

                ContextMarshaller.Marshal(Game, () =>
                    _bigBag_3.StateMachine.SendEvent(new ParamEvent<String>("bag_default")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _bigBag_3.StateMachine.SendEvent(new ParamEvent<String>("bag_default"));
            }
        }

        /// <summary>
        /// State machine machine_2: invoke event machine_inactive.
        /// </summary>
        public void machine_2_machine_inactive()
        {
            // Same event names as machine_3, but these go only to machine_2's state machine.
            Log.Info("Sending event machine_2 machine_inactive");

            ContextMarshaller.MarshalAsync(Game, () =>
                _machine_2.StateMachine.SendEvent(new ParamEvent<String>("machine_inactive")));
            
        }

        /// <summary>
        /// State machine machine_2: invoke event machine_inactive.
        /// </summary>
        public void machine_2_machine_inactive_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event machine_2 machine_inactive");

                ContextMarshaller.Marshal(Game, () =>
                    _machine_2.StateMachine.SendEvent(new ParamEvent<String>("machine_inactive")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _machine_2.StateMachine.SendEvent(new ParamEvent<String>("machine_inactive"));
            }
        }

        /// <summary>
        /// State machine machine_2: invoke event machine_anim_start.
        /// </summary>
        public void machine_2_machine_anim_start()
        {
            Log.Info("Sending event machine_2 machine_anim_start");

            ContextMarshaller.MarshalAsync(Game, () =>
                _machine_2.StateMachine.SendEvent(new ParamEvent<String>("machine_anim_start")));
            
        }

        /// <summary>
        /// State machine machine_2: invoke event machine_anim_start.
        /// </summary>
        public void machine_2_machine_anim_start_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event machine_2 machine_anim_start");

                ContextMarshaller.Marshal(Game, () =>
                    _machine_2.StateMachine.SendEvent(new ParamEvent<String>("machine_anim_start")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _machine_2.StateMachine.SendEvent(new ParamEvent<String>("machine_anim_start"));
            }
        }

        /// <summary>
        /// State machine machine_2: invoke event machine_anim_end.
        /// </summary>
        public void machine_2_machine_anim_end()
        {
            Log.Info("Sending event machine_2 machine_anim_end");

            ContextMarshaller.MarshalAsync(Game, () =>
                _machine_2.StateMachine.SendEvent(new ParamEvent<String>("machine_anim_end")));
            
        }

        /// <summary>
        /// State machine machine_2: invoke event machine_anim_end.
        /// </summary>
        public void machine_2_machine_anim_end_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event machine_2 machine_anim_end");

                ContextMarshaller.Marshal(Game, () =>
                    _machine_2.StateMachine.SendEvent(new ParamEvent<String>("machine_anim_end")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _machine_2.StateMachine.SendEvent(new ParamEvent<String>("machine_anim_end"));
            }
        }

        /// <summary>
        /// State machine machine_2: invoke event machine_default.
        /// </summary>
        public void machine_2_machine_default()
        {
            Log.Info("Sending event machine_2 machine_default");

            ContextMarshaller.MarshalAsync(Game, () =>
                _machine_2.StateMachine.SendEvent(new ParamEvent<String>("machine_default")));
            
        }

        /// <summary>
        /// State machine machine_2: invoke event machine_default.
        /// </summary>
        public void machine_2_machine_default_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event machine_2 machine_default");

                ContextMarshaller.Marshal(Game, () =>
                    _machine_2.StateMachine.SendEvent(new ParamEvent<String>("machine_default")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _machine_2.StateMachine.SendEvent(new ParamEvent<String>("machine_default"));
            }
        }

        /// <summary>
        /// State machine machine_1: invoke event machine_inactive.
        /// </summary>
        public void machine_1_machine_inactive()
        {
            // Same event names as the other machines, but these go only to machine_1's state
            // machine.
            Log.Info("Sending event machine_1 machine_inactive");

            ContextMarshaller.MarshalAsync(Game, () =>
                _machine_1.StateMachine.SendEvent(new ParamEvent<String>("machine_inactive")));
            
        }

        /// <summary>
        /// State machine machine_1: invoke event machine_inactive.
        /// </summary>
        public void machine_1_machine_inactive_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event machine_1 machine_inactive");

                ContextMarshaller.Marshal(Game, () =>
                    _machine_1.StateMachine.SendEvent(new ParamEvent<String>("machine_inactive")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _machine_1.StateMachine.SendEvent(new ParamEvent<String>("machine_inactive"));
            }
        }

        /// <summary>
        /// State machine machine_1: invoke event machine_anim_start.
        /// </summary>
        public void machine_1_machine_anim_start()
        {
            Log.Info("Sending event machine_1 machine_anim_start");

            ContextMarshaller.MarshalAsync(Game, () =>
                _machine_1.StateMachine.SendEvent(new ParamEvent<String>("machine_anim_start")));
            
        }

        /// <summary>
        /// State machine machine_1: invoke event machine_anim_start.
        /// </summary>
        public void machine_1_machine_anim_start_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event machine_1 machine_anim_start");

                ContextMarshaller.Marshal(Game, () =>
                    _machine_1.StateMachine.SendEvent(new ParamEvent<String>("machine_anim_start")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _machine_1.StateMachine.SendEvent(new ParamEvent<String>("machine_anim_start"));
            }
        }

        /// <summary>
        /// State machine machine_1: invoke event machine_anim_end.
        /// </summary>
        public void machine_1_machine_anim_end()
        {
            Log.Info("Sending event machine_1 machine_anim_end");

            ContextMarshaller.MarshalAsync(Game, () =>
                _machine_1.StateMachine.SendEvent(new ParamEvent<String>("machine_anim_end")));
            
        }

        /// <summary>
        /// State machine machine_1: invoke event machine_anim_end.
        /// </summary>
        public void machine_1_machine_anim_end_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event machine_1 machine_anim_end");

                ContextMarshaller.Marshal(Game, () =>
                    _machine_1.StateMachine.SendEvent(new ParamEvent<String>("machine_anim_end")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _machine_1.StateMachine.SendEvent(new ParamEvent<String>("machine_anim_end"));
            }
        }

        /// <summary>
        /// State machine machine_1: invoke event machine_default.
        /// </summary>
        public void machine_1_machine_default()
        {
            Log.Info("Sending event machine_1 machine_default");

            ContextMarshaller.MarshalAsync(Game, () =>
                _machine_1.StateMachine.SendEvent(new ParamEvent<String>("machine_default")));
            
        }

        /// <summary>
        /// State machine machine_1: invoke event machine_default.
        /// </summary>
        public void machine_1_machine_default_Sync(bool marshal = true)
        {
            // True marshals the send and logs it; false sends directly and skips the log.
            if (marshal)
            {
                Log.Info("Sending event machine_1 machine_default");

                ContextMarshaller.Marshal(Game, () =>
                    _machine_1.StateMachine.SendEvent(new ParamEvent<String>("machine_default")));

            }
            else
            {
                 // Direct send with no marshalling and no log; the caller must already be in the
                 // game context.
                 _machine_1.StateMachine.SendEvent(new ParamEvent<String>("machine_default"));
            }
        }

        #endregion State machine events
    }
}
