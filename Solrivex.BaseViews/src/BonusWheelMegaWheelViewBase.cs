/*
 * Holds references to a set of scene nodes (plain nodes, one button node and many bitmap text
 * nodes) and exposes them through get-only properties that return the field values unchanged.
 * Nothing in this class assigns the fields, so each property returns null until the field behind
 * it has been set. The fields are protected and not readonly, so a derived class can assign or
 * replace them, while outside code can only read them through the properties. Most fields come in
 * repeated six-member groups (a node, a jackpot text, an XP duration node with its timer text, a
 * coins text and a multiplier text), which lets code that fills one group fill another by
 * switching which references it uses.
 */
using Pulse.Scene;

namespace Solrivex.BaseViews {
	public partial class BonusWheelMegaWheelViewBase : Node {
		/// <summary>
		/// Backs the SceneRoot property, the one getter whose name does not follow the field-name
		/// pattern the other getters use.
		/// </summary>
		protected Node _root;
		protected Node _modes;
		protected Node _lamps;
		/// <summary>
		/// The only field typed as ButtonNode. Code that needs button behaviour reads it through
		/// SpinBtn rather than through a plain Node reference.
		/// </summary>
		protected ButtonNode _spinBtn;
		protected Node _priceStates;
		/// <summary>
		/// This node and the two text fields after it are declared together, as are the price
		/// container with its text and the spins container with its text. The declaration order
		/// groups them but does not link them, so each text field must be assigned on its own.
		/// </summary>
		protected Node _oldSpinsContainer;
		protected BitmapTextNode _freeSpinsTxt;
		protected BitmapTextNode _spinsTxt;
		protected Node _priceContainer;
		protected BitmapTextNode _priceSpinTxt;
		protected Node _spinsContainer;
		protected BitmapTextNode _newSpinsTxt;
		/// <summary>
		/// The sector win node and the fake sector value node are independent fields. Setting one
		/// leaves the other null unless it is assigned too.
		/// </summary>
		protected Node _sectorWin;
		protected Node _fakeSectorValue;
		/// <summary>
		/// Start of the first six-field group: the group node, then jackpot text, XP duration node,
		/// that duration's timer text, coins text and multiplier text. The red win group and every
		/// bonus-win group below repeat this exact order and these types.
		/// </summary>
		protected Node _normalWin;
		protected BitmapTextNode _normalWinjackpotTxt;
		/// <summary>
		/// The timer text on the next line is a separate field, not reached through this node, so
		/// both must be assigned for the getters to return non-null values.
		/// </summary>
		protected Node _normalWinXPDuration;
		protected BitmapTextNode _normalWinXPDurationtimerText;
		protected BitmapTextNode _normalWincoinsTxt;
		protected BitmapTextNode _normalWinmultiplierTxt;
		/// <summary>
		/// Same shape as the normal win group above. For example, filling the coins text means
		/// writing _redWincoinsTxt here where _normalWincoinsTxt would be written for the normal
		/// group.
		/// </summary>
		protected Node _redWin;
		protected BitmapTextNode _redWinjackpotTxt;
		protected Node _redWinXPDuration;
		protected BitmapTextNode _redWinXPDurationtimerText;
		protected BitmapTextNode _redWincoinsTxt;
		protected BitmapTextNode _redWinmultiplierTxt;
		/// <summary>
		/// The fake sector, inner wheel and sectors nodes are stored as plain Node references with
		/// no text fields of their own.
		/// </summary>
		protected Node _fakeSector;
		protected Node _innerWheel;
		protected Node _sectors;
		/// <summary>
		/// First of sixteen "_new" groups with indices 0 to 15 in their names. They are declared in
		/// the order 0, 15, 14 and down to 1, so the declaration position is not the index: the
		/// second group declared is index 15, not index 1. The index appears only in the
		/// identifier, so code that handles them by number must map each index to its fields
		/// explicitly.
		/// </summary>
		protected Node _bonusWin_0_new;
		protected BitmapTextNode _bonusWin_0_newjackpotTxt;
		protected Node _bonusWin_0_newXPDuration;
		protected BitmapTextNode _bonusWin_0_newXPDurationtimerText;
		protected BitmapTextNode _bonusWin_0_newcoinsTxt;
		protected BitmapTextNode _bonusWin_0_newmultiplierTxt;
		/// <summary>
		/// Index 15 follows index 0 in declaration order. From here the indices fall by one per
		/// group of six fields, ending with index 1.
		/// </summary>
		protected Node _bonusWin_15_new;
		protected BitmapTextNode _bonusWin_15_newjackpotTxt;
		protected Node _bonusWin_15_newXPDuration;
		protected BitmapTextNode _bonusWin_15_newXPDurationtimerText;
		protected BitmapTextNode _bonusWin_15_newcoinsTxt;
		protected BitmapTextNode _bonusWin_15_newmultiplierTxt;
		protected Node _bonusWin_14_new;
		protected BitmapTextNode _bonusWin_14_newjackpotTxt;
		protected Node _bonusWin_14_newXPDuration;
		protected BitmapTextNode _bonusWin_14_newXPDurationtimerText;
		protected BitmapTextNode _bonusWin_14_newcoinsTxt;
		protected BitmapTextNode _bonusWin_14_newmultiplierTxt;
		protected Node _bonusWin_13_new;
		protected BitmapTextNode _bonusWin_13_newjackpotTxt;
		protected Node _bonusWin_13_newXPDuration;
		protected BitmapTextNode _bonusWin_13_newXPDurationtimerText;
		protected BitmapTextNode _bonusWin_13_newcoinsTxt;
		protected BitmapTextNode _bonusWin_13_newmultiplierTxt;
		protected Node _bonusWin_12_new;
		protected BitmapTextNode _bonusWin_12_newjackpotTxt;
		protected Node _bonusWin_12_newXPDuration;
		protected BitmapTextNode _bonusWin_12_newXPDurationtimerText;
		protected BitmapTextNode _bonusWin_12_newcoinsTxt;
		protected BitmapTextNode _bonusWin_12_newmultiplierTxt;
		protected Node _bonusWin_11_new;
		protected BitmapTextNode _bonusWin_11_newjackpotTxt;
		protected Node _bonusWin_11_newXPDuration;
		protected BitmapTextNode _bonusWin_11_newXPDurationtimerText;
		protected BitmapTextNode _bonusWin_11_newcoinsTxt;
		protected BitmapTextNode _bonusWin_11_newmultiplierTxt;
		protected Node _bonusWin_10_new;
		protected BitmapTextNode _bonusWin_10_newjackpotTxt;
		protected Node _bonusWin_10_newXPDuration;
		protected BitmapTextNode _bonusWin_10_newXPDurationtimerText;
		protected BitmapTextNode _bonusWin_10_newcoinsTxt;
		protected BitmapTextNode _bonusWin_10_newmultiplierTxt;
		protected Node _bonusWin_9_new;
		protected BitmapTextNode _bonusWin_9_newjackpotTxt;
		protected Node _bonusWin_9_newXPDuration;
		protected BitmapTextNode _bonusWin_9_newXPDurationtimerText;
		protected BitmapTextNode _bonusWin_9_newcoinsTxt;
		protected BitmapTextNode _bonusWin_9_newmultiplierTxt;
		protected Node _bonusWin_8_new;
		protected BitmapTextNode _bonusWin_8_newjackpotTxt;
		protected Node _bonusWin_8_newXPDuration;
		protected BitmapTextNode _bonusWin_8_newXPDurationtimerText;
		protected BitmapTextNode _bonusWin_8_newcoinsTxt;
		protected BitmapTextNode _bonusWin_8_newmultiplierTxt;
		protected Node _bonusWin_7_new;
		protected BitmapTextNode _bonusWin_7_newjackpotTxt;
		protected Node _bonusWin_7_newXPDuration;
		protected BitmapTextNode _bonusWin_7_newXPDurationtimerText;
		protected BitmapTextNode _bonusWin_7_newcoinsTxt;
		protected BitmapTextNode _bonusWin_7_newmultiplierTxt;
		protected Node _bonusWin_6_new;
		protected BitmapTextNode _bonusWin_6_newjackpotTxt;
		protected Node _bonusWin_6_newXPDuration;
		protected BitmapTextNode _bonusWin_6_newXPDurationtimerText;
		protected BitmapTextNode _bonusWin_6_newcoinsTxt;
		protected BitmapTextNode _bonusWin_6_newmultiplierTxt;
		protected Node _bonusWin_5_new;
		protected BitmapTextNode _bonusWin_5_newjackpotTxt;
		protected Node _bonusWin_5_newXPDuration;
		protected BitmapTextNode _bonusWin_5_newXPDurationtimerText;
		protected BitmapTextNode _bonusWin_5_newcoinsTxt;
		protected BitmapTextNode _bonusWin_5_newmultiplierTxt;
		protected Node _bonusWin_4_new;
		protected BitmapTextNode _bonusWin_4_newjackpotTxt;
		protected Node _bonusWin_4_newXPDuration;
		protected BitmapTextNode _bonusWin_4_newXPDurationtimerText;
		protected BitmapTextNode _bonusWin_4_newcoinsTxt;
		protected BitmapTextNode _bonusWin_4_newmultiplierTxt;
		protected Node _bonusWin_3_new;
		protected BitmapTextNode _bonusWin_3_newjackpotTxt;
		protected Node _bonusWin_3_newXPDuration;
		protected BitmapTextNode _bonusWin_3_newXPDurationtimerText;
		protected BitmapTextNode _bonusWin_3_newcoinsTxt;
		protected BitmapTextNode _bonusWin_3_newmultiplierTxt;
		protected Node _bonusWin_2_new;
		protected BitmapTextNode _bonusWin_2_newjackpotTxt;
		protected Node _bonusWin_2_newXPDuration;
		protected BitmapTextNode _bonusWin_2_newXPDurationtimerText;
		protected BitmapTextNode _bonusWin_2_newcoinsTxt;
		protected BitmapTextNode _bonusWin_2_newmultiplierTxt;
		/// <summary>
		/// Last "_new" group in declaration order (index 1), which completes the sixteen indices 0
		/// to 15 with none repeated.
		/// </summary>
		protected Node _bonusWin_1_new;
		protected BitmapTextNode _bonusWin_1_newjackpotTxt;
		protected Node _bonusWin_1_newXPDuration;
		protected BitmapTextNode _bonusWin_1_newXPDurationtimerText;
		protected BitmapTextNode _bonusWin_1_newcoinsTxt;
		protected BitmapTextNode _bonusWin_1_newmultiplierTxt;
		/// <summary>
		/// A second set of sixteen groups uses the same indices in the same 0, 15, 14 … 1 order,
		/// without the "_new" suffix. Each index therefore has two distinct groups, for example
		/// _bonusWin_3_new and _bonusWin_3, and assigning one does not assign the other.
		/// </summary>
		protected Node _bonusWin_0;
		protected BitmapTextNode _bonusWin_0jackpotTxt;
		protected Node _bonusWin_0XPDuration;
		protected BitmapTextNode _bonusWin_0XPDurationtimerText;
		protected BitmapTextNode _bonusWin_0coinsTxt;
		protected BitmapTextNode _bonusWin_0multiplierTxt;
		/// <summary>
		/// As in the "_new" set, index 15 comes right after index 0 here. The two sets stay in step
		/// position by position, so the n-th group of one set has the same index as the n-th group
		/// of the other.
		/// </summary>
		protected Node _bonusWin_15;
		protected BitmapTextNode _bonusWin_15jackpotTxt;
		protected Node _bonusWin_15XPDuration;
		protected BitmapTextNode _bonusWin_15XPDurationtimerText;
		protected BitmapTextNode _bonusWin_15coinsTxt;
		protected BitmapTextNode _bonusWin_15multiplierTxt;
		protected Node _bonusWin_14;
		protected BitmapTextNode _bonusWin_14jackpotTxt;
		protected Node _bonusWin_14XPDuration;
		protected BitmapTextNode _bonusWin_14XPDurationtimerText;
		protected BitmapTextNode _bonusWin_14coinsTxt;
		protected BitmapTextNode _bonusWin_14multiplierTxt;
		protected Node _bonusWin_13;
		protected BitmapTextNode _bonusWin_13jackpotTxt;
		protected Node _bonusWin_13XPDuration;
		protected BitmapTextNode _bonusWin_13XPDurationtimerText;
		protected BitmapTextNode _bonusWin_13coinsTxt;
		protected BitmapTextNode _bonusWin_13multiplierTxt;
		protected Node _bonusWin_12;
		protected BitmapTextNode _bonusWin_12jackpotTxt;
		protected Node _bonusWin_12XPDuration;
		protected BitmapTextNode _bonusWin_12XPDurationtimerText;
		protected BitmapTextNode _bonusWin_12coinsTxt;
		protected BitmapTextNode _bonusWin_12multiplierTxt;
		protected Node _bonusWin_11;
		protected BitmapTextNode _bonusWin_11jackpotTxt;
		protected Node _bonusWin_11XPDuration;
		protected BitmapTextNode _bonusWin_11XPDurationtimerText;
		protected BitmapTextNode _bonusWin_11coinsTxt;
		protected BitmapTextNode _bonusWin_11multiplierTxt;
		protected Node _bonusWin_10;
		protected BitmapTextNode _bonusWin_10jackpotTxt;
		protected Node _bonusWin_10XPDuration;
		protected BitmapTextNode _bonusWin_10XPDurationtimerText;
		protected BitmapTextNode _bonusWin_10coinsTxt;
		protected BitmapTextNode _bonusWin_10multiplierTxt;
		protected Node _bonusWin_9;
		protected BitmapTextNode _bonusWin_9jackpotTxt;
		protected Node _bonusWin_9XPDuration;
		protected BitmapTextNode _bonusWin_9XPDurationtimerText;
		protected BitmapTextNode _bonusWin_9coinsTxt;
		protected BitmapTextNode _bonusWin_9multiplierTxt;
		protected Node _bonusWin_8;
		protected BitmapTextNode _bonusWin_8jackpotTxt;
		protected Node _bonusWin_8XPDuration;
		protected BitmapTextNode _bonusWin_8XPDurationtimerText;
		protected BitmapTextNode _bonusWin_8coinsTxt;
		protected BitmapTextNode _bonusWin_8multiplierTxt;
		protected Node _bonusWin_7;
		protected BitmapTextNode _bonusWin_7jackpotTxt;
		protected Node _bonusWin_7XPDuration;
		protected BitmapTextNode _bonusWin_7XPDurationtimerText;
		protected BitmapTextNode _bonusWin_7coinsTxt;
		protected BitmapTextNode _bonusWin_7multiplierTxt;
		protected Node _bonusWin_6;
		protected BitmapTextNode _bonusWin_6jackpotTxt;
		protected Node _bonusWin_6XPDuration;
		protected BitmapTextNode _bonusWin_6XPDurationtimerText;
		protected BitmapTextNode _bonusWin_6coinsTxt;
		protected BitmapTextNode _bonusWin_6multiplierTxt;
		protected Node _bonusWin_5;
		protected BitmapTextNode _bonusWin_5jackpotTxt;
		protected Node _bonusWin_5XPDuration;
		protected BitmapTextNode _bonusWin_5XPDurationtimerText;
		protected BitmapTextNode _bonusWin_5coinsTxt;
		protected BitmapTextNode _bonusWin_5multiplierTxt;
		protected Node _bonusWin_4;
		protected BitmapTextNode _bonusWin_4jackpotTxt;
		protected Node _bonusWin_4XPDuration;
		protected BitmapTextNode _bonusWin_4XPDurationtimerText;
		protected BitmapTextNode _bonusWin_4coinsTxt;
		protected BitmapTextNode _bonusWin_4multiplierTxt;
		protected Node _bonusWin_3;
		protected BitmapTextNode _bonusWin_3jackpotTxt;
		protected Node _bonusWin_3XPDuration;
		protected BitmapTextNode _bonusWin_3XPDurationtimerText;
		protected BitmapTextNode _bonusWin_3coinsTxt;
		protected BitmapTextNode _bonusWin_3multiplierTxt;
		protected Node _bonusWin_2;
		protected BitmapTextNode _bonusWin_2jackpotTxt;
		protected Node _bonusWin_2XPDuration;
		protected BitmapTextNode _bonusWin_2XPDurationtimerText;
		protected BitmapTextNode _bonusWin_2coinsTxt;
		protected BitmapTextNode _bonusWin_2multiplierTxt;
		/// <summary>
		/// Index 1 closes the second set, giving thirty-two indexed groups across both sets, each
		/// with six fields.
		/// </summary>
		protected Node _bonusWin_1;
		protected BitmapTextNode _bonusWin_1jackpotTxt;
		protected Node _bonusWin_1XPDuration;
		protected BitmapTextNode _bonusWin_1XPDurationtimerText;
		protected BitmapTextNode _bonusWin_1coinsTxt;
		protected BitmapTextNode _bonusWin_1multiplierTxt;
		/// <summary>
		/// The flag node and its content node are separate references. Assigning _flag does not set
		/// _flag_content.
		/// </summary>
		protected Node _flag;
		protected Node _flag_content;
		/// <summary>
		/// A multiplier text held outside every six-field group, so it is distinct from the
		/// per-group multiplier texts such as _normalWinmultiplierTxt.
		/// </summary>
		protected BitmapTextNode _crmMultiplierTxt;

