/*
 * Holds typed references to the nodes of a scene tree and exposes them through get-only
 * properties, so other code can read a node but cannot swap it for another. The class is itself a
 * Node and contains no logic of its own. The slots come in three types: plain Node, ButtonNode and
 * BitmapTextNode. Every field is protected and has no initialiser, so each slot holds null until
 * code in this class or a derived class assigns it. Most slots belong to wheel sectors, stored as
 * triples made of a sector node, its sectroController node and that controller's sectorValue text.
 */
using Pulse.Scene;
using Solrivex.Features;
namespace Solrivex.FeaturePlugins.WheelOfWinsHRR.BaseViews
{
    public partial class WheelOfWinsViewBase : Node
    {
        /// <summary>
        /// Holds the root of the scene, published as SceneRoot rather than under a name built from
        /// the field. Among the properties declared here, it is the only one whose name does not
        /// follow its field. As a plain Node, it carries no button or text typing.
        /// </summary>
        protected Node _root;
		protected Node _modes;
		/// <summary>
		/// This is the first of six ButtonNode slots; the others are _closePaidBtn, _infoBtn,
		/// _closeBtn, _spinBtn and _returnBtn. Typing them as ButtonNode lets callers use them as
		/// ButtonNode through the property without casting from Node.
		/// </summary>
		protected ButtonNode _infoPaidBtn;
		/// <summary>
		/// Like _spinSound below, this slot is typed only as Node, so the property hands callers
		/// nothing more specific than Node.
		/// </summary>
		protected Node _bgSound;
		protected ButtonNode _closePaidBtn;
		protected Node _spinSound;
		/// <summary>
		/// _timerStates is a plain Node and is kept apart from _timerTxt, so the holder and its
		/// text label are separate slots that must each be assigned.
		/// </summary>
		protected Node _timerStates;
		/// <summary>
		/// This is the first BitmapTextNode slot. The same type is used for _multiplierTxt,
		/// _coinsTxt, _priceTxt, _counterValue, both amount slots and every sectorValue slot. Code
		/// that writes into one label can therefore handle header texts and sector values alike.
		/// </summary>
		protected BitmapTextNode _timerTxt;
		protected Node _multiplierArrowController;
		protected BitmapTextNode _multiplierTxt;
		protected ButtonNode _infoBtn;
		protected Node _prizeController;
		/// <summary>
		/// The name joins the parent slot name, prizeController, to a child name, amount, with no
		/// separator. The collectibles slots and every sector triple repeat this pattern, and the
		/// property names copy it unchanged, so a new slot named the same way stays parallel with
		/// the rest.
		/// </summary>
		protected BitmapTextNode _prizeControlleramount;
		/// <summary>
		/// With _prizeController and _prizeControlleramount, this completes a group of three: a
		/// Node, a BitmapTextNode amount and a Node boosterHolder. The collectibles group at
		/// _collectiblesController has the same shape and types.
		/// </summary>
		protected Node _prizeControllerboosterHolder;
		protected BitmapTextNode _coinsTxt;
		protected ButtonNode _closeBtn;
		protected ButtonNode _spinBtn;
		protected BitmapTextNode _priceTxt;
		protected BitmapTextNode _counterValue;
		/// <summary>
		/// This group mirrors the prize group slot for slot: a Node controller, a BitmapTextNode
		/// amount and a Node boosterHolder. Code written against one group's three types fits the
		/// other.
		/// </summary>
		protected Node _collectiblesController;
		protected BitmapTextNode _collectiblesControlleramount;
		protected Node _collectiblesControllerboosterHolder;
		/// <summary>
		/// _fillTheWheelController is a single plain Node with no text or button child slot of its
		/// own in this class.
		/// </summary>
		protected Node _fillTheWheelController;
		protected ButtonNode _returnBtn;
		/// <summary>
		/// _paidLamps, _sectorWin, _wheelType, _wheel and _wheelSegments are all plain Node slots,
		/// with no typed children except the sector triples that follow.
		/// </summary>
		protected Node _paidLamps;
		protected Node _sectorWin;
		protected Node _wheelType;
		protected Node _wheel;
		/// <summary>
		/// _wheelSegments is a single Node. The sector slots after it are separate named fields
		/// rather than an array or list, so this class offers no index lookup. To reach the sector
		/// for a given number, code has to name its field or property directly.
		/// </summary>
		protected Node _wheelSegments;
		/// <summary>
		/// Sector slots start here, each as a triple: the sector node, its sectroController node
		/// and the sectorValue text under that controller. For every seg_N prefix, the fields cover
		/// sector indices N−1 down to 0. For example, seg_20 runs from 19 down to 0, which is 20
		/// triples or 60 fields.
		/// </summary>
		protected Node _seg_20_sector_19;
		protected Node _seg_20_sector_19sectroController;
		protected BitmapTextNode _seg_20_sector_19sectroControllersectorValue;
		/// <summary>
		/// The seg_4 prefix covers indices 3 down to 0, which is 4 triples or 12 fields. In the
		/// declaration order its triples are interleaved with the seg_20 ones rather than grouped
		/// together.
		/// </summary>
		protected Node _seg_4_sector_3;
		protected Node _seg_4_sector_3sectroController;
		protected BitmapTextNode _seg_4_sector_3sectroControllersectorValue;
		protected Node _seg_20_sector_18;
		protected Node _seg_20_sector_18sectroController;
		protected BitmapTextNode _seg_20_sector_18sectroControllersectorValue;
		protected Node _seg_4_sector_2;
		protected Node _seg_4_sector_2sectroController;
		protected BitmapTextNode _seg_4_sector_2sectroControllersectorValue;
		protected Node _seg_20_sector_17;
		protected Node _seg_20_sector_17sectroController;
		protected BitmapTextNode _seg_20_sector_17sectroControllersectorValue;
		protected Node _seg_4_sector_1;
		protected Node _seg_4_sector_1sectroController;
		protected BitmapTextNode _seg_4_sector_1sectroControllersectorValue;
		protected Node _seg_20_sector_16;
		protected Node _seg_20_sector_16sectroController;
		protected BitmapTextNode _seg_20_sector_16sectroControllersectorValue;
		protected Node _seg_4_sector_0;
		protected Node _seg_4_sector_0sectroController;
		protected BitmapTextNode _seg_4_sector_0sectroControllersectorValue;
		/// <summary>
		/// Index 15 is the highest index for seg_16, so from here down to 0, each index has a
		/// seg_16 triple beside its seg_20 triple.
		/// </summary>
		protected Node _seg_16_sector_15;
		protected Node _seg_16_sector_15sectroController;
		protected BitmapTextNode _seg_16_sector_15sectroControllersectorValue;
		protected Node _seg_20_sector_15;
		protected Node _seg_20_sector_15sectroController;
		protected BitmapTextNode _seg_20_sector_15sectroControllersectorValue;
		protected Node _seg_16_sector_14;
		protected Node _seg_16_sector_14sectroController;
		protected BitmapTextNode _seg_16_sector_14sectroControllersectorValue;
		protected Node _seg_20_sector_14;
		protected Node _seg_20_sector_14sectroController;
		protected BitmapTextNode _seg_20_sector_14sectroControllersectorValue;
		protected Node _seg_16_sector_13;
		protected Node _seg_16_sector_13sectroController;
		protected BitmapTextNode _seg_16_sector_13sectroControllersectorValue;
		protected Node _seg_20_sector_13;
		protected Node _seg_20_sector_13sectroController;
		protected BitmapTextNode _seg_20_sector_13sectroControllersectorValue;
		protected Node _seg_16_sector_12;
		protected Node _seg_16_sector_12sectroController;
		protected BitmapTextNode _seg_16_sector_12sectroControllersectorValue;
		protected Node _seg_20_sector_12;
		protected Node _seg_20_sector_12sectroController;
		protected BitmapTextNode _seg_20_sector_12sectroControllersectorValue;
		/// <summary>
		/// Index 11 is the highest index for seg_12; from here on, each index carries seg_12,
		/// seg_16 and seg_20 triples.
		/// </summary>
		protected Node _seg_12_sector_11;
		protected Node _seg_12_sector_11sectroController;
		protected BitmapTextNode _seg_12_sector_11sectroControllersectorValue;
		protected Node _seg_16_sector_11;
		protected Node _seg_16_sector_11sectroController;
		protected BitmapTextNode _seg_16_sector_11sectroControllersectorValue;
		protected Node _seg_20_sector_11;
		protected Node _seg_20_sector_11sectroController;
		protected BitmapTextNode _seg_20_sector_11sectroControllersectorValue;
		protected Node _seg_12_sector_10;
		protected Node _seg_12_sector_10sectroController;
		protected BitmapTextNode _seg_12_sector_10sectroControllersectorValue;
		protected Node _seg_16_sector_10;
		protected Node _seg_16_sector_10sectroController;
		protected BitmapTextNode _seg_16_sector_10sectroControllersectorValue;
		protected Node _seg_20_sector_10;
		protected Node _seg_20_sector_10sectroController;
		protected BitmapTextNode _seg_20_sector_10sectroControllersectorValue;
		protected Node _seg_12_sector_9;
		protected Node _seg_12_sector_9sectroController;
		protected BitmapTextNode _seg_12_sector_9sectroControllersectorValue;
		protected Node _seg_16_sector_9;
		protected Node _seg_16_sector_9sectroController;
		protected BitmapTextNode _seg_16_sector_9sectroControllersectorValue;
		protected Node _seg_20_sector_9;
		protected Node _seg_20_sector_9sectroController;
		protected BitmapTextNode _seg_20_sector_9sectroControllersectorValue;
		protected Node _seg_12_sector_8;
		protected Node _seg_12_sector_8sectroController;
		protected BitmapTextNode _seg_12_sector_8sectroControllersectorValue;
		protected Node _seg_16_sector_8;
		protected Node _seg_16_sector_8sectroController;
		protected BitmapTextNode _seg_16_sector_8sectroControllersectorValue;
		protected Node _seg_20_sector_8;
		protected Node _seg_20_sector_8sectroController;
		protected BitmapTextNode _seg_20_sector_8sectroControllersectorValue;
		/// <summary>
		/// Index 7 is the highest index for seg_8. From here down to 0, each index has four
		/// triples, seg_8, seg_12, seg_16 and seg_20, in that order, which is 12 fields per index.
		/// </summary>
		protected Node _seg_8_sector_7;
		protected Node _seg_8_sector_7sectroController;
		protected BitmapTextNode _seg_8_sector_7sectroControllersectorValue;
		protected Node _seg_12_sector_7;
		protected Node _seg_12_sector_7sectroController;
		protected BitmapTextNode _seg_12_sector_7sectroControllersectorValue;
		protected Node _seg_16_sector_7;
		protected Node _seg_16_sector_7sectroController;
		protected BitmapTextNode _seg_16_sector_7sectroControllersectorValue;
		protected Node _seg_20_sector_7;
		protected Node _seg_20_sector_7sectroController;
		protected BitmapTextNode _seg_20_sector_7sectroControllersectorValue;
		protected Node _seg_8_sector_6;
		protected Node _seg_8_sector_6sectroController;
		protected BitmapTextNode _seg_8_sector_6sectroControllersectorValue;
		protected Node _seg_12_sector_6;
		protected Node _seg_12_sector_6sectroController;
		protected BitmapTextNode _seg_12_sector_6sectroControllersectorValue;
		protected Node _seg_16_sector_6;
		protected Node _seg_16_sector_6sectroController;
		protected BitmapTextNode _seg_16_sector_6sectroControllersectorValue;
		protected Node _seg_20_sector_6;
		protected Node _seg_20_sector_6sectroController;
		protected BitmapTextNode _seg_20_sector_6sectroControllersectorValue;
		protected Node _seg_8_sector_5;
		protected Node _seg_8_sector_5sectroController;
		protected BitmapTextNode _seg_8_sector_5sectroControllersectorValue;
		protected Node _seg_12_sector_5;
		protected Node _seg_12_sector_5sectroController;
		protected BitmapTextNode _seg_12_sector_5sectroControllersectorValue;
		protected Node _seg_16_sector_5;
		protected Node _seg_16_sector_5sectroController;
		protected BitmapTextNode _seg_16_sector_5sectroControllersectorValue;
		protected Node _seg_20_sector_5;
		protected Node _seg_20_sector_5sectroController;
		protected BitmapTextNode _seg_20_sector_5sectroControllersectorValue;
		protected Node _seg_8_sector_4;
		protected Node _seg_8_sector_4sectroController;
		protected BitmapTextNode _seg_8_sector_4sectroControllersectorValue;
		protected Node _seg_12_sector_4;
		protected Node _seg_12_sector_4sectroController;
		protected BitmapTextNode _seg_12_sector_4sectroControllersectorValue;
		protected Node _seg_16_sector_4;
		protected Node _seg_16_sector_4sectroController;
		protected BitmapTextNode _seg_16_sector_4sectroControllersectorValue;
		protected Node _seg_20_sector_4;
		protected Node _seg_20_sector_4sectroController;
		protected BitmapTextNode _seg_20_sector_4sectroControllersectorValue;
		protected Node _seg_8_sector_3;
		protected Node _seg_8_sector_3sectroController;
		protected BitmapTextNode _seg_8_sector_3sectroControllersectorValue;
		protected Node _seg_12_sector_3;
		protected Node _seg_12_sector_3sectroController;
		protected BitmapTextNode _seg_12_sector_3sectroControllersectorValue;
		protected Node _seg_16_sector_3;
		protected Node _seg_16_sector_3sectroController;
		protected BitmapTextNode _seg_16_sector_3sectroControllersectorValue;
		protected Node _seg_20_sector_3;
		protected Node _seg_20_sector_3sectroController;
		protected BitmapTextNode _seg_20_sector_3sectroControllersectorValue;
		protected Node _seg_8_sector_2;
		protected Node _seg_8_sector_2sectroController;
		protected BitmapTextNode _seg_8_sector_2sectroControllersectorValue;
		protected Node _seg_12_sector_2;
		protected Node _seg_12_sector_2sectroController;
		protected BitmapTextNode _seg_12_sector_2sectroControllersectorValue;
		protected Node _seg_16_sector_2;
		protected Node _seg_16_sector_2sectroController;
		protected BitmapTextNode _seg_16_sector_2sectroControllersectorValue;
		protected Node _seg_20_sector_2;
		protected Node _seg_20_sector_2sectroController;
		protected BitmapTextNode _seg_20_sector_2sectroControllersectorValue;
		protected Node _seg_8_sector_1;
		protected Node _seg_8_sector_1sectroController;
		protected BitmapTextNode _seg_8_sector_1sectroControllersectorValue;
		protected Node _seg_12_sector_1;
		protected Node _seg_12_sector_1sectroController;
		protected BitmapTextNode _seg_12_sector_1sectroControllersectorValue;
		protected Node _seg_16_sector_1;
		protected Node _seg_16_sector_1sectroController;
		protected BitmapTextNode _seg_16_sector_1sectroControllersectorValue;
		protected Node _seg_20_sector_1;
		protected Node _seg_20_sector_1sectroController;
		protected BitmapTextNode _seg_20_sector_1sectroControllersectorValue;
		/// <summary>
		/// Index 0 closes the run for every prefix. Adding the sector counts, 4 + 8 + 12 + 16 + 20
		/// gives 60 triples, which is 180 sector fields in all.
		/// </summary>
		protected Node _seg_8_sector_0;
		protected Node _seg_8_sector_0sectroController;
		protected BitmapTextNode _seg_8_sector_0sectroControllersectorValue;
		protected Node _seg_12_sector_0;
		protected Node _seg_12_sector_0sectroController;
		protected BitmapTextNode _seg_12_sector_0sectroControllersectorValue;
		protected Node _seg_16_sector_0;
		protected Node _seg_16_sector_0sectroController;
		protected BitmapTextNode _seg_16_sector_0sectroControllersectorValue;
		/// <summary>
		/// This is the last declared field. Each seg_20 field exists for indices 0 to 19, matching
		/// the 20 in its prefix.
		/// </summary>
		protected Node _seg_20_sector_0;
		protected Node _seg_20_sector_0sectroController;
		protected BitmapTextNode _seg_20_sector_0sectroControllersectorValue;
        /// <summary>
        /// Each property is get-only and returns the field's value at the moment of the call, with
        /// no caching or null check. A field reassigned later is seen by the next read, and a read
        /// before assignment yields null. Because there is no setter, only this class or a derived
        /// class can change which node a slot holds.
        /// </summary>
        public Node SceneRoot { get => _root; }
		/// <summary>
		/// Property names are the field names with the leading underscore dropped and the first
		/// letter capitalised. For example, _modes becomes Modes and _seg_20_sector_19 becomes
		/// Seg_20_sector_19.
		/// </summary>
		public Node Modes { get => _modes; }
		public ButtonNode InfoPaidBtn { get => _infoPaidBtn; }
		public Node BgSound { get => _bgSound; }
		public ButtonNode ClosePaidBtn { get => _closePaidBtn; }
		public Node SpinSound { get => _spinSound; }
		public Node TimerStates { get => _timerStates; }
		public BitmapTextNode TimerTxt { get => _timerTxt; }
		public Node MultiplierArrowController { get => _multiplierArrowController; }
		public BitmapTextNode MultiplierTxt { get => _multiplierTxt; }
		public ButtonNode InfoBtn { get => _infoBtn; }
		public Node PrizeController { get => _prizeController; }
		/// <summary>
		/// The lowercase joined name is kept from the field, giving PrizeControlleramount rather
		/// than a name with a separated, capitalised child part.
		/// </summary>
		public BitmapTextNode PrizeControlleramount { get => _prizeControlleramount; }
		public Node PrizeControllerboosterHolder { get => _prizeControllerboosterHolder; }
		public BitmapTextNode CoinsTxt { get => _coinsTxt; }
		public ButtonNode CloseBtn { get => _closeBtn; }
		public ButtonNode SpinBtn { get => _spinBtn; }
		public BitmapTextNode PriceTxt { get => _priceTxt; }
		public BitmapTextNode CounterValue { get => _counterValue; }
		public Node CollectiblesController { get => _collectiblesController; }
		/// <summary>
		/// CollectiblesControlleramount follows the same joined naming as PrizeControlleramount, so
		/// the two groups can be used side by side.
		/// </summary>
		public BitmapTextNode CollectiblesControlleramount { get => _collectiblesControlleramount; }
		public Node CollectiblesControllerboosterHolder { get => _collectiblesControllerboosterHolder; }
		public Node FillTheWheelController { get => _fillTheWheelController; }
		public ButtonNode ReturnBtn { get => _returnBtn; }
		public Node PaidLamps { get => _paidLamps; }
		public Node SectorWin { get => _sectorWin; }
		public Node WheelType { get => _wheelType; }
		public Node Wheel { get => _wheel; }
		public Node WheelSegments { get => _wheelSegments; }
		/// <summary>
		/// Sector properties follow the same interleaved order as the fields, one property per
		/// field in each triple. The sectorValue property is typed BitmapTextNode, while the other
		/// two are Node.
		/// </summary>
		public Node Seg_20_sector_19 { get => _seg_20_sector_19; }
		public Node Seg_20_sector_19sectroController { get => _seg_20_sector_19sectroController; }
		public BitmapTextNode Seg_20_sector_19sectroControllersectorValue { get => _seg_20_sector_19sectroControllersectorValue; }
		public Node Seg_4_sector_3 { get => _seg_4_sector_3; }
		public Node Seg_4_sector_3sectroController { get => _seg_4_sector_3sectroController; }
		public BitmapTextNode Seg_4_sector_3sectroControllersectorValue { get => _seg_4_sector_3sectroControllersectorValue; }
		public Node Seg_20_sector_18 { get => _seg_20_sector_18; }
		public Node Seg_20_sector_18sectroController { get => _seg_20_sector_18sectroController; }
		public BitmapTextNode Seg_20_sector_18sectroControllersectorValue { get => _seg_20_sector_18sectroControllersectorValue; }
		public Node Seg_4_sector_2 { get => _seg_4_sector_2; }
		public Node Seg_4_sector_2sectroController { get => _seg_4_sector_2sectroController; }
		public BitmapTextNode Seg_4_sector_2sectroControllersectorValue { get => _seg_4_sector_2sectroControllersectorValue; }
		public Node Seg_20_sector_17 { get => _seg_20_sector_17; }
		public Node Seg_20_sector_17sectroController { get => _seg_20_sector_17sectroController; }
		public BitmapTextNode Seg_20_sector_17sectroControllersectorValue { get => _seg_20_sector_17sectroControllersectorValue; }
		public Node Seg_4_sector_1 { get => _seg_4_sector_1; }
		public Node Seg_4_sector_1sectroController { get => _seg_4_sector_1sectroController; }
		public BitmapTextNode Seg_4_sector_1sectroControllersectorValue { get => _seg_4_sector_1sectroControllersectorValue; }
		public Node Seg_20_sector_16 { get => _seg_20_sector_16; }
		public Node Seg_20_sector_16sectroController { get => _seg_20_sector_16sectroController; }
		public BitmapTextNode Seg_20_sector_16sectroControllersectorValue { get => _seg_20_sector_16sectroControllersectorValue; }
		public Node Seg_4_sector_0 { get => _seg_4_sector_0; }
		public Node Seg_4_sector_0sectroController { get => _seg_4_sector_0sectroController; }
		public BitmapTextNode Seg_4_sector_0sectroControllersectorValue { get => _seg_4_sector_0sectroControllersectorValue; }
		/// <summary>
		/// The seg_16 properties begin at index 15, matching where seg_16 fields begin.
		/// </summary>
		public Node Seg_16_sector_15 { get => _seg_16_sector_15; }
		public Node Seg_16_sector_15sectroController { get => _seg_16_sector_15sectroController; }
		public BitmapTextNode Seg_16_sector_15sectroControllersectorValue { get => _seg_16_sector_15sectroControllersectorValue; }
		public Node Seg_20_sector_15 { get => _seg_20_sector_15; }
		public Node Seg_20_sector_15sectroController { get => _seg_20_sector_15sectroController; }
		public BitmapTextNode Seg_20_sector_15sectroControllersectorValue { get => _seg_20_sector_15sectroControllersectorValue; }
		public Node Seg_16_sector_14 { get => _seg_16_sector_14; }
		public Node Seg_16_sector_14sectroController { get => _seg_16_sector_14sectroController; }
		public BitmapTextNode Seg_16_sector_14sectroControllersectorValue { get => _seg_16_sector_14sectroControllersectorValue; }
		public Node Seg_20_sector_14 { get => _seg_20_sector_14; }
		public Node Seg_20_sector_14sectroController { get => _seg_20_sector_14sectroController; }
		public BitmapTextNode Seg_20_sector_14sectroControllersectorValue { get => _seg_20_sector_14sectroControllersectorValue; }
		public Node Seg_16_sector_13 { get => _seg_16_sector_13; }
		public Node Seg_16_sector_13sectroController { get => _seg_16_sector_13sectroController; }
		public BitmapTextNode Seg_16_sector_13sectroControllersectorValue { get => _seg_16_sector_13sectroControllersectorValue; }
		public Node Seg_20_sector_13 { get => _seg_20_sector_13; }
		public Node Seg_20_sector_13sectroController { get => _seg_20_sector_13sectroController; }
		public BitmapTextNode Seg_20_sector_13sectroControllersectorValue { get => _seg_20_sector_13sectroControllersectorValue; }
		public Node Seg_16_sector_12 { get => _seg_16_sector_12; }
		public Node Seg_16_sector_12sectroController { get => _seg_16_sector_12sectroController; }
		public BitmapTextNode Seg_16_sector_12sectroControllersectorValue { get => _seg_16_sector_12sectroControllersectorValue; }
		public Node Seg_20_sector_12 { get => _seg_20_sector_12; }
		public Node Seg_20_sector_12sectroController { get => _seg_20_sector_12sectroController; }
		public BitmapTextNode Seg_20_sector_12sectroControllersectorValue { get => _seg_20_sector_12sectroControllersectorValue; }
		/// <summary>
		/// The seg_12 properties begin at index 11, matching where seg_12 fields begin.
		/// </summary>
		public Node Seg_12_sector_11 { get => _seg_12_sector_11; }
		public Node Seg_12_sector_11sectroController { get => _seg_12_sector_11sectroController; }
		public BitmapTextNode Seg_12_sector_11sectroControllersectorValue { get => _seg_12_sector_11sectroControllersectorValue; }
		public Node Seg_16_sector_11 { get => _seg_16_sector_11; }
		public Node Seg_16_sector_11sectroController { get => _seg_16_sector_11sectroController; }
		public BitmapTextNode Seg_16_sector_11sectroControllersectorValue { get => _seg_16_sector_11sectroControllersectorValue; }
		public Node Seg_20_sector_11 { get => _seg_20_sector_11; }
		public Node Seg_20_sector_11sectroController { get => _seg_20_sector_11sectroController; }
		public BitmapTextNode Seg_20_sector_11sectroControllersectorValue { get => _seg_20_sector_11sectroControllersectorValue; }
		public Node Seg_12_sector_10 { get => _seg_12_sector_10; }
		public Node Seg_12_sector_10sectroController { get => _seg_12_sector_10sectroController; }
		public BitmapTextNode Seg_12_sector_10sectroControllersectorValue { get => _seg_12_sector_10sectroControllersectorValue; }
		public Node Seg_16_sector_10 { get => _seg_16_sector_10; }
		public Node Seg_16_sector_10sectroController { get => _seg_16_sector_10sectroController; }
		public BitmapTextNode Seg_16_sector_10sectroControllersectorValue { get => _seg_16_sector_10sectroControllersectorValue; }
		public Node Seg_20_sector_10 { get => _seg_20_sector_10; }
		public Node Seg_20_sector_10sectroController { get => _seg_20_sector_10sectroController; }
		public BitmapTextNode Seg_20_sector_10sectroControllersectorValue { get => _seg_20_sector_10sectroControllersectorValue; }
		public Node Seg_12_sector_9 { get => _seg_12_sector_9; }
		public Node Seg_12_sector_9sectroController { get => _seg_12_sector_9sectroController; }
		public BitmapTextNode Seg_12_sector_9sectroControllersectorValue { get => _seg_12_sector_9sectroControllersectorValue; }
		public Node Seg_16_sector_9 { get => _seg_16_sector_9; }
		public Node Seg_16_sector_9sectroController { get => _seg_16_sector_9sectroController; }
		public BitmapTextNode Seg_16_sector_9sectroControllersectorValue { get => _seg_16_sector_9sectroControllersectorValue; }
		public Node Seg_20_sector_9 { get => _seg_20_sector_9; }
		public Node Seg_20_sector_9sectroController { get => _seg_20_sector_9sectroController; }
		public BitmapTextNode Seg_20_sector_9sectroControllersectorValue { get => _seg_20_sector_9sectroControllersectorValue; }
		public Node Seg_12_sector_8 { get => _seg_12_sector_8; }
		public Node Seg_12_sector_8sectroController { get => _seg_12_sector_8sectroController; }
		public BitmapTextNode Seg_12_sector_8sectroControllersectorValue { get => _seg_12_sector_8sectroControllersectorValue; }
		public Node Seg_16_sector_8 { get => _seg_16_sector_8; }
		public Node Seg_16_sector_8sectroController { get => _seg_16_sector_8sectroController; }
		public BitmapTextNode Seg_16_sector_8sectroControllersectorValue { get => _seg_16_sector_8sectroControllersectorValue; }
		public Node Seg_20_sector_8 { get => _seg_20_sector_8; }
		public Node Seg_20_sector_8sectroController { get => _seg_20_sector_8sectroController; }
		public BitmapTextNode Seg_20_sector_8sectroControllersectorValue { get => _seg_20_sector_8sectroControllersectorValue; }
		/// <summary>
		/// The seg_8 properties begin at index 7. From this point, properties come in groups of
		/// four prefixes per index, as the fields do.
		/// </summary>
		public Node Seg_8_sector_7 { get => _seg_8_sector_7; }
		public Node Seg_8_sector_7sectroController { get => _seg_8_sector_7sectroController; }
		public BitmapTextNode Seg_8_sector_7sectroControllersectorValue { get => _seg_8_sector_7sectroControllersectorValue; }
		public Node Seg_12_sector_7 { get => _seg_12_sector_7; }
		public Node Seg_12_sector_7sectroController { get => _seg_12_sector_7sectroController; }
		public BitmapTextNode Seg_12_sector_7sectroControllersectorValue { get => _seg_12_sector_7sectroControllersectorValue; }
		public Node Seg_16_sector_7 { get => _seg_16_sector_7; }
		public Node Seg_16_sector_7sectroController { get => _seg_16_sector_7sectroController; }
		public BitmapTextNode Seg_16_sector_7sectroControllersectorValue { get => _seg_16_sector_7sectroControllersectorValue; }
		public Node Seg_20_sector_7 { get => _seg_20_sector_7; }
		public Node Seg_20_sector_7sectroController { get => _seg_20_sector_7sectroController; }
		public BitmapTextNode Seg_20_sector_7sectroControllersectorValue { get => _seg_20_sector_7sectroControllersectorValue; }
		public Node Seg_8_sector_6 { get => _seg_8_sector_6; }
		public Node Seg_8_sector_6sectroController { get => _seg_8_sector_6sectroController; }
		public BitmapTextNode Seg_8_sector_6sectroControllersectorValue { get => _seg_8_sector_6sectroControllersectorValue; }
		/// <summary>
		/// Like every getter here, this returns null until _seg_12_sector_6 has been assigned.
		/// Callers should therefore check for null before treating the sector as present.
		/// </summary>
		public Node Seg_12_sector_6 { get => _seg_12_sector_6; }
    }
}
