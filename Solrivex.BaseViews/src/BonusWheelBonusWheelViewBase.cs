/*
 * Holds references to the nodes of a bonus-wheel scene and hands them out through read-only
 * properties. The class derives from Node and keeps every reference in a protected field, so
 * derived classes can assign or replace them while other code can only read them. Most fields come
 * in groups of six that share one prefix: a container Node, a jackpot text, an XP-duration Node
 * with its timer text, a coins text and a multiplier text. Each property here is a one-line getter
 * over its field, so no property assigns, checks or caches anything.
 */
namespace Solrivex.BaseViews
{
    using MetroLog;
    using Pulse;
    using Pulse.Scene;

    public partial class BonusWheelBonusWheelViewBase : Node
    {
        /// <summary>
        /// Read through SceneRoot, not Root: this is the one field here whose property name is not
        /// simply the field name without its underscore and with a capital first letter.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// _modes and _lamps are plain Node fields, and Modes and Lamps return them as Node.
        /// </summary>
        protected Node _modes;
        protected Node _lamps;
        /// <summary>
        /// The only field typed ButtonNode; every other field is either a plain Node or a
        /// BitmapTextNode.
        /// </summary>
        protected ButtonNode _spinBtn;
        protected Node _priceStates;
        protected Node _oldSpinsContainer;
        /// <summary>
        /// Each BitmapTextNode field keeps that type in its property, so callers need no cast to
        /// use it as a BitmapTextNode.
        /// </summary>
        protected BitmapTextNode _freeSpinsTxt;
        protected BitmapTextNode _spinsTxt;
        protected Node _priceContainer;
        protected BitmapTextNode _priceSpinTxt;
        /// <summary>
        /// _spinsContainer, _oldSpinsContainer and _priceContainer are three separate Node fields;
        /// each is declared among the BitmapTextNode fields its name pairs with.
        /// </summary>
        protected Node _spinsContainer;
        protected BitmapTextNode _newSpinsTxt;
        protected Node _sectorWin;
        protected Node _fakeSectorValue;
        /// <summary>
        /// First of the six-field win groups, in the order container, jackpotTxt, XPDuration,
        /// XPDurationtimerText, coinsTxt, multiplierTxt. Each suffix is appended to the group name
        /// with no separator, so _normalWin plus jackpotTxt gives _normalWinjackpotTxt.
        /// </summary>
        protected Node _normalWin;
        protected BitmapTextNode _normalWinjackpotTxt;
        /// <summary>
        /// _normalWinXPDuration is a Node of its own, and _normalWinXPDurationtimerText extends its
        /// name. In every group, the timer text is the only member whose name builds on another
        /// member rather than on the group name alone.
        /// </summary>
        protected Node _normalWinXPDuration;
        protected BitmapTextNode _normalWinXPDurationtimerText;
        protected BitmapTextNode _normalWincoinsTxt;
        protected BitmapTextNode _normalWinmultiplierTxt;
        /// <summary>
        /// Same six-field layout and order as the _normalWin group, with the prefix _redWin.
        /// </summary>
        protected Node _redWin;
        protected BitmapTextNode _redWinjackpotTxt;
        protected Node _redWinXPDuration;
        protected BitmapTextNode _redWinXPDurationtimerText;
        protected BitmapTextNode _redWincoinsTxt;
        protected BitmapTextNode _redWinmultiplierTxt;
        /// <summary>
        /// _fakeSector, _innerWheel and _sectors are single Node fields outside any group.
        /// _fakeSector and _fakeSectorValue are separate fields, so setting one leaves the other as
        /// it was.
        /// </summary>
        protected Node _fakeSector;
        protected Node _innerWheel;
        protected Node _sectors;
        /// <summary>
        /// Start of the _new set: sixteen six-field groups indexed 0 to 15. They are declared in
        /// the order 0, 15, 14 and so on down to 1, so index 0 comes first and index 1 last. Each
        /// group keeps the _normalWin layout with the suffix after _new, so _bonusWin_0_new plus
        /// coinsTxt gives _bonusWin_0_newcoinsTxt.
        /// </summary>
        protected Node _bonusWin_0_new;
        protected BitmapTextNode _bonusWin_0_newjackpotTxt;
        protected Node _bonusWin_0_newXPDuration;
        protected BitmapTextNode _bonusWin_0_newXPDurationtimerText;
        protected BitmapTextNode _bonusWin_0_newcoinsTxt;
        protected BitmapTextNode _bonusWin_0_newmultiplierTxt;
        /// <summary>
        /// Index 15 follows index 0 here rather than index 1. Because the order runs 0, 15, 14 and
        /// down to 1, find a given index's lines by its number, not by counting groups.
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
        /// Index 1 closes the _new set at _bonusWin_1_newmultiplierTxt, which makes 96 fields
        /// counting from _bonusWin_0_new.
        /// </summary>
        protected Node _bonusWin_1_new;
        protected BitmapTextNode _bonusWin_1_newjackpotTxt;
        protected Node _bonusWin_1_newXPDuration;
        protected BitmapTextNode _bonusWin_1_newXPDurationtimerText;
        protected BitmapTextNode _bonusWin_1_newcoinsTxt;
        protected BitmapTextNode _bonusWin_1_newmultiplierTxt;
        /// <summary>
        /// Start of the second set: sixteen more groups in the same 0, 15, 14 down to 1 order,
        /// named without _new. The suffix attaches right after the index, as in
        /// _bonusWin_0jackpotTxt against _bonusWin_0_newjackpotTxt. When renaming or copying a
        /// field between the sets, the _new part is the only difference to get right.
        /// </summary>
        protected Node _bonusWin_0;
        protected BitmapTextNode _bonusWin_0jackpotTxt;
        protected Node _bonusWin_0XPDuration;
        protected BitmapTextNode _bonusWin_0XPDurationtimerText;
        protected BitmapTextNode _bonusWin_0coinsTxt;
        protected BitmapTextNode _bonusWin_0multiplierTxt;
        /// <summary>
        /// Index 15 again follows index 0, matching the _new set. _bonusWin_15 and _bonusWin_15_new
        /// are different fields, so a node assigned to one is not seen through the other.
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
        /// Index 1 closes the second set at _bonusWin_1multiplierTxt, which mirrors
        /// _bonusWin_1_newmultiplierTxt in the _new set.
        /// </summary>
        protected Node _bonusWin_1;
        protected BitmapTextNode _bonusWin_1jackpotTxt;
        protected Node _bonusWin_1XPDuration;
        protected BitmapTextNode _bonusWin_1XPDurationtimerText;
        protected BitmapTextNode _bonusWin_1coinsTxt;
        protected BitmapTextNode _bonusWin_1multiplierTxt;
        /// <summary>
        /// _flag, _flag_content and _crmMultiplierTxt stand outside the win groups and have no
        /// index or six-field layout.
        /// </summary>
        protected Node _flag;
        protected Node _flag_content;
        /// <summary>
        /// A BitmapTextNode field of its own, separate from every group's multiplierTxt field
        /// despite the similar name.
        /// </summary>
        protected BitmapTextNode _crmMultiplierTxt;

