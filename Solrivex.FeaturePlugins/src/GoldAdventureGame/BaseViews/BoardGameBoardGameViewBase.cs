/*
 * Declares a partial class, derived from Node, that holds named references to scene nodes of types
 * from Pulse.Scene. Each reference is a protected field, and most have a public read-only property
 * beside it. No field has an initializer, so each one is null until code in this class, another
 * part of the partial class, or a derived class assigns it. The names follow index patterns: five
 * sectors, four reels of fifteen icon nodes each, twenty-five road prizes that each carry two text
 * nodes, and twenty-five map nodes.
 */
#region "Using"
using Pulse.Scene;
#endregion

namespace Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews
{
	public partial class BoardGameBoardGameViewBase : Node
	{
		/// <summary>
		/// _root is the only field whose property has a different name (SceneRoot), so when tracing
		/// its uses, search for both names.
		/// </summary>
		protected Node _root;
		/// <summary>
		/// Every property here is expression-bodied, so each read returns whatever the field holds
		/// at that moment: null before assignment, or the new node after a reassignment, since
		/// nothing is cached.
		/// </summary>
		public Node SceneRoot => _root;

		protected Node _modes;
		public Node Modes => _modes;

		/// <summary>
		/// _moveSound, _wheelSound and _bgSound are declared as plain Node, so callers that need
		/// members of a more specific type must cast the value themselves.
		/// </summary>
		protected Node _moveSound;
		public Node MoveSound => _moveSound;

		protected Node _wheelSound;
		public Node WheelSound => _wheelSound;

		protected Node _bgSound;
		public Node BgSound => _bgSound;

		/// <summary>
		/// Typed as ButtonNode rather than Node, so FakeBtn, SpinBtn, CloseBtn and InfoBtn give
		/// callers that type's members without a cast; changing a field's declared type also
		/// changes its property's type and every caller that relies on it.
		/// </summary>
		protected ButtonNode _fakeBtn;
		public ButtonNode FakeBtn => _fakeBtn;

		protected Node _tooltipPosition;
		public Node TooltipPosition => _tooltipPosition;

		protected Node _tooltips;
		public Node Tooltips => _tooltips;

		protected Node _avatarController;
		public Node AvatarController => _avatarController;

		protected Node _roadWinController;
		public Node RoadWinController => _roadWinController;

		/// <summary>
		/// _roadWinMc is followed by two BitmapTextNode fields whose names end in fsTxt and
		/// wildTxt, the same pair each road prize carries below, though here fsTxt is declared
		/// first.
		/// </summary>
		protected Node _roadWinMc;
		public Node RoadWinMc => _roadWinMc;

		protected BitmapTextNode _roadWinMcfsTxt;
		public BitmapTextNode RoadWinMcfsTxt => _roadWinMcfsTxt;

		protected BitmapTextNode _roadWinMcwildTxt;
		public BitmapTextNode RoadWinMcwildTxt => _roadWinMcwildTxt;

		/// <summary>
		/// Like the other BitmapTextNode members, CoinsTxt is a text node, not a numeric value, so
		/// any number shown must be set on it as text.
		/// </summary>
		protected BitmapTextNode _coinsTxt;
		public BitmapTextNode CoinsTxt => _coinsTxt;

		protected Node _avatar;
		public Node Avatar => _avatar;

		protected Node _winParticles;
		public Node WinParticles => _winParticles;

		/// <summary>
		/// The wheel-named members and the five sector groups below them are separate fields with
		/// no parent-child link in this class; any nesting exists only in the scene itself.
		/// </summary>
		protected Node _wheelController;
		public Node WheelController => _wheelController;

		protected Node _mergeWheel;
		public Node MergeWheel => _mergeWheel;

		protected ButtonNode _spinBtn;
		public ButtonNode SpinBtn => _spinBtn;

		protected Node _spinParticles;
		public Node SpinParticles => _spinParticles;

		protected Node _innerWheel;
		public Node InnerWheel => _innerWheel;

