/*
 * Holds references to the nodes of one scene in a partial class derived from Pulse.Scene.Node,
 * using protected fields for storage and public get-only properties to hand them out. Each field
 * is typed by the kind of node it points to: plain Node, ButtonNode, BitmapTextNode or
 * ProgressBarNode. Callers of the properties can therefore use button, text or progress-bar
 * members without casting. The fields start as null, as C# reference fields do. A property read
 * returns whatever its field holds at that moment, so a read made before a field is set yields
 * null.
 */
using Pulse.Scene;
using Pulse;

namespace Solrivex.FeaturePlugins.Dice.BaseViews
{
    public partial class DiceMainPageViewBase :  Pulse.Scene.Node
    {
        #region Internal Variables
        /// <summary>
        /// _root is the only field whose property has a different name: it is read through
        /// SceneRoot, so a search for a property called Root will not find it.
        /// </summary>
        protected Node _root;
		/// <summary>
		/// Typed as plain Node, like every field here whose name ends in States or Holder; code
		/// that needs members of a more specific node type has to cast the reference it gets.
		/// </summary>
		protected Node _modes;
		protected Node _soundsStates;
		protected Node _tutorialHolder;
		protected Node _tutorial;
		protected Node _panelDiceCollect;
		protected Node _winTooltip;
		protected Node _bonusTooltip;
		protected Node _yetiTooltip;
		protected Node _diceRollHolder;
		protected Node _figureHolder;
		/// <summary>
		/// Typed as ButtonNode rather than Node, so button members are reachable through
		/// YetiTooltipBtn without a cast; _closeBtn, _infoBtn, _rollBtn and the other button fields
		/// keep the same type.
		/// </summary>
		protected ButtonNode _yetiTooltipBtn;
		/// <summary>
		/// Twenty-four sectors, indexed 0 to 23, each own exactly eight consecutive fields. They
		/// are declared in pairs whose indices add up to 23 (0 with 23, 1 with 22, on to 11 with
		/// 12), so declaration order is not index order; find a sector by the number in its name,
		/// not by its position in this list.
		/// </summary>
		protected Node _sector_0;
		/// <summary>
		/// Each per-sector field name is the sector field name with further words run on without
		/// separators. Every sector's eight fields differ only in that suffix: playingFigureHolder,
		/// sectorPrizeStates, sectorPrizeStatesprizeStates, coinPrizeText, cakeMultiplierText,
		/// doubleChargeTimerText and sectorColorStates.
		/// </summary>
		protected Node _sector_0playingFigureHolder;
		protected Node _sector_0sectorPrizeStates;
		protected Node _sector_0sectorPrizeStatesprizeStates;
		/// <summary>
		/// Three of each sector's eight fields are BitmapTextNode, so a caller can set their text
		/// directly; the other five per-sector fields are plain Node.
		/// </summary>
		protected BitmapTextNode _sector_0sectorPrizeStatesprizeStatescoinPrizeText;
		protected BitmapTextNode _sector_0sectorPrizeStatesprizeStatescakeMultiplierText;
		protected BitmapTextNode _sector_0sectorPrizeStatesprizeStatesdoubleChargeTimerText;
		protected Node _sector_0sectorColorStates;
		/// <summary>
		/// Sector 23 comes straight after sector 0, as the partner in the first pair whose indices
		/// sum to 23.
		/// </summary>
		protected Node _sector_23;
		protected Node _sector_23playingFigureHolder;
		protected Node _sector_23sectorPrizeStates;
		protected Node _sector_23sectorPrizeStatesprizeStates;
		protected BitmapTextNode _sector_23sectorPrizeStatesprizeStatescoinPrizeText;
		protected BitmapTextNode _sector_23sectorPrizeStatesprizeStatescakeMultiplierText;
		protected BitmapTextNode _sector_23sectorPrizeStatesprizeStatesdoubleChargeTimerText;
		protected Node _sector_23sectorColorStates;
		protected Node _sector_1;
		protected Node _sector_1playingFigureHolder;
		protected Node _sector_1sectorPrizeStates;
		protected Node _sector_1sectorPrizeStatesprizeStates;
		protected BitmapTextNode _sector_1sectorPrizeStatesprizeStatescoinPrizeText;
		protected BitmapTextNode _sector_1sectorPrizeStatesprizeStatescakeMultiplierText;
		protected BitmapTextNode _sector_1sectorPrizeStatesprizeStatesdoubleChargeTimerText;
		protected Node _sector_1sectorColorStates;
		/// <summary>
		/// Sector 22 follows sector 1 (1 + 22 = 23) and uses the same eight suffixes in the same
		/// order.
		/// </summary>
		protected Node _sector_22;
		protected Node _sector_22playingFigureHolder;
		protected Node _sector_22sectorPrizeStates;
		protected Node _sector_22sectorPrizeStatesprizeStates;
		protected BitmapTextNode _sector_22sectorPrizeStatesprizeStatescoinPrizeText;
		protected BitmapTextNode _sector_22sectorPrizeStatesprizeStatescakeMultiplierText;
		protected BitmapTextNode _sector_22sectorPrizeStatesprizeStatesdoubleChargeTimerText;
		protected Node _sector_22sectorColorStates;
		protected Node _sector_2;
		protected Node _sector_2playingFigureHolder;
		protected Node _sector_2sectorPrizeStates;
		protected Node _sector_2sectorPrizeStatesprizeStates;
		protected BitmapTextNode _sector_2sectorPrizeStatesprizeStatescoinPrizeText;
		protected BitmapTextNode _sector_2sectorPrizeStatesprizeStatescakeMultiplierText;
		protected BitmapTextNode _sector_2sectorPrizeStatesprizeStatesdoubleChargeTimerText;
		protected Node _sector_2sectorColorStates;
		protected Node _sector_21;
		protected Node _sector_21playingFigureHolder;
		protected Node _sector_21sectorPrizeStates;
		protected Node _sector_21sectorPrizeStatesprizeStates;
		protected BitmapTextNode _sector_21sectorPrizeStatesprizeStatescoinPrizeText;
		protected BitmapTextNode _sector_21sectorPrizeStatesprizeStatescakeMultiplierText;
		protected BitmapTextNode _sector_21sectorPrizeStatesprizeStatesdoubleChargeTimerText;
		protected Node _sector_21sectorColorStates;
		protected Node _sector_3;
		protected Node _sector_3playingFigureHolder;
		protected Node _sector_3sectorPrizeStates;
		protected Node _sector_3sectorPrizeStatesprizeStates;
		protected BitmapTextNode _sector_3sectorPrizeStatesprizeStatescoinPrizeText;
		protected BitmapTextNode _sector_3sectorPrizeStatesprizeStatescakeMultiplierText;
		protected BitmapTextNode _sector_3sectorPrizeStatesprizeStatesdoubleChargeTimerText;
		protected Node _sector_3sectorColorStates;
		protected Node _sector_20;
		protected Node _sector_20playingFigureHolder;
		protected Node _sector_20sectorPrizeStates;
		protected Node _sector_20sectorPrizeStatesprizeStates;
		protected BitmapTextNode _sector_20sectorPrizeStatesprizeStatescoinPrizeText;
		protected BitmapTextNode _sector_20sectorPrizeStatesprizeStatescakeMultiplierText;
		protected BitmapTextNode _sector_20sectorPrizeStatesprizeStatesdoubleChargeTimerText;
		protected Node _sector_20sectorColorStates;
		protected Node _sector_4;
		protected Node _sector_4playingFigureHolder;
		protected Node _sector_4sectorPrizeStates;
		protected Node _sector_4sectorPrizeStatesprizeStates;
		protected BitmapTextNode _sector_4sectorPrizeStatesprizeStatescoinPrizeText;
		protected BitmapTextNode _sector_4sectorPrizeStatesprizeStatescakeMultiplierText;
		protected BitmapTextNode _sector_4sectorPrizeStatesprizeStatesdoubleChargeTimerText;
		protected Node _sector_4sectorColorStates;
		protected Node _sector_19;
		protected Node _sector_19playingFigureHolder;
		protected Node _sector_19sectorPrizeStates;
		protected Node _sector_19sectorPrizeStatesprizeStates;
		protected BitmapTextNode _sector_19sectorPrizeStatesprizeStatescoinPrizeText;
		protected BitmapTextNode _sector_19sectorPrizeStatesprizeStatescakeMultiplierText;
		protected BitmapTextNode _sector_19sectorPrizeStatesprizeStatesdoubleChargeTimerText;
		protected Node _sector_19sectorColorStates;
		protected Node _sector_5;
		protected Node _sector_5playingFigureHolder;
		protected Node _sector_5sectorPrizeStates;
		protected Node _sector_5sectorPrizeStatesprizeStates;
		protected BitmapTextNode _sector_5sectorPrizeStatesprizeStatescoinPrizeText;
		protected BitmapTextNode _sector_5sectorPrizeStatesprizeStatescakeMultiplierText;
		protected BitmapTextNode _sector_5sectorPrizeStatesprizeStatesdoubleChargeTimerText;
		protected Node _sector_5sectorColorStates;
		/// <summary>
		/// _yetiHolder sits between sector 5 and sector 18 inside the run of sector fields, but it
		/// belongs to no sector's eight-field group despite its position.
		/// </summary>
		protected Node _yetiHolder;
		/// <summary>
		/// Sector 18 pairs with sector 5 (5 + 18 = 23); the alternation picks up again after
		/// _yetiHolder and continues 6, 17, 7, 16 and so on.
		/// </summary>
		protected Node _sector_18;
		protected Node _sector_18playingFigureHolder;
		protected Node _sector_18sectorPrizeStates;
		protected Node _sector_18sectorPrizeStatesprizeStates;
		protected BitmapTextNode _sector_18sectorPrizeStatesprizeStatescoinPrizeText;
		protected BitmapTextNode _sector_18sectorPrizeStatesprizeStatescakeMultiplierText;
		protected BitmapTextNode _sector_18sectorPrizeStatesprizeStatesdoubleChargeTimerText;
		protected Node _sector_18sectorColorStates;
		protected Node _sector_6;
		protected Node _sector_6playingFigureHolder;
		protected Node _sector_6sectorPrizeStates;
		protected Node _sector_6sectorPrizeStatesprizeStates;
		protected BitmapTextNode _sector_6sectorPrizeStatesprizeStatescoinPrizeText;
		protected BitmapTextNode _sector_6sectorPrizeStatesprizeStatescakeMultiplierText;
		protected BitmapTextNode _sector_6sectorPrizeStatesprizeStatesdoubleChargeTimerText;
		protected Node _sector_6sectorColorStates;
		protected Node _sector_17;
		protected Node _sector_17playingFigureHolder;
		protected Node _sector_17sectorPrizeStates;
		protected Node _sector_17sectorPrizeStatesprizeStates;
		protected BitmapTextNode _sector_17sectorPrizeStatesprizeStatescoinPrizeText;
		protected BitmapTextNode _sector_17sectorPrizeStatesprizeStatescakeMultiplierText;
		protected BitmapTextNode _sector_17sectorPrizeStatesprizeStatesdoubleChargeTimerText;
		protected Node _sector_17sectorColorStates;
		protected Node _sector_7;
		protected Node _sector_7playingFigureHolder;
		protected Node _sector_7sectorPrizeStates;
		protected Node _sector_7sectorPrizeStatesprizeStates;
		protected BitmapTextNode _sector_7sectorPrizeStatesprizeStatescoinPrizeText;
		protected BitmapTextNode _sector_7sectorPrizeStatesprizeStatescakeMultiplierText;
		protected BitmapTextNode _sector_7sectorPrizeStatesprizeStatesdoubleChargeTimerText;
		protected Node _sector_7sectorColorStates;
		protected Node _sector_16;
		protected Node _sector_16playingFigureHolder;
		protected Node _sector_16sectorPrizeStates;
		protected Node _sector_16sectorPrizeStatesprizeStates;
		protected BitmapTextNode _sector_16sectorPrizeStatesprizeStatescoinPrizeText;
		protected BitmapTextNode _sector_16sectorPrizeStatesprizeStatescakeMultiplierText;
		protected BitmapTextNode _sector_16sectorPrizeStatesprizeStatesdoubleChargeTimerText;
		protected Node _sector_16sectorColorStates;
		protected Node _sector_8;
		protected Node _sector_8playingFigureHolder;
		protected Node _sector_8sectorPrizeStates;
		protected Node _sector_8sectorPrizeStatesprizeStates;
		protected BitmapTextNode _sector_8sectorPrizeStatesprizeStatescoinPrizeText;
		protected BitmapTextNode _sector_8sectorPrizeStatesprizeStatescakeMultiplierText;
		protected BitmapTextNode _sector_8sectorPrizeStatesprizeStatesdoubleChargeTimerText;
		protected Node _sector_8sectorColorStates;
		protected Node _sector_15;
		protected Node _sector_15playingFigureHolder;
		protected Node _sector_15sectorPrizeStates;
		protected Node _sector_15sectorPrizeStatesprizeStates;
		protected BitmapTextNode _sector_15sectorPrizeStatesprizeStatescoinPrizeText;
		protected BitmapTextNode _sector_15sectorPrizeStatesprizeStatescakeMultiplierText;
		protected BitmapTextNode _sector_15sectorPrizeStatesprizeStatesdoubleChargeTimerText;
		protected Node _sector_15sectorColorStates;
		protected Node _sector_9;
		protected Node _sector_9playingFigureHolder;
		protected Node _sector_9sectorPrizeStates;
		protected Node _sector_9sectorPrizeStatesprizeStates;
		protected BitmapTextNode _sector_9sectorPrizeStatesprizeStatescoinPrizeText;
		protected BitmapTextNode _sector_9sectorPrizeStatesprizeStatescakeMultiplierText;
		protected BitmapTextNode _sector_9sectorPrizeStatesprizeStatesdoubleChargeTimerText;
		protected Node _sector_9sectorColorStates;
		protected Node _sector_14;
		protected Node _sector_14playingFigureHolder;
		protected Node _sector_14sectorPrizeStates;
		protected Node _sector_14sectorPrizeStatesprizeStates;
		protected BitmapTextNode _sector_14sectorPrizeStatesprizeStatescoinPrizeText;
		protected BitmapTextNode _sector_14sectorPrizeStatesprizeStatescakeMultiplierText;
		protected BitmapTextNode _sector_14sectorPrizeStatesprizeStatesdoubleChargeTimerText;
		protected Node _sector_14sectorColorStates;
		protected Node _sector_10;
		protected Node _sector_10playingFigureHolder;
		protected Node _sector_10sectorPrizeStates;
		protected Node _sector_10sectorPrizeStatesprizeStates;
		protected BitmapTextNode _sector_10sectorPrizeStatesprizeStatescoinPrizeText;
		protected BitmapTextNode _sector_10sectorPrizeStatesprizeStatescakeMultiplierText;
		protected BitmapTextNode _sector_10sectorPrizeStatesprizeStatesdoubleChargeTimerText;
		protected Node _sector_10sectorColorStates;
		protected Node _sector_13;
		protected Node _sector_13playingFigureHolder;
		protected Node _sector_13sectorPrizeStates;
		protected Node _sector_13sectorPrizeStatesprizeStates;
		protected BitmapTextNode _sector_13sectorPrizeStatesprizeStatescoinPrizeText;
		protected BitmapTextNode _sector_13sectorPrizeStatesprizeStatescakeMultiplierText;
		protected BitmapTextNode _sector_13sectorPrizeStatesprizeStatesdoubleChargeTimerText;
		protected Node _sector_13sectorColorStates;
		protected Node _sector_11;
		protected Node _sector_11playingFigureHolder;
		protected Node _sector_11sectorPrizeStates;
		protected Node _sector_11sectorPrizeStatesprizeStates;
		protected BitmapTextNode _sector_11sectorPrizeStatesprizeStatescoinPrizeText;
		protected BitmapTextNode _sector_11sectorPrizeStatesprizeStatescakeMultiplierText;
		protected BitmapTextNode _sector_11sectorPrizeStatesprizeStatesdoubleChargeTimerText;
		protected Node _sector_11sectorColorStates;
		/// <summary>
		/// Sector 12 closes the run, pairing with 11 (11 + 12 = 23); the fields after it are no
		/// longer grouped by sector.
		/// </summary>
		protected Node _sector_12;
		protected Node _sector_12playingFigureHolder;
		protected Node _sector_12sectorPrizeStates;
		protected Node _sector_12sectorPrizeStatesprizeStates;
		protected BitmapTextNode _sector_12sectorPrizeStatesprizeStatescoinPrizeText;
		protected BitmapTextNode _sector_12sectorPrizeStatesprizeStatescakeMultiplierText;
		protected BitmapTextNode _sector_12sectorPrizeStatesprizeStatesdoubleChargeTimerText;
		protected Node _sector_12sectorColorStates;
		/// <summary>
		/// The timer has a plain Node for its states and a separate BitmapTextNode, _timerText, for
		/// its text, so changing one does not touch the other reference.
		/// </summary>
		protected Node _timerStates;
		protected BitmapTextNode _timerText;
		/// <summary>
		/// Three ButtonNode fields are declared together here, so these buttons can be used without
		/// a cast when they are read.
		/// </summary>
		protected ButtonNode _closeBtn;
		protected ButtonNode _infoBtn;
		protected ButtonNode _rollBtn;
		protected Node _btnItemHolder;
		protected Node _dicePartStates;
		protected Node _autoRollStates;
		/// <summary>
		/// _rollsTxt is the only text field in this block of dice and flask nodes; the fields
		/// around it are plain Node.
		/// </summary>
		protected BitmapTextNode _rollsTxt;
		protected Node _flaskProgressStates;
		protected Node _flaskItemHolder;
		protected Node _flaskPartStates;
		/// <summary>
		/// The only fields here typed ProgressBarNode are declared as a pair, _progressDefault and
		/// _progressGold, so progress-bar members can be used on them directly.
		/// </summary>
		protected ProgressBarNode _progressDefault;
		protected ProgressBarNode _progressGold;
		protected BitmapTextNode _doubleChargeTimer;
		protected ButtonNode _bonusTooltipBtn;
		/// <summary>
		/// Four mission holders, indexed 0 to 3, are separate fields rather than an array, so code
		/// that walks them has to name all four.
		/// </summary>
		protected Node _missionHolder_0;
		protected Node _missionHolder_1;
		protected Node _missionHolder_2;
		protected Node _missionHolder_3;
		protected ButtonNode _prizeTooltipBtn;
		protected Node _topPanelStates;
		protected BitmapTextNode _roundPrizeTxt;
		protected Node _grandPrizeController;
		protected Node _itemFieldSize;
		protected BitmapTextNode _amount;
		protected Node _boosterHolder;
		protected BitmapTextNode _grandPrizeTxt;
		protected Node _bgFieldSize;
		protected Node _pOStates;
		/// <summary>
		/// _buyPOBtnpriceTxt and _buyDCBtnpriceTxt use the same run-together naming as the sector
		/// fields: the text field name is the button field name with priceTxt appended.
		/// </summary>
		protected ButtonNode _buyPOBtn;
		protected BitmapTextNode _buyPOBtnpriceTxt;
		protected ButtonNode _buyDCBtn;
		protected BitmapTextNode _buyDCBtnpriceTxt;
		/// <summary>
		/// Names keep their casing as written, so _pOStates, _poTypeStates and _pO_amount differ in
		/// letter case and separators; C# is case-sensitive, so each reference must match the exact
		/// spelling.
		/// </summary>
		protected Node _poTypeStates;
		protected BitmapTextNode _poSaleText;
		protected BitmapTextNode _pO_amount;
		protected BitmapTextNode _dC_amount;
		/// <summary>
		/// _roundBtn is the last field declared; it is another ButtonNode and stands apart from the
		/// price and amount fields above it.
		/// </summary>
		protected ButtonNode _roundBtn;
        #endregion

