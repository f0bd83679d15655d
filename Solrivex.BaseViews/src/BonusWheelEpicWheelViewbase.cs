/*
 * Holds references to the named nodes of a bonus wheel scene and hands them out through read-only
 * properties. The class is a partial class deriving from Node. Its protected fields have no
 * initializers, so each one holds null until some code assigns it. Derived classes read and write
 * the fields directly, while outside callers can only read them through the getters, which return
 * the field as it stands at call time. Most fields follow one repeated layout: a container Node,
 * then five members that append jackpotTxt, XPDuration, XPDurationtimerText, coinsTxt and
 * multiplierTxt to its name. That layout is used for a normal win, a red win and two series of
 * sixteen numbered bonus wins.
 */
using Pulse.Scene;

namespace Solrivex.BaseViews
{
    public partial class BonusWheelEpicWheelViewBase : Node
    {

    	/// <summary>
    	/// Backs SceneRoot rather than a property named Root. It is the one field here whose
    	/// property name is not simply the field name with the underscore dropped and the first
    	/// letter capitalized, so a search by field name will not find its property.
    	/// </summary>
    	protected Node _root;
    	/// <summary>
    	/// _modes and _lamps are typed only as Node, so code that reads them through Modes and
    	/// Lamps gets the base Node members and would need a cast for anything more specific.
    	/// </summary>
    	protected Node _modes;
    	protected Node _lamps;
    	/// <summary>
    	/// The only ButtonNode field. SpinBtn returns it with that same type, so callers can use
    	/// ButtonNode members without a cast.
    	/// </summary>
    	protected ButtonNode _spinBtn;
    	/// <summary>
    	/// From here to _newSpinsTxt, four plain Node fields (_priceStates, _oldSpinsContainer,
    	/// _priceContainer, _spinsContainer) are mixed with four BitmapTextNode fields. Each
    	/// matching property keeps the declared type of its field.
    	/// </summary>
    	protected Node _priceStates;
    	protected Node _oldSpinsContainer;
    	protected BitmapTextNode _freeSpinsTxt;
    	protected BitmapTextNode _spinsTxt;
    	protected Node _priceContainer;
    	protected BitmapTextNode _priceSpinTxt;
    	protected Node _spinsContainer;
    	protected BitmapTextNode _newSpinsTxt;
    	/// <summary>
    	/// _sectorWin and _fakeSectorValue are separate references from the normal and red win
    	/// groups that follow. Nothing in this class links them, so assigning one never changes
    	/// another.
    	/// </summary>
    	protected Node _sectorWin;
    	protected Node _fakeSectorValue;
    	/// <summary>
    	/// First use of the six-field layout: container Node, jackpotTxt text, XPDuration Node,
    	/// XPDurationtimerText text, coinsTxt text and multiplierTxt text. Only the timer text's
    	/// name extends another member's name, XPDuration. Of the six, four fields are
    	/// BitmapTextNode and two are Node.
    	/// </summary>
    	protected Node _normalWin;
    	protected BitmapTextNode _normalWinjackpotTxt;
    	protected Node _normalWinXPDuration;
    	protected BitmapTextNode _normalWinXPDurationtimerText;
    	protected BitmapTextNode _normalWincoinsTxt;
    	protected BitmapTextNode _normalWinmultiplierTxt;
    	/// <summary>
    	/// The red win group repeats the normal win layout field for field under the RedWin prefix.
    	/// Code written against one group can target the other by swapping the six references.
    	/// </summary>
    	protected Node _redWin;
    	protected BitmapTextNode _redWinjackpotTxt;
    	protected Node _redWinXPDuration;
    	protected BitmapTextNode _redWinXPDurationtimerText;
    	protected BitmapTextNode _redWincoinsTxt;
    	protected BitmapTextNode _redWinmultiplierTxt;
    	/// <summary>
    	/// _fakeSector, _innerWheel and _sectors are plain Node fields with no text fields
    	/// attached, unlike the win groups on either side of them.
    	/// </summary>
    	protected Node _fakeSector;
    	protected Node _innerWheel;
    	protected Node _sectors;
    	/// <summary>
    	/// Starts the "_new" bonus win series: sixteen groups of the same six fields, 96 fields in
    	/// all, ending at _bonusWin_1_newmultiplierTxt. Indices run 0, then 15 down to 1, so
    	/// declaration order is not index order.
    	/// </summary>
    	protected Node _bonusWin_0_new;
    	protected BitmapTextNode _bonusWin_0_newjackpotTxt;
    	protected Node _bonusWin_0_newXPDuration;
    	protected BitmapTextNode _bonusWin_0_newXPDurationtimerText;
    	protected BitmapTextNode _bonusWin_0_newcoinsTxt;
    	protected BitmapTextNode _bonusWin_0_newmultiplierTxt;
    	/// <summary>
    	/// Index 15 directly follows index 0. For an index k from 1 to 15, its group is the (17 −
    	/// k)th in the series: index 15 is second, index 8 is ninth, index 1 is sixteenth.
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
    	/// <summary>
    	/// In this series "_new" sits between the index and the member name, as in
    	/// _bonusWin_9_newcoinsTxt. Dropping "_new" names a field in the plain series instead.
    	/// </summary>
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
    	/// Index 1 closes the "_new" series. The plain series that follows starts again at index 0.
    	/// </summary>
    	protected Node _bonusWin_1_new;
    	protected BitmapTextNode _bonusWin_1_newjackpotTxt;
    	protected Node _bonusWin_1_newXPDuration;
    	protected BitmapTextNode _bonusWin_1_newXPDurationtimerText;
    	protected BitmapTextNode _bonusWin_1_newcoinsTxt;
    	protected BitmapTextNode _bonusWin_1_newmultiplierTxt;
    	/// <summary>
    	/// Starts the plain bonus win series with the same indices, order and six-field layout,
    	/// again 96 fields, ending at _bonusWin_1multiplierTxt. Here the member name follows the
    	/// index directly, as in _bonusWin_0coinsTxt. _bonusWin_0 and _bonusWin_0_new are distinct
    	/// fields, so assigning one leaves the other unchanged.
    	/// </summary>
    	protected Node _bonusWin_0;
    	protected BitmapTextNode _bonusWin_0jackpotTxt;
    	protected Node _bonusWin_0XPDuration;
    	protected BitmapTextNode _bonusWin_0XPDurationtimerText;
    	protected BitmapTextNode _bonusWin_0coinsTxt;
    	protected BitmapTextNode _bonusWin_0multiplierTxt;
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
    	/// <summary>
    	/// Index 9 here is the seventh group of the plain series, the same position that index 9
    	/// has in the "_new" series. The two series can therefore be matched group for group by
    	/// position as well as by index.
    	/// </summary>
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
    	/// Index 1 ends the plain series. Its six fields are the last ones that follow the win
    	/// layout.
    	/// </summary>
    	protected Node _bonusWin_1;
    	protected BitmapTextNode _bonusWin_1jackpotTxt;
    	protected Node _bonusWin_1XPDuration;
    	protected BitmapTextNode _bonusWin_1XPDurationtimerText;
    	protected BitmapTextNode _bonusWin_1coinsTxt;
    	protected BitmapTextNode _bonusWin_1multiplierTxt;
    	/// <summary>
    	/// _flag and _flag_content are joined by an underscore before "content". The win groups
    	/// instead append member names with no separator.
    	/// </summary>
    	protected Node _flag;
    	protected Node _flag_content;
    	/// <summary>
    	/// _crmMultiplierTxt is a standalone text field. It belongs to no win group, so it is not
    	/// one of the multiplierTxt fields in the groups above.
    	/// </summary>
    	protected BitmapTextNode _crmMultiplierTxt;

