/*
 * Gives outside code read access to a fixed set of scene nodes for a wheel view. Each protected
 * field holds one Node, ButtonNode or BitmapTextNode, and a matching public property with only a
 * getter returns it. No field is given a value in these declarations, so each property returns
 * null until code with access to the protected field stores a node there. Most members come in
 * repeated groups of six, one group per win panel, and every group lists the same members in the
 * same order.
 */
using Pulse.Scene;

namespace Solrivex.BaseViews
{
	public partial class BonusWheelFreeWheelViewBase: Node
	{
		/// <summary>
		/// Every member below follows this pattern. The field is protected, so derived types can
		/// store a node in it. The public property has only a getter, so callers can use the node
		/// but cannot replace it. Here the two names differ, field _root behind property SceneRoot,
		/// so a search for one name will not find the other.
		/// </summary>
		protected Node _root;
		public Node SceneRoot => _root;

		/// <summary>
		/// Like every field here, _modes starts as null, the default for a reference field, and
		/// Modes hands that null straight back. Code reading Modes before a node is stored must
		/// expect null.
		/// </summary>
		protected Node _modes;
		public Node Modes => _modes;

		protected Node _lamps;
		public Node Lamps => _lamps;

		/// <summary>
		/// _spinBtn is the only member typed ButtonNode; every other member is Node or
		/// BitmapTextNode. The property reads the field on each call, so code that keeps the value
		/// of SpinBtn still holds the old reference if _spinBtn is later reassigned.
		/// </summary>
		protected ButtonNode _spinBtn;
		public ButtonNode SpinBtn => _spinBtn;

		/// <summary>
		/// _priceStates, _priceContainer and _priceSpinTxt are three separate members. The price
		/// text is its own BitmapTextNode, so writing text into it leaves the two Node members as
		/// they were.
		/// </summary>
		protected Node _priceStates;
		public Node PriceStates => _priceStates;

		/// <summary>
		/// _oldSpinsContainer and _spinsContainer are distinct fields, so the two can hold
		/// different nodes at the same time.
		/// </summary>
		protected Node _oldSpinsContainer;
		public Node OldSpinsContainer => _oldSpinsContainer;

		/// <summary>
		/// _freeSpinsTxt, _spinsTxt and _newSpinsTxt are independent BitmapTextNode fields, so
		/// setting the text of one leaves the other two unchanged.
		/// </summary>
		protected BitmapTextNode _freeSpinsTxt;
		public BitmapTextNode FreeSpinsTxt => _freeSpinsTxt;

		protected BitmapTextNode _spinsTxt;
		public BitmapTextNode SpinsTxt => _spinsTxt;

		protected Node _priceContainer;
		public Node PriceContainer => _priceContainer;

		protected BitmapTextNode _priceSpinTxt;
		public BitmapTextNode PriceSpinTxt => _priceSpinTxt;

		protected Node _spinsContainer;
		public Node SpinsContainer => _spinsContainer;

		protected BitmapTextNode _newSpinsTxt;
		public BitmapTextNode NewSpinsTxt => _newSpinsTxt;

		/// <summary>
		/// _sectorWin, _fakeSectorValue and _fakeSector are single plain Node members. None of them
		/// belongs to the six-member panel groups that follow.
		/// </summary>
		protected Node _sectorWin;
		public Node SectorWin => _sectorWin;

		protected Node _fakeSectorValue;
		public Node FakeSectorValue => _fakeSectorValue;

		/// <summary>
		/// _normalWin opens the first six-member panel group. Every group keeps the same order:
		/// container node, jackpotTxt, XPDuration, XPDurationtimerText, coinsTxt, multiplierTxt.
		/// Each member name is the group name with the suffix added and no separator. For example,
		/// _normalWin plus coinsTxt gives field _normalWincoinsTxt and property NormalWincoinsTxt.
		/// </summary>
		protected Node _normalWin;
		public Node NormalWin => _normalWin;

		/// <summary>
		/// jackpotTxt, coinsTxt and multiplierTxt are separate BitmapTextNode members of one panel,
		/// so each value goes to its own node. Filling coinsTxt leaves the jackpot and multiplier
		/// text untouched.
		/// </summary>
		protected BitmapTextNode _normalWinjackpotTxt;
		public BitmapTextNode NormalWinjackpotTxt => _normalWinjackpotTxt;

		/// <summary>
		/// XPDuration is typed as a plain Node. The text tied to it is the next member, a
		/// BitmapTextNode, so code that writes a time string uses the timerText member and not this
		/// one.
		/// </summary>
		protected Node _normalWinXPDuration;
		public Node NormalWinXPDuration => _normalWinXPDuration;

		protected BitmapTextNode _normalWinXPDurationtimerText;
		public BitmapTextNode NormalWinXPDurationtimerText => _normalWinXPDurationtimerText;

		protected BitmapTextNode _normalWincoinsTxt;
		public BitmapTextNode NormalWincoinsTxt => _normalWincoinsTxt;

