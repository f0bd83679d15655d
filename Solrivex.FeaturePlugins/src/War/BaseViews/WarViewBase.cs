/*
 * Wraps a prebuilt scene subtree in a view node and exposes its named child nodes, buttons and
 * bitmap text nodes as read-only properties, with one click event per button. The constructor
 * takes the root's game, content manager and bounds, attaches the root as this node's child, and
 * then passes it to InitializeComponent. The protected fields hold the node references: they are
 * only read here, and each property returns its field directly. The lifecycle overrides only trace
 * and delegate to Node, and none of the declared events is raised in this class.
 */
using System;
using Pulse;
using Pulse.Scene;
using MetroLog;

namespace Solrivex.FeaturePlugins.War.BaseViews {
	public partial class WarViewBase : Node {
		/// <summary>
		/// Backs SceneRoot. The constructor does not store its root argument here; it only attaches
		/// that root and passes it to InitializeComponent, so this field reads null until assigned.
		/// </summary>
		protected Node _root;
		protected Node _modes;
		protected Node _tutorial;
		/// <summary>
		/// Every ButtonNode field except the tooltip buttons has a matching click event further
		/// down, named after the field without its underscore. The four tooltip buttons have events
		/// too.
		/// </summary>
		protected ButtonNode _goBtn;
		protected ButtonNode _closeTutorialStepBtn;
		protected Node _bgSound;
		protected Node _animationsController;
		/// <summary>
		/// The stack fields come in three indexed sets, suffixes 0 to 1 to 2, for enemy stacks,
		/// player stacks and enemy stack covers. They are declared out of index order, so code that
		/// picks a stack by number must map each index to its field itself.
		/// </summary>
		protected Node _enemyStackCover_2;
		protected Node _enemyStack_2;
		protected Node _playerStack_2;
		protected Node _enemyStackCover_0;
		protected Node _enemyStack_1;
		protected Node _playerStack_1;
		protected Node _enemyCardHolder;
		protected Node _enemyStackCover_1;
		protected Node _playerCardHolder;
		protected Node _enemyStack_0;
		protected Node _playerStack_0;
		protected ButtonNode _playerStackTooltipBtn;
		protected ButtonNode _balanceTooltipBtn;
		protected ButtonNode _enemyStackTooltipBtn;
		protected ButtonNode _grandPrizeTooltipBtn;
		protected Node _tooltips;
		protected Node _poController;
		protected BitmapTextNode _spadesOfferTxt;
		/// <summary>
		/// Each buy button is paired with its own price text node: this one with
		/// _buyBtnSmallpriceTxt, and _btnBuyBig with _btnBuyBigpriceTxt. Updating a price means
		/// writing the text node, not the button.
		/// </summary>
		protected ButtonNode _buyBtnSmall;
		protected BitmapTextNode _buyBtnSmallpriceTxt;
		protected BitmapTextNode _loyaltyPtsTxt;
		protected BitmapTextNode _coinsTxt;
		/// <summary>
		/// _boosterController and the two indexed booster holders each carry a separate amount text
		/// node. A count shown for one booster slot does not update the others.
		/// </summary>
		protected Node _boosterController;
		protected BitmapTextNode _boosterControlleramount;
		protected BitmapTextNode _spadesTxt;
		protected Node _boosterHolder;
		protected ButtonNode _btnBuyBig;
		protected BitmapTextNode _btnBuyBigpriceTxt;
		protected ButtonNode _dealBtn;
		protected BitmapTextNode _dealTxt;
		protected ButtonNode _collectionBtn;
		protected Node _avatar;
		protected ButtonNode _closeBtn;
		protected Node _enemyDeckCards;
		protected Node _grandPrizeController;
		protected Node _explosionFXController;
		protected Node _boosterHolder_0;
		protected BitmapTextNode _boosterHolder_0amount;
		protected Node _boosterHolder_1;
		protected BitmapTextNode _boosterHolder_1amount;
		protected BitmapTextNode _grandPrizeTxt;
		protected BitmapTextNode _balanceTxt;
		protected ButtonNode _infoBtn;
		protected Node _timerController;
		protected BitmapTextNode _timerTxt;
		protected Node _boardLblController;
		/// <summary>
		/// Seventeen line nodes: one for each rank from A down to 2, and one for each of the four
		/// suits.
		/// </summary>
		protected Node _line_A;
		protected Node _line_K;
		protected Node _line_Q;
		protected Node _line_J;
		protected Node _line_10;
		protected Node _line_9;
		protected Node _line_8;
		protected Node _line_7;
		protected Node _line_6;
		protected Node _line_5;
		protected Node _line_4;
		protected Node _line_3;
		protected Node _line_2;
		protected Node _line_Diamonds;
		protected Node _line_Hearts;
		protected Node _line_Clubs;
		protected Node _line_Spades;
		/// <summary>
		/// Fifty-two dot nodes, one for each suit and rank pair. They are grouped by rank from A
		/// down to 2, and within each rank ordered Diamonds, Hearts, Clubs, Spades. Adding a rank
		/// or suit means adding a field and a property for each new pair.
		/// </summary>
		protected Node _dot_Diamonds_A;
		protected Node _dot_Hearts_A;
		protected Node _dot_Clubs_A;
		protected Node _dot_Spades_A;
		protected Node _dot_Diamonds_K;
		protected Node _dot_Hearts_K;
		protected Node _dot_Clubs_K;
		protected Node _dot_Spades_K;
		protected Node _dot_Diamonds_Q;
		protected Node _dot_Hearts_Q;
		protected Node _dot_Clubs_Q;
		protected Node _dot_Spades_Q;
		protected Node _dot_Diamonds_J;
		protected Node _dot_Hearts_J;
		protected Node _dot_Clubs_J;
		protected Node _dot_Spades_J;
		protected Node _dot_Diamonds_10;
		protected Node _dot_Hearts_10;
		protected Node _dot_Clubs_10;
		protected Node _dot_Spades_10;
		protected Node _dot_Diamonds_9;
		protected Node _dot_Hearts_9;
		protected Node _dot_Clubs_9;
		protected Node _dot_Spades_9;
		protected Node _dot_Diamonds_8;
		protected Node _dot_Hearts_8;
		protected Node _dot_Clubs_8;
		protected Node _dot_Spades_8;
		protected Node _dot_Diamonds_7;
		protected Node _dot_Hearts_7;
		protected Node _dot_Clubs_7;
		protected Node _dot_Spades_7;
		protected Node _dot_Diamonds_6;
		protected Node _dot_Hearts_6;
		protected Node _dot_Clubs_6;
		protected Node _dot_Spades_6;
		protected Node _dot_Diamonds_5;
		protected Node _dot_Hearts_5;
		protected Node _dot_Clubs_5;
		protected Node _dot_Spades_5;
		protected Node _dot_Diamonds_4;
		protected Node _dot_Hearts_4;
		protected Node _dot_Clubs_4;
		protected Node _dot_Spades_4;
		protected Node _dot_Diamonds_3;
		protected Node _dot_Hearts_3;
		protected Node _dot_Clubs_3;
		protected Node _dot_Spades_3;
		protected Node _dot_Diamonds_2;
		protected Node _dot_Hearts_2;
		protected Node _dot_Clubs_2;
		protected Node _dot_Spades_2;

