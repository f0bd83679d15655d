/*
 * Turns one loaded scene tree into a view that game code drives by method calls and hears through
 * C# events. The constructor adds the passed root as a child. InitializeComponent then stores 65
 * named descendants in protected fields, parents before children, and only after the last lookup
 * subscribes a promoter to each of 15 buttons' Clicked events. Each dispatcher wraps a fixed name
 * in a new ParamEvent<string> and sends it to one stored node's StateMachine, either through
 * ContextMarshaller or, with _Sync and marshal=false, directly. A click runs its virtual promoter,
 * which logs and raises a parameterless event. Dispose detaches all 15 promoters first.
 */
using Pulse.Scene;
using Pulse;
using Pulse.Events;
using System;
using MetroLog;
using Solrivex.Common.View;
using Pulse.Components;


namespace Solrivex.FeaturePlugins.Words.BaseViews
{
	/// <summary>
	/// Base view over one scene tree. The constructor resolves every named element below "Modes"
	/// and throws if any is missing, so a view object that exists always has all its fields set.
	/// Public methods send named events to the state machines of those elements, and button clicks
	/// are re-raised as plain C# events.
	/// </summary>
	public class WildWordsViewBase : Node
    {
        /*
            ROOT
        */
		protected Node _root;	//parent=N/A, path=""

		/*
            MODES
        */
		protected Node _modes;	//parent=root, path="/Root/Modes"

		/*
            MODES/TUTORIAL
        */
		protected Node _tutorial;	//parent=modes, path="/Root/Modes/tutorial"

		/*
            MODES/TUTORIAL/TUTORIAL_0_CLOSE
        */
		protected ButtonNode _tutorial_0_close;	//parent=tutorial, path="/Root/Modes/tutorial/tutorial_0_close"

		/*
            MODES/SOUNDSCONTROLLER
        */
		protected Node _soundsController;	//parent=modes, path="/Root/Modes/soundsController"

		/*
            MODES/TOOLTIP
        */
		protected Node _tooltip;	//parent=modes, path="/Root/Modes/tooltip"

		/*
            MODES/GRANDPRIZETOOLTIPBTN
        */
		protected ButtonNode _grandPrizeTooltipBtn;	//parent=modes, path="/Root/Modes/grandPrizeTooltipBtn"

		/*
            MODES/BOARDREWARDTOOLTIPBTN
        */
		protected ButtonNode _boardRewardTooltipBtn;	//parent=modes, path="/Root/Modes/boardRewardTooltipBtn"

		/*
            MODES/TERMINALREWARDTOOLTIPBTN
        */
		protected ButtonNode _terminalRewardTooltipBtn;	//parent=modes, path="/Root/Modes/terminalRewardTooltipBtn"

		/*
            MODES/BAGSOPEN
        */
		protected Node _bagsOpen;	//parent=modes, path="/Root/Modes/bagsOpen"

		/*
            MODES/BAGSOPEN/BAGSANIMSTATES
        */
		protected Node _bagsAnimStates;	//parent=bagsOpen, path="/Root/Modes/bagsOpen/bagsAnimStates"

		/*
            MODES/BAGSOPEN/TILEFLY_2
        */
		protected Node _tileFly_2;	//parent=bagsOpen, path="/Root/Modes/bagsOpen/tileFly_2"

		/*
            MODES/BAGSOPEN/TILEFLY_2/BAGSOPENHOLDER_2
        */
		protected Node _bagsOpenHolder_2;	//parent=tileFly_2, path="/Root/Modes/bagsOpen/tileFly_2/bagsOpenHolder_2"

		/*
            MODES/BAGSOPEN/TILEFLY_0
        */
		protected Node _tileFly_0;	//parent=bagsOpen, path="/Root/Modes/bagsOpen/tileFly_0"

		/*
            MODES/BAGSOPEN/TILEFLY_0/BAGSOPENHOLDER_0
        */
		protected Node _bagsOpenHolder_0;	//parent=tileFly_0, path="/Root/Modes/bagsOpen/tileFly_0/bagsOpenHolder_0"

		/*
            MODES/BAGSOPEN/TILEFLY_1
        */
		protected Node _tileFly_1;	//parent=bagsOpen, path="/Root/Modes/bagsOpen/tileFly_1"

		/*
            MODES/BAGSOPEN/TILEFLY_1/BAGSOPENHOLDER_1
        */
		protected Node _bagsOpenHolder_1;	//parent=tileFly_1, path="/Root/Modes/bagsOpen/tileFly_1/bagsOpenHolder_1"

		/*
            MODES/PLAYTABLESTATES
        */
		protected Node _playTableStates;	//parent=modes, path="/Root/Modes/playTableStates"

		/*
            MODES/PLAYTABLESTATES/TABLEHOLDER_1
        */
		protected Node _tableHolder_1;	//parent=playTableStates, path="/Root/Modes/playTableStates/tableHolder_1"

		/*
            MODES/PLAYTABLESTATES/TABLEHOLDER_0
        */
		protected Node _tableHolder_0;	//parent=playTableStates, path="/Root/Modes/playTableStates/tableHolder_0"

		/*
            MODES/BLACKOUT
        */
		protected Node _blackout;	//parent=modes, path="/Root/Modes/blackout"

		/*
            MODES/PANELREWARDSTATES
        */
		protected Node _panelRewardStates;	//parent=modes, path="/Root/Modes/panelRewardStates"

		/*
            MODES/PANELREWARDSTATES/WORDREWARDSTATES
        */
		protected Node _wordRewardStates;	//parent=panelRewardStates, path="/Root/Modes/panelRewardStates/wordRewardStates"

		/*
            MODES/PANELREWARDSTATES/WORDREWARDSTATES/TERMINALHOLDER
        */
		protected Node _terminalHolder;	//parent=wordRewardStates, path="/Root/Modes/panelRewardStates/wordRewardStates/terminalHolder"

		/*
            MODES/PANELREWARDSTATES/WORDREWARDSTATES/TERMINALTEXT
        */
		protected Pulse.Scene.BitmapTextNode _terminalText;	//parent=wordRewardStates, path="/Root/Modes/panelRewardStates/wordRewardStates/TerminalText"

		/*
            MODES/PANELREWARDSTATES/WORDREWARDSTATES/TERMINALWINTEXT
        */
		protected Pulse.Scene.BitmapTextNode _terminalWinText;	//parent=wordRewardStates, path="/Root/Modes/panelRewardStates/wordRewardStates/TerminalWinText"

		/*
            MODES/INFOBTN
        */
		protected ButtonNode _infoBtn;	//parent=modes, path="/Root/Modes/infoBtn"

		/*
            MODES/CLOSEBTN
        */
		protected ButtonNode _closeBtn;	//parent=modes, path="/Root/Modes/closeBtn"

		/*
            MODES/GRANDPRIZETEXT
        */
		protected Pulse.Scene.BitmapTextNode _grandPrizeText;	//parent=modes, path="/Root/Modes/grandPrizeText"

		/*
            MODES/TIMERSTATES
        */
		protected Node _timerStates;	//parent=modes, path="/Root/Modes/timerStates"

		/*
            MODES/TIMERSTATES/TIMERTEXT
        */
		protected Pulse.Scene.BitmapTextNode _timerText;	//parent=timerStates, path="/Root/Modes/timerStates/timerText"

		/*
            MODES/BOARDWINTEXTSTATES
        */
		protected Node _boardWinTextStates;	//parent=modes, path="/Root/Modes/boardWinTextStates"

		/*
            MODES/BOARDWINTEXTSTATES/BOARDWINTEXT
        */
		protected Pulse.Scene.BitmapTextNode _boardWinText;	//parent=boardWinTextStates, path="/Root/Modes/boardWinTextStates/boardWinText"

		/*
            MODES/SELECTBOARDTEXT
        */
		protected Pulse.Scene.BitmapTextNode _selectBoardText;	//parent=modes, path="/Root/Modes/selectBoardText"

		/*
            MODES/PROGRESSBTN
        */
		protected ButtonNode _progressBtn;	//parent=modes, path="/Root/Modes/progressBtn"

		/*
            MODES/PROGRESSBTN/PROGRESSSTATES
        */
		protected Node _progressStates;	//parent=progressBtn, path="/Root/Modes/progressBtn/progressStates"

		/*
            MODES/PROGRESSBTN/PROGRESSSTATES/PRIZEBOXSTATE
        */
		protected Node _prizeBoxState;	//parent=progressStates, path="/Root/Modes/progressBtn/progressStates/prizeBoxState"

		/*
            MODES/PROGRESSBTN/PROGRESSSTATES/PRIZEBOXSTATE/GIFTHOLDER
        */
		protected Node _giftHolder;	//parent=prizeBoxState, path="/Root/Modes/progressBtn/progressStates/prizeBoxState/giftHolder"

		/*
            MODES/PROGRESSBTN/PROGRESSSTATES/PROGRESS_FILL
        */
		protected ProgressBarNode _progress_fill;	//parent=progressStates, path="/Root/Modes/progressBtn/progressStates/progress_fill"

		/*
            MODES/HOTDEALCONTROLLER
        */
		protected Node _hotDealController;	//parent=modes, path="/Root/Modes/hotDealController"

		/*
            MODES/HOTDEALCONTROLLER/AMOUNT_1
        */
		protected Pulse.Scene.BitmapTextNode _amount_1;	//parent=hotDealController, path="/Root/Modes/hotDealController/amount_1"

		/*
            MODES/HOTDEALCONTROLLER/AMOUNT
        */
		protected Pulse.Scene.BitmapTextNode _amount;	//parent=hotDealController, path="/Root/Modes/hotDealController/amount"

		/*
            MODES/HOTDEALCONTROLLER/BOOSTERHOLDER_1
        */
		protected Node _boosterHolder_1;	//parent=hotDealController, path="/Root/Modes/hotDealController/boosterHolder_1"

		/*
            MODES/HOTDEALCONTROLLER/BOOSTERHOLDER
        */
		protected Node _boosterHolder;	//parent=hotDealController, path="/Root/Modes/hotDealController/boosterHolder"

		/*
            MODES/HOTDEALCONTROLLER/SALETEXT
        */
		protected Pulse.Scene.BitmapTextNode _saleText;	//parent=hotDealController, path="/Root/Modes/hotDealController/saleText"

		/*
            MODES/HOTDEALCONTROLLER/COINSSALETEXT
        */
		protected Pulse.Scene.BitmapTextNode _coinsSaleText;	//parent=hotDealController, path="/Root/Modes/hotDealController/CoinsSaleText"

		/*
            MODES/HOTDEALCONTROLLER/LOYALTYTXT
        */
		protected Pulse.Scene.BitmapTextNode _loyaltyTxt;	//parent=hotDealController, path="/Root/Modes/hotDealController/loyaltyTxt"

		/*
            MODES/HOTDEALCONTROLLER/BUYBTN
        */
		protected ButtonNode _buyBtn;	//parent=hotDealController, path="/Root/Modes/hotDealController/buyBtn"

		/*
            MODES/HOTDEALCONTROLLER/BUYBTN/PRICETXT
        */
		protected Pulse.Scene.BitmapTextNode _priceTxt;	//parent=buyBtn, path="/Root/Modes/hotDealController/buyBtn/priceTxt"

		/*
            MODES/BAG_5_BTN
        */
		protected ButtonNode _bag_5_btn;	//parent=modes, path="/Root/Modes/bag_5_btn"

		/*
            MODES/BAG_5_BTN/BAG_5_BTNINDICATOR
        */
		protected Node _bag_5_btnindicator;	//parent=bag_5_btn, path="/Root/Modes/bag_5_btn/indicator"

		/*
            MODES/BAG_5_BTN/BAG_5_BTNINDICATOR/BAG_5_BTNINDICATOR_INDICATORTXT
        */
		protected Pulse.Scene.BitmapTextNode _bag_5_btnindicatorindicatorTxt;	//parent=indicator, path="/Root/Modes/bag_5_btn/indicator/indicatorTxt"

		/*
            MODES/BAG_4_BTN
        */
		protected ButtonNode _bag_4_btn;	//parent=modes, path="/Root/Modes/bag_4_btn"

		/*
            MODES/BAG_4_BTN/BAG_4_BTNINDICATOR
        */
		protected Node _bag_4_btnindicator;	//parent=bag_4_btn, path="/Root/Modes/bag_4_btn/indicator"

		/*
            MODES/BAG_4_BTN/BAG_4_BTNINDICATOR/BAG_4_BTNINDICATOR_INDICATORTXT
        */
		protected Pulse.Scene.BitmapTextNode _bag_4_btnindicatorindicatorTxt;	//parent=indicator, path="/Root/Modes/bag_4_btn/indicator/indicatorTxt"

		/*
            MODES/BAG_3_BTN
        */
		protected ButtonNode _bag_3_btn;	//parent=modes, path="/Root/Modes/bag_3_btn"

		/*
            MODES/BAG_3_BTN/BAG_3_BTNINDICATOR
        */
		protected Node _bag_3_btnindicator;	//parent=bag_3_btn, path="/Root/Modes/bag_3_btn/indicator"

		/*
            MODES/BAG_3_BTN/BAG_3_BTNINDICATOR/BAG_3_BTNINDICATOR_INDICATORTXT
        */
		protected Pulse.Scene.BitmapTextNode _bag_3_btnindicatorindicatorTxt;	//parent=indicator, path="/Root/Modes/bag_3_btn/indicator/indicatorTxt"

		/*
            MODES/BAG_2_BTN
        */
		protected ButtonNode _bag_2_btn;	//parent=modes, path="/Root/Modes/bag_2_btn"

		/*
            MODES/BAG_2_BTN/BAG_2_BTNINDICATOR
        */
		protected Node _bag_2_btnindicator;	//parent=bag_2_btn, path="/Root/Modes/bag_2_btn/indicator"

		/*
            MODES/BAG_2_BTN/BAG_2_BTNINDICATOR/BAG_2_BTNINDICATOR_INDICATORTXT
        */
		protected Pulse.Scene.BitmapTextNode _bag_2_btnindicatorindicatorTxt;	//parent=indicator, path="/Root/Modes/bag_2_btn/indicator/indicatorTxt"

		/*
            MODES/BAG_1_BTN
        */
		protected ButtonNode _bag_1_btn;	//parent=modes, path="/Root/Modes/bag_1_btn"

		/*
            MODES/BAG_1_BTN/BAG_1_BTNINDICATOR
        */
		protected Node _bag_1_btnindicator;	//parent=bag_1_btn, path="/Root/Modes/bag_1_btn/indicator"

		/*
            MODES/BAG_1_BTN/BAG_1_BTNINDICATOR/BAG_1_BTNINDICATOR_INDICATORTXT
        */
		protected Pulse.Scene.BitmapTextNode _bag_1_btnindicatorindicatorTxt;	//parent=indicator, path="/Root/Modes/bag_1_btn/indicator/indicatorTxt"

		/*
            MODES/BACKBOARDBTN
        */
		protected ButtonNode _backBoardBtn;	//parent=modes, path="/Root/Modes/backBoardBtn"

		/*
            MODES/NEXTBOARDBTN
        */
		protected ButtonNode _nextBoardBtn;	//parent=modes, path="/Root/Modes/nextBoardBtn"


		#region Properties For View Elements