		/// <summary>
		/// Each panel's multiplier text is its own BitmapTextNode, separate from _crmMultiplierTxt
		/// at the end of the class, so writing one does not change the other.
		/// </summary>
		protected BitmapTextNode _normalWinmultiplierTxt;
		public BitmapTextNode NormalWinmultiplierTxt => _normalWinmultiplierTxt;

		/// <summary>
		/// _redWin repeats the _normalWin group member for member. Keeping the six members the same
		/// across _normalWin, _redWin and every _bonusWin group means changing all of the groups
		/// together.
		/// </summary>
		protected Node _redWin;
		public Node RedWin => _redWin;

		protected BitmapTextNode _redWinjackpotTxt;
		public BitmapTextNode RedWinjackpotTxt => _redWinjackpotTxt;

		protected Node _redWinXPDuration;
		public Node RedWinXPDuration => _redWinXPDuration;

		protected BitmapTextNode _redWinXPDurationtimerText;
		public BitmapTextNode RedWinXPDurationtimerText => _redWinXPDurationtimerText;

		protected BitmapTextNode _redWincoinsTxt;
		public BitmapTextNode RedWincoinsTxt => _redWincoinsTxt;

		protected BitmapTextNode _redWinmultiplierTxt;
		public BitmapTextNode RedWinmultiplierTxt => _redWinmultiplierTxt;

		protected Node _fakeSector;
		public Node FakeSector => _fakeSector;

		/// <summary>
		/// _innerWheel and _sectors are single plain Node members. They sit between the red group
		/// and the numbered _bonusWin groups but belong to neither.
		/// </summary>
		protected Node _innerWheel;
		public Node InnerWheel => _innerWheel;

		protected Node _sectors;
		public Node Sectors => _sectors;

		/// <summary>
		/// _bonusWin_0_new opens a series of sixteen six-member groups, one for each number from 0
		/// to 15. They are declared as 0 first and then 15 down to 1, so the group for 1 comes
		/// last. This order matters only when reading, because each group is reached by its own
		/// name.
		/// </summary>
		protected Node _bonusWin_0_new;
		public Node BonusWin_0_new => _bonusWin_0_new;

		/// <summary>
		/// In the _new series the suffix comes after the word new. Number 0 gives field
		/// _bonusWin_0_newjackpotTxt and property BonusWin_0_newjackpotTxt, and the same pattern
		/// with 15 gives _bonusWin_15_newjackpotTxt.
		/// </summary>
		protected BitmapTextNode _bonusWin_0_newjackpotTxt;
		public BitmapTextNode BonusWin_0_newjackpotTxt => _bonusWin_0_newjackpotTxt;

		protected Node _bonusWin_0_newXPDuration;
		public Node BonusWin_0_newXPDuration => _bonusWin_0_newXPDuration;

		protected BitmapTextNode _bonusWin_0_newXPDurationtimerText;
		public BitmapTextNode BonusWin_0_newXPDurationtimerText => _bonusWin_0_newXPDurationtimerText;

		protected BitmapTextNode _bonusWin_0_newcoinsTxt;
		public BitmapTextNode BonusWin_0_newcoinsTxt => _bonusWin_0_newcoinsTxt;

		protected BitmapTextNode _bonusWin_0_newmultiplierTxt;
		public BitmapTextNode BonusWin_0_newmultiplierTxt => _bonusWin_0_newmultiplierTxt;

		/// <summary>
		/// The group for 15 follows the group for 0 directly. Each number has its own named fields
		/// rather than a slot in a collection, so code that works out a number such as 15 must pick
		/// BonusWin_15_new and its five companions by name.
		/// </summary>
		protected Node _bonusWin_15_new;
		public Node BonusWin_15_new => _bonusWin_15_new;

		protected BitmapTextNode _bonusWin_15_newjackpotTxt;
		public BitmapTextNode BonusWin_15_newjackpotTxt => _bonusWin_15_newjackpotTxt;

		protected Node _bonusWin_15_newXPDuration;
		public Node BonusWin_15_newXPDuration => _bonusWin_15_newXPDuration;

		protected BitmapTextNode _bonusWin_15_newXPDurationtimerText;
		public BitmapTextNode BonusWin_15_newXPDurationtimerText => _bonusWin_15_newXPDurationtimerText;

		protected BitmapTextNode _bonusWin_15_newcoinsTxt;
		public BitmapTextNode BonusWin_15_newcoinsTxt => _bonusWin_15_newcoinsTxt;

		protected BitmapTextNode _bonusWin_15_newmultiplierTxt;
		public BitmapTextNode BonusWin_15_newmultiplierTxt => _bonusWin_15_newmultiplierTxt;

		protected Node _bonusWin_14_new;
		public Node BonusWin_14_new => _bonusWin_14_new;

		protected BitmapTextNode _bonusWin_14_newjackpotTxt;
		public BitmapTextNode BonusWin_14_newjackpotTxt => _bonusWin_14_newjackpotTxt;

		protected Node _bonusWin_14_newXPDuration;
		public Node BonusWin_14_newXPDuration => _bonusWin_14_newXPDuration;

		protected BitmapTextNode _bonusWin_14_newXPDurationtimerText;
		public BitmapTextNode BonusWin_14_newXPDurationtimerText => _bonusWin_14_newXPDurationtimerText;