		/// <summary>
		/// Every property is get-only and returns its field as it is, with no null check or copy. A
		/// caller gets null for any field not yet assigned, and the same node instance that this
		/// view holds.
		/// </summary>
		public Node SceneRoot { get { return _root; } }
		public Node Modes { get { return _modes; } }
		public Node Tutorial { get { return _tutorial; } }
		public ButtonNode GoBtn { get { return _goBtn; } }
		public ButtonNode CloseTutorialStepBtn { get { return _closeTutorialStepBtn; } }
		public Node BgSound { get { return _bgSound; } }
		public Node AnimationsController { get { return _animationsController; } }
		public Node EnemyStackCover_2 { get { return _enemyStackCover_2; } }
		public Node EnemyStack_2 { get { return _enemyStack_2; } }
		public Node PlayerStack_2 { get { return _playerStack_2; } }
		public Node EnemyStackCover_0 { get { return _enemyStackCover_0; } }
		public Node EnemyStack_1 { get { return _enemyStack_1; } }
		public Node PlayerStack_1 { get { return _playerStack_1; } }
		public Node EnemyCardHolder { get { return _enemyCardHolder; } }
		public Node EnemyStackCover_1 { get { return _enemyStackCover_1; } }
		public Node PlayerCardHolder { get { return _playerCardHolder; } }
		public Node EnemyStack_0 { get { return _enemyStack_0; } }
		public Node PlayerStack_0 { get { return _playerStack_0; } }
		public ButtonNode PlayerStackTooltipBtn { get { return _playerStackTooltipBtn; } }
		public ButtonNode BalanceTooltipBtn { get { return _balanceTooltipBtn; } }
		public ButtonNode EnemyStackTooltipBtn { get { return _enemyStackTooltipBtn; } }
		public ButtonNode GrandPrizeTooltipBtn { get { return _grandPrizeTooltipBtn; } }
		public Node Tooltips { get { return _tooltips; } }
		public Node PoController { get { return _poController; } }
		public BitmapTextNode SpadesOfferTxt { get { return _spadesOfferTxt; } }
		public ButtonNode BuyBtnSmall { get { return _buyBtnSmall; } }
		public BitmapTextNode BuyBtnSmallpriceTxt { get { return _buyBtnSmallpriceTxt; } }
		public BitmapTextNode LoyaltyPtsTxt { get { return _loyaltyPtsTxt; } }
		public BitmapTextNode CoinsTxt { get { return _coinsTxt; } }
		public Node BoosterController { get { return _boosterController; } }
		public BitmapTextNode BoosterControlleramount { get { return _boosterControlleramount; } }
		public BitmapTextNode SpadesTxt { get { return _spadesTxt; } }
		public Node BoosterHolder { get { return _boosterHolder; } }
		public ButtonNode BtnBuyBig { get { return _btnBuyBig; } }
		public BitmapTextNode BtnBuyBigpriceTxt { get { return _btnBuyBigpriceTxt; } }
		public ButtonNode DealBtn { get { return _dealBtn; } }
		public BitmapTextNode DealTxt { get { return _dealTxt; } }
		public ButtonNode CollectionBtn { get { return _collectionBtn; } }
		public Node Avatar { get { return _avatar; } }
		public ButtonNode CloseBtn { get { return _closeBtn; } }
		public Node EnemyDeckCards { get { return _enemyDeckCards; } }
		public Node GrandPrizeController { get { return _grandPrizeController; } }
		public Node ExplosionFXController { get { return _explosionFXController; } }
		public Node BoosterHolder_0 { get { return _boosterHolder_0; } }
		public BitmapTextNode BoosterHolder_0amount { get { return _boosterHolder_0amount; } }
		public Node BoosterHolder_1 { get { return _boosterHolder_1; } }
		public BitmapTextNode BoosterHolder_1amount { get { return _boosterHolder_1amount; } }
		public BitmapTextNode GrandPrizeTxt { get { return _grandPrizeTxt; } }
		public BitmapTextNode BalanceTxt { get { return _balanceTxt; } }
		public ButtonNode InfoBtn { get { return _infoBtn; } }
		public Node TimerController { get { return _timerController; } }
		public BitmapTextNode TimerTxt { get { return _timerTxt; } }
		public Node BoardLblController { get { return _boardLblController; } }
		/// <summary>
		/// Line properties mirror the field order: ranks A to 2 first, then the four suits.
		/// </summary>
		public Node Line_A { get { return _line_A; } }
		public Node Line_K { get { return _line_K; } }
		public Node Line_Q { get { return _line_Q; } }
		public Node Line_J { get { return _line_J; } }
		public Node Line_10 { get { return _line_10; } }
		public Node Line_9 { get { return _line_9; } }
		public Node Line_8 { get { return _line_8; } }
		public Node Line_7 { get { return _line_7; } }
		public Node Line_6 { get { return _line_6; } }
		public Node Line_5 { get { return _line_5; } }
		public Node Line_4 { get { return _line_4; } }
		public Node Line_3 { get { return _line_3; } }
		public Node Line_2 { get { return _line_2; } }
		public Node Line_Diamonds { get { return _line_Diamonds; } }
		public Node Line_Hearts { get { return _line_Hearts; } }
		public Node Line_Clubs { get { return _line_Clubs; } }
		public Node Line_Spades { get { return _line_Spades; } }
		/// <summary>
		/// Dot properties follow the same rank-then-suit order as their fields, so Dot_Spades_2 is
		/// the last of the fifty-two.
		/// </summary>
		public Node Dot_Diamonds_A { get { return _dot_Diamonds_A; } }
		public Node Dot_Hearts_A { get { return _dot_Hearts_A; } }
		public Node Dot_Clubs_A { get { return _dot_Clubs_A; } }
		public Node Dot_Spades_A { get { return _dot_Spades_A; } }
		public Node Dot_Diamonds_K { get { return _dot_Diamonds_K; } }
		public Node Dot_Hearts_K { get { return _dot_Hearts_K; } }
		public Node Dot_Clubs_K { get { return _dot_Clubs_K; } }
		public Node Dot_Spades_K { get { return _dot_Spades_K; } }
		public Node Dot_Diamonds_Q { get { return _dot_Diamonds_Q; } }
		public Node Dot_Hearts_Q { get { return _dot_Hearts_Q; } }
		public Node Dot_Clubs_Q { get { return _dot_Clubs_Q; } }
		public Node Dot_Spades_Q { get { return _dot_Spades_Q; } }
		public Node Dot_Diamonds_J { get { return _dot_Diamonds_J; } }
		public Node Dot_Hearts_J { get { return _dot_Hearts_J; } }
		public Node Dot_Clubs_J { get { return _dot_Clubs_J; } }
		public Node Dot_Spades_J { get { return _dot_Spades_J; } }
		public Node Dot_Diamonds_10 { get { return _dot_Diamonds_10; } }
		public Node Dot_Hearts_10 { get { return _dot_Hearts_10; } }
		public Node Dot_Clubs_10 { get { return _dot_Clubs_10; } }
		public Node Dot_Spades_10 { get { return _dot_Spades_10; } }
		public Node Dot_Diamonds_9 { get { return _dot_Diamonds_9; } }
		public Node Dot_Hearts_9 { get { return _dot_Hearts_9; } }
		public Node Dot_Clubs_9 { get { return _dot_Clubs_9; } }
		public Node Dot_Spades_9 { get { return _dot_Spades_9; } }
		public Node Dot_Diamonds_8 { get { return _dot_Diamonds_8; } }
		public Node Dot_Hearts_8 { get { return _dot_Hearts_8; } }
		public Node Dot_Clubs_8 { get { return _dot_Clubs_8; } }
		public Node Dot_Spades_8 { get { return _dot_Spades_8; } }
		public Node Dot_Diamonds_7 { get { return _dot_Diamonds_7; } }
		public Node Dot_Hearts_7 { get { return _dot_Hearts_7; } }
		public Node Dot_Clubs_7 { get { return _dot_Clubs_7; } }
		public Node Dot_Spades_7 { get { return _dot_Spades_7; } }
		public Node Dot_Diamonds_6 { get { return _dot_Diamonds_6; } }
		public Node Dot_Hearts_6 { get { return _dot_Hearts_6; } }
		public Node Dot_Clubs_6 { get { return _dot_Clubs_6; } }
		public Node Dot_Spades_6 { get { return _dot_Spades_6; } }
		public Node Dot_Diamonds_5 { get { return _dot_Diamonds_5; } }
		public Node Dot_Hearts_5 { get { return _dot_Hearts_5; } }
		public Node Dot_Clubs_5 { get { return _dot_Clubs_5; } }
		public Node Dot_Spades_5 { get { return _dot_Spades_5; } }
		public Node Dot_Diamonds_4 { get { return _dot_Diamonds_4; } }
		public Node Dot_Hearts_4 { get { return _dot_Hearts_4; } }
		public Node Dot_Clubs_4 { get { return _dot_Clubs_4; } }
		public Node Dot_Spades_4 { get { return _dot_Spades_4; } }
		public Node Dot_Diamonds_3 { get { return _dot_Diamonds_3; } }
		public Node Dot_Hearts_3 { get { return _dot_Hearts_3; } }
		public Node Dot_Clubs_3 { get { return _dot_Clubs_3; } }
		public Node Dot_Spades_3 { get { return _dot_Spades_3; } }
		public Node Dot_Diamonds_2 { get { return _dot_Diamonds_2; } }
		public Node Dot_Hearts_2 { get { return _dot_Hearts_2; } }
		public Node Dot_Clubs_2 { get { return _dot_Clubs_2; } }
		public Node Dot_Spades_2 { get { return _dot_Spades_2; } }