        /// <summary>
        /// SceneRoot is the node passed to the constructor, now a child of this view. All
        /// properties are read-only and can be read from the moment the constructor returns.
        /// </summary>
        public Node SceneRoot { get { return _root; } }
        /// <summary>
        /// Every other lookup starts from this node or from a node found under it, and Modes_show
        /// and Modes_hide address its state machine.
        /// </summary>
        public Node Modes { get { return _modes; } }
        /// <summary>
        /// Target of the 15 tutorial_* dispatch pairs, and the search root for the single button
        /// Tutorial_0_close.
        /// </summary>
        public Node Tutorial { get { return _tutorial; } }
        /// <summary>
        /// Click source for tutorial_0_closeClicked; no dispatch method sends events to this
        /// button's state machine.
        /// </summary>
        public ButtonNode Tutorial_0_close { get { return _tutorial_0_close; } }
        /// <summary>
        /// State-machine target of the six soundsController_* dispatch pairs; nothing beneath it is
        /// resolved.
        /// </summary>
        public Node SoundsController { get { return _soundsController; } }
        /// <summary>
        /// Receives the ten tooltips_* events; this class resolves no child of it.
        /// </summary>
        public Node Tooltip { get { return _tooltip; } }
        /// <summary>
        /// Clicks surface as grandPrizeTooltipBtnClicked. Nothing in this class ties that click to
        /// tooltip_tooltips_grandPrize, so any such link lives in a subscriber or subclass.
        /// </summary>
        public ButtonNode GrandPrizeTooltipBtn { get { return _grandPrizeTooltipBtn; } }
        /// <summary>
        /// Click source for boardRewardTooltipBtnClicked, resolved directly under Modes and never
        /// sent state-machine events.
        /// </summary>
        public ButtonNode BoardRewardTooltipBtn { get { return _boardRewardTooltipBtn; } }
        /// <summary>
        /// Sits directly under Modes, apart from TerminalHolder and TerminalText, which are
        /// resolved two levels deeper under panelRewardStates and wordRewardStates.
        /// </summary>
        public ButtonNode TerminalRewardTooltipBtn { get { return _terminalRewardTooltipBtn; } }
        /// <summary>
        /// Search root for bagsAnimStates and the three tileFly nodes, and target of
        /// bags_start_open, bags_start_fly and empty.
        /// </summary>
        public Node BagsOpen { get { return _bagsOpen; } }
        /// <summary>
        /// Receives bag_1 to bag_5. It is a sibling of the tileFly nodes and has a state machine
        /// separate from theirs.
        /// </summary>
        public Node BagsAnimStates { get { return _bagsAnimStates; } }
        /// <summary>
        /// Resolved under bagsOpen and then used as the search root for BagsOpenHolder_2; takes
        /// tileFlyAnim and tileFlyDefault.
        /// </summary>
        public Node TileFly_2 { get { return _tileFly_2; } }
        /// <summary>
        /// Looked up from tileFly_2 rather than from bagsOpen, and exposed with no dispatch
        /// methods.
        /// </summary>
        public Node BagsOpenHolder_2 { get { return _bagsOpenHolder_2; } }
        /// <summary>
        /// Resolved after tileFly_2 even though its suffix is lower. The suffixes set no order;
        /// lookup order only decides which exception comes first when several names are missing.
        /// </summary>
        public Node TileFly_0 { get { return _tileFly_0; } }
        /// <summary>
        /// Child of tileFly_0, exposed read-only and never sent events.
        /// </summary>
        public Node BagsOpenHolder_0 { get { return _bagsOpenHolder_0; } }
        /// <summary>
        /// Third tileFly node; the same two event strings sent to tileFly_0 and tileFly_2 reach
        /// this node's own state machine.
        /// </summary>
        public Node TileFly_1 { get { return _tileFly_1; } }
        /// <summary>
        /// Its lookup needs TileFly_1 to have succeeded first, since that node is the search root.
        /// </summary>
        public Node BagsOpenHolder_1 { get { return _bagsOpenHolder_1; } }
        /// <summary>
        /// Receives anim and default, and is the search root for both table holders.
        /// </summary>
        public Node PlayTableStates { get { return _playTableStates; } }
        /// <summary>
        /// Looked up before TableHolder_0 and only exposed, with no dispatch methods.
        /// </summary>
        public Node TableHolder_1 { get { return _tableHolder_1; } }
        /// <summary>
        /// Second child of playTableStates; like its sibling, this class sends it nothing.
        /// </summary>
        public Node TableHolder_0 { get { return _tableHolder_0; } }
        /// <summary>
        /// Takes blackout_turn_on, blackout_turn_off and blackout_off as three unrelated strings;
        /// this class maps none of them to another.
        /// </summary>
        public Node Blackout { get { return _blackout; } }
        /// <summary>
        /// Receives the four *_panel events and is the search root for wordRewardStates.
        /// </summary>
        public Node PanelRewardStates { get { return _panelRewardStates; } }
        /// <summary>
        /// Search root for TerminalHolder, TerminalText and TerminalWinText; takes anim_in,
        /// anim_out and static.
        /// </summary>
        public Node WordRewardStates { get { return _wordRewardStates; } }
        /// <summary>
        /// Plain Node under wordRewardStates, exposed without events.
        /// </summary>
        public Node TerminalHolder { get { return _terminalHolder; } }
        /// <summary>
        /// Resolved by the capitalised scene name "TerminalText"; this class never writes its text.
        /// </summary>
        public Pulse.Scene.BitmapTextNode TerminalText { get { return _terminalText; } }
        /// <summary>
        /// Also capitalised in the scene; the field name and the scene name differ only in the
        /// first letter.
        /// </summary>
        public Pulse.Scene.BitmapTextNode TerminalWinText { get { return _terminalWinText; } }
        /// <summary>
        /// Click source for infoBtnClicked; the view sends this button no state-machine events.
        /// </summary>
        public ButtonNode InfoBtn { get { return _infoBtn; } }
        /// <summary>
        /// The promoter for this button only logs and raises closeBtnClicked. This class closes or
        /// hides nothing when it is clicked.
        /// </summary>
        public ButtonNode CloseBtn { get { return _closeBtn; } }
        /// <summary>
        /// Text node directly under Modes whose text this class does not set.
        /// </summary>
        public Pulse.Scene.BitmapTextNode GrandPrizeText { get { return _grandPrizeText; } }
        /// <summary>
        /// Receives last_day_timer, hide_timer and default_timer, and is the search root for
        /// TimerText.
        /// </summary>
        public Node TimerStates { get { return _timerStates; } }
        /// <summary>
        /// Text node inside timerStates; its content is not set anywhere in this class.
        /// </summary>
        public Pulse.Scene.BitmapTextNode TimerText { get { return _timerText; } }
        /// <summary>
        /// Receives completed_reward and default_reward, and holds BoardWinText.
        /// </summary>
        public Node BoardWinTextStates { get { return _boardWinTextStates; } }
        /// <summary>
        /// Only node resolved under boardWinTextStates.
        /// </summary>
        public Pulse.Scene.BitmapTextNode BoardWinText { get { return _boardWinText; } }
        /// <summary>
        /// Text node resolved straight under Modes with no states node wrapped around it, unlike
        /// TimerText and BoardWinText.
        /// </summary>
        public Pulse.Scene.BitmapTextNode SelectBoardText { get { return _selectBoardText; } }
        /// <summary>
        /// At the same time a click source, the target of up, up2, progressBtn_show and
        /// progressBtn_hide, and the search root for progressStates.
        /// </summary>
        public ButtonNode ProgressBtn { get { return _progressBtn; } }
        /// <summary>
        /// Receives expand_progress, constrict_progress and default_progress on a state machine
        /// separate from the progress button above it.
        /// </summary>
        public Node ProgressStates { get { return _progressStates; } }
        /// <summary>
        /// Takes prize_anim and prize_default, and is the search root for GiftHolder.
        /// </summary>
        public Node PrizeBoxState { get { return _prizeBoxState; } }
        /// <summary>
        /// Deepest node on the progress branch, four levels below Modes; exposed without events.
        /// </summary>
        public Node GiftHolder { get { return _giftHolder; } }
        /// <summary>
        /// The one ProgressBarNode in the view; no method here sets its value.
        /// </summary>
        public ProgressBarNode Progress_fill { get { return _progress_fill; } }
        /// <summary>
        /// Receives the three hotDealController_booster_* events and is the search root for eight
        /// lookups, buyBtn among them.
        /// </summary>
        public Node HotDealController { get { return _hotDealController; } }
        /// <summary>
        /// Resolved before Amount; neither text node is written by this class.
        /// </summary>
        public Pulse.Scene.BitmapTextNode Amount_1 { get { return _amount_1; } }
        /// <summary>
        /// Second amount text node under hotDealController, searched by the bare name "amount".
        /// </summary>
        public Pulse.Scene.BitmapTextNode Amount { get { return _amount; } }
        /// <summary>
        /// Plain Node under hotDealController, resolved before BoosterHolder.
        /// </summary>
        public Node BoosterHolder_1 { get { return _boosterHolder_1; } }
        /// <summary>
        /// Booster holder without a suffix; no dispatch method targets it.
        /// </summary>
        public Node BoosterHolder { get { return _boosterHolder; } }
        /// <summary>
        /// Text node under hotDealController whose content this class leaves alone.
        /// </summary>
        public Pulse.Scene.BitmapTextNode SaleText { get { return _saleText; } }
        /// <summary>
        /// Its scene name starts with a capital C, like TerminalText, while the field starts lower
        /// case.
        /// </summary>
        public Pulse.Scene.BitmapTextNode CoinsSaleText { get { return _coinsSaleText; } }
        /// <summary>
        /// Text node kept under its scene name with the Txt ending, as are PriceTxt and the
        /// indicator texts.
        /// </summary>
        public Pulse.Scene.BitmapTextNode LoyaltyTxt { get { return _loyaltyTxt; } }
        /// <summary>
        /// Lives inside hotDealController, not directly under Modes. Clicks reach buyBtnClicked,
        /// and priceTxt is searched from this button.
        /// </summary>
        public ButtonNode BuyBtn { get { return _buyBtn; } }
        /// <summary>
        /// Searched from buyBtn, so it can only be resolved after BuyBtn is found.
        /// </summary>
        public Pulse.Scene.BitmapTextNode PriceTxt { get { return _priceTxt; } }
        /// <summary>
        /// First bag button resolved. Lookups run from 5 down to 1, so with bags 2 and 4 both
        /// missing, the exception names _bag_4_btn.
        /// </summary>
        public ButtonNode Bag_5_btn { get { return _bag_5_btn; } }
        /// <summary>
        /// Found under bag_5_btn by the plain name "indicator"; receives indicator_show and
        /// indicator_hide.
        /// </summary>
        public Node Bag_5_btnindicator { get { return _bag_5_btnindicator; } }
        /// <summary>
        /// Found under the bag 5 indicator as "indicatorTxt"; the field name joins the parent field
        /// name to the scene name.
        /// </summary>
        public Pulse.Scene.BitmapTextNode Bag_5_btnindicatorindicatorTxt { get { return _bag_5_btnindicatorindicatorTxt; } }
        /// <summary>
        /// Takes the same four event names as bag 5, on its own state machine.
        /// </summary>
        public ButtonNode Bag_4_btn { get { return _bag_4_btn; } }
        /// <summary>
        /// Indicator resolved under bag_4_btn, with its own show and hide dispatch pairs.
        /// </summary>
        public Node Bag_4_btnindicator { get { return _bag_4_btnindicator; } }
        /// <summary>
        /// Text under the bag 4 indicator; no method here writes it.
        /// </summary>
        public Pulse.Scene.BitmapTextNode Bag_4_btnindicatorindicatorTxt { get { return _bag_4_btnindicatorindicatorTxt; } }
        /// <summary>
        /// Middle bag button, resolved third among the five.
        /// </summary>
        public ButtonNode Bag_3_btn { get { return _bag_3_btn; } }
        /// <summary>
        /// Found by "indicator" under bag_3_btn, only after that button is found.
        /// </summary>
        public Node Bag_3_btnindicator { get { return _bag_3_btnindicator; } }
        /// <summary>
        /// Bag 3 indicator text, exposed read-only.
        /// </summary>
        public Pulse.Scene.BitmapTextNode Bag_3_btnindicatorindicatorTxt { get { return _bag_3_btnindicatorindicatorTxt; } }
        /// <summary>
        /// Bag 2 button; its clicks reach bag_2_btnClicked through Onbag_2_btnClicked.
        /// </summary>
        public ButtonNode Bag_2_btn { get { return _bag_2_btn; } }
        /// <summary>
        /// Bag 2 indicator, target of its own indicator_show and indicator_hide.
        /// </summary>
        public Node Bag_2_btnindicator { get { return _bag_2_btnindicator; } }
        /// <summary>
        /// Bag 2 indicator text, found under the bag 2 indicator.
        /// </summary>
        public Pulse.Scene.BitmapTextNode Bag_2_btnindicatorindicatorTxt { get { return _bag_2_btnindicatorindicatorTxt; } }
        /// <summary>
        /// Last bag button resolved; a missing bag_1_btn is reported only when every lookup before
        /// it succeeded.
        /// </summary>
        public ButtonNode Bag_1_btn { get { return _bag_1_btn; } }
        /// <summary>
        /// Bag 1 indicator, searched from bag_1_btn.
        /// </summary>
        public Node Bag_1_btnindicator { get { return _bag_1_btnindicator; } }
        /// <summary>
        /// Bag 1 indicator text, the last of the five indicatorTxt lookups.
        /// </summary>
        public Pulse.Scene.BitmapTextNode Bag_1_btnindicatorindicatorTxt { get { return _bag_1_btnindicatorindicatorTxt; } }
        /// <summary>
        /// Takes dis and up and raises backBoardBtnClicked; it is the second to last lookup.
        /// </summary>
        public ButtonNode BackBoardBtn { get { return _backBoardBtn; } }
        /// <summary>
        /// Last lookup in InitializeComponent; once it succeeds, the click subscriptions begin.
        /// </summary>
        public ButtonNode NextBoardBtn { get { return _nextBoardBtn; } }
        #endregion

		/// <summary>
		/// One static logger is shared by all instances. Lifecycle steps log at Trace level, while
		/// sent events and clicks log at Info level.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("WildWordsViewBase");
        #region Events

        /// <summary>
        /// Raised after the matching promoter has logged the click. Subscribers run on the same
        /// call as the button's Clicked event.
        /// </summary>
        public event Action tutorial_0_closeClicked;
        /// <summary>
        /// Raised by OngrandPrizeTooltipBtnClicked. It carries no arguments, so which event fires
        /// is the only sign of which button was clicked.
        /// </summary>
        public event Action grandPrizeTooltipBtnClicked;
        /// <summary>
        /// Raised from the board reward tooltip button's click through
        /// OnboardRewardTooltipBtnClicked.
        /// </summary>
        public event Action boardRewardTooltipBtnClicked;
        /// <summary>
        /// Raised from terminalRewardTooltipBtn's click; unrelated to TerminalText or
        /// TerminalHolder.
        /// </summary>
        public event Action terminalRewardTooltipBtnClicked;
        /// <summary>
        /// Raised when infoBtn is clicked; the view does nothing else in response.
        /// </summary>
        public event Action infoBtnClicked;
        /// <summary>
        /// Raised when closeBtn is clicked; what closing means is left to subscribers, since the
        /// view itself only logs.
        /// </summary>
        public event Action closeBtnClicked;
        /// <summary>
        /// Raised from progressBtn, the button that also carries its own state machine and the
        /// progressStates subtree.
        /// </summary>
        public event Action progressBtnClicked;
        /// <summary>
        /// Raised from buyBtn inside hotDealController.
        /// </summary>
        public event Action buyBtnClicked;
        /// <summary>
        /// One of five separate bag events; a click on bag 5 raises only this one.
        /// </summary>
        public event Action bag_5_btnClicked;
        /// <summary>
        /// Bag 4 click event, independent of the other four.
        /// </summary>
        public event Action bag_4_btnClicked;
        /// <summary>
        /// Bag 3 click event, raised by Onbag_3_btnClicked.
        /// </summary>
        public event Action bag_3_btnClicked;
        /// <summary>
        /// Bag 2 click event, raised by Onbag_2_btnClicked.
        /// </summary>
        public event Action bag_2_btnClicked;
        /// <summary>
        /// Bag 1 click event, raised by Onbag_1_btnClicked.
        /// </summary>
        public event Action bag_1_btnClicked;
        /// <summary>
        /// Raised from backBoardBtn whether or not dis was sent to it earlier; the promoter checks
        /// no state.
        /// </summary>
        public event Action backBoardBtnClicked;
        /// <summary>
        /// Raised from nextBoardBtn. Dispose does not clear subscribers of these events; it only
        /// stops the buttons from reaching the promoters.
        /// </summary>
        public event Action nextBoardBtnClicked;
        #endregion