		protected BitmapTextNode _bonusWin_14_newcoinsTxt;
		public BitmapTextNode BonusWin_14_newcoinsTxt => _bonusWin_14_newcoinsTxt;

		protected BitmapTextNode _bonusWin_14_newmultiplierTxt;
		public BitmapTextNode BonusWin_14_newmultiplierTxt => _bonusWin_14_newmultiplierTxt;

		protected Node _bonusWin_13_new;
		public Node BonusWin_13_new => _bonusWin_13_new;

		protected BitmapTextNode _bonusWin_13_newjackpotTxt;
		public BitmapTextNode BonusWin_13_newjackpotTxt => _bonusWin_13_newjackpotTxt;

		protected Node _bonusWin_13_newXPDuration;
		public Node BonusWin_13_newXPDuration => _bonusWin_13_newXPDuration;

		protected BitmapTextNode _bonusWin_13_newXPDurationtimerText;
		public BitmapTextNode BonusWin_13_newXPDurationtimerText => _bonusWin_13_newXPDurationtimerText;

		protected BitmapTextNode _bonusWin_13_newcoinsTxt;
		public BitmapTextNode BonusWin_13_newcoinsTxt => _bonusWin_13_newcoinsTxt;

		protected BitmapTextNode _bonusWin_13_newmultiplierTxt;
		public BitmapTextNode BonusWin_13_newmultiplierTxt => _bonusWin_13_newmultiplierTxt;

		protected Node _bonusWin_12_new;
		public Node BonusWin_12_new => _bonusWin_12_new;

		protected BitmapTextNode _bonusWin_12_newjackpotTxt;
		public BitmapTextNode BonusWin_12_newjackpotTxt => _bonusWin_12_newjackpotTxt;

		protected Node _bonusWin_12_newXPDuration;
		public Node BonusWin_12_newXPDuration => _bonusWin_12_newXPDuration;

		protected BitmapTextNode _bonusWin_12_newXPDurationtimerText;
		public BitmapTextNode BonusWin_12_newXPDurationtimerText => _bonusWin_12_newXPDurationtimerText;

		protected BitmapTextNode _bonusWin_12_newcoinsTxt;
		public BitmapTextNode BonusWin_12_newcoinsTxt => _bonusWin_12_newcoinsTxt;

		protected BitmapTextNode _bonusWin_12_newmultiplierTxt;
		public BitmapTextNode BonusWin_12_newmultiplierTxt => _bonusWin_12_newmultiplierTxt;

		protected Node _bonusWin_11_new;
		public Node BonusWin_11_new => _bonusWin_11_new;

		protected BitmapTextNode _bonusWin_11_newjackpotTxt;
		public BitmapTextNode BonusWin_11_newjackpotTxt => _bonusWin_11_newjackpotTxt;

		protected Node _bonusWin_11_newXPDuration;
		public Node BonusWin_11_newXPDuration => _bonusWin_11_newXPDuration;

		protected BitmapTextNode _bonusWin_11_newXPDurationtimerText;
		public BitmapTextNode BonusWin_11_newXPDurationtimerText => _bonusWin_11_newXPDurationtimerText;

		protected BitmapTextNode _bonusWin_11_newcoinsTxt;
		public BitmapTextNode BonusWin_11_newcoinsTxt => _bonusWin_11_newcoinsTxt;

		protected BitmapTextNode _bonusWin_11_newmultiplierTxt;
		public BitmapTextNode BonusWin_11_newmultiplierTxt => _bonusWin_11_newmultiplierTxt;

		protected Node _bonusWin_10_new;
		public Node BonusWin_10_new => _bonusWin_10_new;

		protected BitmapTextNode _bonusWin_10_newjackpotTxt;
		public BitmapTextNode BonusWin_10_newjackpotTxt => _bonusWin_10_newjackpotTxt;

		protected Node _bonusWin_10_newXPDuration;
		public Node BonusWin_10_newXPDuration => _bonusWin_10_newXPDuration;

		protected BitmapTextNode _bonusWin_10_newXPDurationtimerText;
		public BitmapTextNode BonusWin_10_newXPDurationtimerText => _bonusWin_10_newXPDurationtimerText;

		protected BitmapTextNode _bonusWin_10_newcoinsTxt;
		public BitmapTextNode BonusWin_10_newcoinsTxt => _bonusWin_10_newcoinsTxt;

		protected BitmapTextNode _bonusWin_10_newmultiplierTxt;
		public BitmapTextNode BonusWin_10_newmultiplierTxt => _bonusWin_10_newmultiplierTxt;

		/// <summary>
		/// From 9 downward the number in these names is a single digit, so a name such as
		/// _bonusWin_9_newcoinsTxt is one character shorter than the names for 10 to 15.
		/// </summary>
		protected Node _bonusWin_9_new;
		public Node BonusWin_9_new => _bonusWin_9_new;

		protected BitmapTextNode _bonusWin_9_newjackpotTxt;
		public BitmapTextNode BonusWin_9_newjackpotTxt => _bonusWin_9_newjackpotTxt;

		protected Node _bonusWin_9_newXPDuration;
		public Node BonusWin_9_newXPDuration => _bonusWin_9_newXPDuration;