		/// <summary>
		/// Sectors are declared from index 4 down to 0, and each one is a group of three fields:
		/// the sector node, its sectorController node, and a sectorValueTxt text node.
		/// </summary>
		protected Node _sector_4;
		public Node Sector_4 => _sector_4;

		protected Node _sector_4sectorController;
		public Node Sector_4sectorController => _sector_4sectorController;

		/// <summary>
		/// The name joins three segments without a separator, Sector_4, sectorController and
		/// sectorValueTxt, matching the two fields declared just above it; the other sectors repeat
		/// this pattern with their own index.
		/// </summary>
		protected BitmapTextNode _sector_4sectorControllersectorValueTxt;
		public BitmapTextNode Sector_4sectorControllersectorValueTxt => _sector_4sectorControllersectorValueTxt;

		protected Node _sector_3;
		public Node Sector_3 => _sector_3;

		protected Node _sector_3sectorController;
		public Node Sector_3sectorController => _sector_3sectorController;

		protected BitmapTextNode _sector_3sectorControllersectorValueTxt;
		public BitmapTextNode Sector_3sectorControllersectorValueTxt => _sector_3sectorControllersectorValueTxt;

		protected Node _sector_2;
		public Node Sector_2 => _sector_2;

		protected Node _sector_2sectorController;
		public Node Sector_2sectorController => _sector_2sectorController;

		protected BitmapTextNode _sector_2sectorControllersectorValueTxt;
		public BitmapTextNode Sector_2sectorControllersectorValueTxt => _sector_2sectorControllersectorValueTxt;

		protected Node _sector_1;
		public Node Sector_1 => _sector_1;

		protected Node _sector_1sectorController;
		public Node Sector_1sectorController => _sector_1sectorController;

		protected BitmapTextNode _sector_1sectorControllersectorValueTxt;
		public BitmapTextNode Sector_1sectorControllersectorValueTxt => _sector_1sectorControllersectorValueTxt;

		/// <summary>
		/// Sector_0 ends the sector groups, so the valid sector indices are 0 to 4; there is no
		/// field for index 5 or above.
		/// </summary>
		protected Node _sector_0;
		public Node Sector_0 => _sector_0;

		protected Node _sector_0sectorController;
		public Node Sector_0sectorController => _sector_0sectorController;

		protected BitmapTextNode _sector_0sectorControllersectorValueTxt;
		public BitmapTextNode Sector_0sectorControllersectorValueTxt => _sector_0sectorControllersectorValueTxt;

		protected Node _roundIndicator;
		public Node RoundIndicator => _roundIndicator;

		/// <summary>
		/// _timerStates is a plain Node, while the _timer field below it is a text node.
		/// </summary>
		protected Node _timerStates;
		public Node TimerStates => _timerStates;

		/// <summary>
		/// Despite its name, Timer is a BitmapTextNode, and nothing in this class counts time; it
		/// only holds a reference to that node.
		/// </summary>
		protected BitmapTextNode _timer;
		public BitmapTextNode Timer => _timer;

		protected ButtonNode _closeBtn;
		public ButtonNode CloseBtn => _closeBtn;

		protected ButtonNode _infoBtn;
		public ButtonNode InfoBtn => _infoBtn;

		protected Node _fsHolder;
		public Node FsHolder => _fsHolder;

		protected Node _reelsParticlesController;
		public Node ReelsParticlesController => _reelsParticlesController;

		protected Node _fsTitle;
		public Node FsTitle => _fsTitle;

		protected Node _winController;
		public Node WinController => _winController;

		/// <summary>
		/// BoosterCount is also a BitmapTextNode, so it carries text rather than an integer count.
		/// </summary>
		protected BitmapTextNode _boosterCount;
		public BitmapTextNode BoosterCount => _boosterCount;

		protected Node _boosterHolder;
		public Node BoosterHolder => _boosterHolder;

		protected BitmapTextNode _fsWinTxt;
		public BitmapTextNode FsWinTxt => _fsWinTxt;