		/// <summary>
		/// The root node's Game and ContentManager are passed to the base Node, so the view lives
		/// in the same game context as the scene it wraps.
		/// </summary>
		public WildWordsViewBase(Node root) : base(root.Game, root.ContentManager)
        {
 			// Runs after the base constructor has read root.Game and root.ContentManager, so a
 			// null root has already thrown NullReferenceException by this point.
 			Log.Trace("Constructor");
            // Copy the bounds before AddChild so the view covers the same area as the scene root
            // it now holds.
            BoundingRect = root.BoundingRect;
            // The root becomes part of this view's tree before any lookup. InitializeComponent
            // still searches from the root argument, not from the view.
            AddChild(root);
			// Lookups run after the root is attached. If a name is missing, a
			// ViewVerificationException escapes the constructor and no click handler has been
			// subscribed yet.
			InitializeComponent(root);
        }

		/// <summary>
		/// Only adds a trace line; lookups and click subscriptions were done in the constructor and
		/// are not repeated here.
		/// </summary>
		protected override void OnInitialize()
        {
 			// Logged before base.OnInitialize, so the trace line comes before whatever the base
 			// class does.
 			Log.Trace("OnInitialize");
            // Leaving this call out would skip Node's own initialization for the view.
            base.OnInitialize();
        }

		/// <summary>
		/// Click handlers stay attached through deinitialization and only Dispose removes them, so
		/// a deinitialized view can still raise its public events.
		/// </summary>
		protected override void OnDeinitialize()
        {
			// Logged at the same Trace level as the constructor, OnInitialize and Dispose lines,
			// so the log shows the lifecycle in order.
			Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }
		
        #region Initialization Methods

		/// <summary>
		/// Every lookup searches from the parent found just before it, not from the root. The order
		/// of the steps therefore matters: a parent must be resolved before its children. Scoping
		/// the search also keeps repeated names apart, such as "indicator" and "indicatorTxt",
		/// which appear under each of the five bag buttons.
		/// </summary>
		private void InitializeComponent(Node root)
        {
			_root = root;

			#region Elements Initialization

			// MODES
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");

			// MODES/TUTORIAL
            _tutorial = _modes.BfSearch<Node>("tutorial");
            if (_tutorial == null) throw new ViewVerificationException("Can not find field _tutorial");

			// MODES/TUTORIAL/TUTORIAL_0_CLOSE
            _tutorial_0_close = _tutorial.BfSearch<ButtonNode>("tutorial_0_close");
            if (_tutorial_0_close == null) throw new ViewVerificationException("Can not find field _tutorial_0_close");

			// MODES/SOUNDSCONTROLLER
            _soundsController = _modes.BfSearch<Node>("soundsController");
            if (_soundsController == null) throw new ViewVerificationException("Can not find field _soundsController");

			// MODES/TOOLTIP
            _tooltip = _modes.BfSearch<Node>("tooltip");
            if (_tooltip == null) throw new ViewVerificationException("Can not find field _tooltip");

			// MODES/GRANDPRIZETOOLTIPBTN
            _grandPrizeTooltipBtn = _modes.BfSearch<ButtonNode>("grandPrizeTooltipBtn");
            if (_grandPrizeTooltipBtn == null) throw new ViewVerificationException("Can not find field _grandPrizeTooltipBtn");

			// MODES/BOARDREWARDTOOLTIPBTN
            _boardRewardTooltipBtn = _modes.BfSearch<ButtonNode>("boardRewardTooltipBtn");
            if (_boardRewardTooltipBtn == null) throw new ViewVerificationException("Can not find field _boardRewardTooltipBtn");

			// MODES/TERMINALREWARDTOOLTIPBTN
            _terminalRewardTooltipBtn = _modes.BfSearch<ButtonNode>("terminalRewardTooltipBtn");
            if (_terminalRewardTooltipBtn == null) throw new ViewVerificationException("Can not find field _terminalRewardTooltipBtn");

			// MODES/BAGSOPEN
            _bagsOpen = _modes.BfSearch<Node>("bagsOpen");
            if (_bagsOpen == null) throw new ViewVerificationException("Can not find field _bagsOpen");

			// MODES/BAGSOPEN/BAGSANIMSTATES
            _bagsAnimStates = _bagsOpen.BfSearch<Node>("bagsAnimStates");
            if (_bagsAnimStates == null) throw new ViewVerificationException("Can not find field _bagsAnimStates");

			// MODES/BAGSOPEN/TILEFLY_2
            _tileFly_2 = _bagsOpen.BfSearch<Node>("tileFly_2");
            if (_tileFly_2 == null) throw new ViewVerificationException("Can not find field _tileFly_2");

			// MODES/BAGSOPEN/TILEFLY_2/BAGSOPENHOLDER_2
            _bagsOpenHolder_2 = _tileFly_2.BfSearch<Node>("bagsOpenHolder_2");
            if (_bagsOpenHolder_2 == null) throw new ViewVerificationException("Can not find field _bagsOpenHolder_2");

			// MODES/BAGSOPEN/TILEFLY_0
            _tileFly_0 = _bagsOpen.BfSearch<Node>("tileFly_0");
            if (_tileFly_0 == null) throw new ViewVerificationException("Can not find field _tileFly_0");

			// MODES/BAGSOPEN/TILEFLY_0/BAGSOPENHOLDER_0
            _bagsOpenHolder_0 = _tileFly_0.BfSearch<Node>("bagsOpenHolder_0");
            if (_bagsOpenHolder_0 == null) throw new ViewVerificationException("Can not find field _bagsOpenHolder_0");

			// MODES/BAGSOPEN/TILEFLY_1
            _tileFly_1 = _bagsOpen.BfSearch<Node>("tileFly_1");
            if (_tileFly_1 == null) throw new ViewVerificationException("Can not find field _tileFly_1");

			// MODES/BAGSOPEN/TILEFLY_1/BAGSOPENHOLDER_1
            _bagsOpenHolder_1 = _tileFly_1.BfSearch<Node>("bagsOpenHolder_1");
            if (_bagsOpenHolder_1 == null) throw new ViewVerificationException("Can not find field _bagsOpenHolder_1");

			// MODES/PLAYTABLESTATES
            _playTableStates = _modes.BfSearch<Node>("playTableStates");
            if (_playTableStates == null) throw new ViewVerificationException("Can not find field _playTableStates");

			// MODES/PLAYTABLESTATES/TABLEHOLDER_1
            _tableHolder_1 = _playTableStates.BfSearch<Node>("tableHolder_1");
            if (_tableHolder_1 == null) throw new ViewVerificationException("Can not find field _tableHolder_1");

			// MODES/PLAYTABLESTATES/TABLEHOLDER_0
            _tableHolder_0 = _playTableStates.BfSearch<Node>("tableHolder_0");
            if (_tableHolder_0 == null) throw new ViewVerificationException("Can not find field _tableHolder_0");

			// MODES/BLACKOUT
            _blackout = _modes.BfSearch<Node>("blackout");
            if (_blackout == null) throw new ViewVerificationException("Can not find field _blackout");

			// MODES/PANELREWARDSTATES
            _panelRewardStates = _modes.BfSearch<Node>("panelRewardStates");
            if (_panelRewardStates == null) throw new ViewVerificationException("Can not find field _panelRewardStates");

			// MODES/PANELREWARDSTATES/WORDREWARDSTATES
            _wordRewardStates = _panelRewardStates.BfSearch<Node>("wordRewardStates");
            if (_wordRewardStates == null) throw new ViewVerificationException("Can not find field _wordRewardStates");

			// MODES/PANELREWARDSTATES/WORDREWARDSTATES/TERMINALHOLDER
            _terminalHolder = _wordRewardStates.BfSearch<Node>("terminalHolder");
            if (_terminalHolder == null) throw new ViewVerificationException("Can not find field _terminalHolder");

			// MODES/PANELREWARDSTATES/WORDREWARDSTATES/TERMINALTEXT
            _terminalText = _wordRewardStates.BfSearch<Pulse.Scene.BitmapTextNode>("TerminalText");
            if (_terminalText == null) throw new ViewVerificationException("Can not find field _terminalText");

			// MODES/PANELREWARDSTATES/WORDREWARDSTATES/TERMINALWINTEXT
            _terminalWinText = _wordRewardStates.BfSearch<Pulse.Scene.BitmapTextNode>("TerminalWinText");
            if (_terminalWinText == null) throw new ViewVerificationException("Can not find field _terminalWinText");

			// MODES/INFOBTN
            _infoBtn = _modes.BfSearch<ButtonNode>("infoBtn");
            if (_infoBtn == null) throw new ViewVerificationException("Can not find field _infoBtn");

			// MODES/CLOSEBTN
            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");

			// MODES/GRANDPRIZETEXT
            _grandPrizeText = _modes.BfSearch<Pulse.Scene.BitmapTextNode>("grandPrizeText");
            if (_grandPrizeText == null) throw new ViewVerificationException("Can not find field _grandPrizeText");

			// MODES/TIMERSTATES
            _timerStates = _modes.BfSearch<Node>("timerStates");
            if (_timerStates == null) throw new ViewVerificationException("Can not find field _timerStates");

			// MODES/TIMERSTATES/TIMERTEXT
            _timerText = _timerStates.BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
            if (_timerText == null) throw new ViewVerificationException("Can not find field _timerText");

			// MODES/BOARDWINTEXTSTATES
            _boardWinTextStates = _modes.BfSearch<Node>("boardWinTextStates");
            if (_boardWinTextStates == null) throw new ViewVerificationException("Can not find field _boardWinTextStates");

			// MODES/BOARDWINTEXTSTATES/BOARDWINTEXT
            _boardWinText = _boardWinTextStates.BfSearch<Pulse.Scene.BitmapTextNode>("boardWinText");
            if (_boardWinText == null) throw new ViewVerificationException("Can not find field _boardWinText");

			// MODES/SELECTBOARDTEXT
            _selectBoardText = _modes.BfSearch<Pulse.Scene.BitmapTextNode>("selectBoardText");
            if (_selectBoardText == null) throw new ViewVerificationException("Can not find field _selectBoardText");

			// MODES/PROGRESSBTN
            _progressBtn = _modes.BfSearch<ButtonNode>("progressBtn");
            if (_progressBtn == null) throw new ViewVerificationException("Can not find field _progressBtn");

			// MODES/PROGRESSBTN/PROGRESSSTATES
            _progressStates = _progressBtn.BfSearch<Node>("progressStates");
            if (_progressStates == null) throw new ViewVerificationException("Can not find field _progressStates");

			// MODES/PROGRESSBTN/PROGRESSSTATES/PRIZEBOXSTATE
            _prizeBoxState = _progressStates.BfSearch<Node>("prizeBoxState");
            if (_prizeBoxState == null) throw new ViewVerificationException("Can not find field _prizeBoxState");

			// MODES/PROGRESSBTN/PROGRESSSTATES/PRIZEBOXSTATE/GIFTHOLDER
            _giftHolder = _prizeBoxState.BfSearch<Node>("giftHolder");
            if (_giftHolder == null) throw new ViewVerificationException("Can not find field _giftHolder");

			// MODES/PROGRESSBTN/PROGRESSSTATES/PROGRESS_FILL
            _progress_fill = _progressStates.BfSearch<ProgressBarNode>("progress_fill");
            if (_progress_fill == null) throw new ViewVerificationException("Can not find field _progress_fill");

			// MODES/HOTDEALCONTROLLER
            _hotDealController = _modes.BfSearch<Node>("hotDealController");
            if (_hotDealController == null) throw new ViewVerificationException("Can not find field _hotDealController");

			// MODES/HOTDEALCONTROLLER/AMOUNT_1
            _amount_1 = _hotDealController.BfSearch<Pulse.Scene.BitmapTextNode>("amount_1");
            if (_amount_1 == null) throw new ViewVerificationException("Can not find field _amount_1");

			// MODES/HOTDEALCONTROLLER/AMOUNT
            _amount = _hotDealController.BfSearch<Pulse.Scene.BitmapTextNode>("amount");
            if (_amount == null) throw new ViewVerificationException("Can not find field _amount");

			// MODES/HOTDEALCONTROLLER/BOOSTERHOLDER_1
            _boosterHolder_1 = _hotDealController.BfSearch<Node>("boosterHolder_1");
            if (_boosterHolder_1 == null) throw new ViewVerificationException("Can not find field _boosterHolder_1");

			// MODES/HOTDEALCONTROLLER/BOOSTERHOLDER
            _boosterHolder = _hotDealController.BfSearch<Node>("boosterHolder");
            if (_boosterHolder == null) throw new ViewVerificationException("Can not find field _boosterHolder");

			// MODES/HOTDEALCONTROLLER/SALETEXT
            _saleText = _hotDealController.BfSearch<Pulse.Scene.BitmapTextNode>("saleText");
            if (_saleText == null) throw new ViewVerificationException("Can not find field _saleText");

			// MODES/HOTDEALCONTROLLER/COINSSALETEXT
            _coinsSaleText = _hotDealController.BfSearch<Pulse.Scene.BitmapTextNode>("CoinsSaleText");
            if (_coinsSaleText == null) throw new ViewVerificationException("Can not find field _coinsSaleText");

			// MODES/HOTDEALCONTROLLER/LOYALTYTXT
            _loyaltyTxt = _hotDealController.BfSearch<Pulse.Scene.BitmapTextNode>("loyaltyTxt");
            if (_loyaltyTxt == null) throw new ViewVerificationException("Can not find field _loyaltyTxt");

			// MODES/HOTDEALCONTROLLER/BUYBTN
            _buyBtn = _hotDealController.BfSearch<ButtonNode>("buyBtn");
            if (_buyBtn == null) throw new ViewVerificationException("Can not find field _buyBtn");

			// MODES/HOTDEALCONTROLLER/BUYBTN/PRICETXT
            _priceTxt = _buyBtn.BfSearch<Pulse.Scene.BitmapTextNode>("priceTxt");
            if (_priceTxt == null) throw new ViewVerificationException("Can not find field _priceTxt");

			// MODES/BAG_5_BTN
            _bag_5_btn = _modes.BfSearch<ButtonNode>("bag_5_btn");
            if (_bag_5_btn == null) throw new ViewVerificationException("Can not find field _bag_5_btn");

			// MODES/BAG_5_BTN/BAG_5_BTNINDICATOR
            _bag_5_btnindicator = _bag_5_btn.BfSearch<Node>("indicator");
            if (_bag_5_btnindicator == null) throw new ViewVerificationException("Can not find field _bag_5_btnindicator");

			// MODES/BAG_5_BTN/BAG_5_BTNINDICATOR/BAG_5_BTNINDICATOR_INDICATORTXT
            _bag_5_btnindicatorindicatorTxt = _bag_5_btnindicator.BfSearch<Pulse.Scene.BitmapTextNode>("indicatorTxt");
            if (_bag_5_btnindicatorindicatorTxt == null) throw new ViewVerificationException("Can not find field _bag_5_btnindicatorindicatorTxt");

			// MODES/BAG_4_BTN
            _bag_4_btn = _modes.BfSearch<ButtonNode>("bag_4_btn");
            if (_bag_4_btn == null) throw new ViewVerificationException("Can not find field _bag_4_btn");

			// MODES/BAG_4_BTN/BAG_4_BTNINDICATOR
            _bag_4_btnindicator = _bag_4_btn.BfSearch<Node>("indicator");
            if (_bag_4_btnindicator == null) throw new ViewVerificationException("Can not find field _bag_4_btnindicator");

			// MODES/BAG_4_BTN/BAG_4_BTNINDICATOR/BAG_4_BTNINDICATOR_INDICATORTXT
            _bag_4_btnindicatorindicatorTxt = _bag_4_btnindicator.BfSearch<Pulse.Scene.BitmapTextNode>("indicatorTxt");
            if (_bag_4_btnindicatorindicatorTxt == null) throw new ViewVerificationException("Can not find field _bag_4_btnindicatorindicatorTxt");

			// MODES/BAG_3_BTN
            _bag_3_btn = _modes.BfSearch<ButtonNode>("bag_3_btn");
            if (_bag_3_btn == null) throw new ViewVerificationException("Can not find field _bag_3_btn");

			// MODES/BAG_3_BTN/BAG_3_BTNINDICATOR
            _bag_3_btnindicator = _bag_3_btn.BfSearch<Node>("indicator");
            if (_bag_3_btnindicator == null) throw new ViewVerificationException("Can not find field _bag_3_btnindicator");

			// MODES/BAG_3_BTN/BAG_3_BTNINDICATOR/BAG_3_BTNINDICATOR_INDICATORTXT
            _bag_3_btnindicatorindicatorTxt = _bag_3_btnindicator.BfSearch<Pulse.Scene.BitmapTextNode>("indicatorTxt");
            if (_bag_3_btnindicatorindicatorTxt == null) throw new ViewVerificationException("Can not find field _bag_3_btnindicatorindicatorTxt");

			// MODES/BAG_2_BTN
            _bag_2_btn = _modes.BfSearch<ButtonNode>("bag_2_btn");
            if (_bag_2_btn == null) throw new ViewVerificationException("Can not find field _bag_2_btn");

			// MODES/BAG_2_BTN/BAG_2_BTNINDICATOR
            _bag_2_btnindicator = _bag_2_btn.BfSearch<Node>("indicator");
            if (_bag_2_btnindicator == null) throw new ViewVerificationException("Can not find field _bag_2_btnindicator");

			// MODES/BAG_2_BTN/BAG_2_BTNINDICATOR/BAG_2_BTNINDICATOR_INDICATORTXT
            _bag_2_btnindicatorindicatorTxt = _bag_2_btnindicator.BfSearch<Pulse.Scene.BitmapTextNode>("indicatorTxt");
            if (_bag_2_btnindicatorindicatorTxt == null) throw new ViewVerificationException("Can not find field _bag_2_btnindicatorindicatorTxt");

			// MODES/BAG_1_BTN
            _bag_1_btn = _modes.BfSearch<ButtonNode>("bag_1_btn");
            if (_bag_1_btn == null) throw new ViewVerificationException("Can not find field _bag_1_btn");

			// MODES/BAG_1_BTN/BAG_1_BTNINDICATOR
            _bag_1_btnindicator = _bag_1_btn.BfSearch<Node>("indicator");
            if (_bag_1_btnindicator == null) throw new ViewVerificationException("Can not find field _bag_1_btnindicator");

			// MODES/BAG_1_BTN/BAG_1_BTNINDICATOR/BAG_1_BTNINDICATOR_INDICATORTXT
            _bag_1_btnindicatorindicatorTxt = _bag_1_btnindicator.BfSearch<Pulse.Scene.BitmapTextNode>("indicatorTxt");
            if (_bag_1_btnindicatorindicatorTxt == null) throw new ViewVerificationException("Can not find field _bag_1_btnindicatorindicatorTxt");

			// MODES/BACKBOARDBTN
            _backBoardBtn = _modes.BfSearch<ButtonNode>("backBoardBtn");
            if (_backBoardBtn == null) throw new ViewVerificationException("Can not find field _backBoardBtn");

			// MODES/NEXTBOARDBTN
            _nextBoardBtn = _modes.BfSearch<ButtonNode>("nextBoardBtn");
            if (_nextBoardBtn == null) throw new ViewVerificationException("Can not find field _nextBoardBtn");
			#endregion Elements Initialization

			#region Event Handlers

            _tutorial_0_close.Clicked += Ontutorial_0_closeClicked;
            _grandPrizeTooltipBtn.Clicked += OngrandPrizeTooltipBtnClicked;
            _boardRewardTooltipBtn.Clicked += OnboardRewardTooltipBtnClicked;
            _terminalRewardTooltipBtn.Clicked += OnterminalRewardTooltipBtnClicked;
            _infoBtn.Clicked += OninfoBtnClicked;
            _closeBtn.Clicked += OncloseBtnClicked;
            _progressBtn.Clicked += OnprogressBtnClicked;
            _buyBtn.Clicked += OnbuyBtnClicked;
            _bag_5_btn.Clicked += Onbag_5_btnClicked;
            _bag_4_btn.Clicked += Onbag_4_btnClicked;
            _bag_3_btn.Clicked += Onbag_3_btnClicked;
            _bag_2_btn.Clicked += Onbag_2_btnClicked;
            _bag_1_btn.Clicked += Onbag_1_btnClicked;
            _backBoardBtn.Clicked += OnbackBoardBtnClicked;
            _nextBoardBtn.Clicked += OnnextBoardBtnClicked;
			#endregion
        }
		#endregion
		