		protected BitmapTextNode _bonusWin_9_newXPDurationtimerText;
		public BitmapTextNode BonusWin_9_newXPDurationtimerText => _bonusWin_9_newXPDurationtimerText;

		protected BitmapTextNode _bonusWin_9_newcoinsTxt;
		public BitmapTextNode BonusWin_9_newcoinsTxt => _bonusWin_9_newcoinsTxt;

		protected BitmapTextNode _bonusWin_9_newmultiplierTxt;
		public BitmapTextNode BonusWin_9_newmultiplierTxt => _bonusWin_9_newmultiplierTxt;

		protected Node _bonusWin_8_new;
		public Node BonusWin_8_new => _bonusWin_8_new;

		protected BitmapTextNode _bonusWin_8_newjackpotTxt;
		public BitmapTextNode BonusWin_8_newjackpotTxt => _bonusWin_8_newjackpotTxt;

		protected Node _bonusWin_8_newXPDuration;
		public Node BonusWin_8_newXPDuration => _bonusWin_8_newXPDuration;

		protected BitmapTextNode _bonusWin_8_newXPDurationtimerText;
		public BitmapTextNode BonusWin_8_newXPDurationtimerText => _bonusWin_8_newXPDurationtimerText;

		protected BitmapTextNode _bonusWin_8_newcoinsTxt;
		public BitmapTextNode BonusWin_8_newcoinsTxt => _bonusWin_8_newcoinsTxt;

		protected BitmapTextNode _bonusWin_8_newmultiplierTxt;
		public BitmapTextNode BonusWin_8_newmultiplierTxt => _bonusWin_8_newmultiplierTxt;

		protected Node _bonusWin_7_new;
		public Node BonusWin_7_new => _bonusWin_7_new;

		protected BitmapTextNode _bonusWin_7_newjackpotTxt;
		public BitmapTextNode BonusWin_7_newjackpotTxt => _bonusWin_7_newjackpotTxt;

		protected Node _bonusWin_7_newXPDuration;
		public Node BonusWin_7_newXPDuration => _bonusWin_7_newXPDuration;

		protected BitmapTextNode _bonusWin_7_newXPDurationtimerText;
		public BitmapTextNode BonusWin_7_newXPDurationtimerText => _bonusWin_7_newXPDurationtimerText;

		protected BitmapTextNode _bonusWin_7_newcoinsTxt;
		public BitmapTextNode BonusWin_7_newcoinsTxt => _bonusWin_7_newcoinsTxt;

		protected BitmapTextNode _bonusWin_7_newmultiplierTxt;
		public BitmapTextNode BonusWin_7_newmultiplierTxt => _bonusWin_7_newmultiplierTxt;

		protected Node _bonusWin_6_new;
		public Node BonusWin_6_new => _bonusWin_6_new;

		protected BitmapTextNode _bonusWin_6_newjackpotTxt;
		public BitmapTextNode BonusWin_6_newjackpotTxt => _bonusWin_6_newjackpotTxt;

		protected Node _bonusWin_6_newXPDuration;
		public Node BonusWin_6_newXPDuration => _bonusWin_6_newXPDuration;

		protected BitmapTextNode _bonusWin_6_newXPDurationtimerText;
		public BitmapTextNode BonusWin_6_newXPDurationtimerText => _bonusWin_6_newXPDurationtimerText;

		protected BitmapTextNode _bonusWin_6_newcoinsTxt;
		public BitmapTextNode BonusWin_6_newcoinsTxt => _bonusWin_6_newcoinsTxt;

		protected BitmapTextNode _bonusWin_6_newmultiplierTxt;
		public BitmapTextNode BonusWin_6_newmultiplierTxt => _bonusWin_6_newmultiplierTxt;

		protected Node _bonusWin_5_new;
		public Node BonusWin_5_new => _bonusWin_5_new;

		protected BitmapTextNode _bonusWin_5_newjackpotTxt;
		public BitmapTextNode BonusWin_5_newjackpotTxt => _bonusWin_5_newjackpotTxt;

		protected Node _bonusWin_5_newXPDuration;
		public Node BonusWin_5_newXPDuration => _bonusWin_5_newXPDuration;

		protected BitmapTextNode _bonusWin_5_newXPDurationtimerText;
		public BitmapTextNode BonusWin_5_newXPDurationtimerText => _bonusWin_5_newXPDurationtimerText;

		protected BitmapTextNode _bonusWin_5_newcoinsTxt;
		public BitmapTextNode BonusWin_5_newcoinsTxt => _bonusWin_5_newcoinsTxt;

		protected BitmapTextNode _bonusWin_5_newmultiplierTxt;
		public BitmapTextNode BonusWin_5_newmultiplierTxt => _bonusWin_5_newmultiplierTxt;

		protected Node _bonusWin_4_new;
		public Node BonusWin_4_new => _bonusWin_4_new;

		protected BitmapTextNode _bonusWin_4_newjackpotTxt;
		public BitmapTextNode BonusWin_4_newjackpotTxt => _bonusWin_4_newjackpotTxt;