		protected Node _templeAnim;
		public Node TempleAnim => _templeAnim;

		protected Node _templeController;
		public Node TempleController => _templeController;

		/// <summary>
		/// Reels are declared from index 3 down to 0. Each reel field is followed by fifteen icon
		/// fields named icon_a_b, where a runs from 0 to 2 and b from 0 to 4, and both indices
		/// descend in the declaration.
		/// </summary>
		protected Node _reel_3;
		public Node Reel_3 => _reel_3;

		/// <summary>
		/// As an example of the suffix, Reel_3icon_2_4 is reel 3 with a = 2 and b = 4, and
		/// Reel_3icon_0_0 ends this block. These are distinct named fields, not an array, so
		/// reaching them by a computed index needs a lookup table built by hand.
		/// </summary>
		protected Node _reel_3icon_2_4;
		public Node Reel_3icon_2_4 => _reel_3icon_2_4;

		protected Node _reel_3icon_2_3;
		public Node Reel_3icon_2_3 => _reel_3icon_2_3;

		protected Node _reel_3icon_2_2;
		public Node Reel_3icon_2_2 => _reel_3icon_2_2;

		protected Node _reel_3icon_2_1;
		public Node Reel_3icon_2_1 => _reel_3icon_2_1;

		protected Node _reel_3icon_2_0;
		public Node Reel_3icon_2_0 => _reel_3icon_2_0;

		protected Node _reel_3icon_1_4;
		public Node Reel_3icon_1_4 => _reel_3icon_1_4;

		protected Node _reel_3icon_1_3;
		public Node Reel_3icon_1_3 => _reel_3icon_1_3;

		protected Node _reel_3icon_1_2;
		public Node Reel_3icon_1_2 => _reel_3icon_1_2;

		protected Node _reel_3icon_1_1;
		public Node Reel_3icon_1_1 => _reel_3icon_1_1;

		protected Node _reel_3icon_1_0;
		public Node Reel_3icon_1_0 => _reel_3icon_1_0;

		protected Node _reel_3icon_0_4;
		public Node Reel_3icon_0_4 => _reel_3icon_0_4;

		protected Node _reel_3icon_0_3;
		public Node Reel_3icon_0_3 => _reel_3icon_0_3;

		protected Node _reel_3icon_0_2;
		public Node Reel_3icon_0_2 => _reel_3icon_0_2;

		protected Node _reel_3icon_0_1;
		public Node Reel_3icon_0_1 => _reel_3icon_0_1;

		protected Node _reel_3icon_0_0;
		public Node Reel_3icon_0_0 => _reel_3icon_0_0;

		/// <summary>
		/// Reel_2 repeats the same fifteen-icon layout, with a from 2 down to 0 and b from 4 down
		/// to 0.
		/// </summary>
		protected Node _reel_2;
		public Node Reel_2 => _reel_2;

		protected Node _reel_2icon_2_4;
		public Node Reel_2icon_2_4 => _reel_2icon_2_4;

		protected Node _reel_2icon_2_3;
		public Node Reel_2icon_2_3 => _reel_2icon_2_3;

		protected Node _reel_2icon_2_2;
		public Node Reel_2icon_2_2 => _reel_2icon_2_2;

		protected Node _reel_2icon_2_1;
		public Node Reel_2icon_2_1 => _reel_2icon_2_1;

		protected Node _reel_2icon_2_0;
		public Node Reel_2icon_2_0 => _reel_2icon_2_0;

		protected Node _reel_2icon_1_4;
		public Node Reel_2icon_1_4 => _reel_2icon_1_4;

		protected Node _reel_2icon_1_3;
		public Node Reel_2icon_1_3 => _reel_2icon_1_3;

		protected Node _reel_2icon_1_2;
		public Node Reel_2icon_1_2 => _reel_2icon_1_2;

		protected Node _reel_2icon_1_1;
		public Node Reel_2icon_1_1 => _reel_2icon_1_1;

		protected Node _reel_2icon_1_0;
		public Node Reel_2icon_1_0 => _reel_2icon_1_0;

