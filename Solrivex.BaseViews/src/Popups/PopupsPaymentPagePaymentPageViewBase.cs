/*
 * Wraps one root scene node inside a Pulse.Scene.Node subclass and gives typed, read-only access
 * to named nodes in that tree, along with a set of parameterless click events. Control enters
 * through the constructor. It sizes this view to the root, attaches the root as its child, and
 * then passes the same root to InitializeComponent. Each public property returns its protected
 * field, so derived views and outside callers share the same node references. OnInitialize and
 * OnDeinitialize add trace logging around the base lifecycle and otherwise leave it unchanged.
 */
using Pulse;
using Pulse.Scene;

namespace Solrivex.BaseViews.Popups
{
    public partial class PopupsPaymentPagePaymentPageViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// Backing field for SceneRoot. The constructor attaches its root argument as a child but
        /// does not write this field in its own body, so SceneRoot returns whatever reference this
        /// field holds, and it reads as null if nothing ever assigns it.
        /// </summary>
        protected Pulse.Scene.Node _root;
        /// <summary>
        /// Tooltip nodes. PurchaseText and BoosterHolderTooltip come in slots 2, 1 and 0, the same
        /// three indices that every booster section's buy buttons use below. The suffix is the only
        /// link the code shows between a tooltip slot and a section slot, so keep the digits in
        /// step if a slot is added or removed.
        /// </summary>
        protected Pulse.Scene.Node _tooltipPosition;
        protected Pulse.Scene.Node _bundleTooltipStates;
        protected Pulse.Scene.Node _cPtext;
        protected Pulse.Scene.BitmapTextNode _purchaseText_2;
        protected Pulse.Scene.BitmapTextNode _purchaseText_1;
        protected Pulse.Scene.BitmapTextNode _purchaseText_0;
        /// <summary>
        /// This is a ButtonNode, while most of its neighbours are plain Node. The
        /// CloseTooltipBtnClicked event is declared below, but in this class the field and that
        /// event are tied together only by name.
        /// </summary>
        protected Pulse.Scene.ButtonNode _closeTooltipBtn;
        protected Pulse.Scene.Node _boosterHolderTooltip_2;
        protected Pulse.Scene.Node _boosterHolderTooltip_1;
        protected Pulse.Scene.Node _boosterHolderTooltip_0;
        protected Pulse.Scene.Node _tooltipTouch;
        /// <summary>
        /// These holders and the modes node are typed as plain Node. Any state switching or content
        /// placement they support is done through the base Node API by their users, because no
        /// member of this class does it.
        /// </summary>
        protected Pulse.Scene.Node _sceneHolderStates;
        protected Pulse.Scene.Node _sceneHolder;
        protected Pulse.Scene.Node _modes;
        /// <summary>
        /// _lCBtn and _lcTooltip are capitalised differently, and their properties LCBtn and
        /// LcTooltip keep that difference. Callers must match the exact casing.
        /// </summary>
        protected Pulse.Scene.ButtonNode _lCBtn;
        protected Pulse.Scene.Node _lcTooltip;
        protected Pulse.Scene.ButtonNode _pPBonusBtn;
        protected Pulse.Scene.BitmapTextNode _pPBonusText;
        protected Pulse.Scene.ButtonNode _noBtn;
        /// <summary>
        /// Two states containers, typed as Node, with the two tab buttons _coinsBtn and
        /// _boostersBtn between them. Each tab button has its own click event below.
        /// </summary>
        protected Pulse.Scene.Node _subscriptionBtnStates;
        protected Pulse.Scene.ButtonNode _coinsBtn;
        protected Pulse.Scene.ButtonNode _boostersBtn;
        protected Pulse.Scene.Node _topBTNstates2;
        /// <summary>
        /// Extra spins section. It holds a total text, an info toggle, slot-0 nodes, three
        /// loyalty-point texts and three BoosterCollectibles groups. Each group's child fields
        /// carry the group name as a prefix. That keeps the names unique, because every group holds
        /// the same set of children.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _totalText5;
        /// <summary>
        /// This is a CheckBoxNode, unlike the buy buttons. ExtraSpinsInfoBtnClicked carries no
        /// arguments, so a handler that needs the checked state has to read it through the
        /// ExtraSpinsInfoBtn property.
        /// </summary>
        protected Pulse.Scene.CheckBoxNode _extraSpinsInfoBtn;
        protected Pulse.Scene.Node _extraSpins_0;
        protected Pulse.Scene.BitmapTextNode _countExtraSpins_0;
        protected Pulse.Scene.BitmapTextNode _loyaltyPointsExtraSpins_2;
        protected Pulse.Scene.BitmapTextNode _loyaltyPointsExtraSpins_1;
        protected Pulse.Scene.BitmapTextNode _loyaltyPointsExtraSpins_0;
        /// <summary>
        /// Group 2. It contains two collectibles holders, a text-states node, a round node, and a
        /// buy button with its price text. The field names flatten the nested path into one
        /// identifier, for example group name plus wheelExtraSpinTextStates plus CountExtraSpins.
        /// </summary>
        protected Pulse.Scene.Node _boosterCollectibles_2;
        protected Pulse.Scene.Node _boosterCollectibles_2CollectiblesHolder_2;
        /// <summary>
        /// Each text-states node owns two count texts, one with a Sale suffix and one without.
        /// Nothing in this class chooses between them, so whoever updates a count decides which of
        /// the two to write.
        /// </summary>
        protected Pulse.Scene.Node _boosterCollectibles_2wheelExtraSpinTextStates;
        protected Pulse.Scene.BitmapTextNode _boosterCollectibles_2wheelExtraSpinTextStatesCountExtraSpinsSale;
        protected Pulse.Scene.BitmapTextNode _boosterCollectibles_2wheelExtraSpinTextStatesCountExtraSpins;
        protected Pulse.Scene.Node _boosterCollectibles_2round;
        protected Pulse.Scene.Node _boosterCollectibles_2CollectiblesHolder_1;
        /// <summary>
        /// The price is a separate BitmapTextNode. Its label is set on that text node, not on the
        /// ButtonNode.
        /// </summary>
        protected Pulse.Scene.ButtonNode _boosterCollectibles_2BuyExtraSpins;
        protected Pulse.Scene.BitmapTextNode _boosterCollectibles_2BuyExtraSpinsPriceText;
        /// <summary>
        /// Groups 1 and 0 repeat group 2's layout field for field. A child added to or removed from
        /// one group should be mirrored in all three so the property sets stay parallel.
        /// </summary>
        protected Pulse.Scene.Node _boosterCollectibles_1;
        protected Pulse.Scene.Node _boosterCollectibles_1CollectiblesHolder_2;
        protected Pulse.Scene.Node _boosterCollectibles_1wheelExtraSpinTextStates;
        protected Pulse.Scene.BitmapTextNode _boosterCollectibles_1wheelExtraSpinTextStatesCountExtraSpinsSale;
        protected Pulse.Scene.BitmapTextNode _boosterCollectibles_1wheelExtraSpinTextStatesCountExtraSpins;
        protected Pulse.Scene.Node _boosterCollectibles_1round;
        protected Pulse.Scene.Node _boosterCollectibles_1CollectiblesHolder_1;
        protected Pulse.Scene.ButtonNode _boosterCollectibles_1BuyExtraSpins;
        protected Pulse.Scene.BitmapTextNode _boosterCollectibles_1BuyExtraSpinsPriceText;
        protected Pulse.Scene.Node _boosterCollectibles_0;
        protected Pulse.Scene.Node _boosterCollectibles_0CollectiblesHolder_2;
        protected Pulse.Scene.Node _boosterCollectibles_0wheelExtraSpinTextStates;
        protected Pulse.Scene.BitmapTextNode _boosterCollectibles_0wheelExtraSpinTextStatesCountExtraSpinsSale;
        protected Pulse.Scene.BitmapTextNode _boosterCollectibles_0wheelExtraSpinTextStatesCountExtraSpins;
        protected Pulse.Scene.Node _boosterCollectibles_0round;
        protected Pulse.Scene.Node _boosterCollectibles_0CollectiblesHolder_1;
        protected Pulse.Scene.ButtonNode _boosterCollectibles_0BuyExtraSpins;
        protected Pulse.Scene.BitmapTextNode _boosterCollectibles_0BuyExtraSpinsPriceText;
        /// <summary>
        /// Contest booster section. It follows the extra spins pattern of total text, info toggle,
        /// counts, sale and plain text pairs, loyalty points, and buy buttons with prices. Here the
        /// per-slot nodes are declared as separate flat fields instead of under group prefixes.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _totalText4;
        protected Pulse.Scene.CheckBoxNode _contestBoosterInfoBtn;
        protected Pulse.Scene.BitmapTextNode _countContestBooster_2;
        protected Pulse.Scene.BitmapTextNode _countContestBooster_1;
        /// <summary>
        /// Only slot 0 has a _contestBoosters_0 node. The slot-0 count text follows it, while the
        /// count texts for slots 2 and 1 come before it.
        /// </summary>
        protected Pulse.Scene.Node _contestBoosters_0;
        protected Pulse.Scene.BitmapTextNode _countContestBooster_0;
        /// <summary>
        /// Three ContestBoosterTextStates nodes, each with a Sale and a plain count text. They
        /// mirror the wheelExtraSpinTextStates pairs in the extra spins groups.
        /// </summary>
        protected Pulse.Scene.Node _contestBoosterTextStates_2;
        protected Pulse.Scene.BitmapTextNode _contestBoosterTextStates_2CountContestBoosterSale;
        protected Pulse.Scene.BitmapTextNode _contestBoosterTextStates_2CountContestBooster;
        protected Pulse.Scene.Node _contestBoosterTextStates_1;
        protected Pulse.Scene.BitmapTextNode _contestBoosterTextStates_1CountContestBoosterSale;
        protected Pulse.Scene.BitmapTextNode _contestBoosterTextStates_1CountContestBooster;
        protected Pulse.Scene.Node _contestBoosterTextStates_0;
        protected Pulse.Scene.BitmapTextNode _contestBoosterTextStates_0CountContestBoosterSale;
        protected Pulse.Scene.BitmapTextNode _contestBoosterTextStates_0CountContestBooster;
        protected Pulse.Scene.BitmapTextNode _loyaltyPointsContestBooster_2;
        protected Pulse.Scene.BitmapTextNode _loyaltyPointsContestBooster_1;
        protected Pulse.Scene.BitmapTextNode _loyaltyPointsContestBooster_0;
        /// <summary>
        /// Each buy button is followed by its own price text. The button digit matches the
        /// BuyContestBoosterNClicked event with the same digit.
        /// </summary>
        protected Pulse.Scene.ButtonNode _buyContestBooster2;
        protected Pulse.Scene.BitmapTextNode _buyContestBooster2PriceText;
        protected Pulse.Scene.ButtonNode _buyContestBooster1;
        protected Pulse.Scene.BitmapTextNode _buyContestBooster1PriceText;
        protected Pulse.Scene.ButtonNode _buyContestBooster0;
        protected Pulse.Scene.BitmapTextNode _buyContestBooster0PriceText;
        /// <summary>
        /// XP blast section. Each of the three slots has a text-states pair, a count-and-multiplier
        /// text, a time text, a loyalty-point text, and a buy button with a price. Slot 0 also has
        /// _xPBlast_0 and _countXPBlast_0. The fields are not grouped by slot, so finding every
        /// node of one slot means searching by suffix.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _totalText3;
        protected Pulse.Scene.CheckBoxNode _xPBlastInfoBtn;
        protected Pulse.Scene.Node _xPTextStates_2;
        protected Pulse.Scene.BitmapTextNode _xPTextStates_2CountXPBlastSale;
        protected Pulse.Scene.BitmapTextNode _xPTextStates_2CountXPBlast;
        protected Pulse.Scene.Node _xPTextStates_1;
        protected Pulse.Scene.BitmapTextNode _xPTextStates_1CountXPBlastSale;
        protected Pulse.Scene.BitmapTextNode _xPTextStates_1CountXPBlast;
        protected Pulse.Scene.Node _xPTextStates_0;
        protected Pulse.Scene.BitmapTextNode _xPTextStates_0CountXPBlastSale;
        protected Pulse.Scene.BitmapTextNode _xPTextStates_0CountXPBlast;
        protected Pulse.Scene.BitmapTextNode _timeXPBlast_0;
        /// <summary>
        /// _text2, _text1 and _text0 differ only by digit. Nothing here says what each one shows,
        /// so do not read meaning into the number.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _text2;
        protected Pulse.Scene.Node _xPBlast_0;
        protected Pulse.Scene.BitmapTextNode _countXPBlast_0;
        protected Pulse.Scene.BitmapTextNode _countAndMultiplierXPBlast_0;
        protected Pulse.Scene.BitmapTextNode _text1;
        protected Pulse.Scene.BitmapTextNode _text0;
        protected Pulse.Scene.BitmapTextNode _loyaltyPointsXPBlast_2;
        /// <summary>
        /// A single multiplier text for the section, with no slot suffix. Each slot still has its
        /// own CountAndMultiplierXPBlast text.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _multiplierXPBlast;
        protected Pulse.Scene.BitmapTextNode _loyaltyPointsXPBlast_1;
        protected Pulse.Scene.BitmapTextNode _loyaltyPointsXPBlast_0;
        protected Pulse.Scene.ButtonNode _buyXPBlast2;
        protected Pulse.Scene.BitmapTextNode _buyXPBlast2PriceText;
        protected Pulse.Scene.ButtonNode _buyXPBlast1;
        protected Pulse.Scene.BitmapTextNode _buyXPBlast1PriceText;
        protected Pulse.Scene.ButtonNode _buyXPBlast0;
        protected Pulse.Scene.BitmapTextNode _buyXPBlast0PriceText;
        protected Pulse.Scene.BitmapTextNode _countAndMultiplierXPBlast_2;
        protected Pulse.Scene.BitmapTextNode _countAndMultiplierXPBlast_1;
        protected Pulse.Scene.BitmapTextNode _timeXPBlast_2;
        protected Pulse.Scene.BitmapTextNode _timeXPBlast_1;
        /// <summary>
        /// TotalText1, TotalText2 and TotalText0 are declared in that order, while TotalText3 to
        /// TotalText5 appear earlier in their sections. The index, not the declaration order,
        /// identifies each total.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _totalText1;
        protected Pulse.Scene.BitmapTextNode _totalText2;
        protected Pulse.Scene.BitmapTextNode _totalText0;
        /// <summary>
        /// A states node and a text node with no slot suffix. No code in this class connects them
        /// to each other or to any section.
        /// </summary>
        protected Pulse.Scene.Node _tierStates;
        protected Pulse.Scene.BitmapTextNode _multiplierText;
        protected Pulse.Scene.ButtonNode _closeBtn;
        /// <summary>
        /// Coins section. Six LoyaltyPointsText nodes and six BuyCoinsBtn buttons share indices 0
        /// to 5, and each button is followed by its price text and has a matching
        /// BuyCoinsBtnNClicked event. A seventh slot would need a field, a property and an event,
        /// plus a price text field and property.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _loyaltyPointsText5;
        protected Pulse.Scene.BitmapTextNode _loyaltyPointsText4;
        protected Pulse.Scene.BitmapTextNode _loyaltyPointsText3;
        protected Pulse.Scene.BitmapTextNode _loyaltyPointsText2;
        protected Pulse.Scene.BitmapTextNode _loyaltyPointsText1;
        protected Pulse.Scene.BitmapTextNode _loyaltyPointsText0;
        protected Pulse.Scene.ButtonNode _buyCoinsBtn5;
        protected Pulse.Scene.BitmapTextNode _buyCoinsBtn5PriceText;
        protected Pulse.Scene.ButtonNode _buyCoinsBtn4;
        protected Pulse.Scene.BitmapTextNode _buyCoinsBtn4PriceText;
        protected Pulse.Scene.ButtonNode _buyCoinsBtn3;
        protected Pulse.Scene.BitmapTextNode _buyCoinsBtn3PriceText;
        protected Pulse.Scene.ButtonNode _buyCoinsBtn2;
        protected Pulse.Scene.BitmapTextNode _buyCoinsBtn2PriceText;
        protected Pulse.Scene.ButtonNode _buyCoinsBtn1;
        protected Pulse.Scene.BitmapTextNode _buyCoinsBtn1PriceText;
        protected Pulse.Scene.ButtonNode _buyCoinsBtn0;
        protected Pulse.Scene.BitmapTextNode _buyCoinsBtn0PriceText;
        /// <summary>
        /// The last node field. Like the others, it is exposed through a getter-only property with
        /// the same name.
        /// </summary>
        protected Pulse.Scene.Node _treasureBoxPlacePopups3;