		protected Node _bonusWin_4_newXPDuration;
		public Node BonusWin_4_newXPDuration => _bonusWin_4_newXPDuration;

		protected BitmapTextNode _bonusWin_4_newXPDurationtimerText;
		public BitmapTextNode BonusWin_4_newXPDurationtimerText => _bonusWin_4_newXPDurationtimerText;

		protected BitmapTextNode _bonusWin_4_newcoinsTxt;
		public BitmapTextNode BonusWin_4_newcoinsTxt => _bonusWin_4_newcoinsTxt;

		protected BitmapTextNode _bonusWin_4_newmultiplierTxt;
		public BitmapTextNode BonusWin_4_newmultiplierTxt => _bonusWin_4_newmultiplierTxt;

		protected Node _bonusWin_3_new;
		public Node BonusWin_3_new => _bonusWin_3_new;

		protected BitmapTextNode _bonusWin_3_newjackpotTxt;
		public BitmapTextNode BonusWin_3_newjackpotTxt => _bonusWin_3_newjackpotTxt;

		protected Node _bonusWin_3_newXPDuration;
		public Node BonusWin_3_newXPDuration => _bonusWin_3_newXPDuration;

		protected BitmapTextNode _bonusWin_3_newXPDurationtimerText;
		public BitmapTextNode BonusWin_3_newXPDurationtimerText => _bonusWin_3_newXPDurationtimerText;

		protected BitmapTextNode _bonusWin_3_newcoinsTxt;
		public BitmapTextNode BonusWin_3_newcoinsTxt => _bonusWin_3_newcoinsTxt;

		protected BitmapTextNode _bonusWin_3_newmultiplierTxt;
		public BitmapTextNode BonusWin_3_newmultiplierTxt => _bonusWin_3_newmultiplierTxt;

		protected Node _bonusWin_2_new;
		public Node BonusWin_2_new => _bonusWin_2_new;

		protected BitmapTextNode _bonusWin_2_newjackpotTxt;
		public BitmapTextNode BonusWin_2_newjackpotTxt => _bonusWin_2_newjackpotTxt;

		protected Node _bonusWin_2_newXPDuration;
		public Node BonusWin_2_newXPDuration => _bonusWin_2_newXPDuration;

		protected BitmapTextNode _bonusWin_2_newXPDurationtimerText;
		public BitmapTextNode BonusWin_2_newXPDurationtimerText => _bonusWin_2_newXPDurationtimerText;

		protected BitmapTextNode _bonusWin_2_newcoinsTxt;
		public BitmapTextNode BonusWin_2_newcoinsTxt => _bonusWin_2_newcoinsTxt;

		protected BitmapTextNode _bonusWin_2_newmultiplierTxt;
		public BitmapTextNode BonusWin_2_newmultiplierTxt => _bonusWin_2_newmultiplierTxt;

		/// <summary>
		/// _bonusWin_1_new closes the _new series. The plain _bonusWin series follows with the same
		/// sixteen numbers in the same order: 0, then 15 down to 1.
		/// </summary>
		protected Node _bonusWin_1_new;
		public Node BonusWin_1_new => _bonusWin_1_new;

		protected BitmapTextNode _bonusWin_1_newjackpotTxt;
		public BitmapTextNode BonusWin_1_newjackpotTxt => _bonusWin_1_newjackpotTxt;

		protected Node _bonusWin_1_newXPDuration;
		public Node BonusWin_1_newXPDuration => _bonusWin_1_newXPDuration;

		protected BitmapTextNode _bonusWin_1_newXPDurationtimerText;
		public BitmapTextNode BonusWin_1_newXPDurationtimerText => _bonusWin_1_newXPDurationtimerText;

		protected BitmapTextNode _bonusWin_1_newcoinsTxt;
		public BitmapTextNode BonusWin_1_newcoinsTxt => _bonusWin_1_newcoinsTxt;

		protected BitmapTextNode _bonusWin_1_newmultiplierTxt;
		public BitmapTextNode BonusWin_1_newmultiplierTxt => _bonusWin_1_newmultiplierTxt;

		/// <summary>
		/// _bonusWin_0 opens the second series of sixteen groups, which has no _new part. Here the
		/// suffix joins the number directly, giving _bonusWin_0jackpotTxt where the first series
		/// has _bonusWin_0_newjackpotTxt. The two series have separate fields for every number, so
		/// filling one group leaves its counterpart in the other series as it was.
		/// </summary>
		protected Node _bonusWin_0;
		public Node BonusWin_0 => _bonusWin_0;

		protected BitmapTextNode _bonusWin_0jackpotTxt;
		public BitmapTextNode BonusWin_0jackpotTxt => _bonusWin_0jackpotTxt;

		protected Node _bonusWin_0XPDuration;
		public Node BonusWin_0XPDuration => _bonusWin_0XPDuration;

		protected BitmapTextNode _bonusWin_0XPDurationtimerText;
		public BitmapTextNode BonusWin_0XPDurationtimerText => _bonusWin_0XPDurationtimerText;

		protected BitmapTextNode _bonusWin_0coinsTxt;
		public BitmapTextNode BonusWin_0coinsTxt => _bonusWin_0coinsTxt;