		protected Node _reel_2icon_0_4;
		public Node Reel_2icon_0_4 => _reel_2icon_0_4;

		protected Node _reel_2icon_0_3;
		public Node Reel_2icon_0_3 => _reel_2icon_0_3;

		protected Node _reel_2icon_0_2;
		public Node Reel_2icon_0_2 => _reel_2icon_0_2;

		protected Node _reel_2icon_0_1;
		public Node Reel_2icon_0_1 => _reel_2icon_0_1;

		protected Node _reel_2icon_0_0;
		public Node Reel_2icon_0_0 => _reel_2icon_0_0;

		/// <summary>
		/// Reel_1 follows the same layout as the reels above it.
		/// </summary>
		protected Node _reel_1;
		public Node Reel_1 => _reel_1;

		protected Node _reel_1icon_2_4;
		public Node Reel_1icon_2_4 => _reel_1icon_2_4;

		protected Node _reel_1icon_2_3;
		public Node Reel_1icon_2_3 => _reel_1icon_2_3;

		protected Node _reel_1icon_2_2;
		public Node Reel_1icon_2_2 => _reel_1icon_2_2;

		protected Node _reel_1icon_2_1;
		public Node Reel_1icon_2_1 => _reel_1icon_2_1;

		protected Node _reel_1icon_2_0;
		public Node Reel_1icon_2_0 => _reel_1icon_2_0;

		protected Node _reel_1icon_1_4;
		public Node Reel_1icon_1_4 => _reel_1icon_1_4;

		protected Node _reel_1icon_1_3;
		public Node Reel_1icon_1_3 => _reel_1icon_1_3;

		protected Node _reel_1icon_1_2;
		public Node Reel_1icon_1_2 => _reel_1icon_1_2;

		protected Node _reel_1icon_1_1;
		public Node Reel_1icon_1_1 => _reel_1icon_1_1;

		protected Node _reel_1icon_1_0;
		public Node Reel_1icon_1_0 => _reel_1icon_1_0;

		protected Node _reel_1icon_0_4;
		public Node Reel_1icon_0_4 => _reel_1icon_0_4;

		protected Node _reel_1icon_0_3;
		public Node Reel_1icon_0_3 => _reel_1icon_0_3;

		protected Node _reel_1icon_0_2;
		public Node Reel_1icon_0_2 => _reel_1icon_0_2;

		protected Node _reel_1icon_0_1;
		public Node Reel_1icon_0_1 => _reel_1icon_0_1;

		protected Node _reel_1icon_0_0;
		public Node Reel_1icon_0_0 => _reel_1icon_0_0;

		/// <summary>
		/// Reel_0 is the last reel block. Across the four reels there are 4 × 15 = 60 icon fields,
		/// and each has its own public property.
		/// </summary>
		protected Node _reel_0;
		public Node Reel_0 => _reel_0;

		protected Node _reel_0icon_2_4;
		public Node Reel_0icon_2_4 => _reel_0icon_2_4;

		protected Node _reel_0icon_2_3;
		public Node Reel_0icon_2_3 => _reel_0icon_2_3;

		protected Node _reel_0icon_2_2;
		public Node Reel_0icon_2_2 => _reel_0icon_2_2;

		protected Node _reel_0icon_2_1;
		public Node Reel_0icon_2_1 => _reel_0icon_2_1;

		protected Node _reel_0icon_2_0;
		public Node Reel_0icon_2_0 => _reel_0icon_2_0;

		protected Node _reel_0icon_1_4;
		public Node Reel_0icon_1_4 => _reel_0icon_1_4;

		protected Node _reel_0icon_1_3;
		public Node Reel_0icon_1_3 => _reel_0icon_1_3;

		protected Node _reel_0icon_1_2;
		public Node Reel_0icon_1_2 => _reel_0icon_1_2;

		protected Node _reel_0icon_1_1;
		public Node Reel_0icon_1_1 => _reel_0icon_1_1;