        /// <summary>
        /// Each getter below returns its field as is, with no null check and no lookup. Reading a
        /// property before its field is assigned gives null. Two reads give the same reference as
        /// long as the field has not been reassigned. None of these properties has a setter, so
        /// only this class and its subclasses can replace the stored references.
        /// </summary>
        public Node SceneRoot { get { return _root; } }
        public Node Modes { get { return _modes; } }
        public Node Lamps { get { return _lamps; } }
        public ButtonNode SpinBtn { get { return _spinBtn; } }
        public Node PriceStates { get { return _priceStates; } }
        public Node OldSpinsContainer { get { return _oldSpinsContainer; } }
        /// <summary>
        /// FreeSpinsTxt, SpinsTxt, PriceSpinTxt and NewSpinsTxt each return a different
        /// BitmapTextNode field. Updating one text leaves the others as they were.
        /// </summary>
        public BitmapTextNode FreeSpinsTxt { get { return _freeSpinsTxt; } }
        public BitmapTextNode SpinsTxt { get { return _spinsTxt; } }
        public Node PriceContainer { get { return _priceContainer; } }
        public BitmapTextNode PriceSpinTxt { get { return _priceSpinTxt; } }
        public Node SpinsContainer { get { return _spinsContainer; } }
        public BitmapTextNode NewSpinsTxt { get { return _newSpinsTxt; } }
        /// <summary>
        /// SectorWin and FakeSectorValue return their fields independently of the NormalWin and
        /// RedWin groups below. Nothing here keeps them in step.
        /// </summary>
        public Node SectorWin { get { return _sectorWin; } }
        public Node FakeSectorValue { get { return _fakeSectorValue; } }
        public Node NormalWin { get { return _normalWin; } }
        /// <summary>
        /// The NormalWin member properties keep the field's lowercase member names, as in
        /// NormalWinjackpotTxt rather than NormalWinJackpotTxt. Callers must match that exact
        /// casing.
        /// </summary>
        public BitmapTextNode NormalWinjackpotTxt { get { return _normalWinjackpotTxt; } }
        public Node NormalWinXPDuration { get { return _normalWinXPDuration; } }
        public BitmapTextNode NormalWinXPDurationtimerText { get { return _normalWinXPDurationtimerText; } }
        public BitmapTextNode NormalWincoinsTxt { get { return _normalWincoinsTxt; } }
        public BitmapTextNode NormalWinmultiplierTxt { get { return _normalWinmultiplierTxt; } }
        /// <summary>
        /// The RedWin properties mirror the six NormalWin properties one for one, with the same
        /// lowercase member names after the prefix.
        /// </summary>
        public Node RedWin { get { return _redWin; } }
        public BitmapTextNode RedWinjackpotTxt { get { return _redWinjackpotTxt; } }
        public Node RedWinXPDuration { get { return _redWinXPDuration; } }
        public BitmapTextNode RedWinXPDurationtimerText { get { return _redWinXPDurationtimerText; } }
        public BitmapTextNode RedWincoinsTxt { get { return _redWincoinsTxt; } }
        public BitmapTextNode RedWinmultiplierTxt { get { return _redWinmultiplierTxt; } }
        /// <summary>
        /// FakeSector, InnerWheel and Sectors return plain Node references. These have no text
        /// properties paired with them.
        /// </summary>
        public Node FakeSector { get { return _fakeSector; } }
        public Node InnerWheel { get { return _innerWheel; } }
        public Node Sectors { get { return _sectors; } }
        /// <summary>
        /// The properties for the "_new" series follow the field order, index 0 first and then 15
        /// downward, with six properties per index. Names keep the inner underscores, as in
        /// BonusWin_0_newcoinsTxt.
        /// </summary>
        public Node BonusWin_0_new { get { return _bonusWin_0_new; } }
        public BitmapTextNode BonusWin_0_newjackpotTxt { get { return _bonusWin_0_newjackpotTxt; } }
        public Node BonusWin_0_newXPDuration { get { return _bonusWin_0_newXPDuration; } }
        public BitmapTextNode BonusWin_0_newXPDurationtimerText { get { return _bonusWin_0_newXPDurationtimerText; } }
        public BitmapTextNode BonusWin_0_newcoinsTxt { get { return _bonusWin_0_newcoinsTxt; } }
        public BitmapTextNode BonusWin_0_newmultiplierTxt { get { return _bonusWin_0_newmultiplierTxt; } }
        public Node BonusWin_15_new { get { return _bonusWin_15_new; } }
        public BitmapTextNode BonusWin_15_newjackpotTxt { get { return _bonusWin_15_newjackpotTxt; } }
        public Node BonusWin_15_newXPDuration { get { return _bonusWin_15_newXPDuration; } }
        public BitmapTextNode BonusWin_15_newXPDurationtimerText { get { return _bonusWin_15_newXPDurationtimerText; } }
        public BitmapTextNode BonusWin_15_newcoinsTxt { get { return _bonusWin_15_newcoinsTxt; } }
        public BitmapTextNode BonusWin_15_newmultiplierTxt { get { return _bonusWin_15_newmultiplierTxt; } }
        public Node BonusWin_14_new { get { return _bonusWin_14_new; } }
        public BitmapTextNode BonusWin_14_newjackpotTxt { get { return _bonusWin_14_newjackpotTxt; } }
        public Node BonusWin_14_newXPDuration { get { return _bonusWin_14_newXPDuration; } }
        public BitmapTextNode BonusWin_14_newXPDurationtimerText { get { return _bonusWin_14_newXPDurationtimerText; } }
        public BitmapTextNode BonusWin_14_newcoinsTxt { get { return _bonusWin_14_newcoinsTxt; } }
        public BitmapTextNode BonusWin_14_newmultiplierTxt { get { return _bonusWin_14_newmultiplierTxt; } }
        /// <summary>
        /// The index 13 group is the fourth in the series by the 17 − k rule (17 − 13 = 4). Its six
        /// properties follow the same order as its fields.
        /// </summary>
        public Node BonusWin_13_new { get { return _bonusWin_13_new; } }
        public BitmapTextNode BonusWin_13_newjackpotTxt { get { return _bonusWin_13_newjackpotTxt; } }
        public Node BonusWin_13_newXPDuration { get { return _bonusWin_13_newXPDuration; } }
        public BitmapTextNode BonusWin_13_newXPDurationtimerText { get { return _bonusWin_13_newXPDurationtimerText; } }
        public BitmapTextNode BonusWin_13_newcoinsTxt { get { return _bonusWin_13_newcoinsTxt; } }
        public BitmapTextNode BonusWin_13_newmultiplierTxt { get { return _bonusWin_13_newmultiplierTxt; } }
        public Node BonusWin_12_new { get { return _bonusWin_12_new; } }
        public BitmapTextNode BonusWin_12_newjackpotTxt { get { return _bonusWin_12_newjackpotTxt; } }
        public Node BonusWin_12_newXPDuration { get { return _bonusWin_12_newXPDuration; } }
        public BitmapTextNode BonusWin_12_newXPDurationtimerText { get { return _bonusWin_12_newXPDurationtimerText; } }
        public BitmapTextNode BonusWin_12_newcoinsTxt { get { return _bonusWin_12_newcoinsTxt; } }
        public BitmapTextNode BonusWin_12_newmultiplierTxt { get { return _bonusWin_12_newmultiplierTxt; } }
        public Node BonusWin_11_new { get { return _bonusWin_11_new; } }
        public BitmapTextNode BonusWin_11_newjackpotTxt { get { return _bonusWin_11_newjackpotTxt; } }
        public Node BonusWin_11_newXPDuration { get { return _bonusWin_11_newXPDuration; } }
        public BitmapTextNode BonusWin_11_newXPDurationtimerText { get { return _bonusWin_11_newXPDurationtimerText; } }
        public BitmapTextNode BonusWin_11_newcoinsTxt { get { return _bonusWin_11_newcoinsTxt; } }
        public BitmapTextNode BonusWin_11_newmultiplierTxt { get { return _bonusWin_11_newmultiplierTxt; } }
        /// <summary>
        /// BonusWin_10_newXPDuration and BonusWin_10_newXPDurationtimerText return two different
        /// fields, one a Node and one a BitmapTextNode. A caller that needs both must read both
        /// properties.
        /// </summary>
        public Node BonusWin_10_new { get { return _bonusWin_10_new; } }
        public BitmapTextNode BonusWin_10_newjackpotTxt { get { return _bonusWin_10_newjackpotTxt; } }
        public Node BonusWin_10_newXPDuration { get { return _bonusWin_10_newXPDuration; } }
        public BitmapTextNode BonusWin_10_newXPDurationtimerText { get { return _bonusWin_10_newXPDurationtimerText; } }
        public BitmapTextNode BonusWin_10_newcoinsTxt { get { return _bonusWin_10_newcoinsTxt; } }
        public BitmapTextNode BonusWin_10_newmultiplierTxt { get { return _bonusWin_10_newmultiplierTxt; } }
        public Node BonusWin_9_new { get { return _bonusWin_9_new; } }
        public BitmapTextNode BonusWin_9_newjackpotTxt { get { return _bonusWin_9_newjackpotTxt; } }
        public Node BonusWin_9_newXPDuration { get { return _bonusWin_9_newXPDuration; } }
        public BitmapTextNode BonusWin_9_newXPDurationtimerText { get { return _bonusWin_9_newXPDurationtimerText; } }
        public BitmapTextNode BonusWin_9_newcoinsTxt { get { return _bonusWin_9_newcoinsTxt; } }
        public BitmapTextNode BonusWin_9_newmultiplierTxt { get { return _bonusWin_9_newmultiplierTxt; } }
        public Node BonusWin_8_new { get { return _bonusWin_8_new; } }
        public BitmapTextNode BonusWin_8_newjackpotTxt { get { return _bonusWin_8_newjackpotTxt; } }
        public Node BonusWin_8_newXPDuration { get { return _bonusWin_8_newXPDuration; } }
        public BitmapTextNode BonusWin_8_newXPDurationtimerText { get { return _bonusWin_8_newXPDurationtimerText; } }
        public BitmapTextNode BonusWin_8_newcoinsTxt { get { return _bonusWin_8_newcoinsTxt; } }
        public BitmapTextNode BonusWin_8_newmultiplierTxt { get { return _bonusWin_8_newmultiplierTxt; } }
        /// <summary>
        /// Index 7 is the tenth group (17 − 7 = 10), so its properties come after those for indices
        /// 0 and 15 through 8.
        /// </summary>
        public Node BonusWin_7_new { get { return _bonusWin_7_new; } }
        public BitmapTextNode BonusWin_7_newjackpotTxt { get { return _bonusWin_7_newjackpotTxt; } }
        public Node BonusWin_7_newXPDuration { get { return _bonusWin_7_newXPDuration; } }
        public BitmapTextNode BonusWin_7_newXPDurationtimerText { get { return _bonusWin_7_newXPDurationtimerText; } }
        public BitmapTextNode BonusWin_7_newcoinsTxt { get { return _bonusWin_7_newcoinsTxt; } }
        public BitmapTextNode BonusWin_7_newmultiplierTxt { get { return _bonusWin_7_newmultiplierTxt; } }
        public Node BonusWin_6_new { get { return _bonusWin_6_new; } }
        public BitmapTextNode BonusWin_6_newjackpotTxt { get { return _bonusWin_6_newjackpotTxt; } }
        public Node BonusWin_6_newXPDuration { get { return _bonusWin_6_newXPDuration; } }
        public BitmapTextNode BonusWin_6_newXPDurationtimerText { get { return _bonusWin_6_newXPDurationtimerText; } }
        public BitmapTextNode BonusWin_6_newcoinsTxt { get { return _bonusWin_6_newcoinsTxt; } }
        public BitmapTextNode BonusWin_6_newmultiplierTxt { get { return _bonusWin_6_newmultiplierTxt; } }
        public Node BonusWin_5_new { get { return _bonusWin_5_new; } }
        public BitmapTextNode BonusWin_5_newjackpotTxt { get { return _bonusWin_5_newjackpotTxt; } }
        public Node BonusWin_5_newXPDuration { get { return _bonusWin_5_newXPDuration; } }
        public BitmapTextNode BonusWin_5_newXPDurationtimerText { get { return _bonusWin_5_newXPDurationtimerText; } }
        public BitmapTextNode BonusWin_5_newcoinsTxt { get { return _bonusWin_5_newcoinsTxt; } }
        public BitmapTextNode BonusWin_5_newmultiplierTxt { get { return _bonusWin_5_newmultiplierTxt; } }
        /// <summary>
        /// The index 4 group is the thirteenth (17 − 4 = 13). Its container property returns
        /// _bonusWin_4_new, not the plain _bonusWin_4.
        /// </summary>
        public Node BonusWin_4_new { get { return _bonusWin_4_new; } }
        public BitmapTextNode BonusWin_4_newjackpotTxt { get { return _bonusWin_4_newjackpotTxt; } }
        public Node BonusWin_4_newXPDuration { get { return _bonusWin_4_newXPDuration; } }
        public BitmapTextNode BonusWin_4_newXPDurationtimerText { get { return _bonusWin_4_newXPDurationtimerText; } }
        /// <summary>
        /// Returns the coins text of the index 4 "_new" group. It is a different field from
        /// _bonusWin_4coinsTxt in the plain series, though the two names differ only by "_new".
        /// </summary>
        public BitmapTextNode BonusWin_4_newcoinsTxt { get { return _bonusWin_4_newcoinsTxt; } }
    }
}