		protected BitmapTextNode _bonusWin_0multiplierTxt;
		public BitmapTextNode BonusWin_0multiplierTxt => _bonusWin_0multiplierTxt;

		/// <summary>
		/// The group for 15 again follows the group for 0, as in the _new series, so the two series
		/// line up group for group in declaration order.
		/// </summary>
		protected Node _bonusWin_15;
		public Node BonusWin_15 => _bonusWin_15;

		protected BitmapTextNode _bonusWin_15jackpotTxt;
		public BitmapTextNode BonusWin_15jackpotTxt => _bonusWin_15jackpotTxt;

		protected Node _bonusWin_15XPDuration;
		public Node BonusWin_15XPDuration => _bonusWin_15XPDuration;

		protected BitmapTextNode _bonusWin_15XPDurationtimerText;
		public BitmapTextNode BonusWin_15XPDurationtimerText => _bonusWin_15XPDurationtimerText;

		protected BitmapTextNode _bonusWin_15coinsTxt;
		public BitmapTextNode BonusWin_15coinsTxt => _bonusWin_15coinsTxt;

		protected BitmapTextNode _bonusWin_15multiplierTxt;
		public BitmapTextNode BonusWin_15multiplierTxt => _bonusWin_15multiplierTxt;

		protected Node _bonusWin_14;
		public Node BonusWin_14 => _bonusWin_14;

		protected BitmapTextNode _bonusWin_14jackpotTxt;
		public BitmapTextNode BonusWin_14jackpotTxt => _bonusWin_14jackpotTxt;

		protected Node _bonusWin_14XPDuration;
		public Node BonusWin_14XPDuration => _bonusWin_14XPDuration;

		protected BitmapTextNode _bonusWin_14XPDurationtimerText;
		public BitmapTextNode BonusWin_14XPDurationtimerText => _bonusWin_14XPDurationtimerText;

		protected BitmapTextNode _bonusWin_14coinsTxt;
		public BitmapTextNode BonusWin_14coinsTxt => _bonusWin_14coinsTxt;

		protected BitmapTextNode _bonusWin_14multiplierTxt;
		public BitmapTextNode BonusWin_14multiplierTxt => _bonusWin_14multiplierTxt;

		protected Node _bonusWin_13;
		public Node BonusWin_13 => _bonusWin_13;

		protected BitmapTextNode _bonusWin_13jackpotTxt;
		public BitmapTextNode BonusWin_13jackpotTxt => _bonusWin_13jackpotTxt;

		protected Node _bonusWin_13XPDuration;
		public Node BonusWin_13XPDuration => _bonusWin_13XPDuration;

		protected BitmapTextNode _bonusWin_13XPDurationtimerText;
		public BitmapTextNode BonusWin_13XPDurationtimerText => _bonusWin_13XPDurationtimerText;

		protected BitmapTextNode _bonusWin_13coinsTxt;
		public BitmapTextNode BonusWin_13coinsTxt => _bonusWin_13coinsTxt;

		protected BitmapTextNode _bonusWin_13multiplierTxt;
		public BitmapTextNode BonusWin_13multiplierTxt => _bonusWin_13multiplierTxt;

		protected Node _bonusWin_12;
		public Node BonusWin_12 => _bonusWin_12;

		protected BitmapTextNode _bonusWin_12jackpotTxt;
		public BitmapTextNode BonusWin_12jackpotTxt => _bonusWin_12jackpotTxt;

		protected Node _bonusWin_12XPDuration;
		public Node BonusWin_12XPDuration => _bonusWin_12XPDuration;

		protected BitmapTextNode _bonusWin_12XPDurationtimerText;
		public BitmapTextNode BonusWin_12XPDurationtimerText => _bonusWin_12XPDurationtimerText;

		protected BitmapTextNode _bonusWin_12coinsTxt;
		public BitmapTextNode BonusWin_12coinsTxt => _bonusWin_12coinsTxt;

		protected BitmapTextNode _bonusWin_12multiplierTxt;
		public BitmapTextNode BonusWin_12multiplierTxt => _bonusWin_12multiplierTxt;

		protected Node _bonusWin_11;
		public Node BonusWin_11 => _bonusWin_11;

		protected BitmapTextNode _bonusWin_11jackpotTxt;
		public BitmapTextNode BonusWin_11jackpotTxt => _bonusWin_11jackpotTxt;

		protected Node _bonusWin_11XPDuration;
		public Node BonusWin_11XPDuration => _bonusWin_11XPDuration;

		protected BitmapTextNode _bonusWin_11XPDurationtimerText;
		public BitmapTextNode BonusWin_11XPDurationtimerText => _bonusWin_11XPDurationtimerText;

		protected BitmapTextNode _bonusWin_11coinsTxt;
		public BitmapTextNode BonusWin_11coinsTxt => _bonusWin_11coinsTxt;

		protected BitmapTextNode _bonusWin_11multiplierTxt;
		public BitmapTextNode BonusWin_11multiplierTxt => _bonusWin_11multiplierTxt;

		protected Node _bonusWin_10;
		public Node BonusWin_10 => _bonusWin_10;