		protected Node _reel_0icon_1_0;
		public Node Reel_0icon_1_0 => _reel_0icon_1_0;

		protected Node _reel_0icon_0_4;
		public Node Reel_0icon_0_4 => _reel_0icon_0_4;

		protected Node _reel_0icon_0_3;
		public Node Reel_0icon_0_3 => _reel_0icon_0_3;

		protected Node _reel_0icon_0_2;
		public Node Reel_0icon_0_2 => _reel_0icon_0_2;

		protected Node _reel_0icon_0_1;
		public Node Reel_0icon_0_1 => _reel_0icon_0_1;

		protected Node _reel_0icon_0_0;
		public Node Reel_0icon_0_0 => _reel_0icon_0_0;

		/// <summary>
		/// Road prizes are declared from index 24 down to 0, giving twenty-five groups. Each group
		/// is a Node followed by a wildTxt and an fsTxt BitmapTextNode, so there are 75 fields in
		/// all.
		/// </summary>
		protected Node _roadPrize_24;
		public Node RoadPrize_24 => _roadPrize_24;

		/// <summary>
		/// wildTxt comes before fsTxt in every road prize group, which is the reverse of the order
		/// used for _roadWinMc's text fields.
		/// </summary>
		protected BitmapTextNode _roadPrize_24wildTxt;
		public BitmapTextNode RoadPrize_24wildTxt => _roadPrize_24wildTxt;

		protected BitmapTextNode _roadPrize_24fsTxt;
		public BitmapTextNode RoadPrize_24fsTxt => _roadPrize_24fsTxt;

		protected Node _roadPrize_23;
		public Node RoadPrize_23 => _roadPrize_23;

		protected BitmapTextNode _roadPrize_23wildTxt;
		public BitmapTextNode RoadPrize_23wildTxt => _roadPrize_23wildTxt;

		protected BitmapTextNode _roadPrize_23fsTxt;
		public BitmapTextNode RoadPrize_23fsTxt => _roadPrize_23fsTxt;

		protected Node _roadPrize_22;
		public Node RoadPrize_22 => _roadPrize_22;

		protected BitmapTextNode _roadPrize_22wildTxt;
		public BitmapTextNode RoadPrize_22wildTxt => _roadPrize_22wildTxt;

		protected BitmapTextNode _roadPrize_22fsTxt;
		public BitmapTextNode RoadPrize_22fsTxt => _roadPrize_22fsTxt;

		protected Node _roadPrize_21;
		public Node RoadPrize_21 => _roadPrize_21;

		protected BitmapTextNode _roadPrize_21wildTxt;
		public BitmapTextNode RoadPrize_21wildTxt => _roadPrize_21wildTxt;

		protected BitmapTextNode _roadPrize_21fsTxt;
		public BitmapTextNode RoadPrize_21fsTxt => _roadPrize_21fsTxt;

		protected Node _roadPrize_20;
		public Node RoadPrize_20 => _roadPrize_20;

		protected BitmapTextNode _roadPrize_20wildTxt;
		public BitmapTextNode RoadPrize_20wildTxt => _roadPrize_20wildTxt;

		protected BitmapTextNode _roadPrize_20fsTxt;
		public BitmapTextNode RoadPrize_20fsTxt => _roadPrize_20fsTxt;

		protected Node _roadPrize_19;
		public Node RoadPrize_19 => _roadPrize_19;

		protected BitmapTextNode _roadPrize_19wildTxt;
		public BitmapTextNode RoadPrize_19wildTxt => _roadPrize_19wildTxt;

		protected BitmapTextNode _roadPrize_19fsTxt;
		public BitmapTextNode RoadPrize_19fsTxt => _roadPrize_19fsTxt;

		protected Node _roadPrize_18;
		public Node RoadPrize_18 => _roadPrize_18;

		protected BitmapTextNode _roadPrize_18wildTxt;
		public BitmapTextNode RoadPrize_18wildTxt => _roadPrize_18wildTxt;