        #region Public Variables
        /// <summary>
        /// SceneRoot returns _root. Every other property here takes its name from its field by
        /// dropping the leading underscore and raising the first letter.
        /// </summary>
        public Node SceneRoot
		{
			get { return _root; }
		}
		/// <summary>
		/// Get-only: outside code can read the node reference but cannot replace it. It can still
		/// change the node it receives, because the getter returns the same object the field holds.
		/// </summary>
		public Node Modes
		{
			get { return _modes; }
		}
		public Node SoundsStates
		{
			get { return _soundsStates; }
		}
		public Node TutorialHolder
		{
			get { return _tutorialHolder; }
		}
		public Node Tutorial
		{
			get { return _tutorial; }
		}
		public Node PanelDiceCollect
		{
			get { return _panelDiceCollect; }
		}
		public Node WinTooltip
		{
			get { return _winTooltip; }
		}
		public Node BonusTooltip
		{
			get { return _bonusTooltip; }
		}
		public Node YetiTooltip
		{
			get { return _yetiTooltip; }
		}
		public Node DiceRollHolder
		{
			get { return _diceRollHolder; }
		}
		public Node FigureHolder
		{
			get { return _figureHolder; }
		}
		/// <summary>
		/// Returns the ButtonNode-typed field, so callers get button members without casting; the
		/// result is null while _yetiTooltipBtn is unset.
		/// </summary>
		public ButtonNode YetiTooltipBtn
		{
			get { return _yetiTooltipBtn; }
		}
		/// <summary>
		/// The sector properties follow the fields' interleaved order (0, 23, 1, 22, …), eight per
		/// sector, each returning the matching _sector_N field.
		/// </summary>
		public Node Sector_0
		{
			get { return _sector_0; }
		}
		public Node Sector_0playingFigureHolder
		{
			get { return _sector_0playingFigureHolder; }
		}
		public Node Sector_0sectorPrizeStates
		{
			get { return _sector_0sectorPrizeStates; }
		}
		public Node Sector_0sectorPrizeStatesprizeStates
		{
			get { return _sector_0sectorPrizeStatesprizeStates; }
		}
		/// <summary>
		/// Returns a BitmapTextNode, so the caller can treat it as text at once; a null field comes
		/// back as null, which a caller writing text has to allow for.
		/// </summary>
		public BitmapTextNode Sector_0sectorPrizeStatesprizeStatescoinPrizeText
		{
			get { return _sector_0sectorPrizeStatesprizeStatescoinPrizeText; }
		}
		public BitmapTextNode Sector_0sectorPrizeStatesprizeStatescakeMultiplierText
		{
			get { return _sector_0sectorPrizeStatesprizeStatescakeMultiplierText; }
		}
		public BitmapTextNode Sector_0sectorPrizeStatesprizeStatesdoubleChargeTimerText
		{
			get { return _sector_0sectorPrizeStatesprizeStatesdoubleChargeTimerText; }
		}
		public Node Sector_0sectorColorStates
		{
			get { return _sector_0sectorColorStates; }
		}
		/// <summary>
		/// Sector 23's properties come right after sector 0's, mirroring the field list, so the
		/// properties for one index are not all next to those for the index before it.
		/// </summary>
		public Node Sector_23
		{
			get { return _sector_23; }
		}
		public Node Sector_23playingFigureHolder
		{
			get { return _sector_23playingFigureHolder; }
		}
		public Node Sector_23sectorPrizeStates
		{
			get { return _sector_23sectorPrizeStates; }
		}
		public Node Sector_23sectorPrizeStatesprizeStates
		{
			get { return _sector_23sectorPrizeStatesprizeStates; }
		}
		public BitmapTextNode Sector_23sectorPrizeStatesprizeStatescoinPrizeText
		{
			get { return _sector_23sectorPrizeStatesprizeStatescoinPrizeText; }
		}
		public BitmapTextNode Sector_23sectorPrizeStatesprizeStatescakeMultiplierText
		{
			get { return _sector_23sectorPrizeStatesprizeStatescakeMultiplierText; }
		}
		public BitmapTextNode Sector_23sectorPrizeStatesprizeStatesdoubleChargeTimerText
		{
			get { return _sector_23sectorPrizeStatesprizeStatesdoubleChargeTimerText; }
		}
		public Node Sector_23sectorColorStates
		{
			get { return _sector_23sectorColorStates; }
		}
		/// <summary>
		/// Sector 1's group starts with the sector node itself, followed by its seven child
		/// references in the shared suffix order.
		/// </summary>
		public Node Sector_1
		{
			get { return _sector_1; }
		}
		public Node Sector_1playingFigureHolder
		{
			get { return _sector_1playingFigureHolder; }
		}
		public Node Sector_1sectorPrizeStates
		{
			get { return _sector_1sectorPrizeStates; }
		}
		public Node Sector_1sectorPrizeStatesprizeStates
		{
			get { return _sector_1sectorPrizeStatesprizeStates; }
		}
		public BitmapTextNode Sector_1sectorPrizeStatesprizeStatescoinPrizeText
		{
			get { return _sector_1sectorPrizeStatesprizeStatescoinPrizeText; }
		}
		public BitmapTextNode Sector_1sectorPrizeStatesprizeStatescakeMultiplierText
		{
			get { return _sector_1sectorPrizeStatesprizeStatescakeMultiplierText; }
		}
		public BitmapTextNode Sector_1sectorPrizeStatesprizeStatesdoubleChargeTimerText
		{
			get { return _sector_1sectorPrizeStatesprizeStatesdoubleChargeTimerText; }
		}
		public Node Sector_1sectorColorStates
		{
			get { return _sector_1sectorColorStates; }
		}
		/// <summary>
		/// Sector 22 pairs with sector 1 here as in the fields; adding a property for one sector
		/// without its partner breaks the alternation, though it has no effect on lookup.
		/// </summary>
		public Node Sector_22
		{
			get { return _sector_22; }
		}
		public Node Sector_22playingFigureHolder
		{
			get { return _sector_22playingFigureHolder; }
		}
		public Node Sector_22sectorPrizeStates
		{
			get { return _sector_22sectorPrizeStates; }
		}
		public Node Sector_22sectorPrizeStatesprizeStates
		{
			get { return _sector_22sectorPrizeStatesprizeStates; }
		}
		public BitmapTextNode Sector_22sectorPrizeStatesprizeStatescoinPrizeText
		{
			get { return _sector_22sectorPrizeStatesprizeStatescoinPrizeText; }
		}
		public BitmapTextNode Sector_22sectorPrizeStatesprizeStatescakeMultiplierText
		{
			get { return _sector_22sectorPrizeStatesprizeStatescakeMultiplierText; }
		}
		public BitmapTextNode Sector_22sectorPrizeStatesprizeStatesdoubleChargeTimerText
		{
			get { return _sector_22sectorPrizeStatesprizeStatesdoubleChargeTimerText; }
		}
		public Node Sector_22sectorColorStates
		{
			get { return _sector_22sectorColorStates; }
		}
		/// <summary>
		/// Sector 2's properties start the third pair, followed by sector 21's.
		/// </summary>
		public Node Sector_2
		{
			get { return _sector_2; }
		}
		public Node Sector_2playingFigureHolder
		{
			get { return _sector_2playingFigureHolder; }
		}
		public Node Sector_2sectorPrizeStates
		{
			get { return _sector_2sectorPrizeStates; }
		}
		public Node Sector_2sectorPrizeStatesprizeStates
		{
			get { return _sector_2sectorPrizeStatesprizeStates; }
		}
		public BitmapTextNode Sector_2sectorPrizeStatesprizeStatescoinPrizeText
		{
			get { return _sector_2sectorPrizeStatesprizeStatescoinPrizeText; }
		}
		public BitmapTextNode Sector_2sectorPrizeStatesprizeStatescakeMultiplierText
		{
			get { return _sector_2sectorPrizeStatesprizeStatescakeMultiplierText; }
		}
		public BitmapTextNode Sector_2sectorPrizeStatesprizeStatesdoubleChargeTimerText
		{
			get { return _sector_2sectorPrizeStatesprizeStatesdoubleChargeTimerText; }
		}
		public Node Sector_2sectorColorStates
		{
			get { return _sector_2sectorColorStates; }
		}
		/// <summary>
		/// Sector 21 pairs with sector 2 (2 + 21 = 23), and its group returns the eight _sector_21
		/// fields in suffix order.
		/// </summary>
		public Node Sector_21
		{
			get { return _sector_21; }
		}
		public Node Sector_21playingFigureHolder
		{
			get { return _sector_21playingFigureHolder; }
		}
		public Node Sector_21sectorPrizeStates
		{
			get { return _sector_21sectorPrizeStates; }
		}
		public Node Sector_21sectorPrizeStatesprizeStates
		{
			get { return _sector_21sectorPrizeStatesprizeStates; }
		}
		public BitmapTextNode Sector_21sectorPrizeStatesprizeStatescoinPrizeText
		{
			get { return _sector_21sectorPrizeStatesprizeStatescoinPrizeText; }
		}
		public BitmapTextNode Sector_21sectorPrizeStatesprizeStatescakeMultiplierText
		{
			get { return _sector_21sectorPrizeStatesprizeStatescakeMultiplierText; }
		}
		public BitmapTextNode Sector_21sectorPrizeStatesprizeStatesdoubleChargeTimerText
		{
			get { return _sector_21sectorPrizeStatesprizeStatesdoubleChargeTimerText; }
		}
		public Node Sector_21sectorColorStates
		{
			get { return _sector_21sectorColorStates; }
		}
		/// <summary>
		/// Sector 3's properties follow the same suffix order, with the three BitmapTextNode
		/// properties after the two nested state nodes.
		/// </summary>
		public Node Sector_3
		{
			get { return _sector_3; }
		}
		public Node Sector_3playingFigureHolder
		{
			get { return _sector_3playingFigureHolder; }
		}
		public Node Sector_3sectorPrizeStates
		{
			get { return _sector_3sectorPrizeStates; }
		}
		public Node Sector_3sectorPrizeStatesprizeStates
		{
			get { return _sector_3sectorPrizeStatesprizeStates; }
		}
		public BitmapTextNode Sector_3sectorPrizeStatesprizeStatescoinPrizeText
		{
			get { return _sector_3sectorPrizeStatesprizeStatescoinPrizeText; }
		}
		public BitmapTextNode Sector_3sectorPrizeStatesprizeStatescakeMultiplierText
		{
			get { return _sector_3sectorPrizeStatesprizeStatescakeMultiplierText; }
		}
		public BitmapTextNode Sector_3sectorPrizeStatesprizeStatesdoubleChargeTimerText
		{
			get { return _sector_3sectorPrizeStatesprizeStatesdoubleChargeTimerText; }
		}
		public Node Sector_3sectorColorStates
		{
			get { return _sector_3sectorColorStates; }
		}
		/// <summary>
		/// Sector 20 pairs with sector 3 (3 + 20 = 23).
		/// </summary>
		public Node Sector_20
		{
			get { return _sector_20; }
		}
		public Node Sector_20playingFigureHolder
		{
			get { return _sector_20playingFigureHolder; }
		}
		public Node Sector_20sectorPrizeStates
		{
			get { return _sector_20sectorPrizeStates; }
		}
		public Node Sector_20sectorPrizeStatesprizeStates
		{
			get { return _sector_20sectorPrizeStatesprizeStates; }
		}
		public BitmapTextNode Sector_20sectorPrizeStatesprizeStatescoinPrizeText
		{
			get { return _sector_20sectorPrizeStatesprizeStatescoinPrizeText; }
		}
		public BitmapTextNode Sector_20sectorPrizeStatesprizeStatescakeMultiplierText
		{
			get { return _sector_20sectorPrizeStatesprizeStatescakeMultiplierText; }
		}
		public BitmapTextNode Sector_20sectorPrizeStatesprizeStatesdoubleChargeTimerText
		{
			get { return _sector_20sectorPrizeStatesprizeStatesdoubleChargeTimerText; }
		}
		public Node Sector_20sectorColorStates
		{
			get { return _sector_20sectorColorStates; }
		}
		/// <summary>
		/// Sector 4's properties follow the same suffix order as its fields, starting with the
		/// sector node itself.
		/// </summary>
		public Node Sector_4
		{
			get { return _sector_4; }
		}
		public Node Sector_4playingFigureHolder
		{
			get { return _sector_4playingFigureHolder; }
		}
		public Node Sector_4sectorPrizeStates
		{
			get { return _sector_4sectorPrizeStates; }
		}
		/// <summary>
		/// Returns the plain Node _sector_4sectorPrizeStatesprizeStates; reading it before the
		/// field is set yields null, like every getter here.
		/// </summary>
		public Node Sector_4sectorPrizeStatesprizeStates
		{
			get { return _sector_4sectorPrizeStatesprizeStates; }
		}
		#endregion
	}
}
