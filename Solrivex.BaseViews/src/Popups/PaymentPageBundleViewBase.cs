/*
 * Binds an already loaded scene to a Node subclass. The constructor adopts the root, and
 * InitializeComponent resolves named nodes into typed fields, each lookup scoped to a parent found
 * earlier, before hooking button Clicked events. A tap goes from the Pulse button to a virtual
 * On*Clicked method, which logs it and raises a delegate or public event synchronously. Public
 * methods send named string events to several nodes' state machines, through ContextMarshaller
 * with the view's Game or directly. All fields are set during construction, so every other member
 * assumes the constructor completed, and Dispose detaches the click handlers before the base node
 * is disposed.
 */
using System;
using MetroLog;
using Solrivex.Common.View;
using Pulse;
using Pulse.Components;
using Pulse.Content;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.BaseViews.Popups
{
    /// <summary>
    /// Base view for the shop popup. It takes an already loaded scene root, adopts it as its only
    /// child, and resolves every named element below it. Construction fails if the scene lacks any
    /// of them.
    /// </summary>
    public class PaymentPageBundleViewBase : Node
    {
        /// <summary>
        /// One logger is shared by all instances. Element lookups are not logged, but every tap and
        /// every state event sent through a marshalled path is logged.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<PaymentPageBundleViewBase>();

        /// <summary>
        /// These fields are assigned only in InitializeComponent and are never reassigned
        /// afterwards. Each field holds the first node of the given name and type found under its
        /// parent.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Returns the constructor's root reference, stored before any lookup runs; every other
        /// field is found somewhere beneath this node.
        /// </summary>
        public Node SceneRoot { get { return _root; } }

        /// <summary>
        /// The "Modes" node is the scope for almost every other lookup, and its state machine
        /// switches the popup between tabs. See SendModesSubscriptionTab and SendModesBoosters.
        /// </summary>
        protected Node _modes;
        /// <summary>
        /// Exposed so callers can reach the Modes node itself; anything sent to its state machine
        /// through this property skips the logging and marshalling done by
        /// Modes_subscription_tab_Sync and Modes_boosters_Sync.
        /// </summary>
        public Node Modes { get { return _modes; } }

        /// <summary>
        /// The tooltip states node gets its own state machine events: bundle_1, bundle_3 and hide.
        /// It is also the search scope for the tooltip close button, the booster holders and the
        /// touch area.
        /// </summary>
        protected Node _bundleTooltipStates;
        /// <summary>
        /// Public access to the tooltip container; events sent through it directly are not logged,
        /// unlike the BundleTooltipStates_*_Sync methods.
        /// </summary>
        public Node BundleTooltipStates { get { return _bundleTooltipStates; } }

        /// <summary>
        /// Found under the tooltip states node rather than Modes, so a button of the same name
        /// elsewhere under Modes cannot be picked up; its tap goes to OnCloseTooltipBtnClicked.
        /// </summary>
        protected ButtonNode _closeTooltipBtn;

        /// <summary>
        /// Protected with no property, so only subclasses can reach this holder; no event or
        /// handler in this class touches it after the lookup.
        /// </summary>
        protected Node _boosterHolderTooltip_2;

        protected Node _boosterHolderTooltip_1;

        protected Node _boosterHolderTooltip_0;

        /// <summary>
        /// Typed as a plain Node, not a ButtonNode, so InitializeComponent attaches no click
        /// handler to it; any touch handling has to come from elsewhere.
        /// </summary>
        protected Node _tooltipTouch;
        /// <summary>
        /// Public so outside code can attach its own input handling to the tooltip touch area.
        /// </summary>
        public Node TooltipTouch { get { return _tooltipTouch; } }

        /// <summary>
        /// The bonus button is the search scope for its text and for NoBtn, so NoBtn sits inside
        /// the bonus button in the scene.
        /// </summary>
        protected ButtonNode _pPBonusBtn;
        /// <summary>
        /// Public access to the bonus button; its state machine is the one driven by the
        /// PPBonusBtn_* methods, not the Modes machine.
        /// </summary>
        public ButtonNode PPBonusBtn { get { return _pPBonusBtn; } }

        /// <summary>
        /// Searched from the bonus button, so the text belongs to that button even if another
        /// "PPBonusText" exists under Modes.
        /// </summary>
        protected BitmapTextNode _pPBonusText;
        public BitmapTextNode PPBonusText { get { return _pPBonusText; } }

        /// <summary>
        /// Its tap raises the public NoBtnClicked event through OnNoBtnClicked.
        /// </summary>
        protected ButtonNode _noBtn;

        /// <summary>
        /// Container whose state machine receives "showRestoreBtn"; the restore button is looked up
        /// beneath it, so the container must be found first.
        /// </summary>
        protected Node _restoreBtnStates;

        /// <summary>
        /// Has no public property; outside code only sees its taps through the RestoreBtnClicked
        /// event.
        /// </summary>
        protected ButtonNode _restoreBtn;

        /// <summary>
        /// Each turbo button is the search scope for its own "PaytableTouch", "timerStates" and
        /// "MGAP_holder". The same child names repeat under every turbo button, so the parent must
        /// be searched first to get the right one.
        /// </summary>
        protected ButtonNode _turbo_btn_5;

        /// <summary>
        /// A plain Node under Turbo_btn_5, so it gets no click wiring here; taps on the turbo
        /// button itself go to OnTurbo_btn_5Clicked.
        /// </summary>
        protected Node _turbo_btn_5PaytableTouch;

        /// <summary>
        /// Second level of scoping: the three timer texts below are searched under this node, which
        /// is itself searched under Turbo_btn_5, giving the path Turbo_btn_5, timerStates, text.
        /// </summary>
        protected Node _turbo_btn_5timerStates;

        /// <summary>
        /// One of three timer text slots for this button; the hours-and-minutes, hours and minutes
        /// texts are each required, so a scene missing any of them fails construction.
        /// </summary>
        protected BitmapTextNode _turbo_btn_5timerStatesHoursMinutesTxt;

        protected BitmapTextNode _turbo_btn_5timerStatesHoursTxt;

        protected BitmapTextNode _turbo_btn_5timerStatesMinutesTxt;

        /// <summary>
        /// Searched from the turbo button, not from timerStates, so it may sit anywhere under that
        /// button.
        /// </summary>
        protected Node _turbo_btn_5MGAP_holder;

        /// <summary>
        /// Scope for the standard info, policy, terms and premium info buttons, and the target of
        /// the "showInfoBtn" event.
        /// </summary>
        protected Node _infoBtnStates;

        /// <summary>
        /// Its tap raises the public StandardInfoBtnClicked event.
        /// </summary>
        protected ButtonNode _standardInfoBtn;

        protected ButtonNode _policyBtn;
        /// <summary>
        /// Public property plus the public PolicyBtnClicked event, so outside code can both reach
        /// the node and react to its taps.
        /// </summary>
        public ButtonNode PolicyBtn { get { return _policyBtn; } }

        protected ButtonNode _termsBtn;
        /// <summary>
        /// Same pairing as PolicyBtn: a public node property and a public TermsBtnClicked event.
        /// </summary>
        public ButtonNode TermsBtn { get { return _termsBtn; } }

        /// <summary>
        /// Found under InfoBtnStates; its tap raises PremiumInfoBtnClicked.
        /// </summary>
        protected ButtonNode _premiumInfoBtn;

        /// <summary>
        /// Same layout as Turbo_btn_5: the button is found under Modes and its PaytableTouch,
        /// timerStates and MGAP_holder are found under it.
        /// </summary>
        protected ButtonNode _turbo_btn_4;

        protected Node _turbo_btn_4PaytableTouch;

        protected Node _turbo_btn_4timerStates;

        /// <summary>
        /// Found under this button's own timerStates, so it is distinct from the hours-and-minutes
        /// texts of the other turbo buttons.
        /// </summary>
        protected BitmapTextNode _turbo_btn_4timerStatesHoursMinutesTxt;

        protected BitmapTextNode _turbo_btn_4timerStatesHoursTxt;

        protected BitmapTextNode _turbo_btn_4timerStatesMinutesTxt;

        protected Node _turbo_btn_4MGAP_holder;

        /// <summary>
        /// Turbo button 3 follows the same button, timerStates, text scoping as the others.
        /// </summary>
        protected ButtonNode _turbo_btn_3;

        protected Node _turbo_btn_3PaytableTouch;

        protected Node _turbo_btn_3timerStates;

        protected BitmapTextNode _turbo_btn_3timerStatesHoursMinutesTxt;

        protected BitmapTextNode _turbo_btn_3timerStatesHoursTxt;

        protected BitmapTextNode _turbo_btn_3timerStatesMinutesTxt;

        protected Node _turbo_btn_3MGAP_holder;

        /// <summary>
        /// Turbo button 2 follows the same pattern; its children have the same names as the other
        /// turbo buttons' children.
        /// </summary>
        protected ButtonNode _turbo_btn_2;

        protected Node _turbo_btn_2PaytableTouch;

        protected Node _turbo_btn_2timerStates;

        protected BitmapTextNode _turbo_btn_2timerStatesHoursMinutesTxt;

        protected BitmapTextNode _turbo_btn_2timerStatesHoursTxt;

        protected BitmapTextNode _turbo_btn_2timerStatesMinutesTxt;

        protected Node _turbo_btn_2MGAP_holder;

        /// <summary>
        /// Turbo button 1, scoped like the others.
        /// </summary>
        protected ButtonNode _turbo_btn_1;

        protected Node _turbo_btn_1PaytableTouch;

        protected Node _turbo_btn_1timerStates;

        protected BitmapTextNode _turbo_btn_1timerStatesHoursMinutesTxt;

        protected BitmapTextNode _turbo_btn_1timerStatesHoursTxt;

        protected BitmapTextNode _turbo_btn_1timerStatesMinutesTxt;

        protected Node _turbo_btn_1MGAP_holder;

        /// <summary>
        /// Turbo button 0 is the last turbo button resolved; its tap goes to OnTurbo_btn_0Clicked.
        /// </summary>
        protected ButtonNode _turbo_btn_0;

        protected Node _turbo_btn_0PaytableTouch;

        protected Node _turbo_btn_0timerStates;

        protected BitmapTextNode _turbo_btn_0timerStatesHoursMinutesTxt;

        protected BitmapTextNode _turbo_btn_0timerStatesHoursTxt;

        protected BitmapTextNode _turbo_btn_0timerStatesMinutesTxt;

        /// <summary>
        /// Searched under Turbo_btn_0 only, so it is this button's holder even though every turbo
        /// button has an "MGAP_holder".
        /// </summary>
        protected Node _turbo_btn_0MGAP_holder;

        /// <summary>
        /// Each bundle state node is a ButtonNode and is tapped as a whole. Its booster holders
        /// share names across bundles, so they are always looked up under their own bundle.
        /// </summary>
        protected ButtonNode _bundleStates_5;

        /// <summary>
        /// The three numbered booster holders and the subscribe holder of bundle 5 are all searched
        /// under _bundleStates_5.
        /// </summary>
        protected Node _bundleStates_5boosterHolder_2;

        /// <summary>
        /// The subscribe holder is required like the numbered holders; a bundle without one fails
        /// construction.
        /// </summary>
        protected Node _bundleStates_5boosterSubscribeHolder;

        protected Node _bundleStates_5boosterHolder_1;

        protected Node _bundleStates_5boosterHolder_0;

        /// <summary>
        /// The three info buttons are CheckBoxNodes, not ButtonNodes. Their Clicked event still
        /// uses the same parameterless handler shape as the plain buttons.
        /// </summary>
        protected CheckBoxNode _extraSpinsInfoBtn;
        /// <summary>
        /// Public access to the extra spins check box, whose state machine takes "ExtraSpinsInfo"
        /// and "ExtraSpinsDefault".
        /// </summary>
        public CheckBoxNode ExtraSpinsInfoBtn { get { return _extraSpinsInfoBtn; } }

        /// <summary>
        /// Found under the info button and then used as the scope for its own count text, so it
        /// must be resolved before _extraSpins_0CountExtraSpins_0.
        /// </summary>
        protected Node _extraSpins_0;
        public Node ExtraSpins_0 { get { return _extraSpins_0; } }

        /// <summary>
        /// "CountExtraSpins_0" exists twice: once under ExtraSpins_0 and once under the info
        /// button. This field is the one found from the inner node.
        /// </summary>
        protected BitmapTextNode _extraSpins_0CountExtraSpins_0;

        /// <summary>
        /// This field is the "CountExtraSpins_0" found when searching from the info button itself.
        /// It can be a different node from the one held in _extraSpins_0CountExtraSpins_0.
        /// </summary>
        protected BitmapTextNode _extraSpinsInfoBtnCountExtraSpins_0;

        /// <summary>
        /// Searched directly under the extra spins info button, not under ExtraSpins_0.
        /// </summary>
        protected BitmapTextNode _countExtraSpins_2;

        protected BitmapTextNode _countExtraSpins_1;

        /// <summary>
        /// The loyalty point texts for extra spins are looked up 2, 1, 0 under the info button.
        /// </summary>
        protected BitmapTextNode _loyaltyPointsExtraSpins_2;

        protected BitmapTextNode _loyaltyPointsExtraSpins_1;

        protected BitmapTextNode _loyaltyPointsExtraSpins_0;

        /// <summary>
        /// The buy buttons sit inside the extra spins check box; each is the scope for its own
        /// "PriceText".
        /// </summary>
        protected ButtonNode _buyExtraSpins2;

        /// <summary>
        /// Searched under BuyExtraSpins2, so the three "PriceText" nodes under the info button stay
        /// distinct.
        /// </summary>
        protected BitmapTextNode _buyExtraSpins2PriceText;

        protected ButtonNode _buyExtraSpins1;

        protected BitmapTextNode _buyExtraSpins1PriceText;

        protected ButtonNode _buyExtraSpins0;

        protected BitmapTextNode _buyExtraSpins0PriceText;

        /// <summary>
        /// Bundle 0 is looked up after the extra spins group, but it is scoped under Modes like the
        /// other bundles, not under the info button.
        /// </summary>
        protected ButtonNode _bundleStates_0;

        protected Node _bundleStates_0boosterHolder_2;

        protected Node _bundleStates_0boosterSubscribeHolder;

        protected Node _bundleStates_0boosterHolder_1;

        protected Node _bundleStates_0boosterHolder_0;

        /// <summary>
        /// Public access to the contest booster check box; its state machine takes
        /// "ContestBoosterInfo" and "ContestBoosterDefault".
        /// </summary>
        protected CheckBoxNode _contestBoosterInfoBtn;
        public CheckBoxNode ContestBoosterInfoBtn { get { return _contestBoosterInfoBtn; } }

        /// <summary>
        /// Found under the contest booster info button and used as the scope for its own count
        /// text.
        /// </summary>
        protected Node _contestBoosters_0;
        public Node ContestBoosters_0 { get { return _contestBoosters_0; } }

        /// <summary>
        /// This field is the copy found from the inner ContestBoosters_0 node. The info button's
        /// own search yields _contestBoosterInfoBtnCountContestBooster_0.
        /// </summary>
        protected BitmapTextNode _contestBoosters_0CountContestBooster_0;

        /// <summary>
        /// Found by searching from the info button itself; it can differ from the count found under
        /// ContestBoosters_0.
        /// </summary>
        protected BitmapTextNode _contestBoosterInfoBtnCountContestBooster_0;

        /// <summary>
        /// The contest booster loyalty and buy nodes are all searched under the contest booster
        /// info button.
        /// </summary>
        protected BitmapTextNode _loyaltyPointsContestBooster_2;

        protected BitmapTextNode _loyaltyPointsContestBooster_1;

        protected BitmapTextNode _loyaltyPointsContestBooster_0;

        protected ButtonNode _buyContestBooster2;

        /// <summary>
        /// Scoped to BuyContestBooster2 so it cannot resolve to another buy button's "PriceText".
        /// </summary>
        protected BitmapTextNode _buyContestBooster2PriceText;

        protected ButtonNode _buyContestBooster1;

        protected BitmapTextNode _buyContestBooster1PriceText;

        protected ButtonNode _buyContestBooster0;

        protected BitmapTextNode _buyContestBooster0PriceText;

        /// <summary>
        /// Bundle 1 and its four holders, scoped the same way as bundle 5.
        /// </summary>
        protected ButtonNode _bundleStates_1;

        protected Node _bundleStates_1boosterHolder_2;

        protected Node _bundleStates_1boosterSubscribeHolder;

        protected Node _bundleStates_1boosterHolder_1;

        protected Node _bundleStates_1boosterHolder_0;

        /// <summary>
        /// Public access to the XP blast check box; its state machine takes "XPBlastInfo" and
        /// "XPBlastDefault".
        /// </summary>
        protected CheckBoxNode _xPBlastInfoBtn;
        public CheckBoxNode XPBlastInfoBtn { get { return _xPBlastInfoBtn; } }

        /// <summary>
        /// This field is "CountXPBlast_0" searched from the info button. The copy searched from the
        /// inner XPBlast_0 node is _xPBlast_0CountXPBlast_0.
        /// </summary>
        protected BitmapTextNode _xPBlastInfoBtnCountXPBlast_0;

        /// <summary>
        /// Counts 2 and 1 are searched under the info button, while count 0 has a copy under both
        /// the info button and XPBlast_0.
        /// </summary>
        protected BitmapTextNode _countXPBlast_2;

        protected BitmapTextNode _countXPBlast_1;

        /// <summary>
        /// Time texts 0, 2 and 1 are all searched under the XP blast info button.
        /// </summary>
        protected BitmapTextNode _timeXPBlast_0;

        /// <summary>
        /// The generic names text0, text1 and text2 are only required to be unique within the XP
        /// blast info button's subtree, since that is where they are searched.
        /// </summary>
        protected BitmapTextNode _text2;

        protected Node _xPBlast_0;
        /// <summary>
        /// Public access to the XPBlast_0 node, which is the scope for its own count and
        /// count-and-multiplier texts.
        /// </summary>
        public Node XPBlast_0 { get { return _xPBlast_0; } }

        protected BitmapTextNode _xPBlast_0CountXPBlast_0;

        /// <summary>
        /// Searched under XPBlast_0, while the _1 and _2 count-and-multiplier texts are searched
        /// from the info button.
        /// </summary>
        protected BitmapTextNode _countAndMultiplierXPBlast_0;
        public BitmapTextNode CountAndMultiplierXPBlast_0 { get { return _countAndMultiplierXPBlast_0; } }

        protected BitmapTextNode _text1;

        protected BitmapTextNode _text0;

        protected BitmapTextNode _loyaltyPointsXPBlast_2;

        protected BitmapTextNode _multiplierXPBlast;
        /// <summary>
        /// Public access to the multiplier text found under the XP blast info button.
        /// </summary>
        public BitmapTextNode MultiplierXPBlast { get { return _multiplierXPBlast; } }

        protected BitmapTextNode _loyaltyPointsXPBlast_1;

        protected BitmapTextNode _loyaltyPointsXPBlast_0;

        /// <summary>
        /// Each XP blast buy button is the scope for its own "PriceText".
        /// </summary>
        protected ButtonNode _buyXPBlast2;

        protected BitmapTextNode _buyXPBlast2PriceText;

        protected ButtonNode _buyXPBlast1;

        protected BitmapTextNode _buyXPBlast1PriceText;

        protected ButtonNode _buyXPBlast0;

        protected BitmapTextNode _buyXPBlast0PriceText;

        protected BitmapTextNode _countAndMultiplierXPBlast_2;
        /// <summary>
        /// This property exposes the _1 field, while the field declared just above it is _2. Only
        /// _0 and _1 of the count-and-multiplier texts are public.
        /// </summary>
        public BitmapTextNode CountAndMultiplierXPBlast_1 { get { return _countAndMultiplierXPBlast_1; } }

        protected BitmapTextNode _countAndMultiplierXPBlast_1;

        /// <summary>
        /// The last two XP blast time texts; construction fails if the info button lacks either.
        /// </summary>
        protected BitmapTextNode _timeXPBlast_2;

        protected BitmapTextNode _timeXPBlast_1;

        /// <summary>
        /// Bundle 2 and its holders, scoped the same way as the other bundles.
        /// </summary>
        protected ButtonNode _bundleStates_2;

        protected Node _bundleStates_2boosterHolder_2;

        protected Node _bundleStates_2boosterSubscribeHolder;

        protected Node _bundleStates_2boosterHolder_1;

        protected Node _bundleStates_2boosterHolder_0;

        protected BitmapTextNode _standartPlanGoldGCardRewardMultiplier;
        /// <summary>
        /// Searched under Modes; the Standart and Premium plan texts all sit at the Modes level
        /// rather than under a buy button.
        /// </summary>
        public BitmapTextNode StandartPlanGoldGCardRewardMultiplier { get { return _standartPlanGoldGCardRewardMultiplier; } }

        /// <summary>
        /// Bundle 3 and its holders, scoped like bundle 2.
        /// </summary>
        protected ButtonNode _bundleStates_3;

        protected Node _bundleStates_3boosterHolder_2;

        protected Node _bundleStates_3boosterSubscribeHolder;

        protected Node _bundleStates_3boosterHolder_1;

        protected Node _bundleStates_3boosterHolder_0;

        protected BitmapTextNode _standartPlanLoyaltyPointsText;
        public BitmapTextNode StandartPlanLoyaltyPointsText { get { return _standartPlanLoyaltyPointsText; } }

        /// <summary>
        /// Bundle 4 is the last bundle resolved; its tap goes to OnBundleStates_4Clicked.
        /// </summary>
        protected ButtonNode _bundleStates_4;

        protected Node _bundleStates_4boosterHolder_2;

        protected Node _bundleStates_4boosterSubscribeHolder;

        protected Node _bundleStates_4boosterHolder_1;

        protected Node _bundleStates_4boosterHolder_0;

        protected BitmapTextNode _standartPlanXpMultiplier;
        public BitmapTextNode StandartPlanXpMultiplier { get { return _standartPlanXpMultiplier; } }

        /// <summary>
        /// Its tap raises the public CoinsBtnClicked event.
        /// </summary>
        protected ButtonNode _coinsBtn;

        protected BitmapTextNode _standartPlanMegaBonusWheelMultiplier;
        public BitmapTextNode StandartPlanMegaBonusWheelMultiplier { get { return _standartPlanMegaBonusWheelMultiplier; } }

        protected BitmapTextNode _totalText5;
        /// <summary>
        /// The TotalText fields are resolved in the order 5, 4, 3, 1, 2, 0; the order only decides
        /// which missing name a ViewVerificationException reports first.
        /// </summary>
        public BitmapTextNode TotalText5 { get { return _totalText5; } }

        protected BitmapTextNode _standartPlanChallengeRewardMultiplier;
        public BitmapTextNode StandartPlanChallengeRewardMultiplier { get { return _standartPlanChallengeRewardMultiplier; } }

        protected BitmapTextNode _totalText4;
        public BitmapTextNode TotalText4 { get { return _totalText4; } }

        protected BitmapTextNode _standartPlanTreasureVaultSpeedMultiplier;
        public BitmapTextNode StandartPlanTreasureVaultSpeedMultiplier { get { return _standartPlanTreasureVaultSpeedMultiplier; } }

        protected BitmapTextNode _totalText3;
        public BitmapTextNode TotalText3 { get { return _totalText3; } }

        protected BitmapTextNode _totalText1;
        public BitmapTextNode TotalText1 { get { return _totalText1; } }

        protected BitmapTextNode _totalText2;
        public BitmapTextNode TotalText2 { get { return _totalText2; } }

        protected ButtonNode _standardBuyBtn;
        /// <summary>
        /// Public access to the standard buy button, which is the search scope for its own price,
        /// date and simple texts.
        /// </summary>
        public ButtonNode StandardBuyBtn { get { return _standardBuyBtn; } }

        /// <summary>
        /// The standard and premium buy buttons each hold their own "SubscribedPriceText",
        /// "PlanChangeDate" and "simpleText". Those children are resolved under their own button so
        /// the two plans stay separate.
        /// </summary>
        protected BitmapTextNode _standardBuyBtnSubscribedPriceText;

        /// <summary>
        /// Searched under the standard buy button even though its name carries no button prefix.
        /// </summary>
        protected BitmapTextNode _simpleText2;

        /// <summary>
        /// The standard plan's "PlanChangeDate", kept apart from the premium plan's copy by
        /// scoping.
        /// </summary>
        protected BitmapTextNode _standardBuyBtnPlanChangeDate;

        protected BitmapTextNode _standardBuyBtnsimpleText;

        protected BitmapTextNode _totalText0;
        public BitmapTextNode TotalText0 { get { return _totalText0; } }

        protected BitmapTextNode _premiumPlanGoldGCardRewardMultiplier;
        public BitmapTextNode PremiumPlanGoldGCardRewardMultiplier { get { return _premiumPlanGoldGCardRewardMultiplier; } }

        protected Node _tierStates;
        /// <summary>
        /// Public access to tierStates, the search scope for MultiplierText.
        /// </summary>
        public Node TierStates { get { return _tierStates; } }

        /// <summary>
        /// Searched under tierStates, so it must be resolved after that node.
        /// </summary>
        protected BitmapTextNode _multiplierText;

        protected BitmapTextNode _premiumPlanLoyaltyPointsText;
        public BitmapTextNode PremiumPlanLoyaltyPointsText { get { return _premiumPlanLoyaltyPointsText; } }

        /// <summary>
        /// Its tap raises the public CloseBtnClicked event; this class does not close anything
        /// itself.
        /// </summary>
        protected ButtonNode _closeBtn;

        protected BitmapTextNode _premiumPlanXpMultiplier;
        public BitmapTextNode PremiumPlanXpMultiplier { get { return _premiumPlanXpMultiplier; } }

        /// <summary>
        /// Has its own state machine, which LCBtn_hide sends "hide" to; its tap raises
        /// LCBtnClicked.
        /// </summary>
        protected ButtonNode _lCBtn;

        protected BitmapTextNode _premiumPlanMegaBonusWheelMultiplier;
        public BitmapTextNode PremiumPlanMegaBonusWheelMultiplier { get { return _premiumPlanMegaBonusWheelMultiplier; } }

        /// <summary>
        /// LoyaltyPointsText 5 to 0 are searched under Modes, not under a buy button.
        /// </summary>
        protected BitmapTextNode _loyaltyPointsText5;

        protected BitmapTextNode _premiumPlanChallengeRewardMultiplier;
        public BitmapTextNode PremiumPlanChallengeRewardMultiplier { get { return _premiumPlanChallengeRewardMultiplier; } }

        protected BitmapTextNode _loyaltyPointsText4;

        protected BitmapTextNode _premiumPlanTreasureVaultSpeedMultiplier;
        public BitmapTextNode PremiumPlanTreasureVaultSpeedMultiplier { get { return _premiumPlanTreasureVaultSpeedMultiplier; } }

        protected BitmapTextNode _loyaltyPointsText3;

        protected ButtonNode _premiumBuyBtn;
        /// <summary>
        /// Public access to the premium buy button, the scope for its own price, date and text
        /// children.
        /// </summary>
        public ButtonNode PremiumBuyBtn { get { return _premiumBuyBtn; } }

        /// <summary>
        /// Required child of the premium buy button with the scene name "blablabla"; construction
        /// fails without it.
        /// </summary>
        protected BitmapTextNode _premiumBuyBtnblablabla;

        protected BitmapTextNode _premiumBuyBtnSubscribedPriceText;

        protected BitmapTextNode _premiumBuyBtnPlanChangeDate;

        /// <summary>
        /// Only the premium buy button has a "SubscribePriceText" lookup; the standard button has
        /// none.
        /// </summary>
        protected BitmapTextNode _premiumBuyBtnSubscribePriceText;

        protected BitmapTextNode _premiumBuyBtnsimpleText;

        protected BitmapTextNode _loyaltyPointsText2;

        protected BitmapTextNode _loyaltyPointsText1;

        protected BitmapTextNode _loyaltyPointsText0;

        /// <summary>
        /// All coin buttons have a child called "PriceText". Each price text is therefore searched
        /// under its own coin button, never under Modes.
        /// </summary>
        protected ButtonNode _buyCoinsBtn5;

        /// <summary>
        /// Scoped to BuyCoinsBtn5, so it resolves to that button's price and not another coin
        /// button's.
        /// </summary>
        protected BitmapTextNode _buyCoinsBtn5PriceText;

        protected ButtonNode _buyCoinsBtn4;

        protected BitmapTextNode _buyCoinsBtn4PriceText;

        protected ButtonNode _buyCoinsBtn3;

        protected BitmapTextNode _buyCoinsBtn3PriceText;

        /// <summary>
        /// Coin buttons 2 to 0 follow the same button, then PriceText, order as button 5.
        /// </summary>
        protected ButtonNode _buyCoinsBtn2;

        protected BitmapTextNode _buyCoinsBtn2PriceText;

        protected ButtonNode _buyCoinsBtn1;

        protected BitmapTextNode _buyCoinsBtn1PriceText;

        protected ButtonNode _buyCoinsBtn0;

        protected BitmapTextNode _buyCoinsBtn0PriceText;

        /// <summary>
        /// Its tap raises the public BoostersBtnClicked event; switching to the boosters tab is a
        /// separate call, Modes_boosters_Sync.
        /// </summary>
        protected ButtonNode _boostersBtn;

        protected Node _subscriptionBtnStates;
        /// <summary>
        /// Container whose state machine takes "SubscriptionBtnHide" and "SubscriptionBtnActive";
        /// the subscription button is searched beneath it.
        /// </summary>
        public Node SubscriptionBtnStates { get { return _subscriptionBtnStates; } }

        /// <summary>
        /// Its tap raises the public SubscriptionBtnClicked event.
        /// </summary>
        protected ButtonNode _subscriptionBtn;

        /// <summary>
        /// Resolved and required, but no event or handler in this class uses it.
        /// </summary>
        protected Node _treasureBoxPlacePopups3;

        /// <summary>
        /// The PercentText fields are resolved 0, 5, 4, 3, 2, 1 under Modes.
        /// </summary>
        protected BitmapTextNode _percentText0;

        protected BitmapTextNode _percentText5;

        protected BitmapTextNode _percentText4;

        protected BitmapTextNode _percentText3;

        protected BitmapTextNode _percentText2;

        protected BitmapTextNode _percentText1;

        /// <summary>
        /// The AmountText fields are resolved 5, 4, 3, 1, 2, 0 under Modes.
        /// </summary>
        protected BitmapTextNode _amountText5;

        protected BitmapTextNode _amountText4;

        protected BitmapTextNode _amountText3;

        protected BitmapTextNode _amountText1;

        protected BitmapTextNode _amountText2;

        protected BitmapTextNode _amountText0;

        #region user's action events
        /// <summary>
        /// The events that are private Action fields can only be assigned from inside this class.
        /// The public events can be subscribed from outside. Both kinds are raised by the matching
        /// virtual On*Clicked method.
        /// </summary>
        private Action CloseTooltipBtnClicked;

        private Action PPBonusBtnClicked;
        /// <summary>
        /// The handler runs synchronously inside the button's Clicked callback; nothing on the way
        /// out is marshalled.
        /// </summary>
        public event Action NoBtnClicked;
        public event Action RestoreBtnClicked;
        private Action Turbo_btn_5Clicked;
        public event Action StandardInfoBtnClicked;
        public event Action PolicyBtnClicked;
        public event Action TermsBtnClicked;
        public event Action PremiumInfoBtnClicked;
        private Action Turbo_btn_4Clicked;
        private Action Turbo_btn_3Clicked;
        private Action Turbo_btn_2Clicked;
        private Action Turbo_btn_1Clicked;
        private Action Turbo_btn_0Clicked;
        private Action BundleStates_5Clicked;
        /// <summary>
        /// Raised from a CheckBoxNode's Clicked event, using the same parameterless shape as the
        /// button events.
        /// </summary>
        public event Action ExtraSpinsInfoBtnClicked;
        private Action BuyExtraSpins2Clicked;
        private Action BuyExtraSpins1Clicked;
        private Action BuyExtraSpins0Clicked;
        private Action BundleStates_0Clicked;
        public event Action ContestBoosterInfoBtnClicked;
        private Action BuyContestBooster2Clicked;
        private Action BuyContestBooster1Clicked;
        private Action BuyContestBooster0Clicked;
        private Action BundleStates_1Clicked;
        public event Action XPBlastInfoBtnClicked;
        private Action BuyXPBlast2Clicked;
        private Action BuyXPBlast1Clicked;
        private Action BuyXPBlast0Clicked;
        private Action BundleStates_2Clicked;
        private Action BundleStates_3Clicked;
        private Action BundleStates_4Clicked;
        /// <summary>
        /// Outside code must subscribe before the first tap; a tap with no subscriber is only
        /// logged.
        /// </summary>
        public event Action CoinsBtnClicked;
        public event Action StandardBuyBtnClicked;
        public event Action CloseBtnClicked;
        public event Action LCBtnClicked;
        public event Action PremiumBuyBtnClicked;
        private Action BuyCoinsBtn5Clicked;
        private Action BuyCoinsBtn4Clicked;
        private Action BuyCoinsBtn3Clicked;
        private Action BuyCoinsBtn2Clicked;
        private Action BuyCoinsBtn1Clicked;
        private Action BuyCoinsBtn0Clicked;
        public event Action BoostersBtnClicked;
        /// <summary>
        /// Last of the public events; its handler is attached last in InitializeComponent.
        /// </summary>
        public event Action SubscriptionBtnClicked;
        #endregion

        /// <summary>
        /// The root's Game and ContentManager are passed to the base Node. The bounding rect is
        /// copied before the root is attached, and the lookups run only after the root is a child.
        /// If any element is missing, a ViewVerificationException leaves the constructor, and no
        /// click handler has been attached yet.
        /// </summary>
        public PaymentPageBundleViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            // Logged first, so the trace appears even if a later step throws.
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // If this throws, the root has already been added as a child of this node, which the
            // caller never receives.
            InitializeComponent(root);
        }

        /// <summary>
        /// Only adds trace logging around the base lifecycle. An override must still call the base
        /// method.
        /// </summary>
        protected override void OnInitialize()
        {
            // Logged before the base call, so the trace shows the start of initialization.
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            // Logged before the base deinitializes, so it appears even if the base method throws.
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Resolves every element under the root and throws a ViewVerificationException naming the
        /// first missing field. Each lookup is scoped to an already resolved parent, so a parent
        /// must be found before its children and the order of lookups matters. Click handlers are
        /// attached only after every lookup has succeeded. This means a partial failure never
        /// leaves buttons wired to a half-built view.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            this._root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null)
            {
                throw new ViewVerificationException("Can not find field _modes");
            }
            _bundleTooltipStates = _modes.BfSearch<Node>("BundleTooltipStates");
            if (_bundleTooltipStates == null)
            {
                throw new ViewVerificationException("Can not find field _bundleTooltipStates");
            }
            _closeTooltipBtn = _bundleTooltipStates.BfSearch<ButtonNode>("CloseTooltipBtn");
            if (_closeTooltipBtn == null)
            {
                throw new ViewVerificationException("Can not find field _closeTooltipBtn");
            }
            _boosterHolderTooltip_2 = _bundleTooltipStates.BfSearch<Node>("BoosterHolderTooltip_2");
            if (_boosterHolderTooltip_2 == null)
            {
                throw new ViewVerificationException("Can not find field _boosterHolderTooltip_2");
            }
            _boosterHolderTooltip_1 = _bundleTooltipStates.BfSearch<Node>("BoosterHolderTooltip_1");
            if (_boosterHolderTooltip_1 == null)
            {
                throw new ViewVerificationException("Can not find field _boosterHolderTooltip_1");
            }
            _boosterHolderTooltip_0 = _bundleTooltipStates.BfSearch<Node>("BoosterHolderTooltip_0");
            if (_boosterHolderTooltip_0 == null)
            {
                throw new ViewVerificationException("Can not find field _boosterHolderTooltip_0");
            }
            _tooltipTouch = _bundleTooltipStates.BfSearch<Node>("TooltipTouch");
            if (_tooltipTouch == null)
            {
                throw new ViewVerificationException("Can not find field _tooltipTouch");
            }
            _pPBonusBtn = _modes.BfSearch<ButtonNode>("PPBonusBtn");
            if (_pPBonusBtn == null)
            {
                throw new ViewVerificationException("Can not find field _pPBonusBtn");
            }
            _pPBonusText = _pPBonusBtn.BfSearch<BitmapTextNode>("PPBonusText");
            if (_pPBonusText == null)
            {
                throw new ViewVerificationException("Can not find field _pPBonusText");
            }
            _noBtn = _pPBonusBtn.BfSearch<ButtonNode>("NoBtn");
            if (_noBtn == null)
            {
                throw new ViewVerificationException("Can not find field _noBtn");
            }
            _restoreBtnStates = _modes.BfSearch<Node>("RestoreBtnStates");
            if (_restoreBtnStates == null)
            {
                throw new ViewVerificationException("Can not find field _restoreBtnStates");
            }
            _restoreBtn = _restoreBtnStates.BfSearch<ButtonNode>("RestoreBtn");
            if (_restoreBtn == null)
            {
                throw new ViewVerificationException("Can not find field _restoreBtn");
            }
            _turbo_btn_5 = _modes.BfSearch<ButtonNode>("Turbo_btn_5");
            if (_turbo_btn_5 == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_5");
            }
            _turbo_btn_5PaytableTouch = _turbo_btn_5.BfSearch<Node>("PaytableTouch");
            if (_turbo_btn_5PaytableTouch == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_5PaytableTouch");
            }
            _turbo_btn_5timerStates = _turbo_btn_5.BfSearch<Node>("timerStates");
            if (_turbo_btn_5timerStates == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_5timerStates");
            }
            _turbo_btn_5timerStatesHoursMinutesTxt = _turbo_btn_5timerStates.BfSearch<BitmapTextNode>("HoursMinutesTxt");
            if (_turbo_btn_5timerStatesHoursMinutesTxt == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_5timerStatesHoursMinutesTxt");
            }
            _turbo_btn_5timerStatesHoursTxt = _turbo_btn_5timerStates.BfSearch<BitmapTextNode>("HoursTxt");
            if (_turbo_btn_5timerStatesHoursTxt == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_5timerStatesHoursTxt");
            }
            _turbo_btn_5timerStatesMinutesTxt = _turbo_btn_5timerStates.BfSearch<BitmapTextNode>("MinutesTxt");
            if (_turbo_btn_5timerStatesMinutesTxt == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_5timerStatesMinutesTxt");
            }
            _turbo_btn_5MGAP_holder = _turbo_btn_5.BfSearch<Node>("MGAP_holder");
            if (_turbo_btn_5MGAP_holder == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_5MGAP_holder");
            }
            _infoBtnStates = _modes.BfSearch<Node>("InfoBtnStates");
            if (_infoBtnStates == null)
            {
                throw new ViewVerificationException("Can not find field _infoBtnStates");
            }
            _standardInfoBtn = _infoBtnStates.BfSearch<ButtonNode>("StandardInfoBtn");
            if (_standardInfoBtn == null)
            {
                throw new ViewVerificationException("Can not find field _standardInfoBtn");
            }
            _policyBtn = _infoBtnStates.BfSearch<ButtonNode>("PolicyBtn");
            if (_policyBtn == null)
            {
                throw new ViewVerificationException("Can not find field _policyBtn");
            }
            _termsBtn = _infoBtnStates.BfSearch<ButtonNode>("TermsBtn");
            if (_termsBtn == null)
            {
                throw new ViewVerificationException("Can not find field _termsBtn");
            }
            _premiumInfoBtn = _infoBtnStates.BfSearch<ButtonNode>("PremiumInfoBtn");
            if (_premiumInfoBtn == null)
            {
                throw new ViewVerificationException("Can not find field _premiumInfoBtn");
            }
            _turbo_btn_4 = _modes.BfSearch<ButtonNode>("Turbo_btn_4");
            if (_turbo_btn_4 == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_4");
            }
            _turbo_btn_4PaytableTouch = _turbo_btn_4.BfSearch<Node>("PaytableTouch");
            if (_turbo_btn_4PaytableTouch == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_4PaytableTouch");
            }
            _turbo_btn_4timerStates = _turbo_btn_4.BfSearch<Node>("timerStates");
            if (_turbo_btn_4timerStates == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_4timerStates");
            }
            _turbo_btn_4timerStatesHoursMinutesTxt = _turbo_btn_4timerStates.BfSearch<BitmapTextNode>("HoursMinutesTxt");
            if (_turbo_btn_4timerStatesHoursMinutesTxt == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_4timerStatesHoursMinutesTxt");
            }
            _turbo_btn_4timerStatesHoursTxt = _turbo_btn_4timerStates.BfSearch<BitmapTextNode>("HoursTxt");
            if (_turbo_btn_4timerStatesHoursTxt == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_4timerStatesHoursTxt");
            }
            _turbo_btn_4timerStatesMinutesTxt = _turbo_btn_4timerStates.BfSearch<BitmapTextNode>("MinutesTxt");
            if (_turbo_btn_4timerStatesMinutesTxt == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_4timerStatesMinutesTxt");
            }
            _turbo_btn_4MGAP_holder = _turbo_btn_4.BfSearch<Node>("MGAP_holder");
            if (_turbo_btn_4MGAP_holder == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_4MGAP_holder");
            }
            _turbo_btn_3 = _modes.BfSearch<ButtonNode>("Turbo_btn_3");
            if (_turbo_btn_3 == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_3");
            }
            _turbo_btn_3PaytableTouch = _turbo_btn_3.BfSearch<Node>("PaytableTouch");
            if (_turbo_btn_3PaytableTouch == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_3PaytableTouch");
            }
            _turbo_btn_3timerStates = _turbo_btn_3.BfSearch<Node>("timerStates");
            if (_turbo_btn_3timerStates == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_3timerStates");
            }
            _turbo_btn_3timerStatesHoursMinutesTxt = _turbo_btn_3timerStates.BfSearch<BitmapTextNode>("HoursMinutesTxt");
            if (_turbo_btn_3timerStatesHoursMinutesTxt == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_3timerStatesHoursMinutesTxt");
            }
            _turbo_btn_3timerStatesHoursTxt = _turbo_btn_3timerStates.BfSearch<BitmapTextNode>("HoursTxt");
            if (_turbo_btn_3timerStatesHoursTxt == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_3timerStatesHoursTxt");
            }
            _turbo_btn_3timerStatesMinutesTxt = _turbo_btn_3timerStates.BfSearch<BitmapTextNode>("MinutesTxt");
            if (_turbo_btn_3timerStatesMinutesTxt == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_3timerStatesMinutesTxt");
            }
            _turbo_btn_3MGAP_holder = _turbo_btn_3.BfSearch<Node>("MGAP_holder");
            if (_turbo_btn_3MGAP_holder == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_3MGAP_holder");
            }
            _turbo_btn_2 = _modes.BfSearch<ButtonNode>("Turbo_btn_2");
            if (_turbo_btn_2 == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_2");
            }
            _turbo_btn_2PaytableTouch = _turbo_btn_2.BfSearch<Node>("PaytableTouch");
            if (_turbo_btn_2PaytableTouch == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_2PaytableTouch");
            }
            _turbo_btn_2timerStates = _turbo_btn_2.BfSearch<Node>("timerStates");
            if (_turbo_btn_2timerStates == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_2timerStates");
            }
            _turbo_btn_2timerStatesHoursMinutesTxt = _turbo_btn_2timerStates.BfSearch<BitmapTextNode>("HoursMinutesTxt");
            if (_turbo_btn_2timerStatesHoursMinutesTxt == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_2timerStatesHoursMinutesTxt");
            }
            _turbo_btn_2timerStatesHoursTxt = _turbo_btn_2timerStates.BfSearch<BitmapTextNode>("HoursTxt");
            if (_turbo_btn_2timerStatesHoursTxt == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_2timerStatesHoursTxt");
            }
            _turbo_btn_2timerStatesMinutesTxt = _turbo_btn_2timerStates.BfSearch<BitmapTextNode>("MinutesTxt");
            if (_turbo_btn_2timerStatesMinutesTxt == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_2timerStatesMinutesTxt");
            }
            _turbo_btn_2MGAP_holder = _turbo_btn_2.BfSearch<Node>("MGAP_holder");
            if (_turbo_btn_2MGAP_holder == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_2MGAP_holder");
            }
            _turbo_btn_1 = _modes.BfSearch<ButtonNode>("Turbo_btn_1");
            if (_turbo_btn_1 == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_1");
            }
            _turbo_btn_1PaytableTouch = _turbo_btn_1.BfSearch<Node>("PaytableTouch");
            if (_turbo_btn_1PaytableTouch == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_1PaytableTouch");
            }
            _turbo_btn_1timerStates = _turbo_btn_1.BfSearch<Node>("timerStates");
            if (_turbo_btn_1timerStates == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_1timerStates");
            }
            _turbo_btn_1timerStatesHoursMinutesTxt = _turbo_btn_1timerStates.BfSearch<BitmapTextNode>("HoursMinutesTxt");
            if (_turbo_btn_1timerStatesHoursMinutesTxt == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_1timerStatesHoursMinutesTxt");
            }
            _turbo_btn_1timerStatesHoursTxt = _turbo_btn_1timerStates.BfSearch<BitmapTextNode>("HoursTxt");
            if (_turbo_btn_1timerStatesHoursTxt == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_1timerStatesHoursTxt");
            }
            _turbo_btn_1timerStatesMinutesTxt = _turbo_btn_1timerStates.BfSearch<BitmapTextNode>("MinutesTxt");
            if (_turbo_btn_1timerStatesMinutesTxt == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_1timerStatesMinutesTxt");
            }
            _turbo_btn_1MGAP_holder = _turbo_btn_1.BfSearch<Node>("MGAP_holder");
            if (_turbo_btn_1MGAP_holder == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_1MGAP_holder");
            }
            _turbo_btn_0 = _modes.BfSearch<ButtonNode>("Turbo_btn_0");
            if (_turbo_btn_0 == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_0");
            }
            _turbo_btn_0PaytableTouch = _turbo_btn_0.BfSearch<Node>("PaytableTouch");
            if (_turbo_btn_0PaytableTouch == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_0PaytableTouch");
            }
            _turbo_btn_0timerStates = _turbo_btn_0.BfSearch<Node>("timerStates");
            if (_turbo_btn_0timerStates == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_0timerStates");
            }
            _turbo_btn_0timerStatesHoursMinutesTxt = _turbo_btn_0timerStates.BfSearch<BitmapTextNode>("HoursMinutesTxt");
            if (_turbo_btn_0timerStatesHoursMinutesTxt == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_0timerStatesHoursMinutesTxt");
            }
            _turbo_btn_0timerStatesHoursTxt = _turbo_btn_0timerStates.BfSearch<BitmapTextNode>("HoursTxt");
            if (_turbo_btn_0timerStatesHoursTxt == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_0timerStatesHoursTxt");
            }
            _turbo_btn_0timerStatesMinutesTxt = _turbo_btn_0timerStates.BfSearch<BitmapTextNode>("MinutesTxt");
            if (_turbo_btn_0timerStatesMinutesTxt == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_0timerStatesMinutesTxt");
            }
            _turbo_btn_0MGAP_holder = _turbo_btn_0.BfSearch<Node>("MGAP_holder");
            if (_turbo_btn_0MGAP_holder == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_0MGAP_holder");
            }
            _bundleStates_5 = _modes.BfSearch<ButtonNode>("BundleStates_5");
            if (_bundleStates_5 == null)
            {
                throw new ViewVerificationException("Can not find field _bundleStates_5");
            }
            _bundleStates_5boosterHolder_2 = _bundleStates_5.BfSearch<Node>("boosterHolder_2");
            if (_bundleStates_5boosterHolder_2 == null)
            {
                throw new ViewVerificationException("Can not find field _bundleStates_5boosterHolder_2");
            }
            _bundleStates_5boosterSubscribeHolder = _bundleStates_5.BfSearch<Node>("boosterSubscribeHolder");
            if (_bundleStates_5boosterSubscribeHolder == null)
            {
                throw new ViewVerificationException("Can not find field _bundleStates_5boosterSubscribeHolder");
            }
            _bundleStates_5boosterHolder_1 = _bundleStates_5.BfSearch<Node>("boosterHolder_1");
            if (_bundleStates_5boosterHolder_1 == null)
            {
                throw new ViewVerificationException("Can not find field _bundleStates_5boosterHolder_1");
            }
            _bundleStates_5boosterHolder_0 = _bundleStates_5.BfSearch<Node>("boosterHolder_0");
            if (_bundleStates_5boosterHolder_0 == null)
            {
                throw new ViewVerificationException("Can not find field _bundleStates_5boosterHolder_0");
            }
            _extraSpinsInfoBtn = _modes.BfSearch<CheckBoxNode>("ExtraSpinsInfoBtn");
            if (_extraSpinsInfoBtn == null)
            {
                throw new ViewVerificationException("Can not find field _extraSpinsInfoBtn");
            }
            _extraSpins_0 = _extraSpinsInfoBtn.BfSearch<Node>("ExtraSpins_0");
            if (_extraSpins_0 == null)
            {
                throw new ViewVerificationException("Can not find field _extraSpins_0");
            }
            _extraSpins_0CountExtraSpins_0 = _extraSpins_0.BfSearch<BitmapTextNode>("CountExtraSpins_0");
            if (_extraSpins_0CountExtraSpins_0 == null)
            {
                throw new ViewVerificationException("Can not find field _extraSpins_0CountExtraSpins_0");
            }
            _extraSpinsInfoBtnCountExtraSpins_0 = _extraSpinsInfoBtn.BfSearch<BitmapTextNode>("CountExtraSpins_0");
            if (_extraSpinsInfoBtnCountExtraSpins_0 == null)
            {
                throw new ViewVerificationException("Can not find field _extraSpinsInfoBtnCountExtraSpins_0");
            }
            _countExtraSpins_2 = _extraSpinsInfoBtn.BfSearch<BitmapTextNode>("CountExtraSpins_2");
            if (_countExtraSpins_2 == null)
            {
                throw new ViewVerificationException("Can not find field _countExtraSpins_2");
            }
            _countExtraSpins_1 = _extraSpinsInfoBtn.BfSearch<BitmapTextNode>("CountExtraSpins_1");
            if (_countExtraSpins_1 == null)
            {
                throw new ViewVerificationException("Can not find field _countExtraSpins_1");
            }
            _loyaltyPointsExtraSpins_2 = _extraSpinsInfoBtn.BfSearch<BitmapTextNode>("LoyaltyPointsExtraSpins_2");
            if (_loyaltyPointsExtraSpins_2 == null)
            {
                throw new ViewVerificationException("Can not find field _loyaltyPointsExtraSpins_2");
            }
            _loyaltyPointsExtraSpins_1 = _extraSpinsInfoBtn.BfSearch<BitmapTextNode>("LoyaltyPointsExtraSpins_1");
            if (_loyaltyPointsExtraSpins_1 == null)
            {
                throw new ViewVerificationException("Can not find field _loyaltyPointsExtraSpins_1");
            }
            _loyaltyPointsExtraSpins_0 = _extraSpinsInfoBtn.BfSearch<BitmapTextNode>("LoyaltyPointsExtraSpins_0");
            if (_loyaltyPointsExtraSpins_0 == null)
            {
                throw new ViewVerificationException("Can not find field _loyaltyPointsExtraSpins_0");
            }
            _buyExtraSpins2 = _extraSpinsInfoBtn.BfSearch<ButtonNode>("BuyExtraSpins2");
            if (_buyExtraSpins2 == null)
            {
                throw new ViewVerificationException("Can not find field _buyExtraSpins2");
            }
            _buyExtraSpins2PriceText = _buyExtraSpins2.BfSearch<BitmapTextNode>("PriceText");
            if (_buyExtraSpins2PriceText == null)
            {
                throw new ViewVerificationException("Can not find field _buyExtraSpins2PriceText");
            }
            _buyExtraSpins1 = _extraSpinsInfoBtn.BfSearch<ButtonNode>("BuyExtraSpins1");
            if (_buyExtraSpins1 == null)
            {
                throw new ViewVerificationException("Can not find field _buyExtraSpins1");
            }
            _buyExtraSpins1PriceText = _buyExtraSpins1.BfSearch<BitmapTextNode>("PriceText");
            if (_buyExtraSpins1PriceText == null)
            {
                throw new ViewVerificationException("Can not find field _buyExtraSpins1PriceText");
            }
            _buyExtraSpins0 = _extraSpinsInfoBtn.BfSearch<ButtonNode>("BuyExtraSpins0");
            if (_buyExtraSpins0 == null)
            {
                throw new ViewVerificationException("Can not find field _buyExtraSpins0");
            }
            _buyExtraSpins0PriceText = _buyExtraSpins0.BfSearch<BitmapTextNode>("PriceText");
            if (_buyExtraSpins0PriceText == null)
            {
                throw new ViewVerificationException("Can not find field _buyExtraSpins0PriceText");
            }
            _bundleStates_0 = _modes.BfSearch<ButtonNode>("BundleStates_0");
            if (_bundleStates_0 == null)
            {
                throw new ViewVerificationException("Can not find field _bundleStates_0");
            }
            _bundleStates_0boosterHolder_2 = _bundleStates_0.BfSearch<Node>("boosterHolder_2");
            if (_bundleStates_0boosterHolder_2 == null)
            {
                throw new ViewVerificationException("Can not find field _bundleStates_0boosterHolder_2");
            }
            _bundleStates_0boosterSubscribeHolder = _bundleStates_0.BfSearch<Node>("boosterSubscribeHolder");
            if (_bundleStates_0boosterSubscribeHolder == null)
            {
                throw new ViewVerificationException("Can not find field _bundleStates_0boosterSubscribeHolder");
            }
            _bundleStates_0boosterHolder_1 = _bundleStates_0.BfSearch<Node>("boosterHolder_1");
            if (_bundleStates_0boosterHolder_1 == null)
            {
                throw new ViewVerificationException("Can not find field _bundleStates_0boosterHolder_1");
            }
            _bundleStates_0boosterHolder_0 = _bundleStates_0.BfSearch<Node>("boosterHolder_0");
            if (_bundleStates_0boosterHolder_0 == null)
            {
                throw new ViewVerificationException("Can not find field _bundleStates_0boosterHolder_0");
            }
            _contestBoosterInfoBtn = _modes.BfSearch<CheckBoxNode>("ContestBoosterInfoBtn");
            if (_contestBoosterInfoBtn == null)
            {
                throw new ViewVerificationException("Can not find field _contestBoosterInfoBtn");
            }
            _contestBoosters_0 = _contestBoosterInfoBtn.BfSearch<Node>("ContestBoosters_0");
            if (_contestBoosters_0 == null)
            {
                throw new ViewVerificationException("Can not find field _contestBoosters_0");
            }
            _contestBoosters_0CountContestBooster_0 = _contestBoosters_0.BfSearch<BitmapTextNode>("CountContestBooster_0");
            if (_contestBoosters_0CountContestBooster_0 == null)
            {
                throw new ViewVerificationException("Can not find field _contestBoosters_0CountContestBooster_0");
            }
            _contestBoosterInfoBtnCountContestBooster_0 = _contestBoosterInfoBtn.BfSearch<BitmapTextNode>("CountContestBooster_0");
            if (_contestBoosterInfoBtnCountContestBooster_0 == null)
            {
                throw new ViewVerificationException("Can not find field _contestBoosterInfoBtnCountContestBooster_0");
            }
            _loyaltyPointsContestBooster_2 = _contestBoosterInfoBtn.BfSearch<BitmapTextNode>("LoyaltyPointsContestBooster_2");
            if (_loyaltyPointsContestBooster_2 == null)
            {
                throw new ViewVerificationException("Can not find field _loyaltyPointsContestBooster_2");
            }
            _loyaltyPointsContestBooster_1 = _contestBoosterInfoBtn.BfSearch<BitmapTextNode>("LoyaltyPointsContestBooster_1");
            if (_loyaltyPointsContestBooster_1 == null)
            {
                throw new ViewVerificationException("Can not find field _loyaltyPointsContestBooster_1");
            }
            _loyaltyPointsContestBooster_0 = _contestBoosterInfoBtn.BfSearch<BitmapTextNode>("LoyaltyPointsContestBooster_0");
            if (_loyaltyPointsContestBooster_0 == null)
            {
                throw new ViewVerificationException("Can not find field _loyaltyPointsContestBooster_0");
            }
            _buyContestBooster2 = _contestBoosterInfoBtn.BfSearch<ButtonNode>("BuyContestBooster2");
            if (_buyContestBooster2 == null)
            {
                throw new ViewVerificationException("Can not find field _buyContestBooster2");
            }
            _buyContestBooster2PriceText = _buyContestBooster2.BfSearch<BitmapTextNode>("PriceText");
            if (_buyContestBooster2PriceText == null)
            {
                throw new ViewVerificationException("Can not find field _buyContestBooster2PriceText");
            }
            _buyContestBooster1 = _contestBoosterInfoBtn.BfSearch<ButtonNode>("BuyContestBooster1");
            if (_buyContestBooster1 == null)
            {
                throw new ViewVerificationException("Can not find field _buyContestBooster1");
            }
            _buyContestBooster1PriceText = _buyContestBooster1.BfSearch<BitmapTextNode>("PriceText");
            if (_buyContestBooster1PriceText == null)
            {
                throw new ViewVerificationException("Can not find field _buyContestBooster1PriceText");
            }
            _buyContestBooster0 = _contestBoosterInfoBtn.BfSearch<ButtonNode>("BuyContestBooster0");
            if (_buyContestBooster0 == null)
            {
                throw new ViewVerificationException("Can not find field _buyContestBooster0");
            }
            _buyContestBooster0PriceText = _buyContestBooster0.BfSearch<BitmapTextNode>("PriceText");
            if (_buyContestBooster0PriceText == null)
            {
                throw new ViewVerificationException("Can not find field _buyContestBooster0PriceText");
            }
            _bundleStates_1 = _modes.BfSearch<ButtonNode>("BundleStates_1");
            if (_bundleStates_1 == null)
            {
                throw new ViewVerificationException("Can not find field _bundleStates_1");
            }
            _bundleStates_1boosterHolder_2 = _bundleStates_1.BfSearch<Node>("boosterHolder_2");
            if (_bundleStates_1boosterHolder_2 == null)
            {
                throw new ViewVerificationException("Can not find field _bundleStates_1boosterHolder_2");
            }
            _bundleStates_1boosterSubscribeHolder = _bundleStates_1.BfSearch<Node>("boosterSubscribeHolder");
            if (_bundleStates_1boosterSubscribeHolder == null)
            {
                throw new ViewVerificationException("Can not find field _bundleStates_1boosterSubscribeHolder");
            }
            _bundleStates_1boosterHolder_1 = _bundleStates_1.BfSearch<Node>("boosterHolder_1");
            if (_bundleStates_1boosterHolder_1 == null)
            {
                throw new ViewVerificationException("Can not find field _bundleStates_1boosterHolder_1");
            }
            _bundleStates_1boosterHolder_0 = _bundleStates_1.BfSearch<Node>("boosterHolder_0");
            if (_bundleStates_1boosterHolder_0 == null)
            {
                throw new ViewVerificationException("Can not find field _bundleStates_1boosterHolder_0");
            }
            _xPBlastInfoBtn = _modes.BfSearch<CheckBoxNode>("XPBlastInfoBtn");
            if (_xPBlastInfoBtn == null)
            {
                throw new ViewVerificationException("Can not find field _xPBlastInfoBtn");
            }
            _xPBlastInfoBtnCountXPBlast_0 = _xPBlastInfoBtn.BfSearch<BitmapTextNode>("CountXPBlast_0");
            if (_xPBlastInfoBtnCountXPBlast_0 == null)
            {
                throw new ViewVerificationException("Can not find field _xPBlastInfoBtnCountXPBlast_0");
            }
            _countXPBlast_2 = _xPBlastInfoBtn.BfSearch<BitmapTextNode>("CountXPBlast_2");
            if (_countXPBlast_2 == null)
            {
                throw new ViewVerificationException("Can not find field _countXPBlast_2");
            }
            _countXPBlast_1 = _xPBlastInfoBtn.BfSearch<BitmapTextNode>("CountXPBlast_1");
            if (_countXPBlast_1 == null)
            {
                throw new ViewVerificationException("Can not find field _countXPBlast_1");
            }
            _timeXPBlast_0 = _xPBlastInfoBtn.BfSearch<BitmapTextNode>("TimeXPBlast_0");
            if (_timeXPBlast_0 == null)
            {
                throw new ViewVerificationException("Can not find field _timeXPBlast_0");
            }
            _text2 = _xPBlastInfoBtn.BfSearch<BitmapTextNode>("text2");
            if (_text2 == null)
            {
                throw new ViewVerificationException("Can not find field _text2");
            }
            _xPBlast_0 = _xPBlastInfoBtn.BfSearch<Node>("XPBlast_0");
            if (_xPBlast_0 == null)
            {
                throw new ViewVerificationException("Can not find field _xPBlast_0");
            }
            _xPBlast_0CountXPBlast_0 = _xPBlast_0.BfSearch<BitmapTextNode>("CountXPBlast_0");
            if (_xPBlast_0CountXPBlast_0 == null)
            {
                throw new ViewVerificationException("Can not find field _xPBlast_0CountXPBlast_0");
            }
            _countAndMultiplierXPBlast_0 = _xPBlast_0.BfSearch<BitmapTextNode>("CountAndMultiplierXPBlast_0");
            if (_countAndMultiplierXPBlast_0 == null)
            {
                throw new ViewVerificationException("Can not find field _countAndMultiplierXPBlast_0");
            }
            _text1 = _xPBlastInfoBtn.BfSearch<BitmapTextNode>("text1");
            if (_text1 == null)
            {
                throw new ViewVerificationException("Can not find field _text1");
            }
            _text0 = _xPBlastInfoBtn.BfSearch<BitmapTextNode>("text0");
            if (_text0 == null)
            {
                throw new ViewVerificationException("Can not find field _text0");
            }
            _loyaltyPointsXPBlast_2 = _xPBlastInfoBtn.BfSearch<BitmapTextNode>("LoyaltyPointsXPBlast_2");
            if (_loyaltyPointsXPBlast_2 == null)
            {
                throw new ViewVerificationException("Can not find field _loyaltyPointsXPBlast_2");
            }
            _multiplierXPBlast = _xPBlastInfoBtn.BfSearch<BitmapTextNode>("MultiplierXPBlast");
            if (_multiplierXPBlast == null)
            {
                throw new ViewVerificationException("Can not find field _multiplierXPBlast");
            }
            _loyaltyPointsXPBlast_1 = _xPBlastInfoBtn.BfSearch<BitmapTextNode>("LoyaltyPointsXPBlast_1");
            if (_loyaltyPointsXPBlast_1 == null)
            {
                throw new ViewVerificationException("Can not find field _loyaltyPointsXPBlast_1");
            }
            _loyaltyPointsXPBlast_0 = _xPBlastInfoBtn.BfSearch<BitmapTextNode>("LoyaltyPointsXPBlast_0");
            if (_loyaltyPointsXPBlast_0 == null)
            {
                throw new ViewVerificationException("Can not find field _loyaltyPointsXPBlast_0");
            }
            _buyXPBlast2 = _xPBlastInfoBtn.BfSearch<ButtonNode>("BuyXPBlast2");
            if (_buyXPBlast2 == null)
            {
                throw new ViewVerificationException("Can not find field _buyXPBlast2");
            }
            _buyXPBlast2PriceText = _buyXPBlast2.BfSearch<BitmapTextNode>("PriceText");
            if (_buyXPBlast2PriceText == null)
            {
                throw new ViewVerificationException("Can not find field _buyXPBlast2PriceText");
            }
            _buyXPBlast1 = _xPBlastInfoBtn.BfSearch<ButtonNode>("BuyXPBlast1");
            if (_buyXPBlast1 == null)
            {
                throw new ViewVerificationException("Can not find field _buyXPBlast1");
            }
            _buyXPBlast1PriceText = _buyXPBlast1.BfSearch<BitmapTextNode>("PriceText");
            if (_buyXPBlast1PriceText == null)
            {
                throw new ViewVerificationException("Can not find field _buyXPBlast1PriceText");
            }
            _buyXPBlast0 = _xPBlastInfoBtn.BfSearch<ButtonNode>("BuyXPBlast0");
            if (_buyXPBlast0 == null)
            {
                throw new ViewVerificationException("Can not find field _buyXPBlast0");
            }
            _buyXPBlast0PriceText = _buyXPBlast0.BfSearch<BitmapTextNode>("PriceText");
            if (_buyXPBlast0PriceText == null)
            {
                throw new ViewVerificationException("Can not find field _buyXPBlast0PriceText");
            }
            _countAndMultiplierXPBlast_2 = _xPBlastInfoBtn.BfSearch<BitmapTextNode>("CountAndMultiplierXPBlast_2");
            if (_countAndMultiplierXPBlast_2 == null)
            {
                throw new ViewVerificationException("Can not find field _countAndMultiplierXPBlast_2");
            }
            _countAndMultiplierXPBlast_1 = _xPBlastInfoBtn.BfSearch<BitmapTextNode>("CountAndMultiplierXPBlast_1");
            if (_countAndMultiplierXPBlast_1 == null)
            {
                throw new ViewVerificationException("Can not find field _countAndMultiplierXPBlast_1");
            }
            _timeXPBlast_2 = _xPBlastInfoBtn.BfSearch<BitmapTextNode>("TimeXPBlast_2");
            if (_timeXPBlast_2 == null)
            {
                throw new ViewVerificationException("Can not find field _timeXPBlast_2");
            }
            _timeXPBlast_1 = _xPBlastInfoBtn.BfSearch<BitmapTextNode>("TimeXPBlast_1");
            if (_timeXPBlast_1 == null)
            {
                throw new ViewVerificationException("Can not find field _timeXPBlast_1");
            }
            _bundleStates_2 = _modes.BfSearch<ButtonNode>("BundleStates_2");
            if (_bundleStates_2 == null)
            {
                throw new ViewVerificationException("Can not find field _bundleStates_2");
            }
            _bundleStates_2boosterHolder_2 = _bundleStates_2.BfSearch<Node>("boosterHolder_2");
            if (_bundleStates_2boosterHolder_2 == null)
            {
                throw new ViewVerificationException("Can not find field _bundleStates_2boosterHolder_2");
            }
            _bundleStates_2boosterSubscribeHolder = _bundleStates_2.BfSearch<Node>("boosterSubscribeHolder");
            if (_bundleStates_2boosterSubscribeHolder == null)
            {
                throw new ViewVerificationException("Can not find field _bundleStates_2boosterSubscribeHolder");
            }
            _bundleStates_2boosterHolder_1 = _bundleStates_2.BfSearch<Node>("boosterHolder_1");
            if (_bundleStates_2boosterHolder_1 == null)
            {
                throw new ViewVerificationException("Can not find field _bundleStates_2boosterHolder_1");
            }
            _bundleStates_2boosterHolder_0 = _bundleStates_2.BfSearch<Node>("boosterHolder_0");
            if (_bundleStates_2boosterHolder_0 == null)
            {
                throw new ViewVerificationException("Can not find field _bundleStates_2boosterHolder_0");
            }
            _standartPlanGoldGCardRewardMultiplier = _modes.BfSearch<BitmapTextNode>("StandartPlanGoldGCardRewardMultiplier");
            if (_standartPlanGoldGCardRewardMultiplier == null)
            {
                throw new ViewVerificationException("Can not find field _standartPlanGoldGCardRewardMultiplier");
            }
            _bundleStates_3 = _modes.BfSearch<ButtonNode>("BundleStates_3");
            if (_bundleStates_3 == null)
            {
                throw new ViewVerificationException("Can not find field _bundleStates_3");
            }
            _bundleStates_3boosterHolder_2 = _bundleStates_3.BfSearch<Node>("boosterHolder_2");
            if (_bundleStates_3boosterHolder_2 == null)
            {
                throw new ViewVerificationException("Can not find field _bundleStates_3boosterHolder_2");
            }
            _bundleStates_3boosterSubscribeHolder = _bundleStates_3.BfSearch<Node>("boosterSubscribeHolder");
            if (_bundleStates_3boosterSubscribeHolder == null)
            {
                throw new ViewVerificationException("Can not find field _bundleStates_3boosterSubscribeHolder");
            }
            _bundleStates_3boosterHolder_1 = _bundleStates_3.BfSearch<Node>("boosterHolder_1");
            if (_bundleStates_3boosterHolder_1 == null)
            {
                throw new ViewVerificationException("Can not find field _bundleStates_3boosterHolder_1");
            }
            _bundleStates_3boosterHolder_0 = _bundleStates_3.BfSearch<Node>("boosterHolder_0");
            if (_bundleStates_3boosterHolder_0 == null)
            {
                throw new ViewVerificationException("Can not find field _bundleStates_3boosterHolder_0");
            }
            _standartPlanLoyaltyPointsText = _modes.BfSearch<BitmapTextNode>("StandartPlanLoyaltyPointsText");
            if (_standartPlanLoyaltyPointsText == null)
            {
                throw new ViewVerificationException("Can not find field _standartPlanLoyaltyPointsText");
            }
            _bundleStates_4 = _modes.BfSearch<ButtonNode>("BundleStates_4");
            if (_bundleStates_4 == null)
            {
                throw new ViewVerificationException("Can not find field _bundleStates_4");
            }
            _bundleStates_4boosterHolder_2 = _bundleStates_4.BfSearch<Node>("boosterHolder_2");
            if (_bundleStates_4boosterHolder_2 == null)
            {
                throw new ViewVerificationException("Can not find field _bundleStates_4boosterHolder_2");
            }
            _bundleStates_4boosterSubscribeHolder = _bundleStates_4.BfSearch<Node>("boosterSubscribeHolder");
            if (_bundleStates_4boosterSubscribeHolder == null)
            {
                throw new ViewVerificationException("Can not find field _bundleStates_4boosterSubscribeHolder");
            }
            _bundleStates_4boosterHolder_1 = _bundleStates_4.BfSearch<Node>("boosterHolder_1");
            if (_bundleStates_4boosterHolder_1 == null)
            {
                throw new ViewVerificationException("Can not find field _bundleStates_4boosterHolder_1");
            }
            _bundleStates_4boosterHolder_0 = _bundleStates_4.BfSearch<Node>("boosterHolder_0");
            if (_bundleStates_4boosterHolder_0 == null)
            {
                throw new ViewVerificationException("Can not find field _bundleStates_4boosterHolder_0");
            }
            _standartPlanXpMultiplier = _modes.BfSearch<BitmapTextNode>("StandartPlanXpMultiplier");
            if (_standartPlanXpMultiplier == null)
            {
                throw new ViewVerificationException("Can not find field _standartPlanXpMultiplier");
            }
            _coinsBtn = _modes.BfSearch<ButtonNode>("CoinsBtn");
            if (_coinsBtn == null)
            {
                throw new ViewVerificationException("Can not find field _coinsBtn");
            }
            _standartPlanMegaBonusWheelMultiplier = _modes.BfSearch<BitmapTextNode>("StandartPlanMegaBonusWheelMultiplier");
            if (_standartPlanMegaBonusWheelMultiplier == null)
            {
                throw new ViewVerificationException("Can not find field _standartPlanMegaBonusWheelMultiplier");
            }
            _totalText5 = _modes.BfSearch<BitmapTextNode>("TotalText5");
            if (_totalText5 == null)
            {
                throw new ViewVerificationException("Can not find field _totalText5");
            }
            _standartPlanChallengeRewardMultiplier = _modes.BfSearch<BitmapTextNode>("StandartPlanChallengeRewardMultiplier");
            if (_standartPlanChallengeRewardMultiplier == null)
            {
                throw new ViewVerificationException("Can not find field _standartPlanChallengeRewardMultiplier");
            }
            _totalText4 = _modes.BfSearch<BitmapTextNode>("TotalText4");
            if (_totalText4 == null)
            {
                throw new ViewVerificationException("Can not find field _totalText4");
            }
            _standartPlanTreasureVaultSpeedMultiplier = _modes.BfSearch<BitmapTextNode>("StandartPlanTreasureVaultSpeedMultiplier");
            if (_standartPlanTreasureVaultSpeedMultiplier == null)
            {
                throw new ViewVerificationException("Can not find field _standartPlanTreasureVaultSpeedMultiplier");
            }
            _totalText3 = _modes.BfSearch<BitmapTextNode>("TotalText3");
            if (_totalText3 == null)
            {
                throw new ViewVerificationException("Can not find field _totalText3");
            }
            _totalText1 = _modes.BfSearch<BitmapTextNode>("TotalText1");
            if (_totalText1 == null)
            {
                throw new ViewVerificationException("Can not find field _totalText1");
            }
            _totalText2 = _modes.BfSearch<BitmapTextNode>("TotalText2");
            if (_totalText2 == null)
            {
                throw new ViewVerificationException("Can not find field _totalText2");
            }
            _standardBuyBtn = _modes.BfSearch<ButtonNode>("StandardBuyBtn");
            if (_standardBuyBtn == null)
            {
                throw new ViewVerificationException("Can not find field _standardBuyBtn");
            }
            _standardBuyBtnSubscribedPriceText = _standardBuyBtn.BfSearch<BitmapTextNode>("SubscribedPriceText");
            if (_standardBuyBtnSubscribedPriceText == null)
            {
                throw new ViewVerificationException("Can not find field _standardBuyBtnSubscribedPriceText");
            }
            _simpleText2 = _standardBuyBtn.BfSearch<BitmapTextNode>("simpleText2");
            if (_simpleText2 == null)
            {
                throw new ViewVerificationException("Can not find field _simpleText2");
            }
            _standardBuyBtnPlanChangeDate = _standardBuyBtn.BfSearch<BitmapTextNode>("PlanChangeDate");
            if (_standardBuyBtnPlanChangeDate == null)
            {
                throw new ViewVerificationException("Can not find field _standardBuyBtnPlanChangeDate");
            }
            _standardBuyBtnsimpleText = _standardBuyBtn.BfSearch<BitmapTextNode>("simpleText");
            if (_standardBuyBtnsimpleText == null)
            {
                throw new ViewVerificationException("Can not find field _standardBuyBtnsimpleText");
            }
            _totalText0 = _modes.BfSearch<BitmapTextNode>("TotalText0");
            if (_totalText0 == null)
            {
                throw new ViewVerificationException("Can not find field _totalText0");
            }
            _premiumPlanGoldGCardRewardMultiplier = _modes.BfSearch<BitmapTextNode>("PremiumPlanGoldGCardRewardMultiplier");
            if (_premiumPlanGoldGCardRewardMultiplier == null)
            {
                throw new ViewVerificationException("Can not find field _premiumPlanGoldGCardRewardMultiplier");
            }
            _tierStates = _modes.BfSearch<Node>("tierStates");
            if (_tierStates == null)
            {
                throw new ViewVerificationException("Can not find field _tierStates");
            }
            _multiplierText = _tierStates.BfSearch<BitmapTextNode>("MultiplierText");
            if (_multiplierText == null)
            {
                throw new ViewVerificationException("Can not find field _multiplierText");
            }
            _premiumPlanLoyaltyPointsText = _modes.BfSearch<BitmapTextNode>("PremiumPlanLoyaltyPointsText");
            if (_premiumPlanLoyaltyPointsText == null)
            {
                throw new ViewVerificationException("Can not find field _premiumPlanLoyaltyPointsText");
            }
            _closeBtn = _modes.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
            {
                throw new ViewVerificationException("Can not find field _closeBtn");
            }
            _premiumPlanXpMultiplier = _modes.BfSearch<BitmapTextNode>("PremiumPlanXpMultiplier");
            if (_premiumPlanXpMultiplier == null)
            {
                throw new ViewVerificationException("Can not find field _premiumPlanXpMultiplier");
            }
            _lCBtn = _modes.BfSearch<ButtonNode>("LCBtn");
            if (_lCBtn == null)
            {
                throw new ViewVerificationException("Can not find field _lCBtn");
            }
            _premiumPlanMegaBonusWheelMultiplier = _modes.BfSearch<BitmapTextNode>("PremiumPlanMegaBonusWheelMultiplier");
            if (_premiumPlanMegaBonusWheelMultiplier == null)
            {
                throw new ViewVerificationException("Can not find field _premiumPlanMegaBonusWheelMultiplier");
            }
            _loyaltyPointsText5 = _modes.BfSearch<BitmapTextNode>("LoyaltyPointsText5");
            if (_loyaltyPointsText5 == null)
            {
                throw new ViewVerificationException("Can not find field _loyaltyPointsText5");
            }
            _premiumPlanChallengeRewardMultiplier = _modes.BfSearch<BitmapTextNode>("PremiumPlanChallengeRewardMultiplier");
            if (_premiumPlanChallengeRewardMultiplier == null)
            {
                throw new ViewVerificationException("Can not find field _premiumPlanChallengeRewardMultiplier");
            }
            _loyaltyPointsText4 = _modes.BfSearch<BitmapTextNode>("LoyaltyPointsText4");
            if (_loyaltyPointsText4 == null)
            {
                throw new ViewVerificationException("Can not find field _loyaltyPointsText4");
            }
            _premiumPlanTreasureVaultSpeedMultiplier = _modes.BfSearch<BitmapTextNode>("PremiumPlanTreasureVaultSpeedMultiplier");
            if (_premiumPlanTreasureVaultSpeedMultiplier == null)
            {
                throw new ViewVerificationException("Can not find field _premiumPlanTreasureVaultSpeedMultiplier");
            }
            _loyaltyPointsText3 = _modes.BfSearch<BitmapTextNode>("LoyaltyPointsText3");
            if (_loyaltyPointsText3 == null)
            {
                throw new ViewVerificationException("Can not find field _loyaltyPointsText3");
            }
            _premiumBuyBtn = _modes.BfSearch<ButtonNode>("PremiumBuyBtn");
            if (_premiumBuyBtn == null)
            {
                throw new ViewVerificationException("Can not find field _premiumBuyBtn");
            }
            _premiumBuyBtnblablabla = _premiumBuyBtn.BfSearch<BitmapTextNode>("blablabla");
            if (_premiumBuyBtnblablabla == null)
            {
                throw new ViewVerificationException("Can not find field _premiumBuyBtnblablabla");
            }
            _premiumBuyBtnSubscribedPriceText = _premiumBuyBtn.BfSearch<BitmapTextNode>("SubscribedPriceText");
            if (_premiumBuyBtnSubscribedPriceText == null)
            {
                throw new ViewVerificationException("Can not find field _premiumBuyBtnSubscribedPriceText");
            }
            _premiumBuyBtnPlanChangeDate = _premiumBuyBtn.BfSearch<BitmapTextNode>("PlanChangeDate");
            if (_premiumBuyBtnPlanChangeDate == null)
            {
                throw new ViewVerificationException("Can not find field _premiumBuyBtnPlanChangeDate");
            }
            _premiumBuyBtnSubscribePriceText = _premiumBuyBtn.BfSearch<BitmapTextNode>("SubscribePriceText");
            if (_premiumBuyBtnSubscribePriceText == null)
            {
                throw new ViewVerificationException("Can not find field _premiumBuyBtnSubscribePriceText");
            }
            _premiumBuyBtnsimpleText = _premiumBuyBtn.BfSearch<BitmapTextNode>("simpleText");
            if (_premiumBuyBtnsimpleText == null)
            {
                throw new ViewVerificationException("Can not find field _premiumBuyBtnsimpleText");
            }
            _loyaltyPointsText2 = _modes.BfSearch<BitmapTextNode>("LoyaltyPointsText2");
            if (_loyaltyPointsText2 == null)
            {
                throw new ViewVerificationException("Can not find field _loyaltyPointsText2");
            }
            _loyaltyPointsText1 = _modes.BfSearch<BitmapTextNode>("LoyaltyPointsText1");
            if (_loyaltyPointsText1 == null)
            {
                throw new ViewVerificationException("Can not find field _loyaltyPointsText1");
            }
            _loyaltyPointsText0 = _modes.BfSearch<BitmapTextNode>("LoyaltyPointsText0");
            if (_loyaltyPointsText0 == null)
            {
                throw new ViewVerificationException("Can not find field _loyaltyPointsText0");
            }
            _buyCoinsBtn5 = _modes.BfSearch<ButtonNode>("BuyCoinsBtn5");
            if (_buyCoinsBtn5 == null)
            {
                throw new ViewVerificationException("Can not find field _buyCoinsBtn5");
            }
            _buyCoinsBtn5PriceText = _buyCoinsBtn5.BfSearch<BitmapTextNode>("PriceText");
            if (_buyCoinsBtn5PriceText == null)
            {
                throw new ViewVerificationException("Can not find field _buyCoinsBtn5PriceText");
            }
            _buyCoinsBtn4 = _modes.BfSearch<ButtonNode>("BuyCoinsBtn4");
            if (_buyCoinsBtn4 == null)
            {
                throw new ViewVerificationException("Can not find field _buyCoinsBtn4");
            }
            _buyCoinsBtn4PriceText = _buyCoinsBtn4.BfSearch<BitmapTextNode>("PriceText");
            if (_buyCoinsBtn4PriceText == null)
            {
                throw new ViewVerificationException("Can not find field _buyCoinsBtn4PriceText");
            }
            _buyCoinsBtn3 = _modes.BfSearch<ButtonNode>("BuyCoinsBtn3");
            if (_buyCoinsBtn3 == null)
            {
                throw new ViewVerificationException("Can not find field _buyCoinsBtn3");
            }
            _buyCoinsBtn3PriceText = _buyCoinsBtn3.BfSearch<BitmapTextNode>("PriceText");
            if (_buyCoinsBtn3PriceText == null)
            {
                throw new ViewVerificationException("Can not find field _buyCoinsBtn3PriceText");
            }
            _buyCoinsBtn2 = _modes.BfSearch<ButtonNode>("BuyCoinsBtn2");
            if (_buyCoinsBtn2 == null)
            {
                throw new ViewVerificationException("Can not find field _buyCoinsBtn2");
            }
            _buyCoinsBtn2PriceText = _buyCoinsBtn2.BfSearch<BitmapTextNode>("PriceText");
            if (_buyCoinsBtn2PriceText == null)
            {
                throw new ViewVerificationException("Can not find field _buyCoinsBtn2PriceText");
            }
            _buyCoinsBtn1 = _modes.BfSearch<ButtonNode>("BuyCoinsBtn1");
            if (_buyCoinsBtn1 == null)
            {
                throw new ViewVerificationException("Can not find field _buyCoinsBtn1");
            }
            _buyCoinsBtn1PriceText = _buyCoinsBtn1.BfSearch<BitmapTextNode>("PriceText");
            if (_buyCoinsBtn1PriceText == null)
            {
                throw new ViewVerificationException("Can not find field _buyCoinsBtn1PriceText");
            }
            _buyCoinsBtn0 = _modes.BfSearch<ButtonNode>("BuyCoinsBtn0");
            if (_buyCoinsBtn0 == null)
            {
                throw new ViewVerificationException("Can not find field _buyCoinsBtn0");
            }
            _buyCoinsBtn0PriceText = _buyCoinsBtn0.BfSearch<BitmapTextNode>("PriceText");
            if (_buyCoinsBtn0PriceText == null)
            {
                throw new ViewVerificationException("Can not find field _buyCoinsBtn0PriceText");
            }
            _boostersBtn = _modes.BfSearch<ButtonNode>("BoostersBtn");
            if (_boostersBtn == null)
            {
                throw new ViewVerificationException("Can not find field _boostersBtn");
            }
            _subscriptionBtnStates = _modes.BfSearch<Node>("SubscriptionBtnStates");
            if (_subscriptionBtnStates == null)
            {
                throw new ViewVerificationException("Can not find field _subscriptionBtnStates");
            }
            _subscriptionBtn = _subscriptionBtnStates.BfSearch<ButtonNode>("SubscriptionBtn");
            if (_subscriptionBtn == null)
            {
                throw new ViewVerificationException("Can not find field _subscriptionBtn");
            }
            _treasureBoxPlacePopups3 = _modes.BfSearch<Node>("TreasureBoxPlacePopups3");
            if (_treasureBoxPlacePopups3 == null)
            {
                throw new ViewVerificationException("Can not find field _treasureBoxPlacePopups3");
            }
            _percentText0 = _modes.BfSearch<BitmapTextNode>("PercentText0");
            if (_percentText0 == null)
            {
                throw new ViewVerificationException("Can not find field _percentText0");
            }
            _percentText5 = _modes.BfSearch<BitmapTextNode>("PercentText5");
            if (_percentText5 == null)
            {
                throw new ViewVerificationException("Can not find field _percentText5");
            }
            _percentText4 = _modes.BfSearch<BitmapTextNode>("PercentText4");
            if (_percentText4 == null)
            {
                throw new ViewVerificationException("Can not find field _percentText4");
            }
            _percentText3 = _modes.BfSearch<BitmapTextNode>("PercentText3");
            if (_percentText3 == null)
            {
                throw new ViewVerificationException("Can not find field _percentText3");
            }
            _percentText2 = _modes.BfSearch<BitmapTextNode>("PercentText2");
            if (_percentText2 == null)
            {
                throw new ViewVerificationException("Can not find field _percentText2");
            }
            _percentText1 = _modes.BfSearch<BitmapTextNode>("PercentText1");
            if (_percentText1 == null)
            {
                throw new ViewVerificationException("Can not find field _percentText1");
            }
            _amountText5 = _modes.BfSearch<BitmapTextNode>("AmountText5");
            if (_amountText5 == null)
            {
                throw new ViewVerificationException("Can not find field _amountText5");
            }
            _amountText4 = _modes.BfSearch<BitmapTextNode>("AmountText4");
            if (_amountText4 == null)
            {
                throw new ViewVerificationException("Can not find field _amountText4");
            }
            _amountText3 = _modes.BfSearch<BitmapTextNode>("AmountText3");
            if (_amountText3 == null)
            {
                throw new ViewVerificationException("Can not find field _amountText3");
            }
            _amountText1 = _modes.BfSearch<BitmapTextNode>("AmountText1");
            if (_amountText1 == null)
            {
                throw new ViewVerificationException("Can not find field _amountText1");
            }
            _amountText2 = _modes.BfSearch<BitmapTextNode>("AmountText2");
            if (_amountText2 == null)
            {
                throw new ViewVerificationException("Can not find field _amountText2");
            }
            _amountText0 = _modes.BfSearch<BitmapTextNode>("AmountText0");
            if (_amountText0 == null)
            {
                throw new ViewVerificationException("Can not find field _amountText0");
            }

            _closeTooltipBtn.Clicked += OnCloseTooltipBtnClicked;
            _pPBonusBtn.Clicked += OnPPBonusBtnClicked;
            _noBtn.Clicked += OnNoBtnClicked;
            _restoreBtn.Clicked += OnRestoreBtnClicked;
            _turbo_btn_5.Clicked += OnTurbo_btn_5Clicked;
            _standardInfoBtn.Clicked += OnStandardInfoBtnClicked;
            _policyBtn.Clicked += OnPolicyBtnClicked;
            _termsBtn.Clicked += OnTermsBtnClicked;
            _premiumInfoBtn.Clicked += OnPremiumInfoBtnClicked;
            _turbo_btn_4.Clicked += OnTurbo_btn_4Clicked;
            _turbo_btn_3.Clicked += OnTurbo_btn_3Clicked;
            _turbo_btn_2.Clicked += OnTurbo_btn_2Clicked;
            _turbo_btn_1.Clicked += OnTurbo_btn_1Clicked;
            _turbo_btn_0.Clicked += OnTurbo_btn_0Clicked;
            _bundleStates_5.Clicked += OnBundleStates_5Clicked;
            _extraSpinsInfoBtn.Clicked += OnExtraSpinsInfoBtnClicked;
            _buyExtraSpins2.Clicked += OnBuyExtraSpins2Clicked;
            _buyExtraSpins1.Clicked += OnBuyExtraSpins1Clicked;
            _buyExtraSpins0.Clicked += OnBuyExtraSpins0Clicked;
            _bundleStates_0.Clicked += OnBundleStates_0Clicked;
            _contestBoosterInfoBtn.Clicked += OnContestBoosterInfoBtnClicked;
            _buyContestBooster2.Clicked += OnBuyContestBooster2Clicked;
            _buyContestBooster1.Clicked += OnBuyContestBooster1Clicked;
            _buyContestBooster0.Clicked += OnBuyContestBooster0Clicked;
            _bundleStates_1.Clicked += OnBundleStates_1Clicked;
            _xPBlastInfoBtn.Clicked += OnXPBlastInfoBtnClicked;
            _buyXPBlast2.Clicked += OnBuyXPBlast2Clicked;
            _buyXPBlast1.Clicked += OnBuyXPBlast1Clicked;
            _buyXPBlast0.Clicked += OnBuyXPBlast0Clicked;
            _bundleStates_2.Clicked += OnBundleStates_2Clicked;
            _bundleStates_3.Clicked += OnBundleStates_3Clicked;
            _bundleStates_4.Clicked += OnBundleStates_4Clicked;
            _coinsBtn.Clicked += OnCoinsBtnClicked;
            _standardBuyBtn.Clicked += OnStandardBuyBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
            _lCBtn.Clicked += OnLCBtnClicked;
            _premiumBuyBtn.Clicked += OnPremiumBuyBtnClicked;
            _buyCoinsBtn5.Clicked += OnBuyCoinsBtn5Clicked;
            _buyCoinsBtn4.Clicked += OnBuyCoinsBtn4Clicked;
            _buyCoinsBtn3.Clicked += OnBuyCoinsBtn3Clicked;
            _buyCoinsBtn2.Clicked += OnBuyCoinsBtn2Clicked;
            _buyCoinsBtn1.Clicked += OnBuyCoinsBtn1Clicked;
            _buyCoinsBtn0.Clicked += OnBuyCoinsBtn0Clicked;
            _boostersBtn.Clicked += OnBoostersBtnClicked;
            _subscriptionBtn.Clicked += OnSubscriptionBtnClicked;
        }

        /// <summary>
        /// The strings sent to a state machine must match the event names defined in the scene. A
        /// string that does not match has no visible effect from this code.
        /// </summary>
        private void SendModesSubscriptionTab()
        {
            // A new ParamEvent is built on each call, and the event name is its only content.
            _modes.StateMachine.SendEvent(new ParamEvent<string>("subscription_tab"));
        }
        /// <summary>
        /// With marshal true, the event is handed to ContextMarshaller for the Game's context and
        /// the send is logged. With marshal false, it is sent directly without logging, so the
        /// caller must already be on the context that owns the scene.
        /// </summary>
        public void Modes_subscription_tab_Sync(bool marshal = true)
        {
            // marshal defaults to true, so a call with no argument takes the logged, marshalled
            // path.
            if (marshal)
            {
                Log.Info("Sending event Modes subscription_tab");
                // The private method is passed as a delegate, so it reads _modes when the
                // marshaller runs it, not when this method is called.
                ContextMarshaller.Marshal(Game, SendModesSubscriptionTab);
            }
            else
            {
                // Direct path: no log line, and the event goes straight to the Modes state machine
                // on the current thread.
                SendModesSubscriptionTab();
            }
        }

        /// <summary>
        /// Switches the Modes state machine to the boosters tab. It drives the same state machine
        /// as the subscription tab event.
        /// </summary>
        private void SendModesBoosters()
        {
            // Uses the Modes state machine, so a boosters event and a subscription tab event sent
            // together are handled by the same machine.
            _modes.StateMachine.SendEvent(new ParamEvent<string>("boosters"));
        }
        /// <summary>
        /// Same marshalling rule as Modes_subscription_tab_Sync: pass false only when already on
        /// the Game's context.
        /// </summary>
        public void Modes_boosters_Sync(bool marshal = true)
        {
            if (marshal)
            {
                // The log line is written before Marshal is called, so it records the request even
                // if the later send fails.
                Log.Info("Sending event Modes boosters");
                ContextMarshaller.Marshal(Game, SendModesBoosters);
            }
            else
            {
                // Same direct path as the subscription tab: no logging and no context switch.
                SendModesBoosters();
            }
        }

        /// <summary>
        /// Each tooltip event targets the BundleTooltipStates machine. Only bundle_1, bundle_3 and
        /// hide are exposed.
        /// </summary>
        private void SendBundleTooltipBundle1()
        {
            // Targets the tooltip machine rather than Modes; "bundle_1" must match an event name
            // defined on that machine.
            _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_1"));
        }
        /// <summary>
        /// Public entry for "bundle_1"; with the default argument it logs and marshals the send.
        /// </summary>
        public void BundleTooltipStates_bundle_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BundleTooltipStates bundle_1");
                // Marshal receives the Game from the base Node, the one the root supplied in the
                // constructor.
                ContextMarshaller.Marshal(Game, SendBundleTooltipBundle1);
            }
            else
            {
                SendBundleTooltipBundle1();
            }
        }

        private void SendBundleTooltipBundle3()
        {
            // Sends "bundle_3" to the same tooltip machine as "bundle_1" and "hide".
            _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_3"));
        }
        public void BundleTooltipStates_bundle_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BundleTooltipStates bundle_3");
                // Same marshalled path as bundle_1, with its own log line.
                ContextMarshaller.Marshal(Game, SendBundleTooltipBundle3);
            }
            else
            {
                SendBundleTooltipBundle3();
            }
        }

        private void SendBundleTooltipHide()
        {
            // Shares the string "hide" with PPBonusBtn_hide and LCBtn_hide, but this one goes to
            // the tooltip machine.
            _bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        }
        /// <summary>
        /// Hides the bundle tooltip. The same marshal flag rule applies as for the other Sync
        /// methods.
        /// </summary>
        public void BundleTooltipStates_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BundleTooltipStates hide");
                // Logged and marshalled like the other tooltip events.
                ContextMarshaller.Marshal(Game, SendBundleTooltipHide);
            }
            else
            {
                SendBundleTooltipHide();
            }
        }

        /// <summary>
        /// The bonus button events are sent to the button's own state machine, not to Modes.
        /// </summary>
        private void SendPPBonusUpDouble()
        {
            // Sent to the bonus button's machine; "up_double" must exist there for the call to
            // have an effect.
            _pPBonusBtn.StateMachine.SendEvent(new ParamEvent<string>("up_double"));
        }
        /// <summary>
        /// Unlike the Sync methods, this uses MarshalAsync and has no direct path, so it is always
        /// routed through ContextMarshaller. The same applies to the other bonus button methods and
        /// LCBtn_hide.
        /// </summary>
        public void PPBonusBtn_up_double()
        {
            Log.Info("Sending event PPBonusBtn up_double");
            // MarshalAsync takes the same Game and delegate arguments as Marshal; this method
            // offers no direct path.
            ContextMarshaller.MarshalAsync(Game, SendPPBonusUpDouble);
        }

        private void SendPPBonusUpCollectDouble()
        {
            // Sends "up_collect_double" to the bonus button's own machine.
            _pPBonusBtn.StateMachine.SendEvent(new ParamEvent<string>("up_collect_double"));
        }
        /// <summary>
        /// Sends "up_collect_double" through MarshalAsync. The log line is written on the calling
        /// thread before the event is queued.
        /// </summary>
        public void PPBonusBtn_up_collect_double()
        {
            Log.Info("Sending event PPBonusBtn up_collect_double");
            ContextMarshaller.MarshalAsync(Game, SendPPBonusUpCollectDouble);
        }

        private void SendPPBonusHide()
        {
            // Same string as the tooltip "hide", sent to a different machine.
            _pPBonusBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        }
        /// <summary>
        /// The bonus button has its own "hide" event, separate from the tooltip's "hide". Both use
        /// the same string, but each goes to a different state machine.
        /// </summary>
        public void PPBonusBtn_hide()
        {
            Log.Info("Sending event PPBonusBtn hide");
            // Logged before being queued through MarshalAsync, like the other bonus button
            // methods.
            ContextMarshaller.MarshalAsync(Game, SendPPBonusHide);
        }

        private void SendPPBonusUp()
        {
            // Sends "up" to the bonus button; it is one of four bonus button events, with
            // up_double, up_collect_double and hide.
            _pPBonusBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        }
        /// <summary>
        /// Has no marshal flag; every call goes through MarshalAsync.
        /// </summary>
        public void PPBonusBtn_up()
        {
            Log.Info("Sending event PPBonusBtn up");
            // The Game passed here is the one taken from the root in the constructor, as for every
            // other marshalled send.
            ContextMarshaller.MarshalAsync(Game, SendPPBonusUp);
        }

        private void SendShowRestoreBtn()
        {
            // Sent to the RestoreBtnStates container, not to the restore button it holds.
            _restoreBtnStates.StateMachine.SendEvent(new ParamEvent<string>("showRestoreBtn"));
        }
        /// <summary>
        /// Shows the restore button through the RestoreBtnStates machine. No matching hide event is
        /// exposed here.
        /// </summary>
        public void RestoreBtnStates_showRestoreBtn_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event RestoreBtnStates showRestoreBtn");
                // Marshalled with Marshal, like the other *_Sync methods.
                ContextMarshaller.Marshal(Game, SendShowRestoreBtn);
            }
            else
            {
                SendShowRestoreBtn();
            }
        }

        private void SendShowInfoBtn()
        {
            // Sent to the InfoBtnStates container; the buttons inside it keep their own click
            // wiring.
            _infoBtnStates.StateMachine.SendEvent(new ParamEvent<string>("showInfoBtn"));
        }
        /// <summary>
        /// Shows the info buttons through the InfoBtnStates machine. That machine contains the
        /// standard, premium, policy and terms buttons.
        /// </summary>
        public void InfoBtnStates_showInfoBtn_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event InfoBtnStates showInfoBtn");
                // The log line names the container and event, matching the string sent.
                ContextMarshaller.Marshal(Game, SendShowInfoBtn);
            }
            else
            {
                SendShowInfoBtn();
            }
        }

        private void SendExtraSpinsInfo()
        {
            // Sent to the extra spins check box's state machine; ExtraSpinsDefault goes to the
            // same machine.
            _extraSpinsInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("ExtraSpinsInfo"));
        }
        /// <summary>
        /// The Info and Default events toggle the extra spins check box between its two visual
        /// states. The contest booster and XP blast pairs below follow the same pattern.
        /// </summary>
        public void ExtraSpinsInfoBtn_ExtraSpinsInfo_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ExtraSpinsInfoBtn ExtraSpinsInfo");
                // Logged and marshalled like the other *_Sync methods.
                ContextMarshaller.Marshal(Game, SendExtraSpinsInfo);
            }
            else
            {
                SendExtraSpinsInfo();
            }
        }

        private void SendExtraSpinsDefault()
        {
            // Sends "ExtraSpinsDefault", the counterpart of "ExtraSpinsInfo" on the same machine.
            _extraSpinsInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("ExtraSpinsDefault"));
        }
        /// <summary>
        /// Public entry for the default state; pass false only when already on the Game's context.
        /// </summary>
        public void ExtraSpinsInfoBtn_ExtraSpinsDefault_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ExtraSpinsInfoBtn ExtraSpinsDefault");
                ContextMarshaller.Marshal(Game, SendExtraSpinsDefault);
            }
            else
            {
                SendExtraSpinsDefault();
            }
        }

        private void SendContestBoosterInfo()
        {
            // Sent to the contest booster check box's machine; "ContestBoosterDefault" goes to the
            // same machine.
            _contestBoosterInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("ContestBoosterInfo"));
        }
        /// <summary>
        /// Same shape as the extra spins methods, aimed at the contest booster check box.
        /// </summary>
        public void ContestBoosterInfoBtn_ContestBoosterInfo_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ContestBoosterInfoBtn ContestBoosterInfo");
                ContextMarshaller.Marshal(Game, SendContestBoosterInfo);
            }
            else
            {
                SendContestBoosterInfo();
            }
        }

        private void SendContestBoosterDefault()
        {
            // Sends "ContestBoosterDefault" to the contest booster machine.
            _contestBoosterInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("ContestBoosterDefault"));
        }
        /// <summary>
        /// Returns the contest booster check box to its default state. Pass marshal false only when
        /// already on the Game's context.
        /// </summary>
        public void ContestBoosterInfoBtn_ContestBoosterDefault_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ContestBoosterInfoBtn ContestBoosterDefault");
                // The marshalled path writes a log line first; the direct path in the else branch
                // writes none.
                ContextMarshaller.Marshal(Game, SendContestBoosterDefault);
            }
            else
            {
                SendContestBoosterDefault();
            }
        }

        private void SendXPBlastInfo()
        {
            // Sent to the XP blast check box's machine; "XPBlastDefault" goes to the same machine.
            _xPBlastInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("XPBlastInfo"));
        }
        /// <summary>
        /// Public entry for "XPBlastInfo", with the same marshal flag as the other *_Sync methods.
        /// </summary>
        public void XPBlastInfoBtn_XPBlastInfo_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event XPBlastInfoBtn XPBlastInfo");
                ContextMarshaller.Marshal(Game, SendXPBlastInfo);
            }
            else
            {
                SendXPBlastInfo();
            }
        }

        private void SendXPBlastDefault()
        {
            // Sends "XPBlastDefault", the counterpart of "XPBlastInfo".
            _xPBlastInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("XPBlastDefault"));
        }
        /// <summary>
        /// With marshal false, the event is sent on the current thread with no log line.
        /// </summary>
        public void XPBlastInfoBtn_XPBlastDefault_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event XPBlastInfoBtn XPBlastDefault");
                ContextMarshaller.Marshal(Game, SendXPBlastDefault);
            }
            else
            {
                SendXPBlastDefault();
            }
        }

        private void SendLCBtnHide()
        {
            // Sent to LCBtn's own state machine; this is the third distinct target of a "hide"
            // event in this class.
            _lCBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        }
        /// <summary>
        /// Always routed through MarshalAsync. There is no option to send this event directly.
        /// </summary>
        public void LCBtn_hide()
        {
            Log.Info("Sending event LCBtn hide");
            // Queued with MarshalAsync after the log line is written, like the bonus button
            // methods.
            ContextMarshaller.MarshalAsync(Game, SendLCBtnHide);
        }

        private void SendSubscriptionBtnHide()
        {
            // Sent to the SubscriptionBtnStates container; SubscriptionBtnActive goes to the same
            // machine.
            _subscriptionBtnStates.StateMachine.SendEvent(new ParamEvent<string>("SubscriptionBtnHide"));
        }
        /// <summary>
        /// SubscriptionBtnHide and SubscriptionBtnActive are sent to the SubscriptionBtnStates
        /// container, not to the button itself.
        /// </summary>
        public void SubscriptionBtnStates_SubscriptionBtnHide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event SubscriptionBtnStates SubscriptionBtnHide");
                // Logged and marshalled like the other *_Sync methods.
                ContextMarshaller.Marshal(Game, SendSubscriptionBtnHide);
            }
            else
            {
                SendSubscriptionBtnHide();
            }
        }

        private void SendSubscriptionBtnActive()
        {
            // Sends "SubscriptionBtnActive", the counterpart of "SubscriptionBtnHide".
            _subscriptionBtnStates.StateMachine.SendEvent(new ParamEvent<string>("SubscriptionBtnActive"));
        }
        /// <summary>
        /// Public entry for the active state; the default argument routes it through Marshal.
        /// </summary>
        public void SubscriptionBtnStates_SubscriptionBtnActive_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event SubscriptionBtnStates SubscriptionBtnActive");
                ContextMarshaller.Marshal(Game, SendSubscriptionBtnActive);
            }
            else
            {
                SendSubscriptionBtnActive();
            }
        }

        /// <summary>
        /// Every On*Clicked method logs the tap and raises its event only when a handler is set, so
        /// a tap with no subscriber just logs. The methods are virtual, so an override that skips
        /// the base call also stops the event from being raised.
        /// </summary>
        protected virtual void OnCloseTooltipBtnClicked()
        {
            // Logged before the null check, so every tap appears in the log whether or not a
            // handler is set.
            Log.Info("CloseTooltipBtnClicked");
            // The delegate field is read, then invoked only if it is non-null.
            if (CloseTooltipBtnClicked != null)
            {
                CloseTooltipBtnClicked();
            }
        }

        /// <summary>
        /// The bonus button tap is raised through a private delegate field. Only code inside this
        /// class can assign a handler to it.
        /// </summary>
        protected virtual void OnPPBonusBtnClicked()
        {
            // Logs first, then raises the private delegate if one is set.
            Log.Info("PPBonusBtnClicked");
            if (PPBonusBtnClicked != null)
            {
                PPBonusBtnClicked();
            }

        }

        /// <summary>
        /// NoBtn lives inside the bonus button, so a tap on it may also reach the bonus button,
        /// depending on how Pulse routes input.
        /// </summary>
        protected virtual void OnNoBtnClicked()
        {
            Log.Info("NoBtnClicked");
            // NoBtnClicked is public, so outside subscribers receive the tap directly.
            if (NoBtnClicked != null)
            {
                NoBtnClicked();
            }

        }

        protected virtual void OnRestoreBtnClicked()
        {
            // Logs the tap, then raises RestoreBtnClicked for outside subscribers.
            Log.Info("RestoreBtnClicked");
            if (RestoreBtnClicked != null)
            {
                RestoreBtnClicked();
            }

        }

        protected virtual void OnTurbo_btn_5Clicked()
        {
            // Turbo button taps go to private delegate fields; turbo buttons 4 to 0 below use the
            // same shape.
            Log.Info("Turbo_btn_5Clicked");
            if (Turbo_btn_5Clicked != null)
            {
                Turbo_btn_5Clicked();
            }

        }

        protected virtual void OnStandardInfoBtnClicked()
        {
            // Raises the public StandardInfoBtnClicked event after logging.
            Log.Info("StandardInfoBtnClicked");
            if (StandardInfoBtnClicked != null)
            {
                StandardInfoBtnClicked();
            }

        }

        protected virtual void OnPolicyBtnClicked()
        {
            // A subclass override that skips this base method also skips the log line and the
            // PolicyBtnClicked event.
            Log.Info("PolicyBtnClicked");
            if (PolicyBtnClicked != null)
            {
                PolicyBtnClicked();
            }

        }

        protected virtual void OnTermsBtnClicked()
        {
            // Raises TermsBtnClicked after logging the tap.
            Log.Info("TermsBtnClicked");
            if (TermsBtnClicked != null)
            {
                TermsBtnClicked();
            }

        }

        protected virtual void OnPremiumInfoBtnClicked()
        {
            // Raises PremiumInfoBtnClicked after logging the tap.
            Log.Info("PremiumInfoBtnClicked");
            if (PremiumInfoBtnClicked != null)
            {
                PremiumInfoBtnClicked();
            }

        }

        protected virtual void OnTurbo_btn_4Clicked()
        {
            // Same shape as the Turbo_btn_5 handler, with its own private delegate.
            Log.Info("Turbo_btn_4Clicked");
            if (Turbo_btn_4Clicked != null)
            {
                Turbo_btn_4Clicked();
            }

        }

        protected virtual void OnTurbo_btn_3Clicked()
        {
            Log.Info("Turbo_btn_3Clicked");
            if (Turbo_btn_3Clicked != null)
            {
                Turbo_btn_3Clicked();
            }

        }

        protected virtual void OnTurbo_btn_2Clicked()
        {
            Log.Info("Turbo_btn_2Clicked");
            if (Turbo_btn_2Clicked != null)
            {
                Turbo_btn_2Clicked();
            }

        }

        protected virtual void OnTurbo_btn_1Clicked()
        {
            Log.Info("Turbo_btn_1Clicked");
            if (Turbo_btn_1Clicked != null)
            {
                Turbo_btn_1Clicked();
            }

        }

        protected virtual void OnTurbo_btn_0Clicked()
        {
            Log.Info("Turbo_btn_0Clicked");
            if (Turbo_btn_0Clicked != null)
            {
                Turbo_btn_0Clicked();
            }

        }

        /// <summary>
        /// A bundle tap is raised through a private delegate. All six bundle handlers, 0 to 5,
        /// follow this same shape.
        /// </summary>
        protected virtual void OnBundleStates_5Clicked()
        {
            // Logs the bundle tap before the null check.
            Log.Info("BundleStates_5Clicked");
            if (BundleStates_5Clicked != null)
            {
                BundleStates_5Clicked();
            }

        }

        protected virtual void OnExtraSpinsInfoBtnClicked()
        {
            // Called for taps on the extra spins check box and raises the public
            // ExtraSpinsInfoBtnClicked event.
            Log.Info("ExtraSpinsInfoBtnClicked");
            if (ExtraSpinsInfoBtnClicked != null)
            {
                ExtraSpinsInfoBtnClicked();
            }

        }

        protected virtual void OnBuyExtraSpins2Clicked()
        {
            // Buy button taps go to private delegates; the three extra spins handlers share this
            // shape.
            Log.Info("BuyExtraSpins2Clicked");
            if (BuyExtraSpins2Clicked != null)
            {
                BuyExtraSpins2Clicked();
            }

        }

        protected virtual void OnBuyExtraSpins1Clicked()
        {
            Log.Info("BuyExtraSpins1Clicked");
            if (BuyExtraSpins1Clicked != null)
            {
                BuyExtraSpins1Clicked();
            }

        }

        protected virtual void OnBuyExtraSpins0Clicked()
        {
            Log.Info("BuyExtraSpins0Clicked");
            if (BuyExtraSpins0Clicked != null)
            {
                BuyExtraSpins0Clicked();
            }

        }

        protected virtual void OnBundleStates_0Clicked()
        {
            // Bundle 0 uses the same handler shape as bundle 5.
            Log.Info("BundleStates_0Clicked");
            if (BundleStates_0Clicked != null)
            {
                BundleStates_0Clicked();
            }

        }

        protected virtual void OnContestBoosterInfoBtnClicked()
        {
            // Raises the public ContestBoosterInfoBtnClicked event for the check box tap.
            Log.Info("ContestBoosterInfoBtnClicked");
            if (ContestBoosterInfoBtnClicked != null)
            {
                ContestBoosterInfoBtnClicked();
            }

        }

        protected virtual void OnBuyContestBooster2Clicked()
        {
            // Contest booster buy taps go to private delegates, one per button.
            Log.Info("BuyContestBooster2Clicked");
            if (BuyContestBooster2Clicked != null)
            {
                BuyContestBooster2Clicked();
            }

        }

        protected virtual void OnBuyContestBooster1Clicked()
        {
            Log.Info("BuyContestBooster1Clicked");
            if (BuyContestBooster1Clicked != null)
            {
                BuyContestBooster1Clicked();
            }

        }

        protected virtual void OnBuyContestBooster0Clicked()
        {
            Log.Info("BuyContestBooster0Clicked");
            if (BuyContestBooster0Clicked != null)
            {
                BuyContestBooster0Clicked();
            }

        }

        protected virtual void OnBundleStates_1Clicked()
        {
            Log.Info("BundleStates_1Clicked");
            if (BundleStates_1Clicked != null)
            {
                BundleStates_1Clicked();
            }

        }

        protected virtual void OnXPBlastInfoBtnClicked()
        {
            // Raises the public XPBlastInfoBtnClicked event for the check box tap.
            Log.Info("XPBlastInfoBtnClicked");
            if (XPBlastInfoBtnClicked != null)
            {
                XPBlastInfoBtnClicked();
            }

        }

        protected virtual void OnBuyXPBlast2Clicked()
        {
            // XP blast buy taps go to private delegates, one per button.
            Log.Info("BuyXPBlast2Clicked");
            if (BuyXPBlast2Clicked != null)
            {
                BuyXPBlast2Clicked();
            }

        }

        protected virtual void OnBuyXPBlast1Clicked()
        {
            Log.Info("BuyXPBlast1Clicked");
            if (BuyXPBlast1Clicked != null)
            {
                BuyXPBlast1Clicked();
            }

        }

        protected virtual void OnBuyXPBlast0Clicked()
        {
            Log.Info("BuyXPBlast0Clicked");
            if (BuyXPBlast0Clicked != null)
            {
                BuyXPBlast0Clicked();
            }

        }

        protected virtual void OnBundleStates_2Clicked()
        {
            Log.Info("BundleStates_2Clicked");
            if (BundleStates_2Clicked != null)
            {
                BundleStates_2Clicked();
            }

        }

        protected virtual void OnBundleStates_3Clicked()
        {
            Log.Info("BundleStates_3Clicked");
            if (BundleStates_3Clicked != null)
            {
                BundleStates_3Clicked();
            }

        }

        protected virtual void OnBundleStates_4Clicked()
        {
            Log.Info("BundleStates_4Clicked");
            if (BundleStates_4Clicked != null)
            {
                BundleStates_4Clicked();
            }

        }

        protected virtual void OnCoinsBtnClicked()
        {
            // Raises the public CoinsBtnClicked event after logging.
            Log.Info("CoinsBtnClicked");
            if (CoinsBtnClicked != null)
            {
                CoinsBtnClicked();
            }

        }

        protected virtual void OnStandardBuyBtnClicked()
        {
            // Raises StandardBuyBtnClicked; buying is left to the subscriber.
            Log.Info("StandardBuyBtnClicked");
            if (StandardBuyBtnClicked != null)
            {
                StandardBuyBtnClicked();
            }

        }

        protected virtual void OnCloseBtnClicked()
        {
            // Raises CloseBtnClicked; this class does not remove or hide the popup itself.
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }

        }

        protected virtual void OnLCBtnClicked()
        {
            // Raises LCBtnClicked; LCBtn_hide is a separate call that changes the button's state.
            Log.Info("LCBtnClicked");
            if (LCBtnClicked != null)
            {
                LCBtnClicked();
            }

        }

        protected virtual void OnPremiumBuyBtnClicked()
        {
            // Raises PremiumBuyBtnClicked after logging the tap.
            Log.Info("PremiumBuyBtnClicked");
            if (PremiumBuyBtnClicked != null)
            {
                PremiumBuyBtnClicked();
            }

        }

        protected virtual void OnBuyCoinsBtn5Clicked()
        {
            // Coin buy taps go to private delegates; coin buttons 4 to 0 below follow the same
            // shape.
            Log.Info("BuyCoinsBtn5Clicked");
            if (BuyCoinsBtn5Clicked != null)
            {
                BuyCoinsBtn5Clicked();
            }

        }

        protected virtual void OnBuyCoinsBtn4Clicked()
        {
            Log.Info("BuyCoinsBtn4Clicked");
            if (BuyCoinsBtn4Clicked != null)
            {
                BuyCoinsBtn4Clicked();
            }

        }

        protected virtual void OnBuyCoinsBtn3Clicked()
        {
            Log.Info("BuyCoinsBtn3Clicked");
            if (BuyCoinsBtn3Clicked != null)
            {
                BuyCoinsBtn3Clicked();
            }

        }

        protected virtual void OnBuyCoinsBtn2Clicked()
        {
            Log.Info("BuyCoinsBtn2Clicked");
            if (BuyCoinsBtn2Clicked != null)
            {
                BuyCoinsBtn2Clicked();
            }

        }

        protected virtual void OnBuyCoinsBtn1Clicked()
        {
            Log.Info("BuyCoinsBtn1Clicked");
            if (BuyCoinsBtn1Clicked != null)
            {
                BuyCoinsBtn1Clicked();
            }

        }

        protected virtual void OnBuyCoinsBtn0Clicked()
        {
            Log.Info("BuyCoinsBtn0Clicked");
            if (BuyCoinsBtn0Clicked != null)
            {
                BuyCoinsBtn0Clicked();
            }

        }

        protected virtual void OnBoostersBtnClicked()
        {
            // Raises BoostersBtnClicked; the tab switch itself needs Modes_boosters_Sync.
            Log.Info("BoostersBtnClicked");
            if (BoostersBtnClicked != null)
            {
                BoostersBtnClicked();
            }

        }

        protected virtual void OnSubscriptionBtnClicked()
        {
            // Last click handler; it raises the public SubscriptionBtnClicked event.
            Log.Info("SubscriptionBtnClicked");
            if (SubscriptionBtnClicked != null)
            {
                SubscriptionBtnClicked();
            }

        }

        /// <summary>
        /// Unsubscribes every handler attached in InitializeComponent, then disposes the base. The
        /// null checks cover a view whose lookups stopped partway, where later fields were never
        /// assigned. The unsubscribing must happen before base.Dispose, while the buttons are still
        /// reachable.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Logged at entry, before any handler is detached.
            Log.Trace("Dispose");
            // Each removal is guarded on its own field, so one null button does not stop the rest
            // from being detached.
            if (_closeTooltipBtn != null)
            {
                // The -= uses the same method group as the += in InitializeComponent, so it
                // targets that exact subscription.
                _closeTooltipBtn.Clicked -= OnCloseTooltipBtnClicked;
            }
            if (_pPBonusBtn != null)
            {
                _pPBonusBtn.Clicked -= OnPPBonusBtnClicked;
            }
            if (_noBtn != null)
            {
                _noBtn.Clicked -= OnNoBtnClicked;
            }
            if (_restoreBtn != null)
            {
                _restoreBtn.Clicked -= OnRestoreBtnClicked;
            }
            if (_turbo_btn_5 != null)
            {
                // Handlers are removed whether disposing is true or false; the flag is only passed
                // on to the base.
                _turbo_btn_5.Clicked -= OnTurbo_btn_5Clicked;
            }
            if (_standardInfoBtn != null)
            {
                _standardInfoBtn.Clicked -= OnStandardInfoBtnClicked;
            }
            if (_policyBtn != null)
            {
                _policyBtn.Clicked -= OnPolicyBtnClicked;
            }
            if (_termsBtn != null)
            {
                _termsBtn.Clicked -= OnTermsBtnClicked;
            }
            if (_premiumInfoBtn != null)
            {
                _premiumInfoBtn.Clicked -= OnPremiumInfoBtnClicked;
            }
            if (_turbo_btn_4 != null)
            {
                _turbo_btn_4.Clicked -= OnTurbo_btn_4Clicked;
            }
            if (_turbo_btn_3 != null)
            {
                _turbo_btn_3.Clicked -= OnTurbo_btn_3Clicked;
            }
            if (_turbo_btn_2 != null)
            {
                _turbo_btn_2.Clicked -= OnTurbo_btn_2Clicked;
            }
            if (_turbo_btn_1 != null)
            {
                _turbo_btn_1.Clicked -= OnTurbo_btn_1Clicked;
            }
            if (_turbo_btn_0 != null)
            {
                _turbo_btn_0.Clicked -= OnTurbo_btn_0Clicked;
            }
            if (_bundleStates_5 != null)
            {
                _bundleStates_5.Clicked -= OnBundleStates_5Clicked;
            }
            // The check box handlers are detached the same way as the plain buttons, since all use
            // a parameterless Clicked handler.
            if (_extraSpinsInfoBtn != null)
            {
                _extraSpinsInfoBtn.Clicked -= OnExtraSpinsInfoBtnClicked;
            }
            if (_buyExtraSpins2 != null)
            {
                _buyExtraSpins2.Clicked -= OnBuyExtraSpins2Clicked;
            }
            if (_buyExtraSpins1 != null)
            {
                _buyExtraSpins1.Clicked -= OnBuyExtraSpins1Clicked;
            }
            if (_buyExtraSpins0 != null)
            {
                _buyExtraSpins0.Clicked -= OnBuyExtraSpins0Clicked;
            }
            if (_bundleStates_0 != null)
            {
                _bundleStates_0.Clicked -= OnBundleStates_0Clicked;
            }
            if (_contestBoosterInfoBtn != null)
            {
                _contestBoosterInfoBtn.Clicked -= OnContestBoosterInfoBtnClicked;
            }
            if (_buyContestBooster2 != null)
            {
                _buyContestBooster2.Clicked -= OnBuyContestBooster2Clicked;
            }
            if (_buyContestBooster1 != null)
            {
                _buyContestBooster1.Clicked -= OnBuyContestBooster1Clicked;
            }
            if (_buyContestBooster0 != null)
            {
                _buyContestBooster0.Clicked -= OnBuyContestBooster0Clicked;
            }
            if (_bundleStates_1 != null)
            {
                _bundleStates_1.Clicked -= OnBundleStates_1Clicked;
            }
            if (_xPBlastInfoBtn != null)
            {
                _xPBlastInfoBtn.Clicked -= OnXPBlastInfoBtnClicked;
            }
            if (_buyXPBlast2 != null)
            {
                _buyXPBlast2.Clicked -= OnBuyXPBlast2Clicked;
            }
            if (_buyXPBlast1 != null)
            {
                _buyXPBlast1.Clicked -= OnBuyXPBlast1Clicked;
            }
            if (_buyXPBlast0 != null)
            {
                _buyXPBlast0.Clicked -= OnBuyXPBlast0Clicked;
            }
            if (_bundleStates_2 != null)
            {
                _bundleStates_2.Clicked -= OnBundleStates_2Clicked;
            }
            if (_bundleStates_3 != null)
            {
                _bundleStates_3.Clicked -= OnBundleStates_3Clicked;
            }
            if (_bundleStates_4 != null)
            {
                _bundleStates_4.Clicked -= OnBundleStates_4Clicked;
            }
            if (_coinsBtn != null)
            {
                _coinsBtn.Clicked -= OnCoinsBtnClicked;
            }
            if (_standardBuyBtn != null)
            {
                _standardBuyBtn.Clicked -= OnStandardBuyBtnClicked;
            }
            // Detaching the close button means taps reaching it after Dispose no longer raise
            // CloseBtnClicked.
            if (_closeBtn != null)
            {
                _closeBtn.Clicked -= OnCloseBtnClicked;
            }
            if (_lCBtn != null)
            {
                _lCBtn.Clicked -= OnLCBtnClicked;
            }
            if (_premiumBuyBtn != null)
            {
                _premiumBuyBtn.Clicked -= OnPremiumBuyBtnClicked;
            }
            if (_buyCoinsBtn5 != null)
            {
                _buyCoinsBtn5.Clicked -= OnBuyCoinsBtn5Clicked;
            }
            if (_buyCoinsBtn4 != null)
            {
                _buyCoinsBtn4.Clicked -= OnBuyCoinsBtn4Clicked;
            }
            if (_buyCoinsBtn3 != null)
            {
                _buyCoinsBtn3.Clicked -= OnBuyCoinsBtn3Clicked;
            }
            if (_buyCoinsBtn2 != null)
            {
                _buyCoinsBtn2.Clicked -= OnBuyCoinsBtn2Clicked;
            }
            if (_buyCoinsBtn1 != null)
            {
                _buyCoinsBtn1.Clicked -= OnBuyCoinsBtn1Clicked;
            }
            if (_buyCoinsBtn0 != null)
            {
                _buyCoinsBtn0.Clicked -= OnBuyCoinsBtn0Clicked;
            }
            if (_boostersBtn != null)
            {
                _boostersBtn.Clicked -= OnBoostersBtnClicked;
            }
            if (_subscriptionBtn != null)
            {
                _subscriptionBtn.Clicked -= OnSubscriptionBtnClicked;
            }
            // Runs last, with the same disposing flag this method received.
            base.Dispose(disposing);
        }
    }
}