        /// <summary>
        /// Each property is an expression-bodied getter over its field, with no lookup and no
        /// caching. A later reassignment of the field shows on the next read, and a never-assigned
        /// field reads as null. There are no setters, so outside code can reach and change the
        /// nodes but cannot swap them; only this class and derived views can replace a reference.
        /// </summary>
        public Pulse.Scene.Node SceneRoot => _root;
        public Pulse.Scene.Node TooltipPosition => _tooltipPosition;
        public Pulse.Scene.Node BundleTooltipStates => _bundleTooltipStates;
        public Pulse.Scene.Node CPtext => _cPtext;
        public Pulse.Scene.BitmapTextNode PurchaseText_2 => _purchaseText_2;
        public Pulse.Scene.BitmapTextNode PurchaseText_1 => _purchaseText_1;
        public Pulse.Scene.BitmapTextNode PurchaseText_0 => _purchaseText_0;
        public Pulse.Scene.ButtonNode CloseTooltipBtn => _closeTooltipBtn;
        public Pulse.Scene.Node BoosterHolderTooltip_2 => _boosterHolderTooltip_2;
        public Pulse.Scene.Node BoosterHolderTooltip_1 => _boosterHolderTooltip_1;
        public Pulse.Scene.Node BoosterHolderTooltip_0 => _boosterHolderTooltip_0;
        public Pulse.Scene.Node TooltipTouch => _tooltipTouch;
        public Pulse.Scene.Node SceneHolderStates => _sceneHolderStates;
        public Pulse.Scene.Node SceneHolder => _sceneHolder;
        public Pulse.Scene.Node Modes => _modes;
        public Pulse.Scene.ButtonNode LCBtn => _lCBtn;
        public Pulse.Scene.Node LcTooltip => _lcTooltip;
        public Pulse.Scene.ButtonNode PPBonusBtn => _pPBonusBtn;
        public Pulse.Scene.BitmapTextNode PPBonusText => _pPBonusText;
        public Pulse.Scene.ButtonNode NoBtn => _noBtn;
        public Pulse.Scene.Node SubscriptionBtnStates => _subscriptionBtnStates;
        public Pulse.Scene.ButtonNode CoinsBtn => _coinsBtn;
        public Pulse.Scene.ButtonNode BoostersBtn => _boostersBtn;
        public Pulse.Scene.Node TopBTNstates2 => _topBTNstates2;
        public Pulse.Scene.BitmapTextNode TotalText5 => _totalText5;
        /// <summary>
        /// The three info properties, ExtraSpinsInfoBtn, ContestBoosterInfoBtn and XPBlastInfoBtn,
        /// are the only CheckBoxNode properties. Every other clickable property is a ButtonNode.
        /// </summary>
        public Pulse.Scene.CheckBoxNode ExtraSpinsInfoBtn => _extraSpinsInfoBtn;
        public Pulse.Scene.Node ExtraSpins_0 => _extraSpins_0;
        public Pulse.Scene.BitmapTextNode CountExtraSpins_0 => _countExtraSpins_0;
        public Pulse.Scene.BitmapTextNode LoyaltyPointsExtraSpins_2 => _loyaltyPointsExtraSpins_2;
        public Pulse.Scene.BitmapTextNode LoyaltyPointsExtraSpins_1 => _loyaltyPointsExtraSpins_1;
        public Pulse.Scene.BitmapTextNode LoyaltyPointsExtraSpins_0 => _loyaltyPointsExtraSpins_0;
        public Pulse.Scene.Node BoosterCollectibles_2 => _boosterCollectibles_2;
        public Pulse.Scene.Node BoosterCollectibles_2CollectiblesHolder_2 => _boosterCollectibles_2CollectiblesHolder_2;
        public Pulse.Scene.Node BoosterCollectibles_2wheelExtraSpinTextStates => _boosterCollectibles_2wheelExtraSpinTextStates;
        public Pulse.Scene.BitmapTextNode BoosterCollectibles_2wheelExtraSpinTextStatesCountExtraSpinsSale => _boosterCollectibles_2wheelExtraSpinTextStatesCountExtraSpinsSale;
        public Pulse.Scene.BitmapTextNode BoosterCollectibles_2wheelExtraSpinTextStatesCountExtraSpins => _boosterCollectibles_2wheelExtraSpinTextStatesCountExtraSpins;
        public Pulse.Scene.Node BoosterCollectibles_2round => _boosterCollectibles_2round;
        public Pulse.Scene.Node BoosterCollectibles_2CollectiblesHolder_1 => _boosterCollectibles_2CollectiblesHolder_1;
        public Pulse.Scene.ButtonNode BoosterCollectibles_2BuyExtraSpins => _boosterCollectibles_2BuyExtraSpins;
        public Pulse.Scene.BitmapTextNode BoosterCollectibles_2BuyExtraSpinsPriceText => _boosterCollectibles_2BuyExtraSpinsPriceText;
        public Pulse.Scene.Node BoosterCollectibles_1 => _boosterCollectibles_1;
        public Pulse.Scene.Node BoosterCollectibles_1CollectiblesHolder_2 => _boosterCollectibles_1CollectiblesHolder_2;
        public Pulse.Scene.Node BoosterCollectibles_1wheelExtraSpinTextStates => _boosterCollectibles_1wheelExtraSpinTextStates;
        public Pulse.Scene.BitmapTextNode BoosterCollectibles_1wheelExtraSpinTextStatesCountExtraSpinsSale => _boosterCollectibles_1wheelExtraSpinTextStatesCountExtraSpinsSale;
        public Pulse.Scene.BitmapTextNode BoosterCollectibles_1wheelExtraSpinTextStatesCountExtraSpins => _boosterCollectibles_1wheelExtraSpinTextStatesCountExtraSpins;
        public Pulse.Scene.Node BoosterCollectibles_1round => _boosterCollectibles_1round;
        public Pulse.Scene.Node BoosterCollectibles_1CollectiblesHolder_1 => _boosterCollectibles_1CollectiblesHolder_1;
        public Pulse.Scene.ButtonNode BoosterCollectibles_1BuyExtraSpins => _boosterCollectibles_1BuyExtraSpins;
        public Pulse.Scene.BitmapTextNode BoosterCollectibles_1BuyExtraSpinsPriceText => _boosterCollectibles_1BuyExtraSpinsPriceText;
        public Pulse.Scene.Node BoosterCollectibles_0 => _boosterCollectibles_0;
        public Pulse.Scene.Node BoosterCollectibles_0CollectiblesHolder_2 => _boosterCollectibles_0CollectiblesHolder_2;
        public Pulse.Scene.Node BoosterCollectibles_0wheelExtraSpinTextStates => _boosterCollectibles_0wheelExtraSpinTextStates;
        public Pulse.Scene.BitmapTextNode BoosterCollectibles_0wheelExtraSpinTextStatesCountExtraSpinsSale => _boosterCollectibles_0wheelExtraSpinTextStatesCountExtraSpinsSale;
        public Pulse.Scene.BitmapTextNode BoosterCollectibles_0wheelExtraSpinTextStatesCountExtraSpins => _boosterCollectibles_0wheelExtraSpinTextStatesCountExtraSpins;
        public Pulse.Scene.Node BoosterCollectibles_0round => _boosterCollectibles_0round;
        public Pulse.Scene.Node BoosterCollectibles_0CollectiblesHolder_1 => _boosterCollectibles_0CollectiblesHolder_1;
        public Pulse.Scene.ButtonNode BoosterCollectibles_0BuyExtraSpins => _boosterCollectibles_0BuyExtraSpins;
        public Pulse.Scene.BitmapTextNode BoosterCollectibles_0BuyExtraSpinsPriceText => _boosterCollectibles_0BuyExtraSpinsPriceText;
        public Pulse.Scene.BitmapTextNode TotalText4 => _totalText4;
        public Pulse.Scene.CheckBoxNode ContestBoosterInfoBtn => _contestBoosterInfoBtn;
        public Pulse.Scene.BitmapTextNode CountContestBooster_2 => _countContestBooster_2;
        public Pulse.Scene.BitmapTextNode CountContestBooster_1 => _countContestBooster_1;
        public Pulse.Scene.Node ContestBoosters_0 => _contestBoosters_0;
        public Pulse.Scene.BitmapTextNode CountContestBooster_0 => _countContestBooster_0;
        public Pulse.Scene.Node ContestBoosterTextStates_2 => _contestBoosterTextStates_2;
        public Pulse.Scene.BitmapTextNode ContestBoosterTextStates_2CountContestBoosterSale => _contestBoosterTextStates_2CountContestBoosterSale;
        public Pulse.Scene.BitmapTextNode ContestBoosterTextStates_2CountContestBooster => _contestBoosterTextStates_2CountContestBooster;
        public Pulse.Scene.Node ContestBoosterTextStates_1 => _contestBoosterTextStates_1;
        public Pulse.Scene.BitmapTextNode ContestBoosterTextStates_1CountContestBoosterSale => _contestBoosterTextStates_1CountContestBoosterSale;
        public Pulse.Scene.BitmapTextNode ContestBoosterTextStates_1CountContestBooster => _contestBoosterTextStates_1CountContestBooster;
        public Pulse.Scene.Node ContestBoosterTextStates_0 => _contestBoosterTextStates_0;
        public Pulse.Scene.BitmapTextNode ContestBoosterTextStates_0CountContestBoosterSale => _contestBoosterTextStates_0CountContestBoosterSale;
        public Pulse.Scene.BitmapTextNode ContestBoosterTextStates_0CountContestBooster => _contestBoosterTextStates_0CountContestBooster;
        public Pulse.Scene.BitmapTextNode LoyaltyPointsContestBooster_2 => _loyaltyPointsContestBooster_2;
        public Pulse.Scene.BitmapTextNode LoyaltyPointsContestBooster_1 => _loyaltyPointsContestBooster_1;
        public Pulse.Scene.BitmapTextNode LoyaltyPointsContestBooster_0 => _loyaltyPointsContestBooster_0;
        public Pulse.Scene.ButtonNode BuyContestBooster2 => _buyContestBooster2;
        public Pulse.Scene.BitmapTextNode BuyContestBooster2PriceText => _buyContestBooster2PriceText;
        public Pulse.Scene.ButtonNode BuyContestBooster1 => _buyContestBooster1;
        public Pulse.Scene.BitmapTextNode BuyContestBooster1PriceText => _buyContestBooster1PriceText;
        public Pulse.Scene.ButtonNode BuyContestBooster0 => _buyContestBooster0;
        public Pulse.Scene.BitmapTextNode BuyContestBooster0PriceText => _buyContestBooster0PriceText;
        public Pulse.Scene.BitmapTextNode TotalText3 => _totalText3;
        public Pulse.Scene.CheckBoxNode XPBlastInfoBtn => _xPBlastInfoBtn;
        public Pulse.Scene.Node XPTextStates_2 => _xPTextStates_2;
        public Pulse.Scene.BitmapTextNode XPTextStates_2CountXPBlastSale => _xPTextStates_2CountXPBlastSale;
        public Pulse.Scene.BitmapTextNode XPTextStates_2CountXPBlast => _xPTextStates_2CountXPBlast;
        public Pulse.Scene.Node XPTextStates_1 => _xPTextStates_1;
        public Pulse.Scene.BitmapTextNode XPTextStates_1CountXPBlastSale => _xPTextStates_1CountXPBlastSale;
        public Pulse.Scene.BitmapTextNode XPTextStates_1CountXPBlast => _xPTextStates_1CountXPBlast;
        public Pulse.Scene.Node XPTextStates_0 => _xPTextStates_0;
        public Pulse.Scene.BitmapTextNode XPTextStates_0CountXPBlastSale => _xPTextStates_0CountXPBlastSale;
        public Pulse.Scene.BitmapTextNode XPTextStates_0CountXPBlast => _xPTextStates_0CountXPBlast;
        public Pulse.Scene.BitmapTextNode TimeXPBlast_0 => _timeXPBlast_0;
        public Pulse.Scene.BitmapTextNode Text2 => _text2;
        public Pulse.Scene.Node XPBlast_0 => _xPBlast_0;
        public Pulse.Scene.BitmapTextNode CountXPBlast_0 => _countXPBlast_0;
        public Pulse.Scene.BitmapTextNode CountAndMultiplierXPBlast_0 => _countAndMultiplierXPBlast_0;
        public Pulse.Scene.BitmapTextNode Text1 => _text1;
        public Pulse.Scene.BitmapTextNode Text0 => _text0;
        public Pulse.Scene.BitmapTextNode LoyaltyPointsXPBlast_2 => _loyaltyPointsXPBlast_2;
        public Pulse.Scene.BitmapTextNode MultiplierXPBlast => _multiplierXPBlast;
        public Pulse.Scene.BitmapTextNode LoyaltyPointsXPBlast_1 => _loyaltyPointsXPBlast_1;
        public Pulse.Scene.BitmapTextNode LoyaltyPointsXPBlast_0 => _loyaltyPointsXPBlast_0;
        public Pulse.Scene.ButtonNode BuyXPBlast2 => _buyXPBlast2;
        public Pulse.Scene.BitmapTextNode BuyXPBlast2PriceText => _buyXPBlast2PriceText;
        public Pulse.Scene.ButtonNode BuyXPBlast1 => _buyXPBlast1;
        public Pulse.Scene.BitmapTextNode BuyXPBlast1PriceText => _buyXPBlast1PriceText;
        public Pulse.Scene.ButtonNode BuyXPBlast0 => _buyXPBlast0;
        public Pulse.Scene.BitmapTextNode BuyXPBlast0PriceText => _buyXPBlast0PriceText;
        public Pulse.Scene.BitmapTextNode CountAndMultiplierXPBlast_2 => _countAndMultiplierXPBlast_2;
        public Pulse.Scene.BitmapTextNode CountAndMultiplierXPBlast_1 => _countAndMultiplierXPBlast_1;
        public Pulse.Scene.BitmapTextNode TimeXPBlast_2 => _timeXPBlast_2;
        public Pulse.Scene.BitmapTextNode TimeXPBlast_1 => _timeXPBlast_1;
        public Pulse.Scene.BitmapTextNode TotalText1 => _totalText1;
        public Pulse.Scene.BitmapTextNode TotalText2 => _totalText2;
        public Pulse.Scene.BitmapTextNode TotalText0 => _totalText0;
        public Pulse.Scene.Node TierStates => _tierStates;
        public Pulse.Scene.BitmapTextNode MultiplierText => _multiplierText;
        public Pulse.Scene.ButtonNode CloseBtn => _closeBtn;
        public Pulse.Scene.BitmapTextNode LoyaltyPointsText5 => _loyaltyPointsText5;
        public Pulse.Scene.BitmapTextNode LoyaltyPointsText4 => _loyaltyPointsText4;
        public Pulse.Scene.BitmapTextNode LoyaltyPointsText3 => _loyaltyPointsText3;
        public Pulse.Scene.BitmapTextNode LoyaltyPointsText2 => _loyaltyPointsText2;
        public Pulse.Scene.BitmapTextNode LoyaltyPointsText1 => _loyaltyPointsText1;
        public Pulse.Scene.BitmapTextNode LoyaltyPointsText0 => _loyaltyPointsText0;
        public Pulse.Scene.ButtonNode BuyCoinsBtn5 => _buyCoinsBtn5;
        public Pulse.Scene.BitmapTextNode BuyCoinsBtn5PriceText => _buyCoinsBtn5PriceText;
        public Pulse.Scene.ButtonNode BuyCoinsBtn4 => _buyCoinsBtn4;
        public Pulse.Scene.BitmapTextNode BuyCoinsBtn4PriceText => _buyCoinsBtn4PriceText;
        public Pulse.Scene.ButtonNode BuyCoinsBtn3 => _buyCoinsBtn3;
        public Pulse.Scene.BitmapTextNode BuyCoinsBtn3PriceText => _buyCoinsBtn3PriceText;
        public Pulse.Scene.ButtonNode BuyCoinsBtn2 => _buyCoinsBtn2;
        public Pulse.Scene.BitmapTextNode BuyCoinsBtn2PriceText => _buyCoinsBtn2PriceText;
        public Pulse.Scene.ButtonNode BuyCoinsBtn1 => _buyCoinsBtn1;
        public Pulse.Scene.BitmapTextNode BuyCoinsBtn1PriceText => _buyCoinsBtn1PriceText;
        public Pulse.Scene.ButtonNode BuyCoinsBtn0 => _buyCoinsBtn0;
        public Pulse.Scene.BitmapTextNode BuyCoinsBtn0PriceText => _buyCoinsBtn0PriceText;
        public Pulse.Scene.Node TreasureBoxPlacePopups3 => _treasureBoxPlacePopups3;