        /// <summary>
        /// Every property from here on is an expression-bodied getter that reads its field on each
        /// call. It returns null while the field is unassigned and returns the new value at once if
        /// a derived class replaces the field. There are no setters, so code outside the class and
        /// its subclasses cannot change what a property returns.
        /// </summary>
        public Node SceneRoot => _root;

        public Node Modes => _modes;

        public Node Lamps => _lamps;

        /// <summary>
        /// Typed ButtonNode like its field, so callers can use the button without a cast.
        /// </summary>
        public ButtonNode SpinBtn => _spinBtn;

        public Node PriceStates => _priceStates;

        public Node OldSpinsContainer => _oldSpinsContainer;

        /// <summary>
        /// FreeSpinsTxt, SpinsTxt and NewSpinsTxt read three different fields; the similar names do
        /// not make them share a field.
        /// </summary>
        public BitmapTextNode FreeSpinsTxt => _freeSpinsTxt;

        public BitmapTextNode SpinsTxt => _spinsTxt;

        public Node PriceContainer => _priceContainer;

        public BitmapTextNode PriceSpinTxt => _priceSpinTxt;

        public Node SpinsContainer => _spinsContainer;

        public BitmapTextNode NewSpinsTxt => _newSpinsTxt;

        /// <summary>
        /// SectorWin and FakeSectorValue read separate fields, and neither getter consults the
        /// other.
        /// </summary>
        public Node SectorWin => _sectorWin;

        public Node FakeSectorValue => _fakeSectorValue;

        /// <summary>
        /// The NormalWin getters keep the field group's order. Each property name is the field name
        /// with its leading underscore dropped and its first letter raised, so _normalWincoinsTxt
        /// gives NormalWincoinsTxt.
        /// </summary>
        public Node NormalWin => _normalWin;

        public BitmapTextNode NormalWinjackpotTxt => _normalWinjackpotTxt;

        public Node NormalWinXPDuration => _normalWinXPDuration;

        public BitmapTextNode NormalWinXPDurationtimerText => _normalWinXPDurationtimerText;

        public BitmapTextNode NormalWincoinsTxt => _normalWincoinsTxt;

        public BitmapTextNode NormalWinmultiplierTxt => _normalWinmultiplierTxt;

        /// <summary>
        /// The RedWin getters repeat the NormalWin pattern over the _redWin fields, in the same
        /// six-member order.
        /// </summary>
        public Node RedWin => _redWin;