		/// <summary>
		/// Each getter below is expression-bodied and reads its field on every access. If a derived
		/// class reassigns a field, the next read returns the new reference, and no value is cached
		/// or copied.
		/// </summary>
		public Node SceneRoot { get => _root; }
		public Node Modes { get => _modes; }
		public Node Lamps { get => _lamps; }
		/// <summary>
		/// Returns the field with its ButtonNode type kept, so callers get button members without
		/// casting.
		/// </summary>
		public ButtonNode SpinBtn { get => _spinBtn; }
		public Node PriceStates { get => _priceStates; }
		public Node OldSpinsContainer { get => _oldSpinsContainer; }
		public BitmapTextNode FreeSpinsTxt { get => _freeSpinsTxt; }
		public BitmapTextNode SpinsTxt { get => _spinsTxt; }
		public Node PriceContainer { get => _priceContainer; }
		public BitmapTextNode PriceSpinTxt { get => _priceSpinTxt; }
		public Node SpinsContainer { get => _spinsContainer; }
		public BitmapTextNode NewSpinsTxt { get => _newSpinsTxt; }
		public Node SectorWin { get => _sectorWin; }
		public Node FakeSectorValue { get => _fakeSectorValue; }
		/// <summary>
		/// Getter names drop the leading underscore and capitalise the first letter while keeping
		/// the rest of the field name, for example _normalWinjackpotTxt becomes
		/// NormalWinjackpotTxt.
		/// </summary>
		public Node NormalWin { get => _normalWin; }
		public BitmapTextNode NormalWinjackpotTxt { get => _normalWinjackpotTxt; }
		public Node NormalWinXPDuration { get => _normalWinXPDuration; }
		public BitmapTextNode NormalWinXPDurationtimerText { get => _normalWinXPDurationtimerText; }
		public BitmapTextNode NormalWincoinsTxt { get => _normalWincoinsTxt; }
		public BitmapTextNode NormalWinmultiplierTxt { get => _normalWinmultiplierTxt; }
		/// <summary>
		/// The red win getters mirror the normal win getters one for one, in the same six-member
		/// order as their fields.
		/// </summary>
		public Node RedWin { get => _redWin; }
		public BitmapTextNode RedWinjackpotTxt { get => _redWinjackpotTxt; }
		public Node RedWinXPDuration { get => _redWinXPDuration; }
		public BitmapTextNode RedWinXPDurationtimerText { get => _redWinXPDurationtimerText; }
		public BitmapTextNode RedWincoinsTxt { get => _redWincoinsTxt; }
		public BitmapTextNode RedWinmultiplierTxt { get => _redWinmultiplierTxt; }
		public Node FakeSector { get => _fakeSector; }
		public Node InnerWheel { get => _innerWheel; }
		public Node Sectors { get => _sectors; }
		/// <summary>
		/// The bonus-win getters follow the field declaration order exactly, starting at index 0
		/// and continuing at index 15, so a getter's position in this list matches its field's
		/// position above.
		/// </summary>
		public Node BonusWin_0_new { get => _bonusWin_0_new; }
		public BitmapTextNode BonusWin_0_newjackpotTxt { get => _bonusWin_0_newjackpotTxt; }
		public Node BonusWin_0_newXPDuration { get => _bonusWin_0_newXPDuration; }
		public BitmapTextNode BonusWin_0_newXPDurationtimerText { get => _bonusWin_0_newXPDurationtimerText; }
		public BitmapTextNode BonusWin_0_newcoinsTxt { get => _bonusWin_0_newcoinsTxt; }
		public BitmapTextNode BonusWin_0_newmultiplierTxt { get => _bonusWin_0_newmultiplierTxt; }
		public Node BonusWin_15_new { get => _bonusWin_15_new; }
		public BitmapTextNode BonusWin_15_newjackpotTxt { get => _bonusWin_15_newjackpotTxt; }
		public Node BonusWin_15_newXPDuration { get => _bonusWin_15_newXPDuration; }
		public BitmapTextNode BonusWin_15_newXPDurationtimerText { get => _bonusWin_15_newXPDurationtimerText; }
		public BitmapTextNode BonusWin_15_newcoinsTxt { get => _bonusWin_15_newcoinsTxt; }
		public BitmapTextNode BonusWin_15_newmultiplierTxt { get => _bonusWin_15_newmultiplierTxt; }
		public Node BonusWin_14_new { get => _bonusWin_14_new; }
		public BitmapTextNode BonusWin_14_newjackpotTxt { get => _bonusWin_14_newjackpotTxt; }
		public Node BonusWin_14_newXPDuration { get => _bonusWin_14_newXPDuration; }
		public BitmapTextNode BonusWin_14_newXPDurationtimerText { get => _bonusWin_14_newXPDurationtimerText; }
		public BitmapTextNode BonusWin_14_newcoinsTxt { get => _bonusWin_14_newcoinsTxt; }
		public BitmapTextNode BonusWin_14_newmultiplierTxt { get => _bonusWin_14_newmultiplierTxt; }
		public Node BonusWin_13_new { get => _bonusWin_13_new; }
		public BitmapTextNode BonusWin_13_newjackpotTxt { get => _bonusWin_13_newjackpotTxt; }
		public Node BonusWin_13_newXPDuration { get => _bonusWin_13_newXPDuration; }
		public BitmapTextNode BonusWin_13_newXPDurationtimerText { get => _bonusWin_13_newXPDurationtimerText; }
		public BitmapTextNode BonusWin_13_newcoinsTxt { get => _bonusWin_13_newcoinsTxt; }
		public BitmapTextNode BonusWin_13_newmultiplierTxt { get => _bonusWin_13_newmultiplierTxt; }
		public Node BonusWin_12_new { get => _bonusWin_12_new; }
		public BitmapTextNode BonusWin_12_newjackpotTxt { get => _bonusWin_12_newjackpotTxt; }
		public Node BonusWin_12_newXPDuration { get => _bonusWin_12_newXPDuration; }
		public BitmapTextNode BonusWin_12_newXPDurationtimerText { get => _bonusWin_12_newXPDurationtimerText; }
		public BitmapTextNode BonusWin_12_newcoinsTxt { get => _bonusWin_12_newcoinsTxt; }
		public BitmapTextNode BonusWin_12_newmultiplierTxt { get => _bonusWin_12_newmultiplierTxt; }
		public Node BonusWin_11_new { get => _bonusWin_11_new; }
		public BitmapTextNode BonusWin_11_newjackpotTxt { get => _bonusWin_11_newjackpotTxt; }
		public Node BonusWin_11_newXPDuration { get => _bonusWin_11_newXPDuration; }
		public BitmapTextNode BonusWin_11_newXPDurationtimerText { get => _bonusWin_11_newXPDurationtimerText; }
		public BitmapTextNode BonusWin_11_newcoinsTxt { get => _bonusWin_11_newcoinsTxt; }
		public BitmapTextNode BonusWin_11_newmultiplierTxt { get => _bonusWin_11_newmultiplierTxt; }
		public Node BonusWin_10_new { get => _bonusWin_10_new; }
		public BitmapTextNode BonusWin_10_newjackpotTxt { get => _bonusWin_10_newjackpotTxt; }
		public Node BonusWin_10_newXPDuration { get => _bonusWin_10_newXPDuration; }
		public BitmapTextNode BonusWin_10_newXPDurationtimerText { get => _bonusWin_10_newXPDurationtimerText; }
		public BitmapTextNode BonusWin_10_newcoinsTxt { get => _bonusWin_10_newcoinsTxt; }
		public BitmapTextNode BonusWin_10_newmultiplierTxt { get => _bonusWin_10_newmultiplierTxt; }
		/// <summary>
		/// Index 9 getters return the "_new" fields of index 9, not the plain _bonusWin_9 fields
		/// declared in the second set.
		/// </summary>
		public Node BonusWin_9_new { get => _bonusWin_9_new; }
		public BitmapTextNode BonusWin_9_newjackpotTxt { get => _bonusWin_9_newjackpotTxt; }
		public Node BonusWin_9_newXPDuration { get => _bonusWin_9_newXPDuration; }
		public BitmapTextNode BonusWin_9_newXPDurationtimerText { get => _bonusWin_9_newXPDurationtimerText; }
		public BitmapTextNode BonusWin_9_newcoinsTxt { get => _bonusWin_9_newcoinsTxt; }
		public BitmapTextNode BonusWin_9_newmultiplierTxt { get => _bonusWin_9_newmultiplierTxt; }
		public Node BonusWin_8_new { get => _bonusWin_8_new; }
		public BitmapTextNode BonusWin_8_newjackpotTxt { get => _bonusWin_8_newjackpotTxt; }
		public Node BonusWin_8_newXPDuration { get => _bonusWin_8_newXPDuration; }
		public BitmapTextNode BonusWin_8_newXPDurationtimerText { get => _bonusWin_8_newXPDurationtimerText; }
		public BitmapTextNode BonusWin_8_newcoinsTxt { get => _bonusWin_8_newcoinsTxt; }
		public BitmapTextNode BonusWin_8_newmultiplierTxt { get => _bonusWin_8_newmultiplierTxt; }
		public Node BonusWin_7_new { get => _bonusWin_7_new; }
		public BitmapTextNode BonusWin_7_newjackpotTxt { get => _bonusWin_7_newjackpotTxt; }
		public Node BonusWin_7_newXPDuration { get => _bonusWin_7_newXPDuration; }
		public BitmapTextNode BonusWin_7_newXPDurationtimerText { get => _bonusWin_7_newXPDurationtimerText; }
		public BitmapTextNode BonusWin_7_newcoinsTxt { get => _bonusWin_7_newcoinsTxt; }
		public BitmapTextNode BonusWin_7_newmultiplierTxt { get => _bonusWin_7_newmultiplierTxt; }
		public Node BonusWin_6_new { get => _bonusWin_6_new; }
		public BitmapTextNode BonusWin_6_newjackpotTxt { get => _bonusWin_6_newjackpotTxt; }
		public Node BonusWin_6_newXPDuration { get => _bonusWin_6_newXPDuration; }
		public BitmapTextNode BonusWin_6_newXPDurationtimerText { get => _bonusWin_6_newXPDurationtimerText; }
		public BitmapTextNode BonusWin_6_newcoinsTxt { get => _bonusWin_6_newcoinsTxt; }
		public BitmapTextNode BonusWin_6_newmultiplierTxt { get => _bonusWin_6_newmultiplierTxt; }
		public Node BonusWin_5_new { get => _bonusWin_5_new; }
		public BitmapTextNode BonusWin_5_newjackpotTxt { get => _bonusWin_5_newjackpotTxt; }
		public Node BonusWin_5_newXPDuration { get => _bonusWin_5_newXPDuration; }
		public BitmapTextNode BonusWin_5_newXPDurationtimerText { get => _bonusWin_5_newXPDurationtimerText; }
		public BitmapTextNode BonusWin_5_newcoinsTxt { get => _bonusWin_5_newcoinsTxt; }
		public BitmapTextNode BonusWin_5_newmultiplierTxt { get => _bonusWin_5_newmultiplierTxt; }
		/// <summary>
		/// Index 4 of the "_new" set. Each getter here returns the field with the same index and
		/// the same "_new" suffix.
		/// </summary>
		public Node BonusWin_4_new { get => _bonusWin_4_new; }
		public BitmapTextNode BonusWin_4_newjackpotTxt { get => _bonusWin_4_newjackpotTxt; }
		public Node BonusWin_4_newXPDuration { get => _bonusWin_4_newXPDuration; }
		public BitmapTextNode BonusWin_4_newXPDurationtimerText { get => _bonusWin_4_newXPDurationtimerText; }
		/// <summary>
		/// Returns whatever _bonusWin_4_newcoinsTxt holds when read, which is null until that field
		/// is assigned.
		/// </summary>
		public BitmapTextNode BonusWin_4_newcoinsTxt { get => _bonusWin_4_newcoinsTxt; }
	}
}