        /// <summary>
        /// Every event is a field-like System.Action with no arguments. C# lets only code inside
        /// this class invoke such an event, so derived views cannot raise them directly. They and
        /// outside callers can only subscribe or unsubscribe.
        /// </summary>
        public event System.Action CloseTooltipBtnClicked;
        public event System.Action LCBtnClicked;
        public event System.Action PPBonusBtnClicked;
        public event System.Action NoBtnClicked;
        public event System.Action CoinsBtnClicked;
        public event System.Action BoostersBtnClicked;
        /// <summary>
        /// The info events share the CheckBoxNode caveat. A handler receives nothing, so any
        /// checked state must be read from the matching property when the event fires.
        /// </summary>
        public event System.Action ExtraSpinsInfoBtnClicked;
        /// <summary>
        /// These three names keep the lowercase boosterCollectibles prefix of their button fields
        /// instead of the capitalised form the properties use. Subscribers must write exactly this
        /// casing.
        /// </summary>
        public event System.Action boosterCollectibles_2BuyExtraSpinsClicked;
        public event System.Action boosterCollectibles_1BuyExtraSpinsClicked;
        public event System.Action boosterCollectibles_0BuyExtraSpinsClicked;
        public event System.Action ContestBoosterInfoBtnClicked;
        /// <summary>
        /// Event digits match button field digits. BuyContestBooster2Clicked belongs with
        /// _buyContestBooster2, and so on down to 0, and the declaration order 2, 1, 0 follows the
        /// field order.
        /// </summary>
        public event System.Action BuyContestBooster2Clicked;
        public event System.Action BuyContestBooster1Clicked;
        public event System.Action BuyContestBooster0Clicked;
        public event System.Action XPBlastInfoBtnClicked;
        public event System.Action BuyXPBlast2Clicked;
        public event System.Action BuyXPBlast1Clicked;
        public event System.Action BuyXPBlast0Clicked;
        public event System.Action CloseBtnClicked;
        /// <summary>
        /// Six coin purchase events, one per BuyCoinsBtn index from 5 down to 0. No shared event
        /// carries the index, so a subscriber that treats every coin button alike must still attach
        /// to each event separately.
        /// </summary>
        public event System.Action BuyCoinsBtn5Clicked;
        public event System.Action BuyCoinsBtn4Clicked;
        public event System.Action BuyCoinsBtn3Clicked;
        public event System.Action BuyCoinsBtn2Clicked;
        public event System.Action BuyCoinsBtn1Clicked;
        public event System.Action BuyCoinsBtn0Clicked;