		protected BitmapTextNode _roadPrize_18fsTxt;
		public BitmapTextNode RoadPrize_18fsTxt => _roadPrize_18fsTxt;

		protected Node _roadPrize_17;
		public Node RoadPrize_17 => _roadPrize_17;

		protected BitmapTextNode _roadPrize_17wildTxt;
		public BitmapTextNode RoadPrize_17wildTxt => _roadPrize_17wildTxt;

		protected BitmapTextNode _roadPrize_17fsTxt;
		public BitmapTextNode RoadPrize_17fsTxt => _roadPrize_17fsTxt;

		protected Node _roadPrize_16;
		public Node RoadPrize_16 => _roadPrize_16;

		protected BitmapTextNode _roadPrize_16wildTxt;
		public BitmapTextNode RoadPrize_16wildTxt => _roadPrize_16wildTxt;

		protected BitmapTextNode _roadPrize_16fsTxt;
		public BitmapTextNode RoadPrize_16fsTxt => _roadPrize_16fsTxt;

		protected Node _roadPrize_15;
		public Node RoadPrize_15 => _roadPrize_15;

		protected BitmapTextNode _roadPrize_15wildTxt;
		public BitmapTextNode RoadPrize_15wildTxt => _roadPrize_15wildTxt;

		protected BitmapTextNode _roadPrize_15fsTxt;
		public BitmapTextNode RoadPrize_15fsTxt => _roadPrize_15fsTxt;

		/// <summary>
		/// Groups 24 through 8 have public properties on all three of their fields.
		/// </summary>
		protected Node _roadPrize_14;
		public Node RoadPrize_14 => _roadPrize_14;

		protected BitmapTextNode _roadPrize_14wildTxt;
		public BitmapTextNode RoadPrize_14wildTxt => _roadPrize_14wildTxt;

		protected BitmapTextNode _roadPrize_14fsTxt;
		public BitmapTextNode RoadPrize_14fsTxt => _roadPrize_14fsTxt;

		protected Node _roadPrize_13;
		public Node RoadPrize_13 => _roadPrize_13;

		protected BitmapTextNode _roadPrize_13wildTxt;
		public BitmapTextNode RoadPrize_13wildTxt => _roadPrize_13wildTxt;

		protected BitmapTextNode _roadPrize_13fsTxt;
		public BitmapTextNode RoadPrize_13fsTxt => _roadPrize_13fsTxt;

		protected Node _roadPrize_12;
		public Node RoadPrize_12 => _roadPrize_12;

		protected BitmapTextNode _roadPrize_12wildTxt;
		public BitmapTextNode RoadPrize_12wildTxt => _roadPrize_12wildTxt;

		protected BitmapTextNode _roadPrize_12fsTxt;
		public BitmapTextNode RoadPrize_12fsTxt => _roadPrize_12fsTxt;

		protected Node _roadPrize_11;
		public Node RoadPrize_11 => _roadPrize_11;

		protected BitmapTextNode _roadPrize_11wildTxt;
		public BitmapTextNode RoadPrize_11wildTxt => _roadPrize_11wildTxt;

		protected BitmapTextNode _roadPrize_11fsTxt;
		public BitmapTextNode RoadPrize_11fsTxt => _roadPrize_11fsTxt;

		protected Node _roadPrize_10;
		public Node RoadPrize_10 => _roadPrize_10;

		protected BitmapTextNode _roadPrize_10wildTxt;
		public BitmapTextNode RoadPrize_10wildTxt => _roadPrize_10wildTxt;

		protected BitmapTextNode _roadPrize_10fsTxt;
		public BitmapTextNode RoadPrize_10fsTxt => _roadPrize_10fsTxt;

		protected Node _roadPrize_9;
		public Node RoadPrize_9 => _roadPrize_9;

		protected BitmapTextNode _roadPrize_9wildTxt;
		public BitmapTextNode RoadPrize_9wildTxt => _roadPrize_9wildTxt;

		protected BitmapTextNode _roadPrize_9fsTxt;
		public BitmapTextNode RoadPrize_9fsTxt => _roadPrize_9fsTxt;