        #region Events Dispatchers


        /// <summary>
        /// Each state-machine event comes in two variants. The plain one hands the send to
        /// ContextMarshaller.MarshalAsync and returns at once. The _Sync one uses
        /// ContextMarshaller.Marshal, or with marshal=false sends directly on the calling thread.
        /// The event strings must match the names the scene's state machines define, because they
        /// are not checked here.
        /// </summary>
        public void Modes_hide()
        {
            // Logged before queuing, so the line marks the request, not the moment the state
            // machine handles it.
            Log.Info("Sending event Modes hide");
            // The lambda captures this, so _modes and its StateMachine are read when the
            // marshalled call runs, and a new ParamEvent is built each time.
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// Pass marshal=false only when already running on the game's context. That branch sends on
        /// the caller's thread and writes no log line.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true)
        {
            // marshal defaults to true, so Modes_hide_Sync() with no argument takes the logged,
            // marshalled branch.
            if (marshal)
            {
                Log.Info("Sending event Modes hide");
                // Same lambda as in Modes_hide; only the ContextMarshaller entry point differs
                // between the two methods.
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                // No lambda is made here, and any exception from SendEvent reaches the caller of
                // Modes_hide_Sync directly.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Counterpart of Modes_hide; "show" and "hide" are the only events this class sends to the
        /// Modes node.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        /// <summary>
        /// Calling Modes_show() and then Modes_hide_Sync(false) fixes no order between them,
        /// because this class does not sequence a queued send against a direct one.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                // Nothing stops show from being sent again while it is the last event sent; how
                // repeats are handled is decided by the node's state machine.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// Tutorial events are sent to the "tutorial" node's own state machine. Which steps may
        /// follow which is decided by that state machine, not by this class.
        /// </summary>
        public void tutorial_tutorial_3_3_end()
        {
            // Every dispatcher logs "Sending event <node> <event>", so searching the log for an
            // event name finds both the async and the marshalled _Sync sends.
            Log.Info("Sending event tutorial tutorial_3_3_end");
            // Sent to _tutorial alone; the tutorial_0_close button below it gets no state-machine
            // events from this class.
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_3_3_end")));
        }

        /// <summary>
        /// Returns void, like every _Sync method, so the caller learns nothing from it about
        /// whether the state machine took the event.
        /// </summary>
        public void tutorial_tutorial_3_3_end_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_3_3_end");
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_3_3_end")));
            }
            else
            {
                // Direct branch: the event is built and sent during this call, on whatever thread
                // made it.
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_3_3_end"));
            }
        }

        /// <summary>
        /// The method name repeats the node name because the event string itself starts with
        /// "tutorial_"; exactly "tutorial_9" is sent.
        /// </summary>
        public void tutorial_tutorial_9()
        {
            Log.Info("Sending event tutorial tutorial_9");
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_9")));
        }

        /// <summary>
        /// With marshal=true, the lambda goes to ContextMarshaller.Marshal with the view's Game,
        /// the same Game the constructor took from root.
        /// </summary>
        public void tutorial_tutorial_9_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_9");
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_9")));
            }
            else
            {
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_9"));
            }
        }

        /// <summary>
        /// Methods here are declared in no step order; each call is independent and the class keeps
        /// no current step.
        /// </summary>
        public void tutorial_tutorial_8()
        {
            Log.Info("Sending event tutorial tutorial_8");
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_8")));
        }

