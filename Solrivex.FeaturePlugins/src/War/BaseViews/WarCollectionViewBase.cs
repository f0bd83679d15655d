/*
 * Holds typed references to the nodes of a card-collection screen and exposes each one through a
 * read-only property. Through these properties, code built on this class can reach the suit and
 * rank prize slots, the fifty-two card nodes, two booster holders, a back button and the
 * grand-prize text by name. The constructor borrows the game and content manager from a supplied
 * root node, takes over its bounding rectangle, attaches the root as a child and then passes it to
 * InitializeComponent. The lifecycle overrides add trace logging around the base Node behaviour
 * and change nothing else.
 */
using System;
using Pulse.Scene;
using Pulse.Components;
using MetroLog;
using Pulse.Input;
namespace Solrivex.FeaturePlugins.War.BaseViews
{
	public partial class WarCollectionViewBase : Node
	{
		#region Private Members
		/// <summary>
		/// Fields are protected, so a derived class can read or replace any node directly, while
		/// outside callers only get the getter-only properties below; none has an initializer, so
		/// each stays null until assigned.
		/// </summary>
		protected Node _root;
		protected Node _modes;
		protected Node _tutorial;
		/// <summary>
		/// Prize slots come in pairs, a container Node followed by the BitmapTextNode that shows
		/// its amount. There is one pair per suit (four) and one per rank from ace down to two
		/// (thirteen), seventeen pairs in all.
		/// </summary>
		protected Node _prizeController_Spades;
		/// <summary>
		/// Each text field's name joins the slot name and "prizeTxt" with no separator, and the
		/// matching property keeps that exact spelling, so a rename has to change both together.
		/// </summary>
		protected BitmapTextNode _prizeController_SpadesprizeTxt;
		protected Node _prizeController_Clubs;
		protected BitmapTextNode _prizeController_ClubsprizeTxt;
		protected Node _prizeController_Hearts;
		protected BitmapTextNode _prizeController_HeartsprizeTxt;
		protected Node _prizeController_Diamonds;
		protected BitmapTextNode _prizeController_DiamondsprizeTxt;
		protected Node _prizeController_A;
		protected BitmapTextNode _prizeController_AprizeTxt;
		protected Node _prizeController_K;
		protected BitmapTextNode _prizeController_KprizeTxt;
		protected Node _prizeController_Q;
		protected BitmapTextNode _prizeController_QprizeTxt;
		protected Node _prizeController_J;
		protected BitmapTextNode _prizeController_JprizeTxt;
		protected Node _prizeController_10;
		protected BitmapTextNode _prizeController_10prizeTxt;
		protected Node _prizeController_9;
		protected BitmapTextNode _prizeController_9prizeTxt;
		protected Node _prizeController_8;
		protected BitmapTextNode _prizeController_8prizeTxt;
		protected Node _prizeController_7;
		protected BitmapTextNode _prizeController_7prizeTxt;
		protected Node _prizeController_6;
		protected BitmapTextNode _prizeController_6prizeTxt;
		protected Node _prizeController_5;
		protected BitmapTextNode _prizeController_5prizeTxt;
		protected Node _prizeController_4;
		protected BitmapTextNode _prizeController_4prizeTxt;
		protected Node _prizeController_3;
		protected BitmapTextNode _prizeController_3prizeTxt;
		protected Node _prizeController_2;
		protected BitmapTextNode _prizeController_2prizeTxt;
		/// <summary>
		/// One node per card, thirteen per suit and fifty-two in all. Declaration order within a
		/// suit is not rank order (diamonds run A, 6, 3, 4, J and so on), so code must not rely on
		/// field order to walk a suit.
		/// </summary>
		protected Node _diamonds_A;
		protected Node _diamonds_6;
		protected Node _diamonds_3;
		protected Node _diamonds_4;
		protected Node _diamonds_J;
		protected Node _diamonds_7;
		protected Node _diamonds_8;
		protected Node _diamonds_9;
		protected Node _diamonds_10;
		protected Node _diamonds_5;
		protected Node _diamonds_Q;
		protected Node _diamonds_K;
		protected Node _diamonds_2;
		protected Node _spades_A;
		protected Node _spades_K;
		protected Node _spades_Q;
		protected Node _spades_J;
		protected Node _spades_10;
		protected Node _spades_9;
		protected Node _spades_8;
		protected Node _spades_7;
		protected Node _spades_6;
		protected Node _spades_5;
		protected Node _spades_4;
		protected Node _spades_3;
		protected Node _spades_2;
		protected Node _clubs_A;
		protected Node _clubs_3;
		protected Node _clubs_4;
		protected Node _clubs_5;
		protected Node _clubs_6;
		protected Node _clubs_7;
		protected Node _clubs_8;
		protected Node _clubs_9;
		protected Node _clubs_10;
		protected Node _clubs_J;
		protected Node _clubs_Q;
		protected Node _clubs_K;
		protected Node _clubs_2;
		protected Node _hearts_A;
		protected Node _hearts_3;
		protected Node _hearts_4;
		protected Node _hearts_5;
		protected Node _hearts_6;
		protected Node _hearts_7;
		protected Node _hearts_8;
		protected Node _hearts_9;
		protected Node _hearts_J;
		protected Node _hearts_Q;
		protected Node _hearts_10;
		protected Node _hearts_K;
		protected Node _hearts_2;
		protected Node _lblController;
		/// <summary>
		/// The back button is the only ButtonNode here; the shown members do not link it to the
		/// backBtnClicked event declared further down.
		/// </summary>
		protected ButtonNode _backBtn;
		protected Node _grandPrizeController;
		protected Node _explosionFXController;
		/// <summary>
		/// Two booster holders, indexed 0 and 1, each paired with a BitmapTextNode for its amount,
		/// in the same container-then-text pattern as the prize slots.
		/// </summary>
		protected Node _boosterHolder_0;
		protected BitmapTextNode _boosterHolder_0amount;
		protected Node _boosterHolder_1;
		protected BitmapTextNode _boosterHolder_1amount;
		/// <summary>
		/// Grand-prize text is declared apart from GrandPrizeController, unlike the prize slots,
		/// where each text field sits right after its container.
		/// </summary>
		protected BitmapTextNode _grandPrizeTxt;
		#endregion
		#region Public Properties
		/// <summary>
		/// Every getter returns the field's current value on each call and has no setter. Reading
		/// one before its field is assigned yields null, and a derived class that reassigns a field
		/// changes what callers see from then on.
		/// </summary>
		public Node SceneRoot { get { return _root; } }
		public Node Modes { get { return _modes; } }
		public Node Tutorial { get { return _tutorial; } }
		public Node PrizeController_Spades { get { return _prizeController_Spades; } }
		public BitmapTextNode PrizeController_SpadesprizeTxt { get { return _prizeController_SpadesprizeTxt; } }
		public Node PrizeController_Clubs { get { return _prizeController_Clubs; } }
		public BitmapTextNode PrizeController_ClubsprizeTxt { get { return _prizeController_ClubsprizeTxt; } }
		public Node PrizeController_Hearts { get { return _prizeController_Hearts; } }
		public BitmapTextNode PrizeController_HeartsprizeTxt { get { return _prizeController_HeartsprizeTxt; } }
		public Node PrizeController_Diamonds { get { return _prizeController_Diamonds; } }
		public BitmapTextNode PrizeController_DiamondsprizeTxt { get { return _prizeController_DiamondsprizeTxt; } }
		public Node PrizeController_A { get { return _prizeController_A; } }
		public BitmapTextNode PrizeController_AprizeTxt { get { return _prizeController_AprizeTxt; } }
		public Node PrizeController_K { get { return _prizeController_K; } }
		public BitmapTextNode PrizeController_KprizeTxt { get { return _prizeController_KprizeTxt; } }
		public Node PrizeController_Q { get { return _prizeController_Q; } }
		public BitmapTextNode PrizeController_QprizeTxt { get { return _prizeController_QprizeTxt; } }
		public Node PrizeController_J { get { return _prizeController_J; } }
		public BitmapTextNode PrizeController_JprizeTxt { get { return _prizeController_JprizeTxt; } }
		public Node PrizeController_10 { get { return _prizeController_10; } }
		public BitmapTextNode PrizeController_10prizeTxt { get { return _prizeController_10prizeTxt; } }
		public Node PrizeController_9 { get { return _prizeController_9; } }
		public BitmapTextNode PrizeController_9prizeTxt { get { return _prizeController_9prizeTxt; } }
		public Node PrizeController_8 { get { return _prizeController_8; } }
		public BitmapTextNode PrizeController_8prizeTxt { get { return _prizeController_8prizeTxt; } }
		public Node PrizeController_7 { get { return _prizeController_7; } }
		public BitmapTextNode PrizeController_7prizeTxt { get { return _prizeController_7prizeTxt; } }
		public Node PrizeController_6 { get { return _prizeController_6; } }
		public BitmapTextNode PrizeController_6prizeTxt { get { return _prizeController_6prizeTxt; } }
		public Node PrizeController_5 { get { return _prizeController_5; } }
		public BitmapTextNode PrizeController_5prizeTxt { get { return _prizeController_5prizeTxt; } }
		public Node PrizeController_4 { get { return _prizeController_4; } }
		public BitmapTextNode PrizeController_4prizeTxt { get { return _prizeController_4prizeTxt; } }
		public Node PrizeController_3 { get { return _prizeController_3; } }
		public BitmapTextNode PrizeController_3prizeTxt { get { return _prizeController_3prizeTxt; } }
		public Node PrizeController_2 { get { return _prizeController_2; } }
		public BitmapTextNode PrizeController_2prizeTxt { get { return _prizeController_2prizeTxt; } }
		/// <summary>
		/// Card properties keep the same order as their fields, so the irregular rank order repeats
		/// here.
		/// </summary>
		public Node Diamonds_A { get { return _diamonds_A; } }
		public Node Diamonds_6 { get { return _diamonds_6; } }
		public Node Diamonds_3 { get { return _diamonds_3; } }
		public Node Diamonds_4 { get { return _diamonds_4; } }
		public Node Diamonds_J { get { return _diamonds_J; } }
		public Node Diamonds_7 { get { return _diamonds_7; } }
		public Node Diamonds_8 { get { return _diamonds_8; } }
		public Node Diamonds_9 { get { return _diamonds_9; } }
		public Node Diamonds_10 { get { return _diamonds_10; } }
		public Node Diamonds_5 { get { return _diamonds_5; } }
		public Node Diamonds_Q { get { return _diamonds_Q; } }
		public Node Diamonds_K { get { return _diamonds_K; } }
		public Node Diamonds_2 { get { return _diamonds_2; } }
		public Node Spades_A { get { return _spades_A; } }
		public Node Spades_K { get { return _spades_K; } }
		public Node Spades_Q { get { return _spades_Q; } }
		public Node Spades_J { get { return _spades_J; } }
		public Node Spades_10 { get { return _spades_10; } }
		public Node Spades_9 { get { return _spades_9; } }
		public Node Spades_8 { get { return _spades_8; } }
		public Node Spades_7 { get { return _spades_7; } }
		public Node Spades_6 { get { return _spades_6; } }
		public Node Spades_5 { get { return _spades_5; } }
		public Node Spades_4 { get { return _spades_4; } }
		public Node Spades_3 { get { return _spades_3; } }
		public Node Spades_2 { get { return _spades_2; } }
		public Node Clubs_A { get { return _clubs_A; } }
		public Node Clubs_3 { get { return _clubs_3; } }
		public Node Clubs_4 { get { return _clubs_4; } }
		public Node Clubs_5 { get { return _clubs_5; } }
		public Node Clubs_6 { get { return _clubs_6; } }
		public Node Clubs_7 { get { return _clubs_7; } }
		public Node Clubs_8 { get { return _clubs_8; } }
		public Node Clubs_9 { get { return _clubs_9; } }
		public Node Clubs_10 { get { return _clubs_10; } }
		public Node Clubs_J { get { return _clubs_J; } }
		public Node Clubs_Q { get { return _clubs_Q; } }
		public Node Clubs_K { get { return _clubs_K; } }
		public Node Clubs_2 { get { return _clubs_2; } }
		public Node Hearts_A { get { return _hearts_A; } }
		public Node Hearts_3 { get { return _hearts_3; } }
		public Node Hearts_4 { get { return _hearts_4; } }
		public Node Hearts_5 { get { return _hearts_5; } }
		public Node Hearts_6 { get { return _hearts_6; } }
		public Node Hearts_7 { get { return _hearts_7; } }
		public Node Hearts_8 { get { return _hearts_8; } }
		public Node Hearts_9 { get { return _hearts_9; } }
		public Node Hearts_J { get { return _hearts_J; } }
		public Node Hearts_Q { get { return _hearts_Q; } }
		public Node Hearts_10 { get { return _hearts_10; } }
		public Node Hearts_K { get { return _hearts_K; } }
		public Node Hearts_2 { get { return _hearts_2; } }
		public Node LblController { get { return _lblController; } }
		public ButtonNode BackBtn { get { return _backBtn; } }
		public Node GrandPrizeController { get { return _grandPrizeController; } }
		public Node ExplosionFXController { get { return _explosionFXController; } }
		public Node BoosterHolder_0 { get { return _boosterHolder_0; } }
		public BitmapTextNode BoosterHolder_0amount { get { return _boosterHolder_0amount; } }
		public Node BoosterHolder_1 { get { return _boosterHolder_1; } }
		public BitmapTextNode BoosterHolder_1amount { get { return _boosterHolder_1amount; } }
		public BitmapTextNode GrandPrizeTxt { get { return _grandPrizeTxt; } }
		#endregion
		#region Constructors
		/// <summary>
		/// root must not be null: its Game and ContentManager are read while the base constructor
		/// arguments are evaluated, before any line of the body runs, so a null root throws a
		/// NullReferenceException there.
		/// </summary>
		public WarCollectionViewBase(Node root) : base (root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			// Copying the bounding rectangle first gives the view the same extent as the root it
			// wraps, set before the root joins the tree.
			this.BoundingRect = root.BoundingRect;
			// After this call the root sits beneath this view, so the view is its parent and the
			// root's scene is drawn as part of this node.
			AddChild(root);
			// InitializeComponent receives root only after it is attached, so any work it does on
			// root sees it already inside this view.
			InitializeComponent(root);
		}
		#endregion
		#region Public Events
		/// <summary>
		/// An Action carries no arguments, so handlers learn only that a click happened. Raising it
		/// with no handler attached needs a null check, because a C# event with no subscribers is
		/// null.
		/// </summary>
		public event Action backBtnClicked;
		#endregion
		#region Public Methods
		/// <summary>
		/// Logs first, then calls base, so base initialization still runs; a derived class that
		/// overrides again should call this version to keep the trace.
		/// </summary>
		protected override void OnInitialize ()
		{
			Log.Trace("OnInitialize");
			base.OnInitialize();
		}
		/// <summary>
		/// Mirrors OnInitialize with a trace followed by the base call; dropping the base call
		/// would skip whatever Node does on deinitialization.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize();
		}
		#endregion
	}
}