		protected BitmapTextNode _bonusWin_10jackpotTxt;
		public BitmapTextNode BonusWin_10jackpotTxt => _bonusWin_10jackpotTxt;

		protected Node _bonusWin_10XPDuration;
		public Node BonusWin_10XPDuration => _bonusWin_10XPDuration;

		protected BitmapTextNode _bonusWin_10XPDurationtimerText;
		public BitmapTextNode BonusWin_10XPDurationtimerText => _bonusWin_10XPDurationtimerText;

		protected BitmapTextNode _bonusWin_10coinsTxt;
		public BitmapTextNode BonusWin_10coinsTxt => _bonusWin_10coinsTxt;

		protected BitmapTextNode _bonusWin_10multiplierTxt;
		public BitmapTextNode BonusWin_10multiplierTxt => _bonusWin_10multiplierTxt;

		/// <summary>
		/// As in the _new series, the single-digit names start here, for example
		/// _bonusWin_9coinsTxt.
		/// </summary>
		protected Node _bonusWin_9;
		public Node BonusWin_9 => _bonusWin_9;

		protected BitmapTextNode _bonusWin_9jackpotTxt;
		public BitmapTextNode BonusWin_9jackpotTxt => _bonusWin_9jackpotTxt;

		protected Node _bonusWin_9XPDuration;
		public Node BonusWin_9XPDuration => _bonusWin_9XPDuration;

		protected BitmapTextNode _bonusWin_9XPDurationtimerText;
		public BitmapTextNode BonusWin_9XPDurationtimerText => _bonusWin_9XPDurationtimerText;

		protected BitmapTextNode _bonusWin_9coinsTxt;
		public BitmapTextNode BonusWin_9coinsTxt => _bonusWin_9coinsTxt;

		protected BitmapTextNode _bonusWin_9multiplierTxt;
		public BitmapTextNode BonusWin_9multiplierTxt => _bonusWin_9multiplierTxt;

		protected Node _bonusWin_8;
		public Node BonusWin_8 => _bonusWin_8;

		protected BitmapTextNode _bonusWin_8jackpotTxt;
		public BitmapTextNode BonusWin_8jackpotTxt => _bonusWin_8jackpotTxt;

		protected Node _bonusWin_8XPDuration;
		public Node BonusWin_8XPDuration => _bonusWin_8XPDuration;

		protected BitmapTextNode _bonusWin_8XPDurationtimerText;
		public BitmapTextNode BonusWin_8XPDurationtimerText => _bonusWin_8XPDurationtimerText;

		protected BitmapTextNode _bonusWin_8coinsTxt;
		public BitmapTextNode BonusWin_8coinsTxt => _bonusWin_8coinsTxt;

		protected BitmapTextNode _bonusWin_8multiplierTxt;
		public BitmapTextNode BonusWin_8multiplierTxt => _bonusWin_8multiplierTxt;

		protected Node _bonusWin_7;
		public Node BonusWin_7 => _bonusWin_7;

		protected BitmapTextNode _bonusWin_7jackpotTxt;
		public BitmapTextNode BonusWin_7jackpotTxt => _bonusWin_7jackpotTxt;

		protected Node _bonusWin_7XPDuration;
		public Node BonusWin_7XPDuration => _bonusWin_7XPDuration;

		protected BitmapTextNode _bonusWin_7XPDurationtimerText;
		public BitmapTextNode BonusWin_7XPDurationtimerText => _bonusWin_7XPDurationtimerText;

		protected BitmapTextNode _bonusWin_7coinsTxt;
		public BitmapTextNode BonusWin_7coinsTxt => _bonusWin_7coinsTxt;

		protected BitmapTextNode _bonusWin_7multiplierTxt;
		public BitmapTextNode BonusWin_7multiplierTxt => _bonusWin_7multiplierTxt;

		protected Node _bonusWin_6;
		public Node BonusWin_6 => _bonusWin_6;

		protected BitmapTextNode _bonusWin_6jackpotTxt;
		public BitmapTextNode BonusWin_6jackpotTxt => _bonusWin_6jackpotTxt;

		protected Node _bonusWin_6XPDuration;
		public Node BonusWin_6XPDuration => _bonusWin_6XPDuration;

		protected BitmapTextNode _bonusWin_6XPDurationtimerText;
		public BitmapTextNode BonusWin_6XPDurationtimerText => _bonusWin_6XPDurationtimerText;

		protected BitmapTextNode _bonusWin_6coinsTxt;
		public BitmapTextNode BonusWin_6coinsTxt => _bonusWin_6coinsTxt;

		protected BitmapTextNode _bonusWin_6multiplierTxt;
		public BitmapTextNode BonusWin_6multiplierTxt => _bonusWin_6multiplierTxt;

		protected Node _bonusWin_5;
		public Node BonusWin_5 => _bonusWin_5;

		protected BitmapTextNode _bonusWin_5jackpotTxt;
		public BitmapTextNode BonusWin_5jackpotTxt => _bonusWin_5jackpotTxt;

		protected Node _bonusWin_5XPDuration;
		public Node BonusWin_5XPDuration => _bonusWin_5XPDuration;