        public BitmapTextNode RedWinjackpotTxt => _redWinjackpotTxt;

        public Node RedWinXPDuration => _redWinXPDuration;

        public BitmapTextNode RedWinXPDurationtimerText => _redWinXPDurationtimerText;

        public BitmapTextNode RedWincoinsTxt => _redWincoinsTxt;

        public BitmapTextNode RedWinmultiplierTxt => _redWinmultiplierTxt;

        /// <summary>
        /// FakeSector, InnerWheel and Sectors are plain Node getters with no group around them.
        /// </summary>
        public Node FakeSector => _fakeSector;

        public Node InnerWheel => _innerWheel;

        public Node Sectors => _sectors;

        /// <summary>
        /// The bonus getters follow the field order, index 0 first and then 15 downward, with six
        /// getters per index. BonusWin_0_new reads _bonusWin_0_new, so each property's field is
        /// found by adding an underscore and lowering the first letter.
        /// </summary>
        public Node BonusWin_0_new => _bonusWin_0_new;

        public BitmapTextNode BonusWin_0_newjackpotTxt => _bonusWin_0_newjackpotTxt;

        public Node BonusWin_0_newXPDuration => _bonusWin_0_newXPDuration;

        public BitmapTextNode BonusWin_0_newXPDurationtimerText => _bonusWin_0_newXPDurationtimerText;

        public BitmapTextNode BonusWin_0_newcoinsTxt => _bonusWin_0_newcoinsTxt;

        public BitmapTextNode BonusWin_0_newmultiplierTxt => _bonusWin_0_newmultiplierTxt;

        /// <summary>
        /// Index 15's getters come right after index 0's, as the fields do.
        /// </summary>
        public Node BonusWin_15_new => _bonusWin_15_new;

        public BitmapTextNode BonusWin_15_newjackpotTxt => _bonusWin_15_newjackpotTxt;

        public Node BonusWin_15_newXPDuration => _bonusWin_15_newXPDuration;

        public BitmapTextNode BonusWin_15_newXPDurationtimerText => _bonusWin_15_newXPDurationtimerText;

        public BitmapTextNode BonusWin_15_newcoinsTxt => _bonusWin_15_newcoinsTxt;

        public BitmapTextNode BonusWin_15_newmultiplierTxt => _bonusWin_15_newmultiplierTxt;

        public Node BonusWin_14_new => _bonusWin_14_new;

        public BitmapTextNode BonusWin_14_newjackpotTxt => _bonusWin_14_newjackpotTxt;

        public Node BonusWin_14_newXPDuration => _bonusWin_14_newXPDuration;

        public BitmapTextNode BonusWin_14_newXPDurationtimerText => _bonusWin_14_newXPDurationtimerText;

        public BitmapTextNode BonusWin_14_newcoinsTxt => _bonusWin_14_newcoinsTxt;

        public BitmapTextNode BonusWin_14_newmultiplierTxt => _bonusWin_14_newmultiplierTxt;

        public Node BonusWin_13_new => _bonusWin_13_new;

        public BitmapTextNode BonusWin_13_newjackpotTxt => _bonusWin_13_newjackpotTxt;

        public Node BonusWin_13_newXPDuration => _bonusWin_13_newXPDuration;

        public BitmapTextNode BonusWin_13_newXPDurationtimerText => _bonusWin_13_newXPDurationtimerText;

        public BitmapTextNode BonusWin_13_newcoinsTxt => _bonusWin_13_newcoinsTxt;

        public BitmapTextNode BonusWin_13_newmultiplierTxt => _bonusWin_13_newmultiplierTxt;

        public Node BonusWin_12_new => _bonusWin_12_new;

        public BitmapTextNode BonusWin_12_newjackpotTxt => _bonusWin_12_newjackpotTxt;

        public Node BonusWin_12_newXPDuration => _bonusWin_12_newXPDuration;

        public BitmapTextNode BonusWin_12_newXPDurationtimerText => _bonusWin_12_newXPDurationtimerText;

        public BitmapTextNode BonusWin_12_newcoinsTxt => _bonusWin_12_newcoinsTxt;

        public BitmapTextNode BonusWin_12_newmultiplierTxt => _bonusWin_12_newmultiplierTxt;

        public Node BonusWin_11_new => _bonusWin_11_new;

        public BitmapTextNode BonusWin_11_newjackpotTxt => _bonusWin_11_newjackpotTxt;

        public Node BonusWin_11_newXPDuration => _bonusWin_11_newXPDuration;

        public BitmapTextNode BonusWin_11_newXPDurationtimerText => _bonusWin_11_newXPDurationtimerText;

        public BitmapTextNode BonusWin_11_newcoinsTxt => _bonusWin_11_newcoinsTxt;