        /// <summary>
        /// Wraps the designed scene passed as root. The base constructor runs before the body, and
        /// it reads root.Game, so a null root fails with a NullReferenceException before any logging
        /// or child attachment takes place.
        /// </summary>
        public PopupsPaymentPagePaymentPageViewBase( Pulse.Scene.Node root )
            : base( root.Game, root.ContentManager )
        {
            // This is logged only after the base constructor has succeeded. A null root therefore
            // leaves no "Constructor" entry in the log.
            Log.Trace("Constructor");

            // The view takes its BoundingRect from the root before the root is attached, so the
            // wrapper starts out reporting the same bounds as the wrapped scene.
            BoundingRect = root.BoundingRect;
            // The root is attached under this view. The wrapped tree hangs beneath the wrapper
            // instead of being the wrapper, and the node properties point into that tree.
            AddChild(root);

            // InitializeComponent runs last and receives the same root, after the bounds are set
            // and the root is attached. Moving it earlier would let it run while the root is not
            // yet a child of this view.
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds a trace entry and otherwise defers to the base implementation. A derived view that
        /// overrides this should call base so that both this logging and the base initialization
        /// still run.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");

            // The trace comes before base.OnInitialize, so the log shows the entry even if the
            // base initialization throws.
            base.OnInitialize();
        }

        /// <summary>
        /// Mirrors OnInitialize for teardown. It adds only a trace entry before handing control to
        /// the base implementation.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");

            // The trace is written first, so the log records the teardown attempt even if
            // base.OnDeinitialize throws.
            base.OnDeinitialize();
        }
    }
}
