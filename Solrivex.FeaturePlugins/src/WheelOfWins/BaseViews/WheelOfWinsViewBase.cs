/*
 * Declares a scene-node view type that holds typed references to the nodes of a wheel screen and
 * exposes them through read-only properties. The protected fields are never assigned in this code,
 * so each one stays null until a derived type or another declaration of the class sets it. Each
 * property reads its field at the moment it is called, so a caller sees whatever the field holds
 * at that point. The references fall into a fixed header group (sounds, timers, buttons, text
 * readouts, controllers, wheel containers) followed by a large block of per-sector triples. Within
 * that block the sector index counts down from the highest value to zero, and the four `seg_`
 * prefixes are interleaved.
 */
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.WheelOfWins.BaseViews
{
	public partial class WheelOfWinsViewBase : Node
	{
		/// <summary>
		/// Root of the view's node tree, published as `SceneRoot` rather than under a name that
		/// matches the field.
		/// </summary>
		protected Node _root;
		protected Node _modes;
		/// <summary>
		/// Both sound references are typed as plain `Node`, so code that uses them must cast or
		/// call through the base node API to reach any audio-specific behaviour.
		/// </summary>
		protected Node _bgSound;
		protected Node _spinSound;
		/// <summary>
		/// The timer holder and its text are kept as separate references, so the timer's displayed
		/// text can be updated without touching whatever state the holder node carries.
		/// </summary>
		protected Node _timerStates;
		protected BitmapTextNode _timerTxt;
		/// <summary>
		/// The info and close buttons each have a `Paid`-suffixed twin, which gives two parallel
		/// sets of controls; code that wires input has to handle each button of a pair on its own.
		/// </summary>
		protected ButtonNode _infoBtn;
		protected ButtonNode _infoPaidBtn;
		protected ButtonNode _closeBtn;
		protected ButtonNode _closePaidBtn;
		/// <summary>
		/// The only spin control shown; it is typed `ButtonNode` like the other buttons, so it has
		/// the same kind of surface for wiring input.
		/// </summary>
		protected ButtonNode _spinBtn;
		/// <summary>
		/// Counter and price readouts are `BitmapTextNode`, so the values they show have to be
		/// turned into text before display.
		/// </summary>
		protected BitmapTextNode _counterValue;
		protected BitmapTextNode _priceTxt;
		/// <summary>
		/// The arrow controller and the multiplier text are held apart, so the arrow's node and the
		/// displayed multiplier can be changed on their own.
		/// </summary>
		protected Node _multiplierArrowController;
		protected BitmapTextNode _multiplierTxt;
		/// <summary>
		/// Each name in this group joins the controller name with a lowercase child name, for
		/// example `collectiblesController` plus `amount`. The same flattened naming is used below
		/// for the prize group and for the sector fields.
		/// </summary>
		protected Node _collectiblesController;
		protected BitmapTextNode _collectiblesControlleramount;
		protected Node _collectiblesControllerboosterHolder;
		/// <summary>
		/// Mirrors the collectibles group one-for-one: a controller node, an amount text and a
		/// booster holder, so any change made to one group's shape usually needs the same change in
		/// the other.
		/// </summary>
		protected Node _prizeController;
		protected BitmapTextNode _prizeControlleramount;
		protected Node _prizeControllerboosterHolder;
		/// <summary>
		/// Coin readout as bitmap text, alongside the other text nodes that take values formatted
		/// as strings.
		/// </summary>
		protected BitmapTextNode _coinsTxt;
		protected Node _fillTheWheelController;
		/// <summary>
		/// A further button beside the info, close and spin controls; like the rest of the
		/// references it is null until assigned.
		/// </summary>
		protected ButtonNode _returnBtn;
		/// <summary>
		/// Paid counterpart of `_timerStates`/`_timerTxt`, keeping the same split between a state
		/// holder and its text.
		/// </summary>
		protected Node _timerPaidStates;
		protected BitmapTextNode _timerPaidTxt;
		/// <summary>
		/// Held as a plain `Node`, so nothing in its type shows how many lamp children it has; code
		/// that walks it has to check at run time.
		/// </summary>
		protected Node _paidLamps;
		/// <summary>
		/// These four wheel references are separate from the per-sector fields, so the sector nodes
		/// can be reached directly without searching under `_wheelSegments` by name.
		/// </summary>
		protected Node _sectorWin;
		protected Node _wheelType;
		protected Node _wheel;
		protected Node _wheelSegments;
		/// <summary>
		/// From here on every sector has three fields: the sector node, its `sectroController` node
		/// and a `sectroControllersectorValue` bitmap text. The misspelled `sectro` is part of the
		/// field names and of the property names below, so renaming it means changing both
		/// together.
		/// </summary>
		protected Node _seg_20_sector_19;
		protected Node _seg_20_sector_19sectroController;
		protected BitmapTextNode _seg_20_sector_19sectroControllersectorValue;
		/// <summary>
		/// Sectors 19 down to 16 exist only under the `seg_20` prefix, because only that prefix
		/// counts past 15.
		/// </summary>
		protected Node _seg_20_sector_18;
		protected Node _seg_20_sector_18sectroController;
		protected BitmapTextNode _seg_20_sector_18sectroControllersectorValue;
		protected Node _seg_20_sector_17;
		protected Node _seg_20_sector_17sectroController;
		protected BitmapTextNode _seg_20_sector_17sectroControllersectorValue;
		protected Node _seg_20_sector_16;
		protected Node _seg_20_sector_16sectroController;
		protected BitmapTextNode _seg_20_sector_16sectroControllersectorValue;
		/// <summary>
		/// A sector index K appears under each prefix whose number is greater than K. For K = 15
		/// that gives `seg_16` and `seg_20` (15 &lt; 16 and 15 &lt; 20) but not `seg_12`, so this
		/// index has two triples.
		/// </summary>
		protected Node _seg_16_sector_15;
		protected Node _seg_16_sector_15sectroController;
		protected BitmapTextNode _seg_16_sector_15sectroControllersectorValue;
		protected Node _seg_20_sector_15;
		protected Node _seg_20_sector_15sectroController;
		protected BitmapTextNode _seg_20_sector_15sectroControllersectorValue;
		/// <summary>
		/// Indices 14, 13 and 12 follow the same two-prefix layout as 15: a `seg_16` triple is
		/// always declared before the matching `seg_20` triple.
		/// </summary>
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
		/// From index 11 down, `seg_12` joins the block: 11 &lt; 12, so this index has three
		/// triples, declared in the order `seg_12`, `seg_16`, `seg_20`.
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
		/// <summary>
		/// Index 10 keeps the three-prefix order set at index 11. The prefix order is fixed, so a
		/// new prefix has to slot into it consistently.
		/// </summary>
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
		/// From index 7 down, `seg_8` also applies (7 &lt; 8), giving four triples per index. The
		/// counts work out as 8, 12, 16 and 20 sectors for the four prefixes, 56 triples or 168
		/// fields in all.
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
		/// <summary>
		/// Index 6 has all four prefixes again, ordered `seg_8`, `seg_12`, `seg_16`, `seg_20`;
		/// every index from 7 down to 0 keeps that order.
		/// </summary>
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
		/// <summary>
		/// Index 2 follows the same four-triple shape; at index K the `sectorValue` text is the
		/// third field of each triple.
		/// </summary>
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
		/// Index 0 closes the block and is the only index shared by all four prefixes together with
		/// indices 1 to 7.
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
		/// The last field declared is the `seg_20` sector 0 value text, which ends the largest
		/// prefix's run from 19 down to 0.
		/// </summary>
		protected Node _seg_20_sector_0;
		protected Node _seg_20_sector_0sectroController;
		protected BitmapTextNode _seg_20_sector_0sectroControllersectorValue;

		/// <summary>
		/// The accessors are expression-bodied and have no setters, so outside code can read the
		/// references but not replace them. Each call returns the field's current value, which is
		/// null until the field is assigned.
		/// </summary>
		public Node SceneRoot => _root;
		public Node Modes => _modes;
		public Node BgSound => _bgSound;
		public Node SpinSound => _spinSound;
		/// <summary>
		/// The property names mostly capitalize the field name and drop the underscore, for example
		/// `_timerStates` to `TimerStates`; `SceneRoot` above is the one rename in the header
		/// group.
		/// </summary>
		public Node TimerStates => _timerStates;
		public BitmapTextNode TimerTxt => _timerTxt;
		public ButtonNode InfoBtn => _infoBtn;
		public ButtonNode InfoPaidBtn => _infoPaidBtn;
		public ButtonNode CloseBtn => _closeBtn;
		public ButtonNode ClosePaidBtn => _closePaidBtn;
		public ButtonNode SpinBtn => _spinBtn;
		public BitmapTextNode CounterValue => _counterValue;
		public BitmapTextNode PriceTxt => _priceTxt;
		public Node MultiplierArrowController => _multiplierArrowController;
		public BitmapTextNode MultiplierTxt => _multiplierTxt;
		public Node CollectiblesController => _collectiblesController;
		/// <summary>
		/// The lowercase child part of the flattened field name is kept unchanged in the property
		/// name, for example `CollectiblesControlleramount`.
		/// </summary>
		public BitmapTextNode CollectiblesControlleramount => _collectiblesControlleramount;
		public Node CollectiblesControllerboosterHolder => _collectiblesControllerboosterHolder;
		public Node PrizeController => _prizeController;
		public BitmapTextNode PrizeControlleramount => _prizeControlleramount;
		public Node PrizeControllerboosterHolder => _prizeControllerboosterHolder;
		public BitmapTextNode CoinsTxt => _coinsTxt;
		/// <summary>
		/// Header accessors follow the same order as the field declarations, which makes it easy to
		/// check one list against the other when adding a node.
		/// </summary>
		public Node FillTheWheelController => _fillTheWheelController;
		public ButtonNode ReturnBtn => _returnBtn;
		public Node TimerPaidStates => _timerPaidStates;
		public BitmapTextNode TimerPaidTxt => _timerPaidTxt;
		public Node PaidLamps => _paidLamps;
		public Node SectorWin => _sectorWin;
		public Node WheelType => _wheelType;
		public Node Wheel => _wheel;
		public Node WheelSegments => _wheelSegments;
		/// <summary>
		/// Sector accessors follow the field order too: from the highest index downward, with the
		/// prefixes interleaved as in the fields and three properties per sector.
		/// </summary>
		public Node Seg_20_sector_19 => _seg_20_sector_19;
		public Node Seg_20_sector_19sectroController => _seg_20_sector_19sectroController;
		public BitmapTextNode Seg_20_sector_19sectroControllersectorValue => _seg_20_sector_19sectroControllersectorValue;
		public Node Seg_20_sector_18 => _seg_20_sector_18;
		public Node Seg_20_sector_18sectroController => _seg_20_sector_18sectroController;
		public BitmapTextNode Seg_20_sector_18sectroControllersectorValue => _seg_20_sector_18sectroControllersectorValue;
		public Node Seg_20_sector_17 => _seg_20_sector_17;
		public Node Seg_20_sector_17sectroController => _seg_20_sector_17sectroController;
		public BitmapTextNode Seg_20_sector_17sectroControllersectorValue => _seg_20_sector_17sectroControllersectorValue;
		public Node Seg_20_sector_16 => _seg_20_sector_16;
		public Node Seg_20_sector_16sectroController => _seg_20_sector_16sectroController;
		public BitmapTextNode Seg_20_sector_16sectroControllersectorValue => _seg_20_sector_16sectroControllersectorValue;
		/// <summary>
		/// Index 15 exposes the same two prefixes as its fields, `seg_16` before `seg_20`.
		/// </summary>
		public Node Seg_16_sector_15 => _seg_16_sector_15;
		public Node Seg_16_sector_15sectroController => _seg_16_sector_15sectroController;
		public BitmapTextNode Seg_16_sector_15sectroControllersectorValue => _seg_16_sector_15sectroControllersectorValue;
		public Node Seg_20_sector_15 => _seg_20_sector_15;
		public Node Seg_20_sector_15sectroController => _seg_20_sector_15sectroController;
		public BitmapTextNode Seg_20_sector_15sectroControllersectorValue => _seg_20_sector_15sectroControllersectorValue;
		public Node Seg_16_sector_14 => _seg_16_sector_14;
		public Node Seg_16_sector_14sectroController => _seg_16_sector_14sectroController;
		public BitmapTextNode Seg_16_sector_14sectroControllersectorValue => _seg_16_sector_14sectroControllersectorValue;
		public Node Seg_20_sector_14 => _seg_20_sector_14;
		public Node Seg_20_sector_14sectroController => _seg_20_sector_14sectroController;
		public BitmapTextNode Seg_20_sector_14sectroControllersectorValue => _seg_20_sector_14sectroControllersectorValue;
		public Node Seg_16_sector_13 => _seg_16_sector_13;
		public Node Seg_16_sector_13sectroController => _seg_16_sector_13sectroController;
		public BitmapTextNode Seg_16_sector_13sectroControllersectorValue => _seg_16_sector_13sectroControllersectorValue;
		public Node Seg_20_sector_13 => _seg_20_sector_13;
		public Node Seg_20_sector_13sectroController => _seg_20_sector_13sectroController;
		public BitmapTextNode Seg_20_sector_13sectroControllersectorValue => _seg_20_sector_13sectroControllersectorValue;
		public Node Seg_16_sector_12 => _seg_16_sector_12;
		public Node Seg_16_sector_12sectroController => _seg_16_sector_12sectroController;
		public BitmapTextNode Seg_16_sector_12sectroControllersectorValue => _seg_16_sector_12sectroControllersectorValue;
		public Node Seg_20_sector_12 => _seg_20_sector_12;
		public Node Seg_20_sector_12sectroController => _seg_20_sector_12sectroController;
		public BitmapTextNode Seg_20_sector_12sectroControllersectorValue => _seg_20_sector_12sectroControllersectorValue;
		/// <summary>
		/// Index 11 is the first to expose `seg_12` accessors, matching where that prefix first
		/// appears among the fields.
		/// </summary>
		public Node Seg_12_sector_11 => _seg_12_sector_11;
		public Node Seg_12_sector_11sectroController => _seg_12_sector_11sectroController;
		public BitmapTextNode Seg_12_sector_11sectroControllersectorValue => _seg_12_sector_11sectroControllersectorValue;
		public Node Seg_16_sector_11 => _seg_16_sector_11;
		public Node Seg_16_sector_11sectroController => _seg_16_sector_11sectroController;
		public BitmapTextNode Seg_16_sector_11sectroControllersectorValue => _seg_16_sector_11sectroControllersectorValue;
		public Node Seg_20_sector_11 => _seg_20_sector_11;
		public Node Seg_20_sector_11sectroController => _seg_20_sector_11sectroController;
		public BitmapTextNode Seg_20_sector_11sectroControllersectorValue => _seg_20_sector_11sectroControllersectorValue;
		public Node Seg_12_sector_10 => _seg_12_sector_10;
		public Node Seg_12_sector_10sectroController => _seg_12_sector_10sectroController;
		public BitmapTextNode Seg_12_sector_10sectroControllersectorValue => _seg_12_sector_10sectroControllersectorValue;
		public Node Seg_16_sector_10 => _seg_16_sector_10;
		public Node Seg_16_sector_10sectroController => _seg_16_sector_10sectroController;
		public BitmapTextNode Seg_16_sector_10sectroControllersectorValue => _seg_16_sector_10sectroControllersectorValue;
		public Node Seg_20_sector_10 => _seg_20_sector_10;
		public Node Seg_20_sector_10sectroController => _seg_20_sector_10sectroController;
		public BitmapTextNode Seg_20_sector_10sectroControllersectorValue => _seg_20_sector_10sectroControllersectorValue;
		public Node Seg_12_sector_9 => _seg_12_sector_9;
		public Node Seg_12_sector_9sectroController => _seg_12_sector_9sectroController;
		public BitmapTextNode Seg_12_sector_9sectroControllersectorValue => _seg_12_sector_9sectroControllersectorValue;
		public Node Seg_16_sector_9 => _seg_16_sector_9;
		public Node Seg_16_sector_9sectroController => _seg_16_sector_9sectroController;
		public BitmapTextNode Seg_16_sector_9sectroControllersectorValue => _seg_16_sector_9sectroControllersectorValue;
		public Node Seg_20_sector_9 => _seg_20_sector_9;
		public Node Seg_20_sector_9sectroController => _seg_20_sector_9sectroController;
		public BitmapTextNode Seg_20_sector_9sectroControllersectorValue => _seg_20_sector_9sectroControllersectorValue;
		public Node Seg_12_sector_8 => _seg_12_sector_8;
		public Node Seg_12_sector_8sectroController => _seg_12_sector_8sectroController;
		public BitmapTextNode Seg_12_sector_8sectroControllersectorValue => _seg_12_sector_8sectroControllersectorValue;
		public Node Seg_16_sector_8 => _seg_16_sector_8;
		public Node Seg_16_sector_8sectroController => _seg_16_sector_8sectroController;
		public BitmapTextNode Seg_16_sector_8sectroControllersectorValue => _seg_16_sector_8sectroControllersectorValue;
		public Node Seg_20_sector_8 => _seg_20_sector_8;
		public Node Seg_20_sector_8sectroController => _seg_20_sector_8sectroController;
		public BitmapTextNode Seg_20_sector_8sectroControllersectorValue => _seg_20_sector_8sectroControllersectorValue;
		/// <summary>
		/// Index 7 is the first to expose `seg_8` accessors; from here each index lists four prefix
		/// triples.
		/// </summary>
		public Node Seg_8_sector_7 => _seg_8_sector_7;
		public Node Seg_8_sector_7sectroController => _seg_8_sector_7sectroController;
		public BitmapTextNode Seg_8_sector_7sectroControllersectorValue => _seg_8_sector_7sectroControllersectorValue;
		public Node Seg_12_sector_7 => _seg_12_sector_7;
		public Node Seg_12_sector_7sectroController => _seg_12_sector_7sectroController;
		public BitmapTextNode Seg_12_sector_7sectroControllersectorValue => _seg_12_sector_7sectroControllersectorValue;
		public Node Seg_16_sector_7 => _seg_16_sector_7;
		public Node Seg_16_sector_7sectroController => _seg_16_sector_7sectroController;
		public BitmapTextNode Seg_16_sector_7sectroControllersectorValue => _seg_16_sector_7sectroControllersectorValue;
		public Node Seg_20_sector_7 => _seg_20_sector_7;
		public Node Seg_20_sector_7sectroController => _seg_20_sector_7sectroController;
		public BitmapTextNode Seg_20_sector_7sectroControllersectorValue => _seg_20_sector_7sectroControllersectorValue;
		public Node Seg_8_sector_6 => _seg_8_sector_6;
		public Node Seg_8_sector_6sectroController => _seg_8_sector_6sectroController;
		public BitmapTextNode Seg_8_sector_6sectroControllersectorValue => _seg_8_sector_6sectroControllersectorValue;
		public Node Seg_12_sector_6 => _seg_12_sector_6;
		public Node Seg_12_sector_6sectroController => _seg_12_sector_6sectroController;
		public BitmapTextNode Seg_12_sector_6sectroControllersectorValue => _seg_12_sector_6sectroControllersectorValue;
		public Node Seg_16_sector_6 => _seg_16_sector_6;
		public Node Seg_16_sector_6sectroController => _seg_16_sector_6sectroController;
		public BitmapTextNode Seg_16_sector_6sectroControllersectorValue => _seg_16_sector_6sectroControllersectorValue;
		public Node Seg_20_sector_6 => _seg_20_sector_6;
		public Node Seg_20_sector_6sectroController => _seg_20_sector_6sectroController;
		public BitmapTextNode Seg_20_sector_6sectroControllersectorValue => _seg_20_sector_6sectroControllersectorValue;
		/// <summary>
		/// Index 5 keeps the four-prefix order `seg_8`, `seg_12`, `seg_16`; as with every accessor
		/// here, the caller gets null if the field has not been set.
		/// </summary>
		public Node Seg_8_sector_5 => _seg_8_sector_5;
		public Node Seg_8_sector_5sectroController => _seg_8_sector_5sectroController;
		public BitmapTextNode Seg_8_sector_5sectroControllersectorValue => _seg_8_sector_5sectroControllersectorValue;
		public Node Seg_12_sector_5 => _seg_12_sector_5;
		public Node Seg_12_sector_5sectroController => _seg_12_sector_5sectroController;
		public BitmapTextNode Seg_12_sector_5sectroControllersectorValue => _seg_12_sector_5sectroControllersectorValue;
		public Node Seg_16_sector_5 => _seg_16_sector_5;
		public Node Seg_16_sector_5sectroController => _seg_16_sector_5sectroController;
		/// <summary>
		/// The last accessor declared returns the `seg_16` sector 5 value text, following the same
		/// naming and getter rule as the rest.
		/// </summary>
		public BitmapTextNode Seg_16_sector_5sectroControllersectorValue => _seg_16_sector_5sectroControllersectorValue;
	}
}