        /// <summary>
        /// Reads _tutorial when the send runs, so a subclass that reassigned the protected field
        /// would redirect these events.
        /// </summary>
        public void tutorial_tutorial_8_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_8");
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_8")));
            }
            else
            {
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_8"));
            }
        }

        /// <summary>
        /// tutorial_3_3 and tutorial_3_3_end are separate strings; sending one never sends the
        /// other.
        /// </summary>
        public void tutorial_tutorial_3_3()
        {
            Log.Info("Sending event tutorial tutorial_3_3");
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_3_3")));
        }

        /// <summary>
        /// If tutorial_3_3_Sync(false) and then tutorial_3_3_Sync() are called, the log shows a
        /// single line for the two sends.
        /// </summary>
        public void tutorial_tutorial_3_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_3_3");
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_3_3")));
            }
            else
            {
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_3_3"));
            }
        }

        /// <summary>
        /// Pairs by name with tutorial_10; this class sends each of the two only when a caller asks
        /// for it.
        /// </summary>
        public void tutorial_tutorial_10_end()
        {
            Log.Info("Sending event tutorial tutorial_10_end");
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_10_end")));
        }

        /// <summary>
        /// The default argument lets callers write tutorial_tutorial_10_end_Sync() and still get
        /// the marshalled path.
        /// </summary>
        public void tutorial_tutorial_10_end_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_10_end");
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_10_end")));
            }
            else
            {
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_10_end"));
            }
        }

        /// <summary>
        /// Sends "tutorial_5"; the view does not check that any earlier step was sent first.
        /// </summary>
        public void tutorial_tutorial_5()
        {
            Log.Info("Sending event tutorial tutorial_5");
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_5")));
        }

        /// <summary>
        /// Both branches send the identical string; marshal changes only the route and the logging.
        /// </summary>
        public void tutorial_tutorial_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_5");
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_5")));
            }
            else
            {
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_5"));
            }
        }

        /// <summary>
        /// Each call builds its own ParamEvent&lt;string&gt;; no event object is cached or shared
        /// between sends.
        /// </summary>
        public void tutorial_tutorial_10()
        {
            Log.Info("Sending event tutorial tutorial_10");
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_10")));
        }

        /// <summary>
        /// Calling this twice sends "tutorial_10" twice; duplicates are not filtered here.
        /// </summary>
        public void tutorial_tutorial_10_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_10");
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_10")));
            }
            else
            {
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_10"));
            }
        }

        /// <summary>
        /// Sends only the literal "tutorial_7"; no value besides the event name is handed to
        /// ParamEvent.
        /// </summary>
        public void tutorial_tutorial_7()
        {
            Log.Info("Sending event tutorial tutorial_7");
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_7")));
        }

        public void tutorial_tutorial_7_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_7");
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_7")));
            }
            else
            {
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_7"));
            }
        }

        /// <summary>
        /// The string "tutorial_6" is written out here and twice in the _Sync form, so renaming the
        /// scene event means editing all three places plus the log texts.
        /// </summary>
        public void tutorial_tutorial_6()
        {
            Log.Info("Sending event tutorial tutorial_6");
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_6")));
        }

        public void tutorial_tutorial_6_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_6");
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_6")));
            }
            else
            {
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_6"));
            }
        }

        /// <summary>
        /// tutorial_1 is one of four tutorial strings that also have an _end form sent by this
        /// class, with tutorial_2, tutorial_3_3 and tutorial_10.
        /// </summary>
        public void tutorial_tutorial_1()
        {
            Log.Info("Sending event tutorial tutorial_1");
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1")));
        }

        /// <summary>
        /// The view does not check whether the tutorial node is visible or initialized before
        /// sending on either branch.
        /// </summary>
        public void tutorial_tutorial_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_1");
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1")));
            }
            else
            {
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1"));
            }
        }

        /// <summary>
        /// Sends "tutorial_1_end"; no method here sends a step and its end event in one call.
        /// </summary>
        public void tutorial_tutorial_1_end()
        {
            Log.Info("Sending event tutorial tutorial_1_end");
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1_end")));
        }

        public void tutorial_tutorial_1_end_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_1_end");
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1_end")));
            }
            else
            {
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1_end"));
            }
        }

        /// <summary>
        /// Sends "tutorial_3", which is distinct from "tutorial_3_3"; the two methods differ only
        /// in that suffix.
        /// </summary>
        public void tutorial_tutorial_3()
        {
            Log.Info("Sending event tutorial tutorial_3");
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_3")));
        }

        public void tutorial_tutorial_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_3");
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_3")));
            }
            else
            {
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_3"));
            }
        }

        /// <summary>
        /// Returns as soon as MarshalAsync does, with no result the caller could wait on.
        /// </summary>
        public void tutorial_tutorial_2()
        {
            Log.Info("Sending event tutorial tutorial_2");
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2")));
        }

        public void tutorial_tutorial_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_2");
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2")));
            }
            else
            {
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2"));
            }
        }

        /// <summary>
        /// Sends "tutorial_2_end" to the tutorial node only.
        /// </summary>
        public void tutorial_tutorial_2_end()
        {
            Log.Info("Sending event tutorial tutorial_2_end");
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2_end")));
        }

        public void tutorial_tutorial_2_end_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_2_end");
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2_end")));
            }
            else
            {
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2_end"));
            }
        }

        /// <summary>
        /// The only data given to ParamEvent is the literal "tutorial_empty"; like bagsOpen_empty
        /// below, "empty" is part of an event name.
        /// </summary>
        public void tutorial_tutorial_empty()
        {
            Log.Info("Sending event tutorial tutorial_empty");
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_empty")));
        }

        public void tutorial_tutorial_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_empty");
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_empty")));
            }
            else
            {
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_empty"));
            }
        }

        /// <summary>
        /// Sound cues go through the soundsController node's state machine rather than through any
        /// direct audio call.
        /// </summary>
        public void soundsController_btn_sound_play()
        {
            // Sound cues are plain event strings; nothing here checks whether a sound is already
            // playing.
            Log.Info("Sending event soundsController btn_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _soundsController.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_play")));
        }

        public void soundsController_btn_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundsController btn_sound_play");
                ContextMarshaller.Marshal(Game, () => _soundsController.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_play")));
            }
            else
            {
                _soundsController.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_play"));
            }
        }

        /// <summary>
        /// Counterpart of btn_sound_play; calling stop without an earlier play still sends the
        /// event.
        /// </summary>
        public void soundsController_btn_sound_stop()
        {
            Log.Info("Sending event soundsController btn_sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => _soundsController.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_stop")));
        }

        public void soundsController_btn_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundsController btn_sound_stop");
                ContextMarshaller.Marshal(Game, () => _soundsController.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_stop")));
            }
            else
            {
                _soundsController.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_stop"));
            }
        }

        /// <summary>
        /// bag_sound_down and bag_sound_stop go to the same soundsController node as the button
        /// sounds, not to any bag button.
        /// </summary>
        public void soundsController_bag_sound_down()
        {
            Log.Info("Sending event soundsController bag_sound_down");
            ContextMarshaller.MarshalAsync(Game, () => _soundsController.StateMachine.SendEvent(new ParamEvent<string>("bag_sound_down")));
        }

        public void soundsController_bag_sound_down_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundsController bag_sound_down");
                ContextMarshaller.Marshal(Game, () => _soundsController.StateMachine.SendEvent(new ParamEvent<string>("bag_sound_down")));
            }
            else
            {
                _soundsController.StateMachine.SendEvent(new ParamEvent<string>("bag_sound_down"));
            }
        }

        public void soundsController_bag_sound_stop()
        {
            Log.Info("Sending event soundsController bag_sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => _soundsController.StateMachine.SendEvent(new ParamEvent<string>("bag_sound_stop")));
        }

        public void soundsController_bag_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundsController bag_sound_stop");
                ContextMarshaller.Marshal(Game, () => _soundsController.StateMachine.SendEvent(new ParamEvent<string>("bag_sound_stop")));
            }
            else
            {
                _soundsController.StateMachine.SendEvent(new ParamEvent<string>("bag_sound_stop"));
            }
        }

        /// <summary>
        /// The event string is "soundsController_bg_stop", which is why the node name appears twice
        /// in the method name.
        /// </summary>
        public void soundsController_soundsController_bg_stop()
        {
            Log.Info("Sending event soundsController soundsController_bg_stop");
            ContextMarshaller.MarshalAsync(Game, () => _soundsController.StateMachine.SendEvent(new ParamEvent<string>("soundsController_bg_stop")));
        }

        public void soundsController_soundsController_bg_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundsController soundsController_bg_stop");
                ContextMarshaller.Marshal(Game, () => _soundsController.StateMachine.SendEvent(new ParamEvent<string>("soundsController_bg_stop")));
            }
            else
            {
                _soundsController.StateMachine.SendEvent(new ParamEvent<string>("soundsController_bg_stop"));
            }
        }

        /// <summary>
        /// Pairs with soundsController_soundsController_bg_stop; each call is one send, and this
        /// class keeps no on or off state.
        /// </summary>
        public void soundsController_soundsController_bg_play()
        {
            Log.Info("Sending event soundsController soundsController_bg_play");
            ContextMarshaller.MarshalAsync(Game, () => _soundsController.StateMachine.SendEvent(new ParamEvent<string>("soundsController_bg_play")));
        }

        /// <summary>
        /// marshal=false sends "soundsController_bg_play" at once on the calling thread.
        /// </summary>
        public void soundsController_soundsController_bg_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundsController soundsController_bg_play");
                ContextMarshaller.Marshal(Game, () => _soundsController.StateMachine.SendEvent(new ParamEvent<string>("soundsController_bg_play")));
            }
            else
            {
                _soundsController.StateMachine.SendEvent(new ParamEvent<string>("soundsController_bg_play"));
            }
        }

        /// <summary>
        /// The five tooltips_bag_* events all go to the single tooltip node, not to the bag
        /// buttons.
        /// </summary>
        public void tooltip_tooltips_bag_4()
        {
            Log.Info("Sending event tooltip tooltips_bag_4");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltips_bag_4")));
        }

        public void tooltip_tooltips_bag_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltips_bag_4");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltips_bag_4")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltips_bag_4"));
            }
        }

        /// <summary>
        /// Sends "tooltips_bag_5"; the bag number exists only inside the string.
        /// </summary>
        public void tooltip_tooltips_bag_5()
        {
            Log.Info("Sending event tooltip tooltips_bag_5");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltips_bag_5")));
        }

        public void tooltip_tooltips_bag_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltips_bag_5");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltips_bag_5")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltips_bag_5"));
            }
        }

        /// <summary>
        /// Declared after bag_4 and bag_5; declaration order has no effect on behaviour.
        /// </summary>
        public void tooltip_tooltips_bag_1()
        {
            Log.Info("Sending event tooltip tooltips_bag_1");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltips_bag_1")));
        }

        public void tooltip_tooltips_bag_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltips_bag_1");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltips_bag_1")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltips_bag_1"));
            }
        }

        public void tooltip_tooltips_bag_2()
        {
            Log.Info("Sending event tooltip tooltips_bag_2");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltips_bag_2")));
        }

        public void tooltip_tooltips_bag_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltips_bag_2");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltips_bag_2")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltips_bag_2"));
            }
        }

        public void tooltip_tooltips_bag_3()
        {
            Log.Info("Sending event tooltip tooltips_bag_3");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltips_bag_3")));
        }

        public void tooltip_tooltips_bag_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltips_bag_3");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltips_bag_3")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltips_bag_3"));
            }
        }

        /// <summary>
        /// Sends "tooltips_terminalReward" to the tooltip node; a click on terminalRewardTooltipBtn
        /// does not call this method within this class.
        /// </summary>
        public void tooltip_tooltips_terminalReward()
        {
            Log.Info("Sending event tooltip tooltips_terminalReward");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltips_terminalReward")));
        }

        public void tooltip_tooltips_terminalReward_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltips_terminalReward");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltips_terminalReward")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltips_terminalReward"));
            }
        }

        /// <summary>
        /// Board reward tooltip event; like the other tooltip sends, it reaches only the tooltip
        /// node's state machine.
        /// </summary>
        public void tooltip_tooltips_boardReward()
        {
            Log.Info("Sending event tooltip tooltips_boardReward");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltips_boardReward")));
        }

        public void tooltip_tooltips_boardReward_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltips_boardReward");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltips_boardReward")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltips_boardReward"));
            }
        }

        /// <summary>
        /// tooltips_closeTable is sent only on request; no button in this class triggers it.
        /// </summary>
        public void tooltip_tooltips_closeTable()
        {
            Log.Info("Sending event tooltip tooltips_closeTable");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltips_closeTable")));
        }

        public void tooltip_tooltips_closeTable_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltips_closeTable");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltips_closeTable")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltips_closeTable"));
            }
        }

        /// <summary>
        /// Dispatch side of the grand prize tooltip; the click side is grandPrizeTooltipBtnClicked.
        /// </summary>
        public void tooltip_tooltips_grandPrize()
        {
            Log.Info("Sending event tooltip tooltips_grandPrize");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltips_grandPrize")));
        }

        public void tooltip_tooltips_grandPrize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltips_grandPrize");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltips_grandPrize")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltips_grandPrize"));
            }
        }

        /// <summary>
        /// Sends "tooltips_default"; the view does not track which tooltip event was sent before.
        /// </summary>
        public void tooltip_tooltips_default()
        {
            Log.Info("Sending event tooltip tooltips_default");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltips_default")));
        }

        public void tooltip_tooltips_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltips_default");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltips_default")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltips_default"));
            }
        }

        /// <summary>
        /// These events target the bagsOpen state machine. Its child bagsAnimStates and the three
        /// tileFly nodes each have separate state machines, which need their own events.
        /// </summary>
        public void bagsOpen_bags_start_open()
        {
            // Goes to bagsOpen itself; choosing a bag's animation is a separate send to
            // bagsAnimStates.
            Log.Info("Sending event bagsOpen bags_start_open");
            ContextMarshaller.MarshalAsync(Game, () => _bagsOpen.StateMachine.SendEvent(new ParamEvent<string>("bags_start_open")));
        }

        public void bagsOpen_bags_start_open_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bagsOpen bags_start_open");
                ContextMarshaller.Marshal(Game, () => _bagsOpen.StateMachine.SendEvent(new ParamEvent<string>("bags_start_open")));
            }
            else
            {
                _bagsOpen.StateMachine.SendEvent(new ParamEvent<string>("bags_start_open"));
            }
        }

        /// <summary>
        /// bags_start_fly does not reach the tileFly nodes through this class; each of them needs
        /// tileFlyAnim sent on its own.
        /// </summary>
        public void bagsOpen_bags_start_fly()
        {
            Log.Info("Sending event bagsOpen bags_start_fly");
            ContextMarshaller.MarshalAsync(Game, () => _bagsOpen.StateMachine.SendEvent(new ParamEvent<string>("bags_start_fly")));
        }

        public void bagsOpen_bags_start_fly_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bagsOpen bags_start_fly");
                ContextMarshaller.Marshal(Game, () => _bagsOpen.StateMachine.SendEvent(new ParamEvent<string>("bags_start_fly")));
            }
            else
            {
                _bagsOpen.StateMachine.SendEvent(new ParamEvent<string>("bags_start_fly"));
            }
        }

        /// <summary>
        /// "empty" is a state-machine event name here, not a check on any collection.
        /// </summary>
        public void bagsOpen_empty()
        {
            Log.Info("Sending event bagsOpen empty");
            ContextMarshaller.MarshalAsync(Game, () => _bagsOpen.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }

        public void bagsOpen_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bagsOpen empty");
                ContextMarshaller.Marshal(Game, () => _bagsOpen.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else
            {
                _bagsOpen.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }

        /// <summary>
        /// bagsAnimStates takes one event per bag, bag_1 to bag_5, on a single state machine.
        /// </summary>
        public void bagsAnimStates_bag_4()
        {
            Log.Info("Sending event bagsAnimStates bag_4");
            ContextMarshaller.MarshalAsync(Game, () => _bagsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("bag_4")));
        }

        public void bagsAnimStates_bag_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bagsAnimStates bag_4");
                ContextMarshaller.Marshal(Game, () => _bagsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("bag_4")));
            }
            else
            {
                _bagsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("bag_4"));
            }
        }

        /// <summary>
        /// Sends "bag_5"; this class never computes a bag number, so callers pick the method.
        /// </summary>
        public void bagsAnimStates_bag_5()
        {
            Log.Info("Sending event bagsAnimStates bag_5");
            ContextMarshaller.MarshalAsync(Game, () => _bagsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("bag_5")));
        }

        public void bagsAnimStates_bag_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bagsAnimStates bag_5");
                ContextMarshaller.Marshal(Game, () => _bagsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("bag_5")));
            }
            else
            {
                _bagsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("bag_5"));
            }
        }

        /// <summary>
        /// Declared after bag_5 and before bag_3; the file order follows no numeric sequence.
        /// </summary>
        public void bagsAnimStates_bag_2()
        {
            Log.Info("Sending event bagsAnimStates bag_2");
            ContextMarshaller.MarshalAsync(Game, () => _bagsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("bag_2")));
        }

        public void bagsAnimStates_bag_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bagsAnimStates bag_2");
                ContextMarshaller.Marshal(Game, () => _bagsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("bag_2")));
            }
            else
            {
                _bagsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("bag_2"));
            }
        }

        /// <summary>
        /// Sends "bag_3" to bagsAnimStates, not to the bag_3_btn button.
        /// </summary>
        public void bagsAnimStates_bag_3()
        {
            Log.Info("Sending event bagsAnimStates bag_3");
            ContextMarshaller.MarshalAsync(Game, () => _bagsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("bag_3")));
        }

        public void bagsAnimStates_bag_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bagsAnimStates bag_3");
                ContextMarshaller.Marshal(Game, () => _bagsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("bag_3")));
            }
            else
            {
                _bagsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("bag_3"));
            }
        }

        /// <summary>
        /// Sends "bag_1"; there is no method taking a bag index, so a caller holding a number must
        /// choose among the five.
        /// </summary>
        public void bagsAnimStates_bag_1()
        {
            Log.Info("Sending event bagsAnimStates bag_1");
            ContextMarshaller.MarshalAsync(Game, () => _bagsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("bag_1")));
        }

        public void bagsAnimStates_bag_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bagsAnimStates bag_1");
                ContextMarshaller.Marshal(Game, () => _bagsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("bag_1")));
            }
            else
            {
                _bagsAnimStates.StateMachine.SendEvent(new ParamEvent<string>("bag_1"));
            }
        }

        /// <summary>
        /// The tileFlyAnim string is the same for all three tileFly nodes; which node animates
        /// depends only on which method is called.
        /// </summary>
        public void tileFly_2_tileFlyAnim()
        {
            Log.Info("Sending event tileFly_2 tileFlyAnim");
            ContextMarshaller.MarshalAsync(Game, () => _tileFly_2.StateMachine.SendEvent(new ParamEvent<string>("tileFlyAnim")));
        }

        public void tileFly_2_tileFlyAnim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tileFly_2 tileFlyAnim");
                ContextMarshaller.Marshal(Game, () => _tileFly_2.StateMachine.SendEvent(new ParamEvent<string>("tileFlyAnim")));
            }
            else
            {
                _tileFly_2.StateMachine.SendEvent(new ParamEvent<string>("tileFlyAnim"));
            }
        }

        /// <summary>
        /// tileFlyDefault on tileFly_2 leaves tileFly_0 and tileFly_1 untouched.
        /// </summary>
        public void tileFly_2_tileFlyDefault()
        {
            Log.Info("Sending event tileFly_2 tileFlyDefault");
            ContextMarshaller.MarshalAsync(Game, () => _tileFly_2.StateMachine.SendEvent(new ParamEvent<string>("tileFlyDefault")));
        }

        public void tileFly_2_tileFlyDefault_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tileFly_2 tileFlyDefault");
                ContextMarshaller.Marshal(Game, () => _tileFly_2.StateMachine.SendEvent(new ParamEvent<string>("tileFlyDefault")));
            }
            else
            {
                _tileFly_2.StateMachine.SendEvent(new ParamEvent<string>("tileFlyDefault"));
            }
        }

        /// <summary>
        /// Same event for tileFly_0; starting all three takes three separate calls.
        /// </summary>
        public void tileFly_0_tileFlyAnim()
        {
            Log.Info("Sending event tileFly_0 tileFlyAnim");
            ContextMarshaller.MarshalAsync(Game, () => _tileFly_0.StateMachine.SendEvent(new ParamEvent<string>("tileFlyAnim")));
        }

        public void tileFly_0_tileFlyAnim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tileFly_0 tileFlyAnim");
                ContextMarshaller.Marshal(Game, () => _tileFly_0.StateMachine.SendEvent(new ParamEvent<string>("tileFlyAnim")));
            }
            else
            {
                _tileFly_0.StateMachine.SendEvent(new ParamEvent<string>("tileFlyAnim"));
            }
        }

        public void tileFly_0_tileFlyDefault()
        {
            Log.Info("Sending event tileFly_0 tileFlyDefault");
            ContextMarshaller.MarshalAsync(Game, () => _tileFly_0.StateMachine.SendEvent(new ParamEvent<string>("tileFlyDefault")));
        }

        public void tileFly_0_tileFlyDefault_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tileFly_0 tileFlyDefault");
                ContextMarshaller.Marshal(Game, () => _tileFly_0.StateMachine.SendEvent(new ParamEvent<string>("tileFlyDefault")));
            }
            else
            {
                _tileFly_0.StateMachine.SendEvent(new ParamEvent<string>("tileFlyDefault"));
            }
        }

        /// <summary>
        /// Third tileFlyAnim sender; the three nodes get separate marshalled calls.
        /// </summary>
        public void tileFly_1_tileFlyAnim()
        {
            Log.Info("Sending event tileFly_1 tileFlyAnim");
            ContextMarshaller.MarshalAsync(Game, () => _tileFly_1.StateMachine.SendEvent(new ParamEvent<string>("tileFlyAnim")));
        }

        public void tileFly_1_tileFlyAnim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tileFly_1 tileFlyAnim");
                ContextMarshaller.Marshal(Game, () => _tileFly_1.StateMachine.SendEvent(new ParamEvent<string>("tileFlyAnim")));
            }
            else
            {
                _tileFly_1.StateMachine.SendEvent(new ParamEvent<string>("tileFlyAnim"));
            }
        }

        public void tileFly_1_tileFlyDefault()
        {
            Log.Info("Sending event tileFly_1 tileFlyDefault");
            ContextMarshaller.MarshalAsync(Game, () => _tileFly_1.StateMachine.SendEvent(new ParamEvent<string>("tileFlyDefault")));
        }

        public void tileFly_1_tileFlyDefault_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tileFly_1 tileFlyDefault");
                ContextMarshaller.Marshal(Game, () => _tileFly_1.StateMachine.SendEvent(new ParamEvent<string>("tileFlyDefault")));
            }
            else
            {
                _tileFly_1.StateMachine.SendEvent(new ParamEvent<string>("tileFlyDefault"));
            }
        }

        /// <summary>
        /// Sends "anim" to playTableStates; the table holders below it receive nothing directly.
        /// </summary>
        public void playTableStates_anim()
        {
            Log.Info("Sending event playTableStates anim");
            ContextMarshaller.MarshalAsync(Game, () => _playTableStates.StateMachine.SendEvent(new ParamEvent<string>("anim")));
        }

        public void playTableStates_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event playTableStates anim");
                ContextMarshaller.Marshal(Game, () => _playTableStates.StateMachine.SendEvent(new ParamEvent<string>("anim")));
            }
            else
            {
                _playTableStates.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }
        }

        /// <summary>
        /// The event string is "default", passed as a plain string literal.
        /// </summary>
        public void playTableStates_default()
        {
            Log.Info("Sending event playTableStates default");
            ContextMarshaller.MarshalAsync(Game, () => _playTableStates.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        public void playTableStates_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event playTableStates default");
                ContextMarshaller.Marshal(Game, () => _playTableStates.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _playTableStates.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        /// <summary>
        /// blackout_turn_off and blackout_off are two different strings; this class sends exactly
        /// the one whose method is called.
        /// </summary>
        public void blackout_blackout_turn_off()
        {
            Log.Info("Sending event blackout blackout_turn_off");
            ContextMarshaller.MarshalAsync(Game, () => _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off")));
        }

        public void blackout_blackout_turn_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event blackout blackout_turn_off");
                ContextMarshaller.Marshal(Game, () => _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off")));
            }
            else
            {
                _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off"));
            }
        }

        /// <summary>
        /// Sends "blackout_turn_on"; nothing here sends an off event afterwards on its own.
        /// </summary>
        public void blackout_blackout_turn_on()
        {
            Log.Info("Sending event blackout blackout_turn_on");
            ContextMarshaller.MarshalAsync(Game, () => _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on")));
        }

        public void blackout_blackout_turn_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event blackout blackout_turn_on");
                ContextMarshaller.Marshal(Game, () => _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on")));
            }
            else
            {
                _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on"));
            }
        }

        /// <summary>
        /// Third blackout event, "blackout_off", separate from "blackout_turn_off".
        /// </summary>
        public void blackout_blackout_off()
        {
            Log.Info("Sending event blackout blackout_off");
            ContextMarshaller.MarshalAsync(Game, () => _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_off")));
        }

        public void blackout_blackout_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event blackout blackout_off");
                ContextMarshaller.Marshal(Game, () => _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_off")));
            }
            else
            {
                _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_off"));
            }
        }

        /// <summary>
        /// show_panel and hide_panel go to panelRewardStates, not to wordRewardStates below it,
        /// which takes anim_in and anim_out instead.
        /// </summary>
        public void panelRewardStates_show_panel()
        {
            Log.Info("Sending event panelRewardStates show_panel");
            ContextMarshaller.MarshalAsync(Game, () => _panelRewardStates.StateMachine.SendEvent(new ParamEvent<string>("show_panel")));
        }

        public void panelRewardStates_show_panel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelRewardStates show_panel");
                ContextMarshaller.Marshal(Game, () => _panelRewardStates.StateMachine.SendEvent(new ParamEvent<string>("show_panel")));
            }
            else
            {
                _panelRewardStates.StateMachine.SendEvent(new ParamEvent<string>("show_panel"));
            }
        }

        public void panelRewardStates_hide_panel()
        {
            Log.Info("Sending event panelRewardStates hide_panel");
            ContextMarshaller.MarshalAsync(Game, () => _panelRewardStates.StateMachine.SendEvent(new ParamEvent<string>("hide_panel")));
        }

        public void panelRewardStates_hide_panel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelRewardStates hide_panel");
                ContextMarshaller.Marshal(Game, () => _panelRewardStates.StateMachine.SendEvent(new ParamEvent<string>("hide_panel")));
            }
            else
            {
                _panelRewardStates.StateMachine.SendEvent(new ParamEvent<string>("hide_panel"));
            }
        }

        /// <summary>
        /// hide_static_panel is a separate string from hide_panel; each reaches the state machine
        /// exactly as written.
        /// </summary>
        public void panelRewardStates_hide_static_panel()
        {
            Log.Info("Sending event panelRewardStates hide_static_panel");
            ContextMarshaller.MarshalAsync(Game, () => _panelRewardStates.StateMachine.SendEvent(new ParamEvent<string>("hide_static_panel")));
        }

        public void panelRewardStates_hide_static_panel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelRewardStates hide_static_panel");
                ContextMarshaller.Marshal(Game, () => _panelRewardStates.StateMachine.SendEvent(new ParamEvent<string>("hide_static_panel")));
            }
            else
            {
                _panelRewardStates.StateMachine.SendEvent(new ParamEvent<string>("hide_static_panel"));
            }
        }

        /// <summary>
        /// default_panel is its own string, distinct from default_timer, default_reward and
        /// default_progress.
        /// </summary>
        public void panelRewardStates_default_panel()
        {
            Log.Info("Sending event panelRewardStates default_panel");
            ContextMarshaller.MarshalAsync(Game, () => _panelRewardStates.StateMachine.SendEvent(new ParamEvent<string>("default_panel")));
        }

        public void panelRewardStates_default_panel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelRewardStates default_panel");
                ContextMarshaller.Marshal(Game, () => _panelRewardStates.StateMachine.SendEvent(new ParamEvent<string>("default_panel")));
            }
            else
            {
                _panelRewardStates.StateMachine.SendEvent(new ParamEvent<string>("default_panel"));
            }
        }

        /// <summary>
        /// anim_in and anim_out go only to wordRewardStates; TerminalText and TerminalWinText get
        /// no events of their own.
        /// </summary>
        public void wordRewardStates_anim_in()
        {
            Log.Info("Sending event wordRewardStates anim_in");
            ContextMarshaller.MarshalAsync(Game, () => _wordRewardStates.StateMachine.SendEvent(new ParamEvent<string>("anim_in")));
        }

        public void wordRewardStates_anim_in_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event wordRewardStates anim_in");
                ContextMarshaller.Marshal(Game, () => _wordRewardStates.StateMachine.SendEvent(new ParamEvent<string>("anim_in")));
            }
            else
            {
                _wordRewardStates.StateMachine.SendEvent(new ParamEvent<string>("anim_in"));
            }
        }

        public void wordRewardStates_anim_out()
        {
            Log.Info("Sending event wordRewardStates anim_out");
            ContextMarshaller.MarshalAsync(Game, () => _wordRewardStates.StateMachine.SendEvent(new ParamEvent<string>("anim_out")));
        }

        public void wordRewardStates_anim_out_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event wordRewardStates anim_out");
                ContextMarshaller.Marshal(Game, () => _wordRewardStates.StateMachine.SendEvent(new ParamEvent<string>("anim_out")));
            }
            else
            {
                _wordRewardStates.StateMachine.SendEvent(new ParamEvent<string>("anim_out"));
            }
        }

        /// <summary>
        /// Sends "static"; the method name keeps the event name as it is.
        /// </summary>
        public void wordRewardStates_static()
        {
            Log.Info("Sending event wordRewardStates static");
            ContextMarshaller.MarshalAsync(Game, () => _wordRewardStates.StateMachine.SendEvent(new ParamEvent<string>("static")));
        }

        public void wordRewardStates_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event wordRewardStates static");
                ContextMarshaller.Marshal(Game, () => _wordRewardStates.StateMachine.SendEvent(new ParamEvent<string>("static")));
            }
            else
            {
                _wordRewardStates.StateMachine.SendEvent(new ParamEvent<string>("static"));
            }
        }

        /// <summary>
        /// Sends "last_day_timer"; the view holds no timer value and does not decide when to send
        /// it.
        /// </summary>
        public void timerStates_last_day_timer()
        {
            Log.Info("Sending event timerStates last_day_timer");
            ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
        }

        public void timerStates_last_day_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates last_day_timer");
                ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"));
            }
        }

        /// <summary>
        /// hide_timer goes only to timerStates' state machine; this class does not change
        /// TimerText.
        /// </summary>
        public void timerStates_hide_timer()
        {
            Log.Info("Sending event timerStates hide_timer");
            ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer")));
        }

        public void timerStates_hide_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates hide_timer");
                ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer"));
            }
        }

        /// <summary>
        /// Sends "default_timer" to timerStates.
        /// </summary>
        public void timerStates_default_timer()
        {
            Log.Info("Sending event timerStates default_timer");
            ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
        }

        public void timerStates_default_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates default_timer");
                ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"));
            }
        }

        /// <summary>
        /// completed_reward goes to boardWinTextStates; BoardWinText is not written here.
        /// </summary>
        public void boardWinTextStates_completed_reward()
        {
            Log.Info("Sending event boardWinTextStates completed_reward");
            ContextMarshaller.MarshalAsync(Game, () => _boardWinTextStates.StateMachine.SendEvent(new ParamEvent<string>("completed_reward")));
        }

        public void boardWinTextStates_completed_reward_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boardWinTextStates completed_reward");
                ContextMarshaller.Marshal(Game, () => _boardWinTextStates.StateMachine.SendEvent(new ParamEvent<string>("completed_reward")));
            }
            else
            {
                _boardWinTextStates.StateMachine.SendEvent(new ParamEvent<string>("completed_reward"));
            }
        }

        public void boardWinTextStates_default_reward()
        {
            Log.Info("Sending event boardWinTextStates default_reward");
            ContextMarshaller.MarshalAsync(Game, () => _boardWinTextStates.StateMachine.SendEvent(new ParamEvent<string>("default_reward")));
        }

        public void boardWinTextStates_default_reward_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boardWinTextStates default_reward");
                ContextMarshaller.Marshal(Game, () => _boardWinTextStates.StateMachine.SendEvent(new ParamEvent<string>("default_reward")));
            }
            else
            {
                _boardWinTextStates.StateMachine.SendEvent(new ParamEvent<string>("default_reward"));
            }
        }

        /// <summary>
        /// These events go to the progress button node itself, which carries its own state machine.
        /// They do not go to progressStates below it.
        /// </summary>
        public void progressBtn_up2()
        {
            // Sends "up2" to progressBtn. "up2" and "up" are separate strings, and "up" is also
            // what the bag and board buttons receive.
            Log.Info("Sending event progressBtn up2");
            ContextMarshaller.MarshalAsync(Game, () => _progressBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")));
        }

        public void progressBtn_up2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event progressBtn up2");
                ContextMarshaller.Marshal(Game, () => _progressBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")));
            }
            else
            {
                _progressBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"));
            }
        }

        /// <summary>
        /// progressBtn_show is distinct from the Modes "show"; the method name doubles the node
        /// name because the string itself starts with it.
        /// </summary>
        public void progressBtn_progressBtn_show()
        {
            Log.Info("Sending event progressBtn progressBtn_show");
            ContextMarshaller.MarshalAsync(Game, () => _progressBtn.StateMachine.SendEvent(new ParamEvent<string>("progressBtn_show")));
        }

        public void progressBtn_progressBtn_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event progressBtn progressBtn_show");
                ContextMarshaller.Marshal(Game, () => _progressBtn.StateMachine.SendEvent(new ParamEvent<string>("progressBtn_show")));
            }
            else
            {
                _progressBtn.StateMachine.SendEvent(new ParamEvent<string>("progressBtn_show"));
            }
        }

        /// <summary>
        /// Hiding the progress button through its state machine does not detach its click handler,
        /// so progressBtnClicked can still be raised if Clicked fires.
        /// </summary>
        public void progressBtn_progressBtn_hide()
        {
            Log.Info("Sending event progressBtn progressBtn_hide");
            ContextMarshaller.MarshalAsync(Game, () => _progressBtn.StateMachine.SendEvent(new ParamEvent<string>("progressBtn_hide")));
        }

        public void progressBtn_progressBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event progressBtn progressBtn_hide");
                ContextMarshaller.Marshal(Game, () => _progressBtn.StateMachine.SendEvent(new ParamEvent<string>("progressBtn_hide")));
            }
            else
            {
                _progressBtn.StateMachine.SendEvent(new ParamEvent<string>("progressBtn_hide"));
            }
        }

        /// <summary>
        /// The same "up" string that the five bag buttons and the two board buttons take, sent here
        /// only to progressBtn's state machine.
        /// </summary>
        public void progressBtn_up()
        {
            Log.Info("Sending event progressBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _progressBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void progressBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event progressBtn up");
                ContextMarshaller.Marshal(Game, () => _progressBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _progressBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// expand_progress and constrict_progress go to progressStates, one level below the button
        /// that takes up and up2.
        /// </summary>
        public void progressStates_expand_progress()
        {
            Log.Info("Sending event progressStates expand_progress");
            ContextMarshaller.MarshalAsync(Game, () => _progressStates.StateMachine.SendEvent(new ParamEvent<string>("expand_progress")));
        }

        public void progressStates_expand_progress_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event progressStates expand_progress");
                ContextMarshaller.Marshal(Game, () => _progressStates.StateMachine.SendEvent(new ParamEvent<string>("expand_progress")));
            }
            else
            {
                _progressStates.StateMachine.SendEvent(new ParamEvent<string>("expand_progress"));
            }
        }

        public void progressStates_constrict_progress()
        {
            Log.Info("Sending event progressStates constrict_progress");
            ContextMarshaller.MarshalAsync(Game, () => _progressStates.StateMachine.SendEvent(new ParamEvent<string>("constrict_progress")));
        }

        public void progressStates_constrict_progress_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event progressStates constrict_progress");
                ContextMarshaller.Marshal(Game, () => _progressStates.StateMachine.SendEvent(new ParamEvent<string>("constrict_progress")));
            }
            else
            {
                _progressStates.StateMachine.SendEvent(new ParamEvent<string>("constrict_progress"));
            }
        }

        /// <summary>
        /// Sends "default_progress"; this class does not reset Progress_fill's value.
        /// </summary>
        public void progressStates_default_progress()
        {
            Log.Info("Sending event progressStates default_progress");
            ContextMarshaller.MarshalAsync(Game, () => _progressStates.StateMachine.SendEvent(new ParamEvent<string>("default_progress")));
        }

        public void progressStates_default_progress_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event progressStates default_progress");
                ContextMarshaller.Marshal(Game, () => _progressStates.StateMachine.SendEvent(new ParamEvent<string>("default_progress")));
            }
            else
            {
                _progressStates.StateMachine.SendEvent(new ParamEvent<string>("default_progress"));
            }
        }

        /// <summary>
        /// prize_anim goes to prizeBoxState; GiftHolder below it receives nothing directly.
        /// </summary>
        public void prizeBoxState_prize_anim()
        {
            Log.Info("Sending event prizeBoxState prize_anim");
            ContextMarshaller.MarshalAsync(Game, () => _prizeBoxState.StateMachine.SendEvent(new ParamEvent<string>("prize_anim")));
        }

        public void prizeBoxState_prize_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event prizeBoxState prize_anim");
                ContextMarshaller.Marshal(Game, () => _prizeBoxState.StateMachine.SendEvent(new ParamEvent<string>("prize_anim")));
            }
            else
            {
                _prizeBoxState.StateMachine.SendEvent(new ParamEvent<string>("prize_anim"));
            }
        }

        public void prizeBoxState_prize_default()
        {
            Log.Info("Sending event prizeBoxState prize_default");
            ContextMarshaller.MarshalAsync(Game, () => _prizeBoxState.StateMachine.SendEvent(new ParamEvent<string>("prize_default")));
        }

        public void prizeBoxState_prize_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event prizeBoxState prize_default");
                ContextMarshaller.Marshal(Game, () => _prizeBoxState.StateMachine.SendEvent(new ParamEvent<string>("prize_default")));
            }
            else
            {
                _prizeBoxState.StateMachine.SendEvent(new ParamEvent<string>("prize_default"));
            }
        }

        /// <summary>
        /// The booster index in the event name is 0, 1 or 2. These events go only to the
        /// hotDealController state machine.
        /// </summary>
        public void hotDealController_hotDealController_booster_0()
        {
            // The method names double the node name because each event string begins with
            // "hotDealController_".
            Log.Info("Sending event hotDealController hotDealController_booster_0");
            ContextMarshaller.MarshalAsync(Game, () => _hotDealController.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_0")));
        }

        public void hotDealController_hotDealController_booster_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event hotDealController hotDealController_booster_0");
                ContextMarshaller.Marshal(Game, () => _hotDealController.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_0")));
            }
            else
            {
                _hotDealController.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_0"));
            }
        }

        /// <summary>
        /// Declared before booster_1; declaration order changes nothing.
        /// </summary>
        public void hotDealController_hotDealController_booster_2()
        {
            Log.Info("Sending event hotDealController hotDealController_booster_2");
            ContextMarshaller.MarshalAsync(Game, () => _hotDealController.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_2")));
        }

        public void hotDealController_hotDealController_booster_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event hotDealController hotDealController_booster_2");
                ContextMarshaller.Marshal(Game, () => _hotDealController.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_2")));
            }
            else
            {
                _hotDealController.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_2"));
            }
        }

        /// <summary>
        /// Sends only this one booster string; this class clears no other booster event.
        /// </summary>
        public void hotDealController_hotDealController_booster_1()
        {
            Log.Info("Sending event hotDealController hotDealController_booster_1");
            ContextMarshaller.MarshalAsync(Game, () => _hotDealController.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_1")));
        }

        public void hotDealController_hotDealController_booster_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event hotDealController hotDealController_booster_1");
                ContextMarshaller.Marshal(Game, () => _hotDealController.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_1")));
            }
            else
            {
                _hotDealController.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_1"));
            }
        }

        /// <summary>
        /// Each of the five bag buttons, and each button's indicator, has a separate state machine.
        /// Sending to bag_5 never affects bag_1 to bag_4.
        /// </summary>
        public void bag_5_btn_hide_bag()
        {
            // Sends "hide_bag" to bag 5 only. Hiding a bag does not detach its click handler, so
            // Onbag_5_btnClicked can still run if the button fires Clicked.
            Log.Info("Sending event bag_5_btn hide_bag");
            ContextMarshaller.MarshalAsync(Game, () => _bag_5_btn.StateMachine.SendEvent(new ParamEvent<string>("hide_bag")));
        }

        public void bag_5_btn_hide_bag_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bag_5_btn hide_bag");
                ContextMarshaller.Marshal(Game, () => _bag_5_btn.StateMachine.SendEvent(new ParamEvent<string>("hide_bag")));
            }
            else
            {
                _bag_5_btn.StateMachine.SendEvent(new ParamEvent<string>("hide_bag"));
            }
        }

        /// <summary>
        /// show_bag pairs with hide_bag; the view keeps no record of which bags are shown.
        /// </summary>
        public void bag_5_btn_show_bag()
        {
            Log.Info("Sending event bag_5_btn show_bag");
            ContextMarshaller.MarshalAsync(Game, () => _bag_5_btn.StateMachine.SendEvent(new ParamEvent<string>("show_bag")));
        }

        public void bag_5_btn_show_bag_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bag_5_btn show_bag");
                ContextMarshaller.Marshal(Game, () => _bag_5_btn.StateMachine.SendEvent(new ParamEvent<string>("show_bag")));
            }
            else
            {
                _bag_5_btn.StateMachine.SendEvent(new ParamEvent<string>("show_bag"));
            }
        }

        /// <summary>
        /// shake goes to the button's own state machine; the indicator child needs its own events.
        /// </summary>
        public void bag_5_btn_shake()
        {
            Log.Info("Sending event bag_5_btn shake");
            ContextMarshaller.MarshalAsync(Game, () => _bag_5_btn.StateMachine.SendEvent(new ParamEvent<string>("shake")));
        }

        public void bag_5_btn_shake_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bag_5_btn shake");
                ContextMarshaller.Marshal(Game, () => _bag_5_btn.StateMachine.SendEvent(new ParamEvent<string>("shake")));
            }
            else
            {
                _bag_5_btn.StateMachine.SendEvent(new ParamEvent<string>("shake"));
            }
        }

        /// <summary>
        /// Sends "up" to bag 5, the same string as progressBtn_up; each node's state machine
        /// handles it independently.
        /// </summary>
        public void bag_5_btn_up()
        {
            Log.Info("Sending event bag_5_btn up");
            ContextMarshaller.MarshalAsync(Game, () => _bag_5_btn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void bag_5_btn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bag_5_btn up");
                ContextMarshaller.Marshal(Game, () => _bag_5_btn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _bag_5_btn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// indicator_show goes to the indicator node under bag 5, not to the button.
        /// </summary>
        public void bag_5_btnindicator_indicator_show()
        {
            Log.Info("Sending event bag_5_btnindicator indicator_show");
            ContextMarshaller.MarshalAsync(Game, () => _bag_5_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_show")));
        }

        public void bag_5_btnindicator_indicator_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bag_5_btnindicator indicator_show");
                ContextMarshaller.Marshal(Game, () => _bag_5_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_show")));
            }
            else
            {
                _bag_5_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_show"));
            }
        }

        /// <summary>
        /// Hiding the indicator leaves its indicatorTxt text as it was; this class never writes
        /// that text.
        /// </summary>
        public void bag_5_btnindicator_indicator_hide()
        {
            Log.Info("Sending event bag_5_btnindicator indicator_hide");
            ContextMarshaller.MarshalAsync(Game, () => _bag_5_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide")));
        }

        public void bag_5_btnindicator_indicator_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bag_5_btnindicator indicator_hide");
                ContextMarshaller.Marshal(Game, () => _bag_5_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide")));
            }
            else
            {
                _bag_5_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide"));
            }
        }

        /// <summary>
        /// Bag 4 form of hide_bag, separate from bag 5's.
        /// </summary>
        public void bag_4_btn_hide_bag()
        {
            Log.Info("Sending event bag_4_btn hide_bag");
            ContextMarshaller.MarshalAsync(Game, () => _bag_4_btn.StateMachine.SendEvent(new ParamEvent<string>("hide_bag")));
        }

        public void bag_4_btn_hide_bag_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bag_4_btn hide_bag");
                ContextMarshaller.Marshal(Game, () => _bag_4_btn.StateMachine.SendEvent(new ParamEvent<string>("hide_bag")));
            }
            else
            {
                _bag_4_btn.StateMachine.SendEvent(new ParamEvent<string>("hide_bag"));
            }
        }

        /// <summary>
        /// Shows bag 4 only; showing all five takes five calls, one per bag method.
        /// </summary>
        public void bag_4_btn_show_bag()
        {
            Log.Info("Sending event bag_4_btn show_bag");
            ContextMarshaller.MarshalAsync(Game, () => _bag_4_btn.StateMachine.SendEvent(new ParamEvent<string>("show_bag")));
        }

        public void bag_4_btn_show_bag_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bag_4_btn show_bag");
                ContextMarshaller.Marshal(Game, () => _bag_4_btn.StateMachine.SendEvent(new ParamEvent<string>("show_bag")));
            }
            else
            {
                _bag_4_btn.StateMachine.SendEvent(new ParamEvent<string>("show_bag"));
            }
        }

        /// <summary>
        /// Shaking bags 1 and 4 takes bag_1_btn_shake() and bag_4_btn_shake(); no method sends to
        /// several bags at once.
        /// </summary>
        public void bag_4_btn_shake()
        {
            Log.Info("Sending event bag_4_btn shake");
            ContextMarshaller.MarshalAsync(Game, () => _bag_4_btn.StateMachine.SendEvent(new ParamEvent<string>("shake")));
        }

        public void bag_4_btn_shake_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bag_4_btn shake");
                ContextMarshaller.Marshal(Game, () => _bag_4_btn.StateMachine.SendEvent(new ParamEvent<string>("shake")));
            }
            else
            {
                _bag_4_btn.StateMachine.SendEvent(new ParamEvent<string>("shake"));
            }
        }

        /// <summary>
        /// "up" for bag 4, independent of the "up" sent to any other bag.
        /// </summary>
        public void bag_4_btn_up()
        {
            Log.Info("Sending event bag_4_btn up");
            ContextMarshaller.MarshalAsync(Game, () => _bag_4_btn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void bag_4_btn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bag_4_btn up");
                ContextMarshaller.Marshal(Game, () => _bag_4_btn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _bag_4_btn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Bag 4 indicator show; the indicator is found under bag_4_btn, so this reaches that bag's
        /// indicator only.
        /// </summary>
        public void bag_4_btnindicator_indicator_show()
        {
            Log.Info("Sending event bag_4_btnindicator indicator_show");
            ContextMarshaller.MarshalAsync(Game, () => _bag_4_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_show")));
        }

        public void bag_4_btnindicator_indicator_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bag_4_btnindicator indicator_show");
                ContextMarshaller.Marshal(Game, () => _bag_4_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_show")));
            }
            else
            {
                _bag_4_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_show"));
            }
        }

        /// <summary>
        /// Bag 4 indicator hide, leaving the button's own state machine alone.
        /// </summary>
        public void bag_4_btnindicator_indicator_hide()
        {
            Log.Info("Sending event bag_4_btnindicator indicator_hide");
            ContextMarshaller.MarshalAsync(Game, () => _bag_4_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide")));
        }

        public void bag_4_btnindicator_indicator_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bag_4_btnindicator indicator_hide");
                ContextMarshaller.Marshal(Game, () => _bag_4_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide")));
            }
            else
            {
                _bag_4_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide"));
            }
        }

        /// <summary>
        /// Bag 3 hide_bag. Adding a sixth bag would need a new field, lookup, subscription,
        /// dispatchers and Dispose line, because nothing here works from a loop or list.
        /// </summary>
        public void bag_3_btn_hide_bag()
        {
            Log.Info("Sending event bag_3_btn hide_bag");
            ContextMarshaller.MarshalAsync(Game, () => _bag_3_btn.StateMachine.SendEvent(new ParamEvent<string>("hide_bag")));
        }

        public void bag_3_btn_hide_bag_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bag_3_btn hide_bag");
                ContextMarshaller.Marshal(Game, () => _bag_3_btn.StateMachine.SendEvent(new ParamEvent<string>("hide_bag")));
            }
            else
            {
                _bag_3_btn.StateMachine.SendEvent(new ParamEvent<string>("hide_bag"));
            }
        }

        /// <summary>
        /// Bag 3 show_bag, sent to _bag_3_btn's state machine.
        /// </summary>
        public void bag_3_btn_show_bag()
        {
            Log.Info("Sending event bag_3_btn show_bag");
            ContextMarshaller.MarshalAsync(Game, () => _bag_3_btn.StateMachine.SendEvent(new ParamEvent<string>("show_bag")));
        }

        public void bag_3_btn_show_bag_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bag_3_btn show_bag");
                ContextMarshaller.Marshal(Game, () => _bag_3_btn.StateMachine.SendEvent(new ParamEvent<string>("show_bag")));
            }
            else
            {
                _bag_3_btn.StateMachine.SendEvent(new ParamEvent<string>("show_bag"));
            }
        }

        /// <summary>
        /// Bag 3 shake; the bag number is fixed by the method, not by any argument.
        /// </summary>
        public void bag_3_btn_shake()
        {
            Log.Info("Sending event bag_3_btn shake");
            ContextMarshaller.MarshalAsync(Game, () => _bag_3_btn.StateMachine.SendEvent(new ParamEvent<string>("shake")));
        }

        public void bag_3_btn_shake_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bag_3_btn shake");
                ContextMarshaller.Marshal(Game, () => _bag_3_btn.StateMachine.SendEvent(new ParamEvent<string>("shake")));
            }
            else
            {
                _bag_3_btn.StateMachine.SendEvent(new ParamEvent<string>("shake"));
            }
        }

        /// <summary>
        /// Bag 3 "up", separate from bagsAnimStates_bag_3, which goes to a different node.
        /// </summary>
        public void bag_3_btn_up()
        {
            Log.Info("Sending event bag_3_btn up");
            ContextMarshaller.MarshalAsync(Game, () => _bag_3_btn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void bag_3_btn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bag_3_btn up");
                ContextMarshaller.Marshal(Game, () => _bag_3_btn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _bag_3_btn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Bag 3 indicator show.
        /// </summary>
        public void bag_3_btnindicator_indicator_show()
        {
            Log.Info("Sending event bag_3_btnindicator indicator_show");
            ContextMarshaller.MarshalAsync(Game, () => _bag_3_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_show")));
        }

        public void bag_3_btnindicator_indicator_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bag_3_btnindicator indicator_show");
                ContextMarshaller.Marshal(Game, () => _bag_3_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_show")));
            }
            else
            {
                _bag_3_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_show"));
            }
        }

        /// <summary>
        /// Bag 3 indicator hide.
        /// </summary>
        public void bag_3_btnindicator_indicator_hide()
        {
            Log.Info("Sending event bag_3_btnindicator indicator_hide");
            ContextMarshaller.MarshalAsync(Game, () => _bag_3_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide")));
        }

        public void bag_3_btnindicator_indicator_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bag_3_btnindicator indicator_hide");
                ContextMarshaller.Marshal(Game, () => _bag_3_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide")));
            }
            else
            {
                _bag_3_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide"));
            }
        }

        /// <summary>
        /// Bag 2 hide_bag; like every bag dispatcher, it reads the field when the send runs.
        /// </summary>
        public void bag_2_btn_hide_bag()
        {
            Log.Info("Sending event bag_2_btn hide_bag");
            ContextMarshaller.MarshalAsync(Game, () => _bag_2_btn.StateMachine.SendEvent(new ParamEvent<string>("hide_bag")));
        }

        public void bag_2_btn_hide_bag_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bag_2_btn hide_bag");
                ContextMarshaller.Marshal(Game, () => _bag_2_btn.StateMachine.SendEvent(new ParamEvent<string>("hide_bag")));
            }
            else
            {
                _bag_2_btn.StateMachine.SendEvent(new ParamEvent<string>("hide_bag"));
            }
        }

        /// <summary>
        /// Bag 2 show_bag.
        /// </summary>
        public void bag_2_btn_show_bag()
        {
            Log.Info("Sending event bag_2_btn show_bag");
            ContextMarshaller.MarshalAsync(Game, () => _bag_2_btn.StateMachine.SendEvent(new ParamEvent<string>("show_bag")));
        }

        public void bag_2_btn_show_bag_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bag_2_btn show_bag");
                ContextMarshaller.Marshal(Game, () => _bag_2_btn.StateMachine.SendEvent(new ParamEvent<string>("show_bag")));
            }
            else
            {
                _bag_2_btn.StateMachine.SendEvent(new ParamEvent<string>("show_bag"));
            }
        }

        /// <summary>
        /// Bag 2 shake.
        /// </summary>
        public void bag_2_btn_shake()
        {
            Log.Info("Sending event bag_2_btn shake");
            ContextMarshaller.MarshalAsync(Game, () => _bag_2_btn.StateMachine.SendEvent(new ParamEvent<string>("shake")));
        }

        public void bag_2_btn_shake_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bag_2_btn shake");
                ContextMarshaller.Marshal(Game, () => _bag_2_btn.StateMachine.SendEvent(new ParamEvent<string>("shake")));
            }
            else
            {
                _bag_2_btn.StateMachine.SendEvent(new ParamEvent<string>("shake"));
            }
        }

        /// <summary>
        /// Bag 2 "up".
        /// </summary>
        public void bag_2_btn_up()
        {
            Log.Info("Sending event bag_2_btn up");
            ContextMarshaller.MarshalAsync(Game, () => _bag_2_btn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void bag_2_btn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bag_2_btn up");
                ContextMarshaller.Marshal(Game, () => _bag_2_btn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _bag_2_btn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Bag 2 indicator show, sent to the node found by "indicator" under bag_2_btn.
        /// </summary>
        public void bag_2_btnindicator_indicator_show()
        {
            Log.Info("Sending event bag_2_btnindicator indicator_show");
            ContextMarshaller.MarshalAsync(Game, () => _bag_2_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_show")));
        }

        public void bag_2_btnindicator_indicator_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bag_2_btnindicator indicator_show");
                ContextMarshaller.Marshal(Game, () => _bag_2_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_show")));
            }
            else
            {
                _bag_2_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_show"));
            }
        }

        /// <summary>
        /// Bag 2 indicator hide.
        /// </summary>
        public void bag_2_btnindicator_indicator_hide()
        {
            Log.Info("Sending event bag_2_btnindicator indicator_hide");
            ContextMarshaller.MarshalAsync(Game, () => _bag_2_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide")));
        }

        public void bag_2_btnindicator_indicator_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bag_2_btnindicator indicator_hide");
                ContextMarshaller.Marshal(Game, () => _bag_2_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide")));
            }
            else
            {
                _bag_2_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide"));
            }
        }

        /// <summary>
        /// Bag 1 hide_bag; bag 1 was the last bag button resolved in the constructor.
        /// </summary>
        public void bag_1_btn_hide_bag()
        {
            Log.Info("Sending event bag_1_btn hide_bag");
            ContextMarshaller.MarshalAsync(Game, () => _bag_1_btn.StateMachine.SendEvent(new ParamEvent<string>("hide_bag")));
        }

        public void bag_1_btn_hide_bag_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bag_1_btn hide_bag");
                ContextMarshaller.Marshal(Game, () => _bag_1_btn.StateMachine.SendEvent(new ParamEvent<string>("hide_bag")));
            }
            else
            {
                _bag_1_btn.StateMachine.SendEvent(new ParamEvent<string>("hide_bag"));
            }
        }

        /// <summary>
        /// Bag 1 show_bag.
        /// </summary>
        public void bag_1_btn_show_bag()
        {
            Log.Info("Sending event bag_1_btn show_bag");
            ContextMarshaller.MarshalAsync(Game, () => _bag_1_btn.StateMachine.SendEvent(new ParamEvent<string>("show_bag")));
        }

        public void bag_1_btn_show_bag_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bag_1_btn show_bag");
                ContextMarshaller.Marshal(Game, () => _bag_1_btn.StateMachine.SendEvent(new ParamEvent<string>("show_bag")));
            }
            else
            {
                _bag_1_btn.StateMachine.SendEvent(new ParamEvent<string>("show_bag"));
            }
        }

        /// <summary>
        /// Bag 1 shake.
        /// </summary>
        public void bag_1_btn_shake()
        {
            Log.Info("Sending event bag_1_btn shake");
            ContextMarshaller.MarshalAsync(Game, () => _bag_1_btn.StateMachine.SendEvent(new ParamEvent<string>("shake")));
        }

        public void bag_1_btn_shake_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bag_1_btn shake");
                ContextMarshaller.Marshal(Game, () => _bag_1_btn.StateMachine.SendEvent(new ParamEvent<string>("shake")));
            }
            else
            {
                _bag_1_btn.StateMachine.SendEvent(new ParamEvent<string>("shake"));
            }
        }

        /// <summary>
        /// Bag 1 "up".
        /// </summary>
        public void bag_1_btn_up()
        {
            Log.Info("Sending event bag_1_btn up");
            ContextMarshaller.MarshalAsync(Game, () => _bag_1_btn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void bag_1_btn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bag_1_btn up");
                ContextMarshaller.Marshal(Game, () => _bag_1_btn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _bag_1_btn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Bag 1 indicator show.
        /// </summary>
        public void bag_1_btnindicator_indicator_show()
        {
            Log.Info("Sending event bag_1_btnindicator indicator_show");
            ContextMarshaller.MarshalAsync(Game, () => _bag_1_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_show")));
        }

        public void bag_1_btnindicator_indicator_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bag_1_btnindicator indicator_show");
                ContextMarshaller.Marshal(Game, () => _bag_1_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_show")));
            }
            else
            {
                _bag_1_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_show"));
            }
        }

        /// <summary>
        /// Bag 1 indicator hide, the last indicator dispatcher.
        /// </summary>
        public void bag_1_btnindicator_indicator_hide()
        {
            Log.Info("Sending event bag_1_btnindicator indicator_hide");
            ContextMarshaller.MarshalAsync(Game, () => _bag_1_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide")));
        }

        public void bag_1_btnindicator_indicator_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event bag_1_btnindicator indicator_hide");
                ContextMarshaller.Marshal(Game, () => _bag_1_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide")));
            }
            else
            {
                _bag_1_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide"));
            }
        }

        /// <summary>
        /// "dis" and "up" are the two events this class sends to the board navigation buttons. What
        /// each state looks like is defined in the scene.
        /// </summary>
        public void backBoardBtn_dis()
        {
            // Sends "dis". The promoter for this button checks no state, so backBoardBtnClicked is
            // raised whenever Clicked fires.
            Log.Info("Sending event backBoardBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => _backBoardBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        public void backBoardBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event backBoardBtn dis");
                ContextMarshaller.Marshal(Game, () => _backBoardBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _backBoardBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Sends "up" to backBoardBtn and leaves nextBoardBtn unchanged.
        /// </summary>
        public void backBoardBtn_up()
        {
            Log.Info("Sending event backBoardBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _backBoardBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void backBoardBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event backBoardBtn up");
                ContextMarshaller.Marshal(Game, () => _backBoardBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _backBoardBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// nextBoardBtn has its own dis state; sending it leaves backBoardBtn unchanged.
        /// </summary>
        public void nextBoardBtn_dis()
        {
            Log.Info("Sending event nextBoardBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => _nextBoardBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        public void nextBoardBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event nextBoardBtn dis");
                ContextMarshaller.Marshal(Game, () => _nextBoardBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _nextBoardBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Last dispatcher; each of the two board buttons needs its own up send.
        /// </summary>
        public void nextBoardBtn_up()
        {
            Log.Info("Sending event nextBoardBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _nextBoardBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void nextBoardBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event nextBoardBtn up");
                ContextMarshaller.Marshal(Game, () => _nextBoardBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                // Direct branch of the final dispatcher, sending "up" on the caller's thread.
                _nextBoardBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        #endregion

		#region Event Promoters

		/// <summary>
		/// Click promoters are virtual so a subclass can handle a click before or instead of
		/// raising the public event. The null check skips the call when no one is subscribed.
		/// </summary>
		protected virtual void Ontutorial_0_closeClicked()
        {
			// Click log lines carry only the event name, without the "Sending event" prefix, so
			// clicks and sends can be told apart.
			Log.Info("tutorial_0_closeClicked");
            if (tutorial_0_closeClicked != null)
            {
                // Subscribers run in the order they were added; if one throws, the later ones do
                // not run and the exception travels back into the button's Clicked raise.
                tutorial_0_closeClicked();
            }
        }

		/// <summary>
		/// An override that does not call base skips both this log line and the public event.
		/// </summary>
		protected virtual void OngrandPrizeTooltipBtnClicked()
        {
			Log.Info("grandPrizeTooltipBtnClicked");
            if (grandPrizeTooltipBtnClicked != null)
            {
                // A handler added twice runs twice per click, as with any multicast delegate.
                grandPrizeTooltipBtnClicked();
            }
        }

		/// <summary>
		/// Protected, so a subclass can call it to act as if the button were clicked, logging
		/// included.
		/// </summary>
		protected virtual void OnboardRewardTooltipBtnClicked()
        {
			Log.Info("boardRewardTooltipBtnClicked");
            if (boardRewardTooltipBtnClicked != null)
            {
                boardRewardTooltipBtnClicked();
            }
        }

		/// <summary>
		/// Parameterless, so whatever Clicked supplies, nothing about the click reaches
		/// subscribers.
		/// </summary>
		protected virtual void OnterminalRewardTooltipBtnClicked()
        {
			Log.Info("terminalRewardTooltipBtnClicked");
            if (terminalRewardTooltipBtnClicked != null)
            {
                terminalRewardTooltipBtnClicked();
            }
        }

		/// <summary>
		/// Logs "infoBtnClicked" whether or not anyone has subscribed.
		/// </summary>
		protected virtual void OninfoBtnClicked()
        {
			Log.Info("infoBtnClicked");
            if (infoBtnClicked != null)
            {
                infoBtnClicked();
            }
        }

		/// <summary>
		/// The close promoter sends no state-machine event itself; it only logs and raises.
		/// </summary>
		protected virtual void OncloseBtnClicked()
        {
			Log.Info("closeBtnClicked");
            if (closeBtnClicked != null)
            {
                closeBtnClicked();
            }
        }

		/// <summary>
		/// Runs even if progressBtn_hide was sent earlier; no state is consulted.
		/// </summary>
		protected virtual void OnprogressBtnClicked()
        {
			Log.Info("progressBtnClicked");
            if (progressBtnClicked != null)
            {
                progressBtnClicked();
            }
        }

		/// <summary>
		/// buyBtnClicked carries no price or deal data; PriceTxt and the amount texts are not read
		/// here.
		/// </summary>
		protected virtual void OnbuyBtnClicked()
        {
			Log.Info("buyBtnClicked");
            if (buyBtnClicked != null)
            {
                buyBtnClicked();
            }
        }

		/// <summary>
		/// A subscriber that calls bag_5_btn_shake() from here hands the shake to MarshalAsync
		/// rather than sending it inside the click.
		/// </summary>
		protected virtual void Onbag_5_btnClicked()
        {
			Log.Info("bag_5_btnClicked");
            if (bag_5_btnClicked != null)
            {
                bag_5_btnClicked();
            }
        }

		/// <summary>
		/// Overrides of the five bag promoters are independent; changing one leaves the other four
		/// as they are.
		/// </summary>
		protected virtual void Onbag_4_btnClicked()
        {
			Log.Info("bag_4_btnClicked");
            if (bag_4_btnClicked != null)
            {
                bag_4_btnClicked();
            }
        }

		/// <summary>
		/// Raises bag_3_btnClicked with no bag number passed.
		/// </summary>
		protected virtual void Onbag_3_btnClicked()
        {
			Log.Info("bag_3_btnClicked");
            if (bag_3_btnClicked != null)
            {
                bag_3_btnClicked();
            }
        }

		/// <summary>
		/// Logs first, so the line appears even if a subscriber then throws.
		/// </summary>
		protected virtual void Onbag_2_btnClicked()
        {
			Log.Info("bag_2_btnClicked");
            if (bag_2_btnClicked != null)
            {
                bag_2_btnClicked();
            }
        }

		/// <summary>
		/// Last bag promoter; subscribed to _bag_1_btn in InitializeComponent and removed in
		/// Dispose.
		/// </summary>
		protected virtual void Onbag_1_btnClicked()
        {
			Log.Info("bag_1_btnClicked");
            if (bag_1_btnClicked != null)
            {
                bag_1_btnClicked();
            }
        }

		/// <summary>
		/// Raised after backBoardBtn's Clicked; whether the board changes is up to subscribers.
		/// </summary>
		protected virtual void OnbackBoardBtnClicked()
        {
			Log.Info("backBoardBtnClicked");
            if (backBoardBtnClicked != null)
            {
                backBoardBtnClicked();
            }
        }

		/// <summary>
		/// Final promoter, matched by the nextBoardBtn subscription and its removal in Dispose.
		/// </summary>
		protected virtual void OnnextBoardBtnClicked()
        {
			Log.Info("nextBoardBtnClicked");
            if (nextBoardBtnClicked != null)
            {
                nextBoardBtnClicked();
            }
        }
		#endregion Event Promotes
		
		#region Disposer

        /// <summary>
        /// Handlers are detached before base.Dispose so the buttons no longer hold references back
        /// to this view. The null checks keep Dispose usable when a field was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
			// Logged before any detaching, so the trace appears even if base.Dispose later fails.
			Log.Trace("Dispose");
			#region Event Handlers Disposal
            // Uses the same method group as the subscription, so the delegate built here compares
            // equal to the one added in InitializeComponent. The detaching runs whatever the
            // disposing flag is.
            if (_tutorial_0_close != null) _tutorial_0_close.Clicked -= Ontutorial_0_closeClicked;
            // Worked case: if the constructor stopped at a missing "bag_3_btn", fields up to
            // _bag_4_btnindicatorindicatorTxt are set, the later ones are null, and no handler was
            // ever added.
            if (_grandPrizeTooltipBtn != null) _grandPrizeTooltipBtn.Clicked -= OngrandPrizeTooltipBtnClicked;
            // Detaches the board reward tooltip button the same way.
            if (_boardRewardTooltipBtn != null) _boardRewardTooltipBtn.Clicked -= OnboardRewardTooltipBtnClicked;
            // Terminal reward tooltip button, resolved directly under Modes.
            if (_terminalRewardTooltipBtn != null) _terminalRewardTooltipBtn.Clicked -= OnterminalRewardTooltipBtnClicked;
            // The view's own public events keep their subscribers; only the button-to-promoter
            // links are cut.
            if (_infoBtn != null) _infoBtn.Clicked -= OninfoBtnClicked;
            // After this line, a close click no longer reaches closeBtnClicked.
            if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
            // Detached even though progressBtn also carries a state machine; Dispose sends no
            // state events.
            if (_progressBtn != null) _progressBtn.Clicked -= OnprogressBtnClicked;
            // buyBtn sits inside hotDealController and is detached here like the buttons directly
            // under Modes.
            if (_buyBtn != null) _buyBtn.Clicked -= OnbuyBtnClicked;
            // The bag buttons are detached in the same 5-to-1 order in which they were subscribed.
            if (_bag_5_btn != null) _bag_5_btn.Clicked -= Onbag_5_btnClicked;
            // Bag 4 detach, independent of the others.
            if (_bag_4_btn != null) _bag_4_btn.Clicked -= Onbag_4_btnClicked;
            // Bag 3 detach.
            if (_bag_3_btn != null) _bag_3_btn.Clicked -= Onbag_3_btnClicked;
            // Bag 2 detach.
            if (_bag_2_btn != null) _bag_2_btn.Clicked -= Onbag_2_btnClicked;
            // Bag 1 detach, the last of the bag buttons.
            if (_bag_1_btn != null) _bag_1_btn.Clicked -= Onbag_1_btnClicked;
            // Back board button detach.
            if (_backBoardBtn != null) _backBoardBtn.Clicked -= OnbackBoardBtnClicked;
            // Last of the 15 detaches, matching the last subscription in InitializeComponent.
            if (_nextBoardBtn != null) _nextBoardBtn.Clicked -= OnnextBoardBtnClicked;
			#endregion
            // Passes disposing through unchanged to Node's own disposal.
            base.Dispose(disposing);
        }
        #endregion
    }
}