		protected BitmapTextNode _bonusWin_5XPDurationtimerText;
		public BitmapTextNode BonusWin_5XPDurationtimerText => _bonusWin_5XPDurationtimerText;

		protected BitmapTextNode _bonusWin_5coinsTxt;
		public BitmapTextNode BonusWin_5coinsTxt => _bonusWin_5coinsTxt;

		protected BitmapTextNode _bonusWin_5multiplierTxt;
		public BitmapTextNode BonusWin_5multiplierTxt => _bonusWin_5multiplierTxt;

		protected Node _bonusWin_4;
		public Node BonusWin_4 => _bonusWin_4;

		protected BitmapTextNode _bonusWin_4jackpotTxt;
		public BitmapTextNode BonusWin_4jackpotTxt => _bonusWin_4jackpotTxt;

		protected Node _bonusWin_4XPDuration;
		public Node BonusWin_4XPDuration => _bonusWin_4XPDuration;

		protected BitmapTextNode _bonusWin_4XPDurationtimerText;
		public BitmapTextNode BonusWin_4XPDurationtimerText => _bonusWin_4XPDurationtimerText;

		protected BitmapTextNode _bonusWin_4coinsTxt;
		public BitmapTextNode BonusWin_4coinsTxt => _bonusWin_4coinsTxt;

		protected BitmapTextNode _bonusWin_4multiplierTxt;
		public BitmapTextNode BonusWin_4multiplierTxt => _bonusWin_4multiplierTxt;

		protected Node _bonusWin_3;
		public Node BonusWin_3 => _bonusWin_3;

		protected BitmapTextNode _bonusWin_3jackpotTxt;
		public BitmapTextNode BonusWin_3jackpotTxt => _bonusWin_3jackpotTxt;

		protected Node _bonusWin_3XPDuration;
		public Node BonusWin_3XPDuration => _bonusWin_3XPDuration;

		protected BitmapTextNode _bonusWin_3XPDurationtimerText;
		public BitmapTextNode BonusWin_3XPDurationtimerText => _bonusWin_3XPDurationtimerText;

		protected BitmapTextNode _bonusWin_3coinsTxt;
		public BitmapTextNode BonusWin_3coinsTxt => _bonusWin_3coinsTxt;

		protected BitmapTextNode _bonusWin_3multiplierTxt;
		public BitmapTextNode BonusWin_3multiplierTxt => _bonusWin_3multiplierTxt;

		protected Node _bonusWin_2;
		public Node BonusWin_2 => _bonusWin_2;

		protected BitmapTextNode _bonusWin_2jackpotTxt;
		public BitmapTextNode BonusWin_2jackpotTxt => _bonusWin_2jackpotTxt;

		protected Node _bonusWin_2XPDuration;
		public Node BonusWin_2XPDuration => _bonusWin_2XPDuration;

		protected BitmapTextNode _bonusWin_2XPDurationtimerText;
		public BitmapTextNode BonusWin_2XPDurationtimerText => _bonusWin_2XPDurationtimerText;

		protected BitmapTextNode _bonusWin_2coinsTxt;
		public BitmapTextNode BonusWin_2coinsTxt => _bonusWin_2coinsTxt;

		protected BitmapTextNode _bonusWin_2multiplierTxt;
		public BitmapTextNode BonusWin_2multiplierTxt => _bonusWin_2multiplierTxt;

		/// <summary>
		/// _bonusWin_1 closes the second series. Together with _normalWin and _redWin, the two
		/// series of sixteen make thirty-four six-member groups in this class.
		/// </summary>
		protected Node _bonusWin_1;
		public Node BonusWin_1 => _bonusWin_1;

		protected BitmapTextNode _bonusWin_1jackpotTxt;
		public BitmapTextNode BonusWin_1jackpotTxt => _bonusWin_1jackpotTxt;

		protected Node _bonusWin_1XPDuration;
		public Node BonusWin_1XPDuration => _bonusWin_1XPDuration;

		protected BitmapTextNode _bonusWin_1XPDurationtimerText;
		public BitmapTextNode BonusWin_1XPDurationtimerText => _bonusWin_1XPDurationtimerText;

		protected BitmapTextNode _bonusWin_1coinsTxt;
		public BitmapTextNode BonusWin_1coinsTxt => _bonusWin_1coinsTxt;

		protected BitmapTextNode _bonusWin_1multiplierTxt;
		public BitmapTextNode BonusWin_1multiplierTxt => _bonusWin_1multiplierTxt;

		/// <summary>
		/// _flag and _flag_content are separate Node members. Property Flag_content keeps the inner
		/// underscore from its field name, as the BonusWin properties do.
		/// </summary>
		protected Node _flag;
		public Node Flag => _flag;

		protected Node _flag_content;
		public Node Flag_content => _flag_content;

		/// <summary>
		/// _crmMultiplierTxt is the last member and stands outside every panel group. It is a
		/// BitmapTextNode like the per-panel multiplierTxt members but is not one of them.
		/// </summary>
		protected BitmapTextNode _crmMultiplierTxt;
		public BitmapTextNode CrmMultiplierTxt => _crmMultiplierTxt;

	}
}