        public BitmapTextNode BonusWin_11_newmultiplierTxt => _bonusWin_11_newmultiplierTxt;

        public Node BonusWin_10_new => _bonusWin_10_new;

        public BitmapTextNode BonusWin_10_newjackpotTxt => _bonusWin_10_newjackpotTxt;

        public Node BonusWin_10_newXPDuration => _bonusWin_10_newXPDuration;

        public BitmapTextNode BonusWin_10_newXPDurationtimerText => _bonusWin_10_newXPDurationtimerText;

        public BitmapTextNode BonusWin_10_newcoinsTxt => _bonusWin_10_newcoinsTxt;

        public BitmapTextNode BonusWin_10_newmultiplierTxt => _bonusWin_10_newmultiplierTxt;

        public Node BonusWin_9_new => _bonusWin_9_new;

        public BitmapTextNode BonusWin_9_newjackpotTxt => _bonusWin_9_newjackpotTxt;

        public Node BonusWin_9_newXPDuration => _bonusWin_9_newXPDuration;

        public BitmapTextNode BonusWin_9_newXPDurationtimerText => _bonusWin_9_newXPDurationtimerText;

        public BitmapTextNode BonusWin_9_newcoinsTxt => _bonusWin_9_newcoinsTxt;

        public BitmapTextNode BonusWin_9_newmultiplierTxt => _bonusWin_9_newmultiplierTxt;

        public Node BonusWin_8_new => _bonusWin_8_new;

        public BitmapTextNode BonusWin_8_newjackpotTxt => _bonusWin_8_newjackpotTxt;

        public Node BonusWin_8_newXPDuration => _bonusWin_8_newXPDuration;

        public BitmapTextNode BonusWin_8_newXPDurationtimerText => _bonusWin_8_newXPDurationtimerText;

        public BitmapTextNode BonusWin_8_newcoinsTxt => _bonusWin_8_newcoinsTxt;

        public BitmapTextNode BonusWin_8_newmultiplierTxt => _bonusWin_8_newmultiplierTxt;

        /// <summary>
        /// Each index's XPDuration and XPDurationtimerText getters read two distinct fields,
        /// although one name contains the other.
        /// </summary>
        public Node BonusWin_7_new => _bonusWin_7_new;

        public BitmapTextNode BonusWin_7_newjackpotTxt => _bonusWin_7_newjackpotTxt;

        public Node BonusWin_7_newXPDuration => _bonusWin_7_newXPDuration;

        public BitmapTextNode BonusWin_7_newXPDurationtimerText => _bonusWin_7_newXPDurationtimerText;

        public BitmapTextNode BonusWin_7_newcoinsTxt => _bonusWin_7_newcoinsTxt;

        public BitmapTextNode BonusWin_7_newmultiplierTxt => _bonusWin_7_newmultiplierTxt;

        public Node BonusWin_6_new => _bonusWin_6_new;

        public BitmapTextNode BonusWin_6_newjackpotTxt => _bonusWin_6_newjackpotTxt;

        public Node BonusWin_6_newXPDuration => _bonusWin_6_newXPDuration;

        public BitmapTextNode BonusWin_6_newXPDurationtimerText => _bonusWin_6_newXPDurationtimerText;

        public BitmapTextNode BonusWin_6_newcoinsTxt => _bonusWin_6_newcoinsTxt;

        public BitmapTextNode BonusWin_6_newmultiplierTxt => _bonusWin_6_newmultiplierTxt;

        public Node BonusWin_5_new => _bonusWin_5_new;

        public BitmapTextNode BonusWin_5_newjackpotTxt => _bonusWin_5_newjackpotTxt;

        public Node BonusWin_5_newXPDuration => _bonusWin_5_newXPDuration;

        public BitmapTextNode BonusWin_5_newXPDurationtimerText => _bonusWin_5_newXPDurationtimerText;

        public BitmapTextNode BonusWin_5_newcoinsTxt => _bonusWin_5_newcoinsTxt;

        public BitmapTextNode BonusWin_5_newmultiplierTxt => _bonusWin_5_newmultiplierTxt;

        public Node BonusWin_4_new => _bonusWin_4_new;

        public BitmapTextNode BonusWin_4_newjackpotTxt => _bonusWin_4_newjackpotTxt;

        public Node BonusWin_4_newXPDuration => _bonusWin_4_newXPDuration;

        public BitmapTextNode BonusWin_4_newXPDurationtimerText => _bonusWin_4_newXPDurationtimerText;

        /// <summary>
        /// Like every getter above it, BonusWin_4_newcoinsTxt only returns its field,
        /// _bonusWin_4_newcoinsTxt.
        /// </summary>
        public BitmapTextNode BonusWin_4_newcoinsTxt => _bonusWin_4_newcoinsTxt;
    }
}
