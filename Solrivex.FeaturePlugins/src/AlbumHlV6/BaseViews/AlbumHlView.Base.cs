/*
 * Wraps an already-built scene node tree in a view node and gives typed handles to its parts. Each
 * named sub-node is held in a protected field and exposed through a matching read-only property.
 * Each button field has a parameterless event with a matching name. The constructor takes the root
 * of the tree, passes that root's game and content manager to the base Node, copies its bounds,
 * attaches it as a child and then calls InitializeComponent with it. The initialization and
 * deinitialization overrides write a trace line and then run the base behavior.
 */
using System;

using MetroLog;
using Pulse.Scene;
using Solrivex.BaseViews;
using Solrivex.Shared;
using Autofac;
using Solrivex.Network;

namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
	public partial class AlbumHlViewBase : Node
	{
		/// <summary>
		/// The SceneRoot property reads this field, not the node passed to the constructor, so the
		/// two match only if this field is set to that node.
		/// </summary>
		protected Node _root;
		protected Node _modes;
		protected Node _bgSound;
		protected Node _albumType;
		protected Node _tutorialHolder;
		protected Node _packsCollect;
		protected Node _blackout;
		protected Node _noPacksTooltip;
		protected Node _colorPicker;
		protected Node _packPopups;
		/// <summary>
		/// Typed as ButtonNode, like every field that has a same-named Clicked event below; the
		/// plain Node fields have no event.
		/// </summary>
		protected ButtonNode _nextBtn;
		protected Node _packTop;
		protected Node _packsTxt;
		/// <summary>
		/// Text nodes are declared as BitmapTextNode rather than Node, so readers of the matching
		/// property get that type without a cast.
		/// </summary>
		protected BitmapTextNode _packsCountTxt;
		protected Node _packBase;
		protected Node _cardsStates;
		protected Node _merge_3;
		/// <summary>
		/// Card holder states come in triples: the state node, then its scratchHolder and its
		/// cardHolder. Each triple is named with two numbers, and the pairs present are 5_4, 4_3,
		/// 5_3, 3_2, 4_2, 5_2, 3_1, 4_1, 5_1, 3_0, 4_0 and 5_0, with one differently named triple
		/// in between.
		/// </summary>
		protected Node _cardHolderStates_5_4;
		protected Node _cardHolderStates_5_4scratchHolder;
		protected Node _cardHolderStates_5_4cardHolder;
		protected Node _cardHolderStates_4_3;
		protected Node _cardHolderStates_4_3scratchHolder;
		protected Node _cardHolderStates_4_3cardHolder;
		protected Node _cardHolderStates_5_3;
		protected Node _cardHolderStates_5_3scratchHolder;
		protected Node _cardHolderStates_5_3cardHolder;
		protected Node _cardHolderStates_3_2;
		protected Node _cardHolderStates_3_2scratchHolder;
		protected Node _cardHolderStates_3_2cardHolder;
		protected Node _cardHolderStates_4_2;
		protected Node _cardHolderStates_4_2scratchHolder;
		protected Node _cardHolderStates_4_2cardHolder;
		protected Node _cardHolderStates_5_2;
		protected Node _cardHolderStates_5_2scratchHolder;
		protected Node _cardHolderStates_5_2cardHolder;
		protected Node _cardHolderStates_3_1;
		protected Node _cardHolderStates_3_1scratchHolder;
		protected Node _cardHolderStates_3_1cardHolder;
		protected Node _cardHolderStates_4_1;
		protected Node _cardHolderStates_4_1scratchHolder;
		protected Node _cardHolderStates_4_1cardHolder;
		protected Node _cardHolderStates_5_1;
		protected Node _cardHolderStates_5_1scratchHolder;
		protected Node _cardHolderStates_5_1cardHolder;
		/// <summary>
		/// This triple is named _cardHolder_0, with no States prefix and no second number, and its
		/// three properties carry the same names.
		/// </summary>
		protected Node _cardHolder_0;
		protected Node _cardHolder_0scratchHolder;
		protected Node _cardHolder_0cardHolder;
		protected Node _cardHolderStates_3_0;
		protected Node _cardHolderStates_3_0scratchHolder;
		protected Node _cardHolderStates_3_0cardHolder;
		protected Node _cardHolderStates_4_0;
		protected Node _cardHolderStates_4_0scratchHolder;
		protected Node _cardHolderStates_4_0cardHolder;
		protected Node _cardHolderStates_5_0;
		protected Node _cardHolderStates_5_0scratchHolder;
		protected Node _cardHolderStates_5_0cardHolder;
		/// <summary>
		/// Raised through popupFakeBtnClicked like the other buttons; its name alone does not
		/// change how it is exposed.
		/// </summary>
		protected ButtonNode _popupFakeBtn;
		protected Node _packPopups_fadeout;
		protected Node _tutorialCardHolderStates;
		protected BitmapTextNode _duplicateCardCounterTxt;
		protected Node _tutorialCardHolder;
		protected Node _booksPageStates;
		protected Node _blackoutJoker;
		/// <summary>
		/// Album buttons run from 11 down to 0, twelve in all. Each is followed by an albumHolder
		/// node field, and each button has its own Clicked event below.
		/// </summary>
		protected ButtonNode _albumBtn_11;
		protected Node _albumBtn_11albumHolder;
		protected ButtonNode _albumBtn_10;
		protected Node _albumBtn_10albumHolder;
		protected ButtonNode _albumBtn_9;
		protected Node _albumBtn_9albumHolder;
		protected ButtonNode _albumBtn_8;
		protected Node _albumBtn_8albumHolder;
		protected ButtonNode _albumBtn_7;
		protected Node _albumBtn_7albumHolder;
		protected ButtonNode _albumBtn_6;
		protected Node _albumBtn_6albumHolder;
		protected ButtonNode _albumBtn_5;
		protected Node _albumBtn_5albumHolder;
		protected ButtonNode _albumBtn_4;
		protected Node _albumBtn_4albumHolder;
		protected ButtonNode _albumBtn_3;
		protected Node _albumBtn_3albumHolder;
		protected ButtonNode _albumBtn_2;
		protected Node _albumBtn_2albumHolder;
		protected ButtonNode _albumBtn_1;
		protected Node _albumBtn_1albumHolder;
		protected ButtonNode _albumBtn_0;
		protected Node _albumBtn_0albumHolder;
		protected Node _salePanel;
		protected BitmapTextNode _loyaltyTxt;
		protected ButtonNode _buyBtn;
		protected BitmapTextNode _priceTxt;
		protected BitmapTextNode _amount;
		protected Node _boosterHolder;
		protected Node _titleTxtRoom_1;
		protected BitmapTextNode _totalWinTxt;
		protected Node _storeHolder;
		protected Node _timer;
		protected Node _timerStates;
		protected BitmapTextNode _timerTxt;
		protected ButtonNode _infoBtn;
		protected ButtonNode _closeBtn;
		/// <summary>
		/// Pack buttons run from 4 down to 0. Each has an indicator node and an indicator text
		/// field whose names nest under the button's name.
		/// </summary>
		protected ButtonNode _pack_4_btn;
		protected Node _pack_4_btnindicator;
		protected BitmapTextNode _pack_4_btnindicatorindicatorTxt;
		protected ButtonNode _pack_3_btn;
		protected Node _pack_3_btnindicator;
		protected BitmapTextNode _pack_3_btnindicatorindicatorTxt;
		protected ButtonNode _pack_2_btn;
		protected Node _pack_2_btnindicator;
		protected BitmapTextNode _pack_2_btnindicatorindicatorTxt;
		protected ButtonNode _pack_1_btn;
		protected Node _pack_1_btnindicator;
		protected BitmapTextNode _pack_1_btnindicatorindicatorTxt;
		protected ButtonNode _pack_0_btn;
		protected Node _pack_0_btnindicator;
		protected BitmapTextNode _pack_0_btnindicatorindicatorTxt;
		/// <summary>
		/// Every property below is a getter with no setter, so it returns the field's value at the
		/// time of the call. If a subclass reassigns a field, readers see the new node. Reading a
		/// field that was never set yields null.
		/// </summary>
		public Node SceneRoot => _root;
		public Node Modes => _modes;
		public Node BgSound => _bgSound;
		public Node AlbumType => _albumType;
		public Node TutorialHolder => _tutorialHolder;
		public Node PacksCollect => _packsCollect;
		public Node Blackout => _blackout;
		public Node NoPacksTooltip => _noPacksTooltip;
		public Node ColorPicker => _colorPicker;
		public Node PackPopups => _packPopups;
		public ButtonNode NextBtn => _nextBtn;
		public Node PackTop => _packTop;
		public Node PacksTxt => _packsTxt;
		public BitmapTextNode PacksCountTxt => _packsCountTxt;
		public Node PackBase => _packBase;
		public Node CardsStates => _cardsStates;
		public Node Merge_3 => _merge_3;
		public Node CardHolderStates_5_4 => _cardHolderStates_5_4;
		public Node CardHolderStates_5_4scratchHolder => _cardHolderStates_5_4scratchHolder;
		public Node CardHolderStates_5_4cardHolder => _cardHolderStates_5_4cardHolder;
		public Node CardHolderStates_4_3 => _cardHolderStates_4_3;
		public Node CardHolderStates_4_3scratchHolder => _cardHolderStates_4_3scratchHolder;
		public Node CardHolderStates_4_3cardHolder => _cardHolderStates_4_3cardHolder;
		public Node CardHolderStates_5_3 => _cardHolderStates_5_3;
		public Node CardHolderStates_5_3scratchHolder => _cardHolderStates_5_3scratchHolder;
		public Node CardHolderStates_5_3cardHolder => _cardHolderStates_5_3cardHolder;
		public Node CardHolderStates_3_2 => _cardHolderStates_3_2;
		public Node CardHolderStates_3_2scratchHolder => _cardHolderStates_3_2scratchHolder;
		public Node CardHolderStates_3_2cardHolder => _cardHolderStates_3_2cardHolder;
		public Node CardHolderStates_4_2 => _cardHolderStates_4_2;
		public Node CardHolderStates_4_2scratchHolder => _cardHolderStates_4_2scratchHolder;
		public Node CardHolderStates_4_2cardHolder => _cardHolderStates_4_2cardHolder;
		public Node CardHolderStates_5_2 => _cardHolderStates_5_2;
		public Node CardHolderStates_5_2scratchHolder => _cardHolderStates_5_2scratchHolder;
		public Node CardHolderStates_5_2cardHolder => _cardHolderStates_5_2cardHolder;
		public Node CardHolderStates_3_1 => _cardHolderStates_3_1;
		public Node CardHolderStates_3_1scratchHolder => _cardHolderStates_3_1scratchHolder;
		public Node CardHolderStates_3_1cardHolder => _cardHolderStates_3_1cardHolder;
		public Node CardHolderStates_4_1 => _cardHolderStates_4_1;
		public Node CardHolderStates_4_1scratchHolder => _cardHolderStates_4_1scratchHolder;
		public Node CardHolderStates_4_1cardHolder => _cardHolderStates_4_1cardHolder;
		public Node CardHolderStates_5_1 => _cardHolderStates_5_1;
		public Node CardHolderStates_5_1scratchHolder => _cardHolderStates_5_1scratchHolder;
		public Node CardHolderStates_5_1cardHolder => _cardHolderStates_5_1cardHolder;
		/// <summary>
		/// Exposes the differently named triple under the same names as its fields, so callers
		/// cannot reach it through a CardHolderStates_ property.
		/// </summary>
		public Node CardHolder_0 => _cardHolder_0;
		public Node CardHolder_0scratchHolder => _cardHolder_0scratchHolder;
		public Node CardHolder_0cardHolder => _cardHolder_0cardHolder;
		public Node CardHolderStates_3_0 => _cardHolderStates_3_0;
		public Node CardHolderStates_3_0scratchHolder => _cardHolderStates_3_0scratchHolder;
		public Node CardHolderStates_3_0cardHolder => _cardHolderStates_3_0cardHolder;
		public Node CardHolderStates_4_0 => _cardHolderStates_4_0;
		public Node CardHolderStates_4_0scratchHolder => _cardHolderStates_4_0scratchHolder;
		public Node CardHolderStates_4_0cardHolder => _cardHolderStates_4_0cardHolder;
		public Node CardHolderStates_5_0 => _cardHolderStates_5_0;
		public Node CardHolderStates_5_0scratchHolder => _cardHolderStates_5_0scratchHolder;
		public Node CardHolderStates_5_0cardHolder => _cardHolderStates_5_0cardHolder;
		public ButtonNode PopupFakeBtn => _popupFakeBtn;
		public Node PackPopups_fadeout => _packPopups_fadeout;
		public Node TutorialCardHolderStates => _tutorialCardHolderStates;
		public BitmapTextNode DuplicateCardCounterTxt => _duplicateCardCounterTxt;
		public Node TutorialCardHolder => _tutorialCardHolder;
		public Node BooksPageStates => _booksPageStates;
		public Node BlackoutJoker => _blackoutJoker;
		public ButtonNode AlbumBtn_11 => _albumBtn_11;
		public Node AlbumBtn_11albumHolder => _albumBtn_11albumHolder;
		public ButtonNode AlbumBtn_10 => _albumBtn_10;
		public Node AlbumBtn_10albumHolder => _albumBtn_10albumHolder;
		public ButtonNode AlbumBtn_9 => _albumBtn_9;
		public Node AlbumBtn_9albumHolder => _albumBtn_9albumHolder;
		public ButtonNode AlbumBtn_8 => _albumBtn_8;
		public Node AlbumBtn_8albumHolder => _albumBtn_8albumHolder;
		public ButtonNode AlbumBtn_7 => _albumBtn_7;
		public Node AlbumBtn_7albumHolder => _albumBtn_7albumHolder;
		public ButtonNode AlbumBtn_6 => _albumBtn_6;
		public Node AlbumBtn_6albumHolder => _albumBtn_6albumHolder;
		public ButtonNode AlbumBtn_5 => _albumBtn_5;
		public Node AlbumBtn_5albumHolder => _albumBtn_5albumHolder;
		public ButtonNode AlbumBtn_4 => _albumBtn_4;
		public Node AlbumBtn_4albumHolder => _albumBtn_4albumHolder;
		public ButtonNode AlbumBtn_3 => _albumBtn_3;
		public Node AlbumBtn_3albumHolder => _albumBtn_3albumHolder;
		public ButtonNode AlbumBtn_2 => _albumBtn_2;
		public Node AlbumBtn_2albumHolder => _albumBtn_2albumHolder;
		public ButtonNode AlbumBtn_1 => _albumBtn_1;
		public Node AlbumBtn_1albumHolder => _albumBtn_1albumHolder;
		public ButtonNode AlbumBtn_0 => _albumBtn_0;
		public Node AlbumBtn_0albumHolder => _albumBtn_0albumHolder;
		public Node SalePanel => _salePanel;
		public BitmapTextNode LoyaltyTxt => _loyaltyTxt;
		public ButtonNode BuyBtn => _buyBtn;
		public BitmapTextNode PriceTxt => _priceTxt;
		public BitmapTextNode Amount => _amount;
		public Node BoosterHolder => _boosterHolder;
		public Node TitleTxtRoom_1 => _titleTxtRoom_1;
		public BitmapTextNode TotalWinTxt => _totalWinTxt;
		public Node StoreHolder => _storeHolder;
		public Node Timer => _timer;
		public Node TimerStates => _timerStates;
		public BitmapTextNode TimerTxt => _timerTxt;
		public ButtonNode InfoBtn => _infoBtn;
		public ButtonNode CloseBtn => _closeBtn;
		public ButtonNode Pack_4_btn => _pack_4_btn;
		public Node Pack_4_btnindicator => _pack_4_btnindicator;
		public BitmapTextNode Pack_4_btnindicatorindicatorTxt => _pack_4_btnindicatorindicatorTxt;
		public ButtonNode Pack_3_btn => _pack_3_btn;
		public Node Pack_3_btnindicator => _pack_3_btnindicator;
		public BitmapTextNode Pack_3_btnindicatorindicatorTxt => _pack_3_btnindicatorindicatorTxt;
		public ButtonNode Pack_2_btn => _pack_2_btn;
		public Node Pack_2_btnindicator => _pack_2_btnindicator;
		public BitmapTextNode Pack_2_btnindicatorindicatorTxt => _pack_2_btnindicatorindicatorTxt;
		public ButtonNode Pack_1_btn => _pack_1_btn;
		public Node Pack_1_btnindicator => _pack_1_btnindicator;
		public BitmapTextNode Pack_1_btnindicatorindicatorTxt => _pack_1_btnindicatorindicatorTxt;
		public ButtonNode Pack_0_btn => _pack_0_btn;
		public Node Pack_0_btnindicator => _pack_0_btnindicator;
		public BitmapTextNode Pack_0_btnindicatorindicatorTxt => _pack_0_btnindicatorindicatorTxt;
		/// <summary>
		/// There is one parameterless System.Action event per ButtonNode field, 22 in all, declared
		/// in the same order as those fields. Handlers get no argument saying which button fired,
		/// so subscribing to a specific event is the only way to tell buttons apart.
		/// </summary>
		public event System.Action nextBtnClicked;
		public event System.Action popupFakeBtnClicked;
		public event System.Action albumBtn_11Clicked;
		public event System.Action albumBtn_10Clicked;
		public event System.Action albumBtn_9Clicked;
		public event System.Action albumBtn_8Clicked;
		public event System.Action albumBtn_7Clicked;
		public event System.Action albumBtn_6Clicked;
		public event System.Action albumBtn_5Clicked;
		public event System.Action albumBtn_4Clicked;
		public event System.Action albumBtn_3Clicked;
		public event System.Action albumBtn_2Clicked;
		public event System.Action albumBtn_1Clicked;
		public event System.Action albumBtn_0Clicked;
		public event System.Action buyBtnClicked;
		public event System.Action infoBtnClicked;
		public event System.Action closeBtnClicked;
		/// <summary>
		/// The pack button events also run from 4 down to 0, matching the order of the pack button
		/// fields.
		/// </summary>
		public event System.Action pack_4_btnClicked;
		public event System.Action pack_3_btnClicked;
		public event System.Action pack_2_btnClicked;
		public event System.Action pack_1_btnClicked;
		public event System.Action pack_0_btnClicked;

		/// <summary>
		/// root must not be null, because its Game and ContentManager are read for the base
		/// constructor call before the body runs, and a null root throws NullReferenceException
		/// there. The view shares root's game and content manager instead of getting its own.
		/// </summary>
		public AlbumHlViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");

			// Takes the root's bounding rectangle as this view's own, so the wrapper covers the
			// same area as the tree it hosts at construction time.
			BoundingRect = root.BoundingRect;
			// The root becomes a child of this view. It is attached before InitializeComponent
			// runs, so that call works on a tree already hanging under this view.
			AddChild(root);

			// Called last, after bounds and parenting are set, and passed the same root node that
			// was just attached.
			InitializeComponent(root);
		}

		/// <summary>
		/// Adds only a trace line. All real initialization is left to Node.
		/// </summary>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");
			// Run after the trace, so the log shows the entry before any work the base does or any
			// failure it raises.
			base.OnInitialize();
		}

		/// <summary>
		/// Mirrors OnInitialize: it logs and then defers entirely to Node, adding no teardown of
		/// its own for the fields or event handlers.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			// Event subscribers are not cleared here, so handlers attached to the Clicked events
			// stay attached through deinitialization unless callers remove them.
			base.OnDeinitialize();
		}
	}
}