		/// <summary>
		/// RoadPrize_8 is the lowest index with public properties, so seventeen prize groups (24 to
		/// 8) can be read from outside the class.
		/// </summary>
		protected Node _roadPrize_8;
		public Node RoadPrize_8 => _roadPrize_8;

		protected BitmapTextNode _roadPrize_8wildTxt;
		public BitmapTextNode RoadPrize_8wildTxt => _roadPrize_8wildTxt;

		protected BitmapTextNode _roadPrize_8fsTxt;
		public BitmapTextNode RoadPrize_8fsTxt => _roadPrize_8fsTxt;

		/// <summary>
		/// From _roadPrize_7 down to _roadPrize_0, and for every _map field, only the protected
		/// field is declared. Code outside this class, its other partial parts and its derived
		/// classes cannot reach these nodes through it.
		/// </summary>
		protected Node _roadPrize_7;

		protected BitmapTextNode _roadPrize_7wildTxt;

		protected BitmapTextNode _roadPrize_7fsTxt;

		protected Node _roadPrize_6;

		protected BitmapTextNode _roadPrize_6wildTxt;

		protected BitmapTextNode _roadPrize_6fsTxt;

		protected Node _roadPrize_5;

		protected BitmapTextNode _roadPrize_5wildTxt;

		protected BitmapTextNode _roadPrize_5fsTxt;

		protected Node _roadPrize_4;

		protected BitmapTextNode _roadPrize_4wildTxt;

		protected BitmapTextNode _roadPrize_4fsTxt;

		protected Node _roadPrize_3;

		protected BitmapTextNode _roadPrize_3wildTxt;

		protected BitmapTextNode _roadPrize_3fsTxt;

		protected Node _roadPrize_2;

		protected BitmapTextNode _roadPrize_2wildTxt;

		protected BitmapTextNode _roadPrize_2fsTxt;

		protected Node _roadPrize_1;

		protected BitmapTextNode _roadPrize_1wildTxt;

		protected BitmapTextNode _roadPrize_1fsTxt;

		/// <summary>
		/// _roadPrize_0 and its two text fields end the prize groups, so the valid prize indices
		/// run from 0 to 24.
		/// </summary>
		protected Node _roadPrize_0;

		protected BitmapTextNode _roadPrize_0wildTxt;

		protected BitmapTextNode _roadPrize_0fsTxt;

		/// <summary>
		/// The twenty-five _map fields cover indices 0 to 24 exactly once, but they are declared
		/// out of numeric order: 13 down to 5, then 0 to 4, then 14, 15, 17 to 21, 23, 24, 22 and
		/// 16. When adding or checking one, find it by name rather than by its position in this
		/// list.
		/// </summary>
		protected Node _map_13;

		protected Node _map_12;

		protected Node _map_11;

		protected Node _map_10;

		protected Node _map_9;

		protected Node _map_8;

		protected Node _map_7;

		protected Node _map_6;

		protected Node _map_5;

		/// <summary>
		/// _map_0 to _map_4 are declared in ascending order here, unlike the descending run just
		/// above.
		/// </summary>
		protected Node _map_0;

		protected Node _map_1;

		protected Node _map_2;

		protected Node _map_3;

		protected Node _map_4;

		/// <summary>
		/// _map_14 and _map_15 continue upward, and _map_16 is skipped until the end of the list.
		/// </summary>
		protected Node _map_14;

		protected Node _map_15;

		protected Node _map_17;

		protected Node _map_18;

		protected Node _map_19;

		protected Node _map_20;

		protected Node _map_21;

		/// <summary>
		/// _map_22 is also skipped here and declared after _map_24.
		/// </summary>
		protected Node _map_23;

		protected Node _map_24;

		protected Node _map_22;

		/// <summary>
		/// _map_16 is the last declaration, and it completes the 0 to 24 range with no gaps or
		/// duplicates.
		/// </summary>
		protected Node _map_16;

	}
}