		/// <summary>
		/// root must be non-null: root.Game is read in the base call, before the body runs, so a
		/// null root throws there. Example: a root with bounds 0,0 to 800,600 yields a view with
		/// those same bounds that holds root as a child.
		/// </summary>
		public WarViewBase (Node root):
			base (root.Game, root.ContentManager) {
			// Traces before the bounds are copied or the child is added, so this entry is logged
			// ahead of anything InitializeComponent does.
			Log.Trace("Constructor");
			// Takes the root's bounds at construction time only. A later change to
			// root.BoundingRect is not copied here by this code.
			BoundingRect = root.BoundingRect;
			// The root is attached before InitializeComponent runs, so that call receives a root
			// that is already a child of this view.
			AddChild (root);
			// Runs last in the constructor, after the bounds and parent are set. It receives the
			// same root node that was just attached.
			InitializeComponent (root);
		}

		/// <summary>
		/// Logs, then defers to Node's own initialization. A subclass that overrides this should
		/// call base as well, or the base step is skipped.
		/// </summary>
		protected override void OnInitialize () {
			Log.Trace("OnInitialize");
			base.OnInitialize ();
		}

		/// <summary>
		/// Mirrors OnInitialize: it traces first and then calls the base teardown, so the log entry
		/// comes before any base cleanup.
		/// </summary>
		protected override void OnDeinitialize () {
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize ();
		}

		/// <summary>
		/// Each event is an argument-free Action, so a handler learns which button was clicked only
		/// by which event it subscribed to. An event field is null until a handler is added.
		/// </summary>
		public event Action goBtnClicked;

		public event Action closeTutorialStepBtnClicked;

		public event Action playerStackTooltipBtnClicked;

		public event Action balanceTooltipBtnClicked;

		public event Action enemyStackTooltipBtnClicked;

		public event Action grandPrizeTooltipBtnClicked;

		/// <summary>
		/// The two buy-button events stay separate, so a subscriber can tell the small and big buy
		/// buttons apart.
		/// </summary>
		public event Action buyBtnSmallClicked;

		public event Action btnBuyBigClicked;

		public event Action dealBtnClicked;

		public event Action collectionBtnClicked;

		public event Action closeBtnClicked;

		/// <summary>
		/// The last of the twelve click events. Like the others, this class declares it but does
		/// not raise it.
		/// </summary>
		public event Action infoBtnClicked;

	}
}
