/*
 * Wraps a pre-built scene tree for a VIP benefits table and exposes its parts as typed fields. The
 * constructor adopts the given root node, and InitializeComponent looks up every named child by
 * walking a fixed hierarchy: root, then the tooltip group and the columns group, then each of nine
 * columns, then each column's tier nodes. Any missing node stops construction with a
 * ViewVerificationException. Seventeen buttons are wired to protected virtual handlers that log
 * the click and then invoke a matching delegate. Dispose detaches the same seventeen handlers
 * before handing off to the base class.
 */
using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse.Scene;
using Pulse.Components;


namespace Solrivex.BaseViews
{
	/// <summary>
	/// Scene node that owns the loaded benefits-table tree; subclasses fill in texts and react to
	/// clicks through the protected fields and virtual handlers.
	/// </summary>
	public class VIPBefefitsTableViewBase : Node
	{
		/// <summary>
		/// One logger shared by every instance; lifecycle steps log at Trace level and button
		/// clicks at Info level.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("VIPBefefitsTableViewBase");
		
		
		/// <summary>
		/// The node passed to the constructor; every lookup in InitializeComponent starts from it,
		/// directly or through a node found under it.
		/// </summary>
		protected Node _root;
		/// <summary>
		/// Parent of the tooltip's merge node and its two close buttons; those three are searched
		/// under this node rather than under the root.
		/// </summary>
		protected Node _toolTipStates;
		/// <summary>
		/// Found under the tooltip group and checked for presence, but given no behaviour in this
		/// class.
		/// </summary>
		protected Node _mergeNode;
		/// <summary>
		/// Both tooltip close buttons are looked up under the tooltip group, so a button with the
		/// same name elsewhere in the tree is not matched.
		/// </summary>
		protected ButtonNode _closeTipBtn_1;
		protected ButtonNode _closeTipBtn_2;
		/// <summary>
		/// Prev and next buttons are searched from the root and get their own click handlers.
		/// </summary>
		protected ButtonNode _prevBtn;
		protected ButtonNode _nextBtn;
		/// <summary>
		/// The twelve benefit buttons from here through _levelUpBtn are all searched from the root,
		/// and each gets its own click handler.
		/// </summary>
		protected ButtonNode _earlyAccessBtn;
		protected ButtonNode _loyaltyPointsBtn;
		protected ButtonNode _giftMultiplierBtn;
		protected ButtonNode _bonusWheelBtn;
		protected ButtonNode _prizeMultiplierBtn;
		protected ButtonNode _extraCoinsBtn;
		protected ButtonNode _friendsRewardBtn;
		protected ButtonNode _treasureVaultBtn;
		protected ButtonNode _specialEventsBtn;
		protected ButtonNode _personalHostBtn;
		/// <summary>
		/// The lookup name for this button starts with a lower-case letter, unlike the others, and
		/// its handler and delegate keep that spelling.
		/// </summary>
		protected ButtonNode _faqBtn;
		protected ButtonNode _levelUpBtn;
		/// <summary>
		/// Found and required to exist, but no handler is attached to it in this class.
		/// </summary>
		protected Node _touch;
		/// <summary>
		/// Parent of the nine column groups; each column_N_states node is searched only under this
		/// node.
		/// </summary>
		protected Node _columns_states;
		/// <summary>
		/// Every column group holds the same set of 29 children, nine tier nodes each with one
		/// timer text plus eleven benefit texts, so each column adds 30 fields.
		/// </summary>
		protected Node _column_2_states;
		/// <summary>
		/// Tier nodes are numbered 0 to 8; each one is searched under its column, and its TimerText
		/// under the tier node itself, so all nine tiers can use the same child name.
		/// </summary>
		protected Node _column_2_statesPromoTierStates_0;
		/// <summary>
		/// Timer text inside tier 0 of column 2; the other TimerText fields follow the same
		/// column-and-tier naming.
		/// </summary>
		protected BitmapTextNode _column_2_statesPromoTierStates_0TimerText;
		protected Node _column_2_statesPromoTierStates_1;
		protected BitmapTextNode _column_2_statesPromoTierStates_1TimerText;
		protected Node _column_2_statesPromoTierStates_2;
		protected BitmapTextNode _column_2_statesPromoTierStates_2TimerText;
		protected Node _column_2_statesPromoTierStates_3;
		protected BitmapTextNode _column_2_statesPromoTierStates_3TimerText;
		protected Node _column_2_statesPromoTierStates_4;
		protected BitmapTextNode _column_2_statesPromoTierStates_4TimerText;
		protected Node _column_2_statesPromoTierStates_5;
		protected BitmapTextNode _column_2_statesPromoTierStates_5TimerText;
		protected Node _column_2_statesPromoTierStates_6;
		protected BitmapTextNode _column_2_statesPromoTierStates_6TimerText;
		protected Node _column_2_statesPromoTierStates_7;
		protected BitmapTextNode _column_2_statesPromoTierStates_7TimerText;
		protected Node _column_2_statesPromoTierStates_8;
		protected BitmapTextNode _column_2_statesPromoTierStates_8TimerText;
		/// <summary>
		/// The eleven benefit texts for a column are searched under the column node, so every
		/// column can reuse the same child names.
		/// </summary>
		protected BitmapTextNode _column_2_statesEarlyAccessText;
		protected BitmapTextNode _column_2_statesPersonalHostText;
		protected BitmapTextNode _column_2_statesSpecialEventsText;
		protected BitmapTextNode _column_2_statesPrizeMultiplierText;
		protected BitmapTextNode _column_2_statesBonusWheelText;
		protected BitmapTextNode _column_2_statesExtraCoinsText;
		protected BitmapTextNode _column_2_statesTreasureVaultText;
		protected BitmapTextNode _column_2_statesLevelUpText;
		protected BitmapTextNode _column_2_statesFriendsRewardText;
		protected BitmapTextNode _column_2_statesGiftMultiplierText;
		protected BitmapTextNode _column_2_statesLoyaltyPointsText;
		protected Node _column_3_states;
		protected Node _column_3_statesPromoTierStates_0;
		protected BitmapTextNode _column_3_statesPromoTierStates_0TimerText;
		protected Node _column_3_statesPromoTierStates_1;
		protected BitmapTextNode _column_3_statesPromoTierStates_1TimerText;
		protected Node _column_3_statesPromoTierStates_2;
		protected BitmapTextNode _column_3_statesPromoTierStates_2TimerText;
		protected Node _column_3_statesPromoTierStates_3;
		protected BitmapTextNode _column_3_statesPromoTierStates_3TimerText;
		protected Node _column_3_statesPromoTierStates_4;
		protected BitmapTextNode _column_3_statesPromoTierStates_4TimerText;
		protected Node _column_3_statesPromoTierStates_5;
		protected BitmapTextNode _column_3_statesPromoTierStates_5TimerText;
		protected Node _column_3_statesPromoTierStates_6;
		protected BitmapTextNode _column_3_statesPromoTierStates_6TimerText;
		protected Node _column_3_statesPromoTierStates_7;
		protected BitmapTextNode _column_3_statesPromoTierStates_7TimerText;
		protected Node _column_3_statesPromoTierStates_8;
		protected BitmapTextNode _column_3_statesPromoTierStates_8TimerText;
		protected BitmapTextNode _column_3_statesEarlyAccessText;
		protected BitmapTextNode _column_3_statesPersonalHostText;
		protected BitmapTextNode _column_3_statesSpecialEventsText;
		protected BitmapTextNode _column_3_statesPrizeMultiplierText;
		protected BitmapTextNode _column_3_statesBonusWheelText;
		protected BitmapTextNode _column_3_statesExtraCoinsText;
		protected BitmapTextNode _column_3_statesTreasureVaultText;
		protected BitmapTextNode _column_3_statesLevelUpText;
		protected BitmapTextNode _column_3_statesFriendsRewardText;
		protected BitmapTextNode _column_3_statesGiftMultiplierText;
		protected BitmapTextNode _column_3_statesLoyaltyPointsText;
		protected Node _column_4_states;
		protected Node _column_4_statesPromoTierStates_0;
		protected BitmapTextNode _column_4_statesPromoTierStates_0TimerText;
		protected Node _column_4_statesPromoTierStates_1;
		protected BitmapTextNode _column_4_statesPromoTierStates_1TimerText;
		protected Node _column_4_statesPromoTierStates_2;
		protected BitmapTextNode _column_4_statesPromoTierStates_2TimerText;
		protected Node _column_4_statesPromoTierStates_3;
		protected BitmapTextNode _column_4_statesPromoTierStates_3TimerText;
		protected Node _column_4_statesPromoTierStates_4;
		protected BitmapTextNode _column_4_statesPromoTierStates_4TimerText;
		protected Node _column_4_statesPromoTierStates_5;
		protected BitmapTextNode _column_4_statesPromoTierStates_5TimerText;
		protected Node _column_4_statesPromoTierStates_6;
		protected BitmapTextNode _column_4_statesPromoTierStates_6TimerText;
		protected Node _column_4_statesPromoTierStates_7;
		protected BitmapTextNode _column_4_statesPromoTierStates_7TimerText;
		protected Node _column_4_statesPromoTierStates_8;
		protected BitmapTextNode _column_4_statesPromoTierStates_8TimerText;
		protected BitmapTextNode _column_4_statesEarlyAccessText;
		protected BitmapTextNode _column_4_statesPersonalHostText;
		protected BitmapTextNode _column_4_statesSpecialEventsText;
		protected BitmapTextNode _column_4_statesPrizeMultiplierText;
		protected BitmapTextNode _column_4_statesBonusWheelText;
		protected BitmapTextNode _column_4_statesExtraCoinsText;
		protected BitmapTextNode _column_4_statesTreasureVaultText;
		protected BitmapTextNode _column_4_statesLevelUpText;
		protected BitmapTextNode _column_4_statesFriendsRewardText;
		protected BitmapTextNode _column_4_statesGiftMultiplierText;
		protected BitmapTextNode _column_4_statesLoyaltyPointsText;
		protected Node _column_5_states;
		protected Node _column_5_statesPromoTierStates_0;
		protected BitmapTextNode _column_5_statesPromoTierStates_0TimerText;
		protected Node _column_5_statesPromoTierStates_1;
		protected BitmapTextNode _column_5_statesPromoTierStates_1TimerText;
		protected Node _column_5_statesPromoTierStates_2;
		protected BitmapTextNode _column_5_statesPromoTierStates_2TimerText;
		protected Node _column_5_statesPromoTierStates_3;
		protected BitmapTextNode _column_5_statesPromoTierStates_3TimerText;
		protected Node _column_5_statesPromoTierStates_4;
		protected BitmapTextNode _column_5_statesPromoTierStates_4TimerText;
		protected Node _column_5_statesPromoTierStates_5;
		protected BitmapTextNode _column_5_statesPromoTierStates_5TimerText;
		protected Node _column_5_statesPromoTierStates_6;
		protected BitmapTextNode _column_5_statesPromoTierStates_6TimerText;
		protected Node _column_5_statesPromoTierStates_7;
		protected BitmapTextNode _column_5_statesPromoTierStates_7TimerText;
		protected Node _column_5_statesPromoTierStates_8;
		protected BitmapTextNode _column_5_statesPromoTierStates_8TimerText;
		protected BitmapTextNode _column_5_statesEarlyAccessText;
		protected BitmapTextNode _column_5_statesPersonalHostText;
		protected BitmapTextNode _column_5_statesSpecialEventsText;
		protected BitmapTextNode _column_5_statesPrizeMultiplierText;
		protected BitmapTextNode _column_5_statesBonusWheelText;
		protected BitmapTextNode _column_5_statesExtraCoinsText;
		protected BitmapTextNode _column_5_statesTreasureVaultText;
		protected BitmapTextNode _column_5_statesLevelUpText;
		protected BitmapTextNode _column_5_statesFriendsRewardText;
		protected BitmapTextNode _column_5_statesGiftMultiplierText;
		protected BitmapTextNode _column_5_statesLoyaltyPointsText;
		protected Node _column_6_states;
		protected Node _column_6_statesPromoTierStates_0;
		protected BitmapTextNode _column_6_statesPromoTierStates_0TimerText;
		protected Node _column_6_statesPromoTierStates_1;
		protected BitmapTextNode _column_6_statesPromoTierStates_1TimerText;
		protected Node _column_6_statesPromoTierStates_2;
		protected BitmapTextNode _column_6_statesPromoTierStates_2TimerText;
		protected Node _column_6_statesPromoTierStates_3;
		protected BitmapTextNode _column_6_statesPromoTierStates_3TimerText;
		protected Node _column_6_statesPromoTierStates_4;
		protected BitmapTextNode _column_6_statesPromoTierStates_4TimerText;
		protected Node _column_6_statesPromoTierStates_5;
		protected BitmapTextNode _column_6_statesPromoTierStates_5TimerText;
		protected Node _column_6_statesPromoTierStates_6;
		protected BitmapTextNode _column_6_statesPromoTierStates_6TimerText;
		protected Node _column_6_statesPromoTierStates_7;
		protected BitmapTextNode _column_6_statesPromoTierStates_7TimerText;
		protected Node _column_6_statesPromoTierStates_8;
		protected BitmapTextNode _column_6_statesPromoTierStates_8TimerText;
		protected BitmapTextNode _column_6_statesEarlyAccessText;
		protected BitmapTextNode _column_6_statesPersonalHostText;
		protected BitmapTextNode _column_6_statesSpecialEventsText;
		protected BitmapTextNode _column_6_statesPrizeMultiplierText;
		protected BitmapTextNode _column_6_statesBonusWheelText;
		protected BitmapTextNode _column_6_statesExtraCoinsText;
		protected BitmapTextNode _column_6_statesTreasureVaultText;
		protected BitmapTextNode _column_6_statesLevelUpText;
		protected BitmapTextNode _column_6_statesFriendsRewardText;
		protected BitmapTextNode _column_6_statesGiftMultiplierText;
		protected BitmapTextNode _column_6_statesLoyaltyPointsText;
		protected Node _column_7_states;
		protected Node _column_7_statesPromoTierStates_0;
		protected BitmapTextNode _column_7_statesPromoTierStates_0TimerText;
		protected Node _column_7_statesPromoTierStates_1;
		protected BitmapTextNode _column_7_statesPromoTierStates_1TimerText;
		protected Node _column_7_statesPromoTierStates_2;
		protected BitmapTextNode _column_7_statesPromoTierStates_2TimerText;
		protected Node _column_7_statesPromoTierStates_3;
		protected BitmapTextNode _column_7_statesPromoTierStates_3TimerText;
		protected Node _column_7_statesPromoTierStates_4;
		protected BitmapTextNode _column_7_statesPromoTierStates_4TimerText;
		protected Node _column_7_statesPromoTierStates_5;
		protected BitmapTextNode _column_7_statesPromoTierStates_5TimerText;
		protected Node _column_7_statesPromoTierStates_6;
		protected BitmapTextNode _column_7_statesPromoTierStates_6TimerText;
		protected Node _column_7_statesPromoTierStates_7;
		protected BitmapTextNode _column_7_statesPromoTierStates_7TimerText;
		protected Node _column_7_statesPromoTierStates_8;
		protected BitmapTextNode _column_7_statesPromoTierStates_8TimerText;
		protected BitmapTextNode _column_7_statesEarlyAccessText;
		protected BitmapTextNode _column_7_statesPersonalHostText;
		protected BitmapTextNode _column_7_statesSpecialEventsText;
		protected BitmapTextNode _column_7_statesPrizeMultiplierText;
		protected BitmapTextNode _column_7_statesBonusWheelText;
		protected BitmapTextNode _column_7_statesExtraCoinsText;
		protected BitmapTextNode _column_7_statesTreasureVaultText;
		protected BitmapTextNode _column_7_statesLevelUpText;
		protected BitmapTextNode _column_7_statesFriendsRewardText;
		protected BitmapTextNode _column_7_statesGiftMultiplierText;
		protected BitmapTextNode _column_7_statesLoyaltyPointsText;
		protected Node _column_8_states;
		protected Node _column_8_statesPromoTierStates_0;
		protected BitmapTextNode _column_8_statesPromoTierStates_0TimerText;
		protected Node _column_8_statesPromoTierStates_1;
		protected BitmapTextNode _column_8_statesPromoTierStates_1TimerText;
		protected Node _column_8_statesPromoTierStates_2;
		protected BitmapTextNode _column_8_statesPromoTierStates_2TimerText;
		protected Node _column_8_statesPromoTierStates_3;
		protected BitmapTextNode _column_8_statesPromoTierStates_3TimerText;
		protected Node _column_8_statesPromoTierStates_4;
		protected BitmapTextNode _column_8_statesPromoTierStates_4TimerText;
		protected Node _column_8_statesPromoTierStates_5;
		protected BitmapTextNode _column_8_statesPromoTierStates_5TimerText;
		protected Node _column_8_statesPromoTierStates_6;
		protected BitmapTextNode _column_8_statesPromoTierStates_6TimerText;
		protected Node _column_8_statesPromoTierStates_7;
		protected BitmapTextNode _column_8_statesPromoTierStates_7TimerText;
		protected Node _column_8_statesPromoTierStates_8;
		protected BitmapTextNode _column_8_statesPromoTierStates_8TimerText;
		protected BitmapTextNode _column_8_statesEarlyAccessText;
		protected BitmapTextNode _column_8_statesPersonalHostText;
		protected BitmapTextNode _column_8_statesSpecialEventsText;
		protected BitmapTextNode _column_8_statesPrizeMultiplierText;
		protected BitmapTextNode _column_8_statesBonusWheelText;
		protected BitmapTextNode _column_8_statesExtraCoinsText;
		protected BitmapTextNode _column_8_statesTreasureVaultText;
		protected BitmapTextNode _column_8_statesLevelUpText;
		protected BitmapTextNode _column_8_statesFriendsRewardText;
		protected BitmapTextNode _column_8_statesGiftMultiplierText;
		protected BitmapTextNode _column_8_statesLoyaltyPointsText;
		/// <summary>
		/// Columns are declared and looked up in the order 2 to 8, then 1, then 0; a missing node
		/// therefore raises its error in that order.
		/// </summary>
		protected Node _column_1_states;
		protected Node _column_1_statesPromoTierStates_0;
		protected BitmapTextNode _column_1_statesPromoTierStates_0TimerText;
		protected Node _column_1_statesPromoTierStates_1;
		protected BitmapTextNode _column_1_statesPromoTierStates_1TimerText;
		protected Node _column_1_statesPromoTierStates_2;
		protected BitmapTextNode _column_1_statesPromoTierStates_2TimerText;
		protected Node _column_1_statesPromoTierStates_3;
		protected BitmapTextNode _column_1_statesPromoTierStates_3TimerText;
		protected Node _column_1_statesPromoTierStates_4;
		protected BitmapTextNode _column_1_statesPromoTierStates_4TimerText;
		protected Node _column_1_statesPromoTierStates_5;
		protected BitmapTextNode _column_1_statesPromoTierStates_5TimerText;
		protected Node _column_1_statesPromoTierStates_6;
		protected BitmapTextNode _column_1_statesPromoTierStates_6TimerText;
		protected Node _column_1_statesPromoTierStates_7;
		protected BitmapTextNode _column_1_statesPromoTierStates_7TimerText;
		protected Node _column_1_statesPromoTierStates_8;
		protected BitmapTextNode _column_1_statesPromoTierStates_8TimerText;
		protected BitmapTextNode _column_1_statesEarlyAccessText;
		protected BitmapTextNode _column_1_statesPersonalHostText;
		protected BitmapTextNode _column_1_statesSpecialEventsText;
		protected BitmapTextNode _column_1_statesPrizeMultiplierText;
		protected BitmapTextNode _column_1_statesBonusWheelText;
		protected BitmapTextNode _column_1_statesExtraCoinsText;
		protected BitmapTextNode _column_1_statesTreasureVaultText;
		protected BitmapTextNode _column_1_statesLevelUpText;
		protected BitmapTextNode _column_1_statesFriendsRewardText;
		protected BitmapTextNode _column_1_statesGiftMultiplierText;
		protected BitmapTextNode _column_1_statesLoyaltyPointsText;
		/// <summary>
		/// Column 0 is the last column resolved before the close button.
		/// </summary>
		protected Node _column_0_states;
		protected Node _column_0_statesPromoTierStates_0;
		protected BitmapTextNode _column_0_statesPromoTierStates_0TimerText;
		protected Node _column_0_statesPromoTierStates_1;
		protected BitmapTextNode _column_0_statesPromoTierStates_1TimerText;
		protected Node _column_0_statesPromoTierStates_2;
		protected BitmapTextNode _column_0_statesPromoTierStates_2TimerText;
		protected Node _column_0_statesPromoTierStates_3;
		protected BitmapTextNode _column_0_statesPromoTierStates_3TimerText;
		protected Node _column_0_statesPromoTierStates_4;
		protected BitmapTextNode _column_0_statesPromoTierStates_4TimerText;
		protected Node _column_0_statesPromoTierStates_5;
		protected BitmapTextNode _column_0_statesPromoTierStates_5TimerText;
		protected Node _column_0_statesPromoTierStates_6;
		protected BitmapTextNode _column_0_statesPromoTierStates_6TimerText;
		protected Node _column_0_statesPromoTierStates_7;
		protected BitmapTextNode _column_0_statesPromoTierStates_7TimerText;
		protected Node _column_0_statesPromoTierStates_8;
		protected BitmapTextNode _column_0_statesPromoTierStates_8TimerText;
		protected BitmapTextNode _column_0_statesEarlyAccessText;
		protected BitmapTextNode _column_0_statesPersonalHostText;
		protected BitmapTextNode _column_0_statesSpecialEventsText;
		protected BitmapTextNode _column_0_statesPrizeMultiplierText;
		protected BitmapTextNode _column_0_statesBonusWheelText;
		protected BitmapTextNode _column_0_statesExtraCoinsText;
		protected BitmapTextNode _column_0_statesTreasureVaultText;
		protected BitmapTextNode _column_0_statesLevelUpText;
		protected BitmapTextNode _column_0_statesFriendsRewardText;
		protected BitmapTextNode _column_0_statesGiftMultiplierText;
		protected BitmapTextNode _column_0_statesLoyaltyPointsText;
		/// <summary>
		/// Close button searched from the root; it is the last node resolved, and its handler is
		/// the last one attached.
		/// </summary>
		protected ButtonNode _closeBtn;
		
		
		/// <summary>
		/// The sixteen private delegates from here to LevelUpBtnClicked each match one button
		/// handler, which invokes its delegate only when one is set.
		/// </summary>
		private Action CloseTipBtn_1Clicked;
		private Action CloseTipBtn_2Clicked;
		private Action PrevBtnClicked;
		private Action NextBtnClicked;
		private Action EarlyAccessBtnClicked;
		private Action LoyaltyPointsBtnClicked;
		private Action GiftMultiplierBtnClicked;
		private Action BonusWheelBtnClicked;
		private Action PrizeMultiplierBtnClicked;
		private Action ExtraCoinsBtnClicked;
		private Action FriendsRewardBtnClicked;
		private Action TreasureVaultBtnClicked;
		private Action SpecialEventsBtnClicked;
		private Action PersonalHostBtnClicked;
		private Action faqBtnClicked;
		private Action LevelUpBtnClicked;
		/// <summary>
		/// The only public event here; outside code subscribes to it to learn that the close button
		/// was clicked.
		/// </summary>
		public event Action CloseBtnClicked;
		
		
		/// <summary>
		/// Builds the base node from the root's Game and ContentManager and takes the root's
		/// BoundingRect, so this wrapper covers the same area as the tree it adopts.
		/// </summary>
		public VIPBefefitsTableViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			// Logs at Trace before any work, so construction shows up in the log even if a later
			// lookup throws.
			Log.Trace("Constructor");
			
			// The bounds are copied once; later changes to the root's BoundingRect are not
			// mirrored here.
			BoundingRect = root.BoundingRect;
			
			// The root becomes a child of this node before the lookups run, so the whole loaded
			// tree hangs under this wrapper.
			AddChild(root);

			// Resolves every field and attaches the click handlers; if any node is missing, the
			// exception escapes the constructor and no instance is returned.
			InitializeComponent(root);
		}
		
		
		/// <summary>
		/// Adds only a Trace log before deferring to the base initialization; overrides should
		/// still call this so base setup runs.
		/// </summary>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");

			base.OnInitialize();
		}


		/// <summary>
		/// Mirrors OnInitialize: logs at Trace, then hands teardown to the base class.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");

			base.OnDeinitialize();
		}
		
		
        /// <summary>
        /// Stores the root, then resolves each field with BfSearch using a type and a name, scoped
        /// to the nearest parent already found. Every result is checked at once, and a null throws
        /// ViewVerificationException naming the field, so the first missing or wrongly typed node
        /// stops the process. Because lookups are scoped, a tier's TimerText is found only inside
        /// that tier and a column's texts only inside that column. For example,
        /// _column_5_statesPromoTierStates_3TimerText comes from columns_states, then
        /// column_5_states, then PromoTierStates_3, then TimerText. Handlers are attached only
        /// after every lookup succeeds, so no button gets a handler if any node is missing.
        /// </summary>
        private void InitializeComponent(Node root)
        {
			_root = root;

			_toolTipStates = _root.BfSearch<Node>("ToolTipStates");
			if (_toolTipStates == null)
				throw new ViewVerificationException("Can not find field _toolTipStates");
			_mergeNode = _toolTipStates.BfSearch<Node>("mergeNode");
			if (_mergeNode == null)
				throw new ViewVerificationException("Can not find field _mergeNode");
			_closeTipBtn_1 = _toolTipStates.BfSearch<ButtonNode>("CloseTipBtn_1");
			if (_closeTipBtn_1 == null)
				throw new ViewVerificationException("Can not find field _closeTipBtn_1");
			_closeTipBtn_2 = _toolTipStates.BfSearch<ButtonNode>("CloseTipBtn_2");
			if (_closeTipBtn_2 == null)
				throw new ViewVerificationException("Can not find field _closeTipBtn_2");
			_prevBtn = _root.BfSearch<ButtonNode>("PrevBtn");
			if (_prevBtn == null)
				throw new ViewVerificationException("Can not find field _prevBtn");
			_nextBtn = _root.BfSearch<ButtonNode>("NextBtn");
			if (_nextBtn == null)
				throw new ViewVerificationException("Can not find field _nextBtn");
			_earlyAccessBtn = _root.BfSearch<ButtonNode>("EarlyAccessBtn");
			if (_earlyAccessBtn == null)
				throw new ViewVerificationException("Can not find field _earlyAccessBtn");
			_loyaltyPointsBtn = _root.BfSearch<ButtonNode>("LoyaltyPointsBtn");
			if (_loyaltyPointsBtn == null)
				throw new ViewVerificationException("Can not find field _loyaltyPointsBtn");
			_giftMultiplierBtn = _root.BfSearch<ButtonNode>("GiftMultiplierBtn");
			if (_giftMultiplierBtn == null)
				throw new ViewVerificationException("Can not find field _giftMultiplierBtn");
			_bonusWheelBtn = _root.BfSearch<ButtonNode>("BonusWheelBtn");
			if (_bonusWheelBtn == null)
				throw new ViewVerificationException("Can not find field _bonusWheelBtn");
			_prizeMultiplierBtn = _root.BfSearch<ButtonNode>("PrizeMultiplierBtn");
			if (_prizeMultiplierBtn == null)
				throw new ViewVerificationException("Can not find field _prizeMultiplierBtn");
			_extraCoinsBtn = _root.BfSearch<ButtonNode>("ExtraCoinsBtn");
			if (_extraCoinsBtn == null)
				throw new ViewVerificationException("Can not find field _extraCoinsBtn");
			_friendsRewardBtn = _root.BfSearch<ButtonNode>("FriendsRewardBtn");
			if (_friendsRewardBtn == null)
				throw new ViewVerificationException("Can not find field _friendsRewardBtn");
			_treasureVaultBtn = _root.BfSearch<ButtonNode>("TreasureVaultBtn");
			if (_treasureVaultBtn == null)
				throw new ViewVerificationException("Can not find field _treasureVaultBtn");
			_specialEventsBtn = _root.BfSearch<ButtonNode>("SpecialEventsBtn");
			if (_specialEventsBtn == null)
				throw new ViewVerificationException("Can not find field _specialEventsBtn");
			_personalHostBtn = _root.BfSearch<ButtonNode>("PersonalHostBtn");
			if (_personalHostBtn == null)
				throw new ViewVerificationException("Can not find field _personalHostBtn");
			_faqBtn = _root.BfSearch<ButtonNode>("faqBtn");
			if (_faqBtn == null)
				throw new ViewVerificationException("Can not find field _faqBtn");
			_levelUpBtn = _root.BfSearch<ButtonNode>("LevelUpBtn");
			if (_levelUpBtn == null)
				throw new ViewVerificationException("Can not find field _levelUpBtn");
			_touch = _root.BfSearch<Node>("Touch");
			if (_touch == null)
				throw new ViewVerificationException("Can not find field _touch");
			_columns_states = _root.BfSearch<Node>("columns_states");
			if (_columns_states == null)
				throw new ViewVerificationException("Can not find field _columns_states");
			_column_2_states = _columns_states.BfSearch<Node>("column_2_states");
			if (_column_2_states == null)
				throw new ViewVerificationException("Can not find field _column_2_states");
			_column_2_statesPromoTierStates_0 = _column_2_states.BfSearch<Node>("PromoTierStates_0");
			if (_column_2_statesPromoTierStates_0 == null)
				throw new ViewVerificationException("Can not find field _column_2_statesPromoTierStates_0");
			_column_2_statesPromoTierStates_0TimerText = _column_2_statesPromoTierStates_0.BfSearch<BitmapTextNode>("TimerText");
			if (_column_2_statesPromoTierStates_0TimerText == null)
				throw new ViewVerificationException("Can not find field _column_2_statesPromoTierStates_0TimerText");
			_column_2_statesPromoTierStates_1 = _column_2_states.BfSearch<Node>("PromoTierStates_1");
			if (_column_2_statesPromoTierStates_1 == null)
				throw new ViewVerificationException("Can not find field _column_2_statesPromoTierStates_1");
			_column_2_statesPromoTierStates_1TimerText = _column_2_statesPromoTierStates_1.BfSearch<BitmapTextNode>("TimerText");
			if (_column_2_statesPromoTierStates_1TimerText == null)
				throw new ViewVerificationException("Can not find field _column_2_statesPromoTierStates_1TimerText");
			_column_2_statesPromoTierStates_2 = _column_2_states.BfSearch<Node>("PromoTierStates_2");
			if (_column_2_statesPromoTierStates_2 == null)
				throw new ViewVerificationException("Can not find field _column_2_statesPromoTierStates_2");
			_column_2_statesPromoTierStates_2TimerText = _column_2_statesPromoTierStates_2.BfSearch<BitmapTextNode>("TimerText");
			if (_column_2_statesPromoTierStates_2TimerText == null)
				throw new ViewVerificationException("Can not find field _column_2_statesPromoTierStates_2TimerText");
			_column_2_statesPromoTierStates_3 = _column_2_states.BfSearch<Node>("PromoTierStates_3");
			if (_column_2_statesPromoTierStates_3 == null)
				throw new ViewVerificationException("Can not find field _column_2_statesPromoTierStates_3");
			_column_2_statesPromoTierStates_3TimerText = _column_2_statesPromoTierStates_3.BfSearch<BitmapTextNode>("TimerText");
			if (_column_2_statesPromoTierStates_3TimerText == null)
				throw new ViewVerificationException("Can not find field _column_2_statesPromoTierStates_3TimerText");
			_column_2_statesPromoTierStates_4 = _column_2_states.BfSearch<Node>("PromoTierStates_4");
			if (_column_2_statesPromoTierStates_4 == null)
				throw new ViewVerificationException("Can not find field _column_2_statesPromoTierStates_4");
			_column_2_statesPromoTierStates_4TimerText = _column_2_statesPromoTierStates_4.BfSearch<BitmapTextNode>("TimerText");
			if (_column_2_statesPromoTierStates_4TimerText == null)
				throw new ViewVerificationException("Can not find field _column_2_statesPromoTierStates_4TimerText");
			_column_2_statesPromoTierStates_5 = _column_2_states.BfSearch<Node>("PromoTierStates_5");
			if (_column_2_statesPromoTierStates_5 == null)
				throw new ViewVerificationException("Can not find field _column_2_statesPromoTierStates_5");
			_column_2_statesPromoTierStates_5TimerText = _column_2_statesPromoTierStates_5.BfSearch<BitmapTextNode>("TimerText");
			if (_column_2_statesPromoTierStates_5TimerText == null)
				throw new ViewVerificationException("Can not find field _column_2_statesPromoTierStates_5TimerText");
			_column_2_statesPromoTierStates_6 = _column_2_states.BfSearch<Node>("PromoTierStates_6");
			if (_column_2_statesPromoTierStates_6 == null)
				throw new ViewVerificationException("Can not find field _column_2_statesPromoTierStates_6");
			_column_2_statesPromoTierStates_6TimerText = _column_2_statesPromoTierStates_6.BfSearch<BitmapTextNode>("TimerText");
			if (_column_2_statesPromoTierStates_6TimerText == null)
				throw new ViewVerificationException("Can not find field _column_2_statesPromoTierStates_6TimerText");
			_column_2_statesPromoTierStates_7 = _column_2_states.BfSearch<Node>("PromoTierStates_7");
			if (_column_2_statesPromoTierStates_7 == null)
				throw new ViewVerificationException("Can not find field _column_2_statesPromoTierStates_7");
			_column_2_statesPromoTierStates_7TimerText = _column_2_statesPromoTierStates_7.BfSearch<BitmapTextNode>("TimerText");
			if (_column_2_statesPromoTierStates_7TimerText == null)
				throw new ViewVerificationException("Can not find field _column_2_statesPromoTierStates_7TimerText");
			_column_2_statesPromoTierStates_8 = _column_2_states.BfSearch<Node>("PromoTierStates_8");
			if (_column_2_statesPromoTierStates_8 == null)
				throw new ViewVerificationException("Can not find field _column_2_statesPromoTierStates_8");
			_column_2_statesPromoTierStates_8TimerText = _column_2_statesPromoTierStates_8.BfSearch<BitmapTextNode>("TimerText");
			if (_column_2_statesPromoTierStates_8TimerText == null)
				throw new ViewVerificationException("Can not find field _column_2_statesPromoTierStates_8TimerText");
			_column_2_statesEarlyAccessText = _column_2_states.BfSearch<BitmapTextNode>("EarlyAccessText");
			if (_column_2_statesEarlyAccessText == null)
				throw new ViewVerificationException("Can not find field _column_2_statesEarlyAccessText");
			_column_2_statesPersonalHostText = _column_2_states.BfSearch<BitmapTextNode>("PersonalHostText");
			if (_column_2_statesPersonalHostText == null)
				throw new ViewVerificationException("Can not find field _column_2_statesPersonalHostText");
			_column_2_statesSpecialEventsText = _column_2_states.BfSearch<BitmapTextNode>("SpecialEventsText");
			if (_column_2_statesSpecialEventsText == null)
				throw new ViewVerificationException("Can not find field _column_2_statesSpecialEventsText");
			_column_2_statesPrizeMultiplierText = _column_2_states.BfSearch<BitmapTextNode>("PrizeMultiplierText");
			if (_column_2_statesPrizeMultiplierText == null)
				throw new ViewVerificationException("Can not find field _column_2_statesPrizeMultiplierText");
			_column_2_statesBonusWheelText = _column_2_states.BfSearch<BitmapTextNode>("BonusWheelText");
			if (_column_2_statesBonusWheelText == null)
				throw new ViewVerificationException("Can not find field _column_2_statesBonusWheelText");
			_column_2_statesExtraCoinsText = _column_2_states.BfSearch<BitmapTextNode>("ExtraCoinsText");
			if (_column_2_statesExtraCoinsText == null)
				throw new ViewVerificationException("Can not find field _column_2_statesExtraCoinsText");
			_column_2_statesTreasureVaultText = _column_2_states.BfSearch<BitmapTextNode>("TreasureVaultText");
			if (_column_2_statesTreasureVaultText == null)
				throw new ViewVerificationException("Can not find field _column_2_statesTreasureVaultText");
			_column_2_statesLevelUpText = _column_2_states.BfSearch<BitmapTextNode>("LevelUpText");
			if (_column_2_statesLevelUpText == null)
				throw new ViewVerificationException("Can not find field _column_2_statesLevelUpText");
			_column_2_statesFriendsRewardText = _column_2_states.BfSearch<BitmapTextNode>("FriendsRewardText");
			if (_column_2_statesFriendsRewardText == null)
				throw new ViewVerificationException("Can not find field _column_2_statesFriendsRewardText");
			_column_2_statesGiftMultiplierText = _column_2_states.BfSearch<BitmapTextNode>("GiftMultiplierText");
			if (_column_2_statesGiftMultiplierText == null)
				throw new ViewVerificationException("Can not find field _column_2_statesGiftMultiplierText");
			_column_2_statesLoyaltyPointsText = _column_2_states.BfSearch<BitmapTextNode>("LoyaltyPointsText");
			if (_column_2_statesLoyaltyPointsText == null)
				throw new ViewVerificationException("Can not find field _column_2_statesLoyaltyPointsText");
			_column_3_states = _columns_states.BfSearch<Node>("column_3_states");
			if (_column_3_states == null)
				throw new ViewVerificationException("Can not find field _column_3_states");
			_column_3_statesPromoTierStates_0 = _column_3_states.BfSearch<Node>("PromoTierStates_0");
			if (_column_3_statesPromoTierStates_0 == null)
				throw new ViewVerificationException("Can not find field _column_3_statesPromoTierStates_0");
			_column_3_statesPromoTierStates_0TimerText = _column_3_statesPromoTierStates_0.BfSearch<BitmapTextNode>("TimerText");
			if (_column_3_statesPromoTierStates_0TimerText == null)
				throw new ViewVerificationException("Can not find field _column_3_statesPromoTierStates_0TimerText");
			_column_3_statesPromoTierStates_1 = _column_3_states.BfSearch<Node>("PromoTierStates_1");
			if (_column_3_statesPromoTierStates_1 == null)
				throw new ViewVerificationException("Can not find field _column_3_statesPromoTierStates_1");
			_column_3_statesPromoTierStates_1TimerText = _column_3_statesPromoTierStates_1.BfSearch<BitmapTextNode>("TimerText");
			if (_column_3_statesPromoTierStates_1TimerText == null)
				throw new ViewVerificationException("Can not find field _column_3_statesPromoTierStates_1TimerText");
			_column_3_statesPromoTierStates_2 = _column_3_states.BfSearch<Node>("PromoTierStates_2");
			if (_column_3_statesPromoTierStates_2 == null)
				throw new ViewVerificationException("Can not find field _column_3_statesPromoTierStates_2");
			_column_3_statesPromoTierStates_2TimerText = _column_3_statesPromoTierStates_2.BfSearch<BitmapTextNode>("TimerText");
			if (_column_3_statesPromoTierStates_2TimerText == null)
				throw new ViewVerificationException("Can not find field _column_3_statesPromoTierStates_2TimerText");
			_column_3_statesPromoTierStates_3 = _column_3_states.BfSearch<Node>("PromoTierStates_3");
			if (_column_3_statesPromoTierStates_3 == null)
				throw new ViewVerificationException("Can not find field _column_3_statesPromoTierStates_3");
			_column_3_statesPromoTierStates_3TimerText = _column_3_statesPromoTierStates_3.BfSearch<BitmapTextNode>("TimerText");
			if (_column_3_statesPromoTierStates_3TimerText == null)
				throw new ViewVerificationException("Can not find field _column_3_statesPromoTierStates_3TimerText");
			_column_3_statesPromoTierStates_4 = _column_3_states.BfSearch<Node>("PromoTierStates_4");
			if (_column_3_statesPromoTierStates_4 == null)
				throw new ViewVerificationException("Can not find field _column_3_statesPromoTierStates_4");
			_column_3_statesPromoTierStates_4TimerText = _column_3_statesPromoTierStates_4.BfSearch<BitmapTextNode>("TimerText");
			if (_column_3_statesPromoTierStates_4TimerText == null)
				throw new ViewVerificationException("Can not find field _column_3_statesPromoTierStates_4TimerText");
			_column_3_statesPromoTierStates_5 = _column_3_states.BfSearch<Node>("PromoTierStates_5");
			if (_column_3_statesPromoTierStates_5 == null)
				throw new ViewVerificationException("Can not find field _column_3_statesPromoTierStates_5");
			_column_3_statesPromoTierStates_5TimerText = _column_3_statesPromoTierStates_5.BfSearch<BitmapTextNode>("TimerText");
			if (_column_3_statesPromoTierStates_5TimerText == null)
				throw new ViewVerificationException("Can not find field _column_3_statesPromoTierStates_5TimerText");
			_column_3_statesPromoTierStates_6 = _column_3_states.BfSearch<Node>("PromoTierStates_6");
			if (_column_3_statesPromoTierStates_6 == null)
				throw new ViewVerificationException("Can not find field _column_3_statesPromoTierStates_6");
			_column_3_statesPromoTierStates_6TimerText = _column_3_statesPromoTierStates_6.BfSearch<BitmapTextNode>("TimerText");
			if (_column_3_statesPromoTierStates_6TimerText == null)
				throw new ViewVerificationException("Can not find field _column_3_statesPromoTierStates_6TimerText");
			_column_3_statesPromoTierStates_7 = _column_3_states.BfSearch<Node>("PromoTierStates_7");
			if (_column_3_statesPromoTierStates_7 == null)
				throw new ViewVerificationException("Can not find field _column_3_statesPromoTierStates_7");
			_column_3_statesPromoTierStates_7TimerText = _column_3_statesPromoTierStates_7.BfSearch<BitmapTextNode>("TimerText");
			if (_column_3_statesPromoTierStates_7TimerText == null)
				throw new ViewVerificationException("Can not find field _column_3_statesPromoTierStates_7TimerText");
			_column_3_statesPromoTierStates_8 = _column_3_states.BfSearch<Node>("PromoTierStates_8");
			if (_column_3_statesPromoTierStates_8 == null)
				throw new ViewVerificationException("Can not find field _column_3_statesPromoTierStates_8");
			_column_3_statesPromoTierStates_8TimerText = _column_3_statesPromoTierStates_8.BfSearch<BitmapTextNode>("TimerText");
			if (_column_3_statesPromoTierStates_8TimerText == null)
				throw new ViewVerificationException("Can not find field _column_3_statesPromoTierStates_8TimerText");
			_column_3_statesEarlyAccessText = _column_3_states.BfSearch<BitmapTextNode>("EarlyAccessText");
			if (_column_3_statesEarlyAccessText == null)
				throw new ViewVerificationException("Can not find field _column_3_statesEarlyAccessText");
			_column_3_statesPersonalHostText = _column_3_states.BfSearch<BitmapTextNode>("PersonalHostText");
			if (_column_3_statesPersonalHostText == null)
				throw new ViewVerificationException("Can not find field _column_3_statesPersonalHostText");
			_column_3_statesSpecialEventsText = _column_3_states.BfSearch<BitmapTextNode>("SpecialEventsText");
			if (_column_3_statesSpecialEventsText == null)
				throw new ViewVerificationException("Can not find field _column_3_statesSpecialEventsText");
			_column_3_statesPrizeMultiplierText = _column_3_states.BfSearch<BitmapTextNode>("PrizeMultiplierText");
			if (_column_3_statesPrizeMultiplierText == null)
				throw new ViewVerificationException("Can not find field _column_3_statesPrizeMultiplierText");
			_column_3_statesBonusWheelText = _column_3_states.BfSearch<BitmapTextNode>("BonusWheelText");
			if (_column_3_statesBonusWheelText == null)
				throw new ViewVerificationException("Can not find field _column_3_statesBonusWheelText");
			_column_3_statesExtraCoinsText = _column_3_states.BfSearch<BitmapTextNode>("ExtraCoinsText");
			if (_column_3_statesExtraCoinsText == null)
				throw new ViewVerificationException("Can not find field _column_3_statesExtraCoinsText");
			_column_3_statesTreasureVaultText = _column_3_states.BfSearch<BitmapTextNode>("TreasureVaultText");
			if (_column_3_statesTreasureVaultText == null)
				throw new ViewVerificationException("Can not find field _column_3_statesTreasureVaultText");
			_column_3_statesLevelUpText = _column_3_states.BfSearch<BitmapTextNode>("LevelUpText");
			if (_column_3_statesLevelUpText == null)
				throw new ViewVerificationException("Can not find field _column_3_statesLevelUpText");
			_column_3_statesFriendsRewardText = _column_3_states.BfSearch<BitmapTextNode>("FriendsRewardText");
			if (_column_3_statesFriendsRewardText == null)
				throw new ViewVerificationException("Can not find field _column_3_statesFriendsRewardText");
			_column_3_statesGiftMultiplierText = _column_3_states.BfSearch<BitmapTextNode>("GiftMultiplierText");
			if (_column_3_statesGiftMultiplierText == null)
				throw new ViewVerificationException("Can not find field _column_3_statesGiftMultiplierText");
			_column_3_statesLoyaltyPointsText = _column_3_states.BfSearch<BitmapTextNode>("LoyaltyPointsText");
			if (_column_3_statesLoyaltyPointsText == null)
				throw new ViewVerificationException("Can not find field _column_3_statesLoyaltyPointsText");
			_column_4_states = _columns_states.BfSearch<Node>("column_4_states");
			if (_column_4_states == null)
				throw new ViewVerificationException("Can not find field _column_4_states");
			_column_4_statesPromoTierStates_0 = _column_4_states.BfSearch<Node>("PromoTierStates_0");
			if (_column_4_statesPromoTierStates_0 == null)
				throw new ViewVerificationException("Can not find field _column_4_statesPromoTierStates_0");
			_column_4_statesPromoTierStates_0TimerText = _column_4_statesPromoTierStates_0.BfSearch<BitmapTextNode>("TimerText");
			if (_column_4_statesPromoTierStates_0TimerText == null)
				throw new ViewVerificationException("Can not find field _column_4_statesPromoTierStates_0TimerText");
			_column_4_statesPromoTierStates_1 = _column_4_states.BfSearch<Node>("PromoTierStates_1");
			if (_column_4_statesPromoTierStates_1 == null)
				throw new ViewVerificationException("Can not find field _column_4_statesPromoTierStates_1");
			_column_4_statesPromoTierStates_1TimerText = _column_4_statesPromoTierStates_1.BfSearch<BitmapTextNode>("TimerText");
			if (_column_4_statesPromoTierStates_1TimerText == null)
				throw new ViewVerificationException("Can not find field _column_4_statesPromoTierStates_1TimerText");
			_column_4_statesPromoTierStates_2 = _column_4_states.BfSearch<Node>("PromoTierStates_2");
			if (_column_4_statesPromoTierStates_2 == null)
				throw new ViewVerificationException("Can not find field _column_4_statesPromoTierStates_2");
			_column_4_statesPromoTierStates_2TimerText = _column_4_statesPromoTierStates_2.BfSearch<BitmapTextNode>("TimerText");
			if (_column_4_statesPromoTierStates_2TimerText == null)
				throw new ViewVerificationException("Can not find field _column_4_statesPromoTierStates_2TimerText");
			_column_4_statesPromoTierStates_3 = _column_4_states.BfSearch<Node>("PromoTierStates_3");
			if (_column_4_statesPromoTierStates_3 == null)
				throw new ViewVerificationException("Can not find field _column_4_statesPromoTierStates_3");
			_column_4_statesPromoTierStates_3TimerText = _column_4_statesPromoTierStates_3.BfSearch<BitmapTextNode>("TimerText");
			if (_column_4_statesPromoTierStates_3TimerText == null)
				throw new ViewVerificationException("Can not find field _column_4_statesPromoTierStates_3TimerText");
			_column_4_statesPromoTierStates_4 = _column_4_states.BfSearch<Node>("PromoTierStates_4");
			if (_column_4_statesPromoTierStates_4 == null)
				throw new ViewVerificationException("Can not find field _column_4_statesPromoTierStates_4");
			_column_4_statesPromoTierStates_4TimerText = _column_4_statesPromoTierStates_4.BfSearch<BitmapTextNode>("TimerText");
			if (_column_4_statesPromoTierStates_4TimerText == null)
				throw new ViewVerificationException("Can not find field _column_4_statesPromoTierStates_4TimerText");
			_column_4_statesPromoTierStates_5 = _column_4_states.BfSearch<Node>("PromoTierStates_5");
			if (_column_4_statesPromoTierStates_5 == null)
				throw new ViewVerificationException("Can not find field _column_4_statesPromoTierStates_5");
			_column_4_statesPromoTierStates_5TimerText = _column_4_statesPromoTierStates_5.BfSearch<BitmapTextNode>("TimerText");
			if (_column_4_statesPromoTierStates_5TimerText == null)
				throw new ViewVerificationException("Can not find field _column_4_statesPromoTierStates_5TimerText");
			_column_4_statesPromoTierStates_6 = _column_4_states.BfSearch<Node>("PromoTierStates_6");
			if (_column_4_statesPromoTierStates_6 == null)
				throw new ViewVerificationException("Can not find field _column_4_statesPromoTierStates_6");
			_column_4_statesPromoTierStates_6TimerText = _column_4_statesPromoTierStates_6.BfSearch<BitmapTextNode>("TimerText");
			if (_column_4_statesPromoTierStates_6TimerText == null)
				throw new ViewVerificationException("Can not find field _column_4_statesPromoTierStates_6TimerText");
			_column_4_statesPromoTierStates_7 = _column_4_states.BfSearch<Node>("PromoTierStates_7");
			if (_column_4_statesPromoTierStates_7 == null)
				throw new ViewVerificationException("Can not find field _column_4_statesPromoTierStates_7");
			_column_4_statesPromoTierStates_7TimerText = _column_4_statesPromoTierStates_7.BfSearch<BitmapTextNode>("TimerText");
			if (_column_4_statesPromoTierStates_7TimerText == null)
				throw new ViewVerificationException("Can not find field _column_4_statesPromoTierStates_7TimerText");
			_column_4_statesPromoTierStates_8 = _column_4_states.BfSearch<Node>("PromoTierStates_8");
			if (_column_4_statesPromoTierStates_8 == null)
				throw new ViewVerificationException("Can not find field _column_4_statesPromoTierStates_8");
			_column_4_statesPromoTierStates_8TimerText = _column_4_statesPromoTierStates_8.BfSearch<BitmapTextNode>("TimerText");
			if (_column_4_statesPromoTierStates_8TimerText == null)
				throw new ViewVerificationException("Can not find field _column_4_statesPromoTierStates_8TimerText");
			_column_4_statesEarlyAccessText = _column_4_states.BfSearch<BitmapTextNode>("EarlyAccessText");
			if (_column_4_statesEarlyAccessText == null)
				throw new ViewVerificationException("Can not find field _column_4_statesEarlyAccessText");
			_column_4_statesPersonalHostText = _column_4_states.BfSearch<BitmapTextNode>("PersonalHostText");
			if (_column_4_statesPersonalHostText == null)
				throw new ViewVerificationException("Can not find field _column_4_statesPersonalHostText");
			_column_4_statesSpecialEventsText = _column_4_states.BfSearch<BitmapTextNode>("SpecialEventsText");
			if (_column_4_statesSpecialEventsText == null)
				throw new ViewVerificationException("Can not find field _column_4_statesSpecialEventsText");
			_column_4_statesPrizeMultiplierText = _column_4_states.BfSearch<BitmapTextNode>("PrizeMultiplierText");
			if (_column_4_statesPrizeMultiplierText == null)
				throw new ViewVerificationException("Can not find field _column_4_statesPrizeMultiplierText");
			_column_4_statesBonusWheelText = _column_4_states.BfSearch<BitmapTextNode>("BonusWheelText");
			if (_column_4_statesBonusWheelText == null)
				throw new ViewVerificationException("Can not find field _column_4_statesBonusWheelText");
			_column_4_statesExtraCoinsText = _column_4_states.BfSearch<BitmapTextNode>("ExtraCoinsText");
			if (_column_4_statesExtraCoinsText == null)
				throw new ViewVerificationException("Can not find field _column_4_statesExtraCoinsText");
			_column_4_statesTreasureVaultText = _column_4_states.BfSearch<BitmapTextNode>("TreasureVaultText");
			if (_column_4_statesTreasureVaultText == null)
				throw new ViewVerificationException("Can not find field _column_4_statesTreasureVaultText");
			_column_4_statesLevelUpText = _column_4_states.BfSearch<BitmapTextNode>("LevelUpText");
			if (_column_4_statesLevelUpText == null)
				throw new ViewVerificationException("Can not find field _column_4_statesLevelUpText");
			_column_4_statesFriendsRewardText = _column_4_states.BfSearch<BitmapTextNode>("FriendsRewardText");
			if (_column_4_statesFriendsRewardText == null)
				throw new ViewVerificationException("Can not find field _column_4_statesFriendsRewardText");
			_column_4_statesGiftMultiplierText = _column_4_states.BfSearch<BitmapTextNode>("GiftMultiplierText");
			if (_column_4_statesGiftMultiplierText == null)
				throw new ViewVerificationException("Can not find field _column_4_statesGiftMultiplierText");
			_column_4_statesLoyaltyPointsText = _column_4_states.BfSearch<BitmapTextNode>("LoyaltyPointsText");
			if (_column_4_statesLoyaltyPointsText == null)
				throw new ViewVerificationException("Can not find field _column_4_statesLoyaltyPointsText");
			_column_5_states = _columns_states.BfSearch<Node>("column_5_states");
			if (_column_5_states == null)
				throw new ViewVerificationException("Can not find field _column_5_states");
			_column_5_statesPromoTierStates_0 = _column_5_states.BfSearch<Node>("PromoTierStates_0");
			if (_column_5_statesPromoTierStates_0 == null)
				throw new ViewVerificationException("Can not find field _column_5_statesPromoTierStates_0");
			_column_5_statesPromoTierStates_0TimerText = _column_5_statesPromoTierStates_0.BfSearch<BitmapTextNode>("TimerText");
			if (_column_5_statesPromoTierStates_0TimerText == null)
				throw new ViewVerificationException("Can not find field _column_5_statesPromoTierStates_0TimerText");
			_column_5_statesPromoTierStates_1 = _column_5_states.BfSearch<Node>("PromoTierStates_1");
			if (_column_5_statesPromoTierStates_1 == null)
				throw new ViewVerificationException("Can not find field _column_5_statesPromoTierStates_1");
			_column_5_statesPromoTierStates_1TimerText = _column_5_statesPromoTierStates_1.BfSearch<BitmapTextNode>("TimerText");
			if (_column_5_statesPromoTierStates_1TimerText == null)
				throw new ViewVerificationException("Can not find field _column_5_statesPromoTierStates_1TimerText");
			_column_5_statesPromoTierStates_2 = _column_5_states.BfSearch<Node>("PromoTierStates_2");
			if (_column_5_statesPromoTierStates_2 == null)
				throw new ViewVerificationException("Can not find field _column_5_statesPromoTierStates_2");
			_column_5_statesPromoTierStates_2TimerText = _column_5_statesPromoTierStates_2.BfSearch<BitmapTextNode>("TimerText");
			if (_column_5_statesPromoTierStates_2TimerText == null)
				throw new ViewVerificationException("Can not find field _column_5_statesPromoTierStates_2TimerText");
			_column_5_statesPromoTierStates_3 = _column_5_states.BfSearch<Node>("PromoTierStates_3");
			if (_column_5_statesPromoTierStates_3 == null)
				throw new ViewVerificationException("Can not find field _column_5_statesPromoTierStates_3");
			_column_5_statesPromoTierStates_3TimerText = _column_5_statesPromoTierStates_3.BfSearch<BitmapTextNode>("TimerText");
			if (_column_5_statesPromoTierStates_3TimerText == null)
				throw new ViewVerificationException("Can not find field _column_5_statesPromoTierStates_3TimerText");
			_column_5_statesPromoTierStates_4 = _column_5_states.BfSearch<Node>("PromoTierStates_4");
			if (_column_5_statesPromoTierStates_4 == null)
				throw new ViewVerificationException("Can not find field _column_5_statesPromoTierStates_4");
			_column_5_statesPromoTierStates_4TimerText = _column_5_statesPromoTierStates_4.BfSearch<BitmapTextNode>("TimerText");
			if (_column_5_statesPromoTierStates_4TimerText == null)
				throw new ViewVerificationException("Can not find field _column_5_statesPromoTierStates_4TimerText");
			_column_5_statesPromoTierStates_5 = _column_5_states.BfSearch<Node>("PromoTierStates_5");
			if (_column_5_statesPromoTierStates_5 == null)
				throw new ViewVerificationException("Can not find field _column_5_statesPromoTierStates_5");
			_column_5_statesPromoTierStates_5TimerText = _column_5_statesPromoTierStates_5.BfSearch<BitmapTextNode>("TimerText");
			if (_column_5_statesPromoTierStates_5TimerText == null)
				throw new ViewVerificationException("Can not find field _column_5_statesPromoTierStates_5TimerText");
			_column_5_statesPromoTierStates_6 = _column_5_states.BfSearch<Node>("PromoTierStates_6");
			if (_column_5_statesPromoTierStates_6 == null)
				throw new ViewVerificationException("Can not find field _column_5_statesPromoTierStates_6");
			_column_5_statesPromoTierStates_6TimerText = _column_5_statesPromoTierStates_6.BfSearch<BitmapTextNode>("TimerText");
			if (_column_5_statesPromoTierStates_6TimerText == null)
				throw new ViewVerificationException("Can not find field _column_5_statesPromoTierStates_6TimerText");
			_column_5_statesPromoTierStates_7 = _column_5_states.BfSearch<Node>("PromoTierStates_7");
			if (_column_5_statesPromoTierStates_7 == null)
				throw new ViewVerificationException("Can not find field _column_5_statesPromoTierStates_7");
			_column_5_statesPromoTierStates_7TimerText = _column_5_statesPromoTierStates_7.BfSearch<BitmapTextNode>("TimerText");
			if (_column_5_statesPromoTierStates_7TimerText == null)
				throw new ViewVerificationException("Can not find field _column_5_statesPromoTierStates_7TimerText");
			_column_5_statesPromoTierStates_8 = _column_5_states.BfSearch<Node>("PromoTierStates_8");
			if (_column_5_statesPromoTierStates_8 == null)
				throw new ViewVerificationException("Can not find field _column_5_statesPromoTierStates_8");
			_column_5_statesPromoTierStates_8TimerText = _column_5_statesPromoTierStates_8.BfSearch<BitmapTextNode>("TimerText");
			if (_column_5_statesPromoTierStates_8TimerText == null)
				throw new ViewVerificationException("Can not find field _column_5_statesPromoTierStates_8TimerText");
			_column_5_statesEarlyAccessText = _column_5_states.BfSearch<BitmapTextNode>("EarlyAccessText");
			if (_column_5_statesEarlyAccessText == null)
				throw new ViewVerificationException("Can not find field _column_5_statesEarlyAccessText");
			_column_5_statesPersonalHostText = _column_5_states.BfSearch<BitmapTextNode>("PersonalHostText");
			if (_column_5_statesPersonalHostText == null)
				throw new ViewVerificationException("Can not find field _column_5_statesPersonalHostText");
			_column_5_statesSpecialEventsText = _column_5_states.BfSearch<BitmapTextNode>("SpecialEventsText");
			if (_column_5_statesSpecialEventsText == null)
				throw new ViewVerificationException("Can not find field _column_5_statesSpecialEventsText");
			_column_5_statesPrizeMultiplierText = _column_5_states.BfSearch<BitmapTextNode>("PrizeMultiplierText");
			if (_column_5_statesPrizeMultiplierText == null)
				throw new ViewVerificationException("Can not find field _column_5_statesPrizeMultiplierText");
			_column_5_statesBonusWheelText = _column_5_states.BfSearch<BitmapTextNode>("BonusWheelText");
			if (_column_5_statesBonusWheelText == null)
				throw new ViewVerificationException("Can not find field _column_5_statesBonusWheelText");
			_column_5_statesExtraCoinsText = _column_5_states.BfSearch<BitmapTextNode>("ExtraCoinsText");
			if (_column_5_statesExtraCoinsText == null)
				throw new ViewVerificationException("Can not find field _column_5_statesExtraCoinsText");
			_column_5_statesTreasureVaultText = _column_5_states.BfSearch<BitmapTextNode>("TreasureVaultText");
			if (_column_5_statesTreasureVaultText == null)
				throw new ViewVerificationException("Can not find field _column_5_statesTreasureVaultText");
			_column_5_statesLevelUpText = _column_5_states.BfSearch<BitmapTextNode>("LevelUpText");
			if (_column_5_statesLevelUpText == null)
				throw new ViewVerificationException("Can not find field _column_5_statesLevelUpText");
			_column_5_statesFriendsRewardText = _column_5_states.BfSearch<BitmapTextNode>("FriendsRewardText");
			if (_column_5_statesFriendsRewardText == null)
				throw new ViewVerificationException("Can not find field _column_5_statesFriendsRewardText");
			_column_5_statesGiftMultiplierText = _column_5_states.BfSearch<BitmapTextNode>("GiftMultiplierText");
			if (_column_5_statesGiftMultiplierText == null)
				throw new ViewVerificationException("Can not find field _column_5_statesGiftMultiplierText");
			_column_5_statesLoyaltyPointsText = _column_5_states.BfSearch<BitmapTextNode>("LoyaltyPointsText");
			if (_column_5_statesLoyaltyPointsText == null)
				throw new ViewVerificationException("Can not find field _column_5_statesLoyaltyPointsText");
			_column_6_states = _columns_states.BfSearch<Node>("column_6_states");
			if (_column_6_states == null)
				throw new ViewVerificationException("Can not find field _column_6_states");
			_column_6_statesPromoTierStates_0 = _column_6_states.BfSearch<Node>("PromoTierStates_0");
			if (_column_6_statesPromoTierStates_0 == null)
				throw new ViewVerificationException("Can not find field _column_6_statesPromoTierStates_0");
			_column_6_statesPromoTierStates_0TimerText = _column_6_statesPromoTierStates_0.BfSearch<BitmapTextNode>("TimerText");
			if (_column_6_statesPromoTierStates_0TimerText == null)
				throw new ViewVerificationException("Can not find field _column_6_statesPromoTierStates_0TimerText");
			_column_6_statesPromoTierStates_1 = _column_6_states.BfSearch<Node>("PromoTierStates_1");
			if (_column_6_statesPromoTierStates_1 == null)
				throw new ViewVerificationException("Can not find field _column_6_statesPromoTierStates_1");
			_column_6_statesPromoTierStates_1TimerText = _column_6_statesPromoTierStates_1.BfSearch<BitmapTextNode>("TimerText");
			if (_column_6_statesPromoTierStates_1TimerText == null)
				throw new ViewVerificationException("Can not find field _column_6_statesPromoTierStates_1TimerText");
			_column_6_statesPromoTierStates_2 = _column_6_states.BfSearch<Node>("PromoTierStates_2");
			if (_column_6_statesPromoTierStates_2 == null)
				throw new ViewVerificationException("Can not find field _column_6_statesPromoTierStates_2");
			_column_6_statesPromoTierStates_2TimerText = _column_6_statesPromoTierStates_2.BfSearch<BitmapTextNode>("TimerText");
			if (_column_6_statesPromoTierStates_2TimerText == null)
				throw new ViewVerificationException("Can not find field _column_6_statesPromoTierStates_2TimerText");
			_column_6_statesPromoTierStates_3 = _column_6_states.BfSearch<Node>("PromoTierStates_3");
			if (_column_6_statesPromoTierStates_3 == null)
				throw new ViewVerificationException("Can not find field _column_6_statesPromoTierStates_3");
			_column_6_statesPromoTierStates_3TimerText = _column_6_statesPromoTierStates_3.BfSearch<BitmapTextNode>("TimerText");
			if (_column_6_statesPromoTierStates_3TimerText == null)
				throw new ViewVerificationException("Can not find field _column_6_statesPromoTierStates_3TimerText");
			_column_6_statesPromoTierStates_4 = _column_6_states.BfSearch<Node>("PromoTierStates_4");
			if (_column_6_statesPromoTierStates_4 == null)
				throw new ViewVerificationException("Can not find field _column_6_statesPromoTierStates_4");
			_column_6_statesPromoTierStates_4TimerText = _column_6_statesPromoTierStates_4.BfSearch<BitmapTextNode>("TimerText");
			if (_column_6_statesPromoTierStates_4TimerText == null)
				throw new ViewVerificationException("Can not find field _column_6_statesPromoTierStates_4TimerText");
			_column_6_statesPromoTierStates_5 = _column_6_states.BfSearch<Node>("PromoTierStates_5");
			if (_column_6_statesPromoTierStates_5 == null)
				throw new ViewVerificationException("Can not find field _column_6_statesPromoTierStates_5");
			_column_6_statesPromoTierStates_5TimerText = _column_6_statesPromoTierStates_5.BfSearch<BitmapTextNode>("TimerText");
			if (_column_6_statesPromoTierStates_5TimerText == null)
				throw new ViewVerificationException("Can not find field _column_6_statesPromoTierStates_5TimerText");
			_column_6_statesPromoTierStates_6 = _column_6_states.BfSearch<Node>("PromoTierStates_6");
			if (_column_6_statesPromoTierStates_6 == null)
				throw new ViewVerificationException("Can not find field _column_6_statesPromoTierStates_6");
			_column_6_statesPromoTierStates_6TimerText = _column_6_statesPromoTierStates_6.BfSearch<BitmapTextNode>("TimerText");
			if (_column_6_statesPromoTierStates_6TimerText == null)
				throw new ViewVerificationException("Can not find field _column_6_statesPromoTierStates_6TimerText");
			_column_6_statesPromoTierStates_7 = _column_6_states.BfSearch<Node>("PromoTierStates_7");
			if (_column_6_statesPromoTierStates_7 == null)
				throw new ViewVerificationException("Can not find field _column_6_statesPromoTierStates_7");
			_column_6_statesPromoTierStates_7TimerText = _column_6_statesPromoTierStates_7.BfSearch<BitmapTextNode>("TimerText");
			if (_column_6_statesPromoTierStates_7TimerText == null)
				throw new ViewVerificationException("Can not find field _column_6_statesPromoTierStates_7TimerText");
			_column_6_statesPromoTierStates_8 = _column_6_states.BfSearch<Node>("PromoTierStates_8");
			if (_column_6_statesPromoTierStates_8 == null)
				throw new ViewVerificationException("Can not find field _column_6_statesPromoTierStates_8");
			_column_6_statesPromoTierStates_8TimerText = _column_6_statesPromoTierStates_8.BfSearch<BitmapTextNode>("TimerText");
			if (_column_6_statesPromoTierStates_8TimerText == null)
				throw new ViewVerificationException("Can not find field _column_6_statesPromoTierStates_8TimerText");
			_column_6_statesEarlyAccessText = _column_6_states.BfSearch<BitmapTextNode>("EarlyAccessText");
			if (_column_6_statesEarlyAccessText == null)
				throw new ViewVerificationException("Can not find field _column_6_statesEarlyAccessText");
			_column_6_statesPersonalHostText = _column_6_states.BfSearch<BitmapTextNode>("PersonalHostText");
			if (_column_6_statesPersonalHostText == null)
				throw new ViewVerificationException("Can not find field _column_6_statesPersonalHostText");
			_column_6_statesSpecialEventsText = _column_6_states.BfSearch<BitmapTextNode>("SpecialEventsText");
			if (_column_6_statesSpecialEventsText == null)
				throw new ViewVerificationException("Can not find field _column_6_statesSpecialEventsText");
			_column_6_statesPrizeMultiplierText = _column_6_states.BfSearch<BitmapTextNode>("PrizeMultiplierText");
			if (_column_6_statesPrizeMultiplierText == null)
				throw new ViewVerificationException("Can not find field _column_6_statesPrizeMultiplierText");
			_column_6_statesBonusWheelText = _column_6_states.BfSearch<BitmapTextNode>("BonusWheelText");
			if (_column_6_statesBonusWheelText == null)
				throw new ViewVerificationException("Can not find field _column_6_statesBonusWheelText");
			_column_6_statesExtraCoinsText = _column_6_states.BfSearch<BitmapTextNode>("ExtraCoinsText");
			if (_column_6_statesExtraCoinsText == null)
				throw new ViewVerificationException("Can not find field _column_6_statesExtraCoinsText");
			_column_6_statesTreasureVaultText = _column_6_states.BfSearch<BitmapTextNode>("TreasureVaultText");
			if (_column_6_statesTreasureVaultText == null)
				throw new ViewVerificationException("Can not find field _column_6_statesTreasureVaultText");
			_column_6_statesLevelUpText = _column_6_states.BfSearch<BitmapTextNode>("LevelUpText");
			if (_column_6_statesLevelUpText == null)
				throw new ViewVerificationException("Can not find field _column_6_statesLevelUpText");
			_column_6_statesFriendsRewardText = _column_6_states.BfSearch<BitmapTextNode>("FriendsRewardText");
			if (_column_6_statesFriendsRewardText == null)
				throw new ViewVerificationException("Can not find field _column_6_statesFriendsRewardText");
			_column_6_statesGiftMultiplierText = _column_6_states.BfSearch<BitmapTextNode>("GiftMultiplierText");
			if (_column_6_statesGiftMultiplierText == null)
				throw new ViewVerificationException("Can not find field _column_6_statesGiftMultiplierText");
			_column_6_statesLoyaltyPointsText = _column_6_states.BfSearch<BitmapTextNode>("LoyaltyPointsText");
			if (_column_6_statesLoyaltyPointsText == null)
				throw new ViewVerificationException("Can not find field _column_6_statesLoyaltyPointsText");
			_column_7_states = _columns_states.BfSearch<Node>("column_7_states");
			if (_column_7_states == null)
				throw new ViewVerificationException("Can not find field _column_7_states");
			_column_7_statesPromoTierStates_0 = _column_7_states.BfSearch<Node>("PromoTierStates_0");
			if (_column_7_statesPromoTierStates_0 == null)
				throw new ViewVerificationException("Can not find field _column_7_statesPromoTierStates_0");
			_column_7_statesPromoTierStates_0TimerText = _column_7_statesPromoTierStates_0.BfSearch<BitmapTextNode>("TimerText");
			if (_column_7_statesPromoTierStates_0TimerText == null)
				throw new ViewVerificationException("Can not find field _column_7_statesPromoTierStates_0TimerText");
			_column_7_statesPromoTierStates_1 = _column_7_states.BfSearch<Node>("PromoTierStates_1");
			if (_column_7_statesPromoTierStates_1 == null)
				throw new ViewVerificationException("Can not find field _column_7_statesPromoTierStates_1");
			_column_7_statesPromoTierStates_1TimerText = _column_7_statesPromoTierStates_1.BfSearch<BitmapTextNode>("TimerText");
			if (_column_7_statesPromoTierStates_1TimerText == null)
				throw new ViewVerificationException("Can not find field _column_7_statesPromoTierStates_1TimerText");
			_column_7_statesPromoTierStates_2 = _column_7_states.BfSearch<Node>("PromoTierStates_2");
			if (_column_7_statesPromoTierStates_2 == null)
				throw new ViewVerificationException("Can not find field _column_7_statesPromoTierStates_2");
			_column_7_statesPromoTierStates_2TimerText = _column_7_statesPromoTierStates_2.BfSearch<BitmapTextNode>("TimerText");
			if (_column_7_statesPromoTierStates_2TimerText == null)
				throw new ViewVerificationException("Can not find field _column_7_statesPromoTierStates_2TimerText");
			_column_7_statesPromoTierStates_3 = _column_7_states.BfSearch<Node>("PromoTierStates_3");
			if (_column_7_statesPromoTierStates_3 == null)
				throw new ViewVerificationException("Can not find field _column_7_statesPromoTierStates_3");
			_column_7_statesPromoTierStates_3TimerText = _column_7_statesPromoTierStates_3.BfSearch<BitmapTextNode>("TimerText");
			if (_column_7_statesPromoTierStates_3TimerText == null)
				throw new ViewVerificationException("Can not find field _column_7_statesPromoTierStates_3TimerText");
			_column_7_statesPromoTierStates_4 = _column_7_states.BfSearch<Node>("PromoTierStates_4");
			if (_column_7_statesPromoTierStates_4 == null)
				throw new ViewVerificationException("Can not find field _column_7_statesPromoTierStates_4");
			_column_7_statesPromoTierStates_4TimerText = _column_7_statesPromoTierStates_4.BfSearch<BitmapTextNode>("TimerText");
			if (_column_7_statesPromoTierStates_4TimerText == null)
				throw new ViewVerificationException("Can not find field _column_7_statesPromoTierStates_4TimerText");
			_column_7_statesPromoTierStates_5 = _column_7_states.BfSearch<Node>("PromoTierStates_5");
			if (_column_7_statesPromoTierStates_5 == null)
				throw new ViewVerificationException("Can not find field _column_7_statesPromoTierStates_5");
			_column_7_statesPromoTierStates_5TimerText = _column_7_statesPromoTierStates_5.BfSearch<BitmapTextNode>("TimerText");
			if (_column_7_statesPromoTierStates_5TimerText == null)
				throw new ViewVerificationException("Can not find field _column_7_statesPromoTierStates_5TimerText");
			_column_7_statesPromoTierStates_6 = _column_7_states.BfSearch<Node>("PromoTierStates_6");
			if (_column_7_statesPromoTierStates_6 == null)
				throw new ViewVerificationException("Can not find field _column_7_statesPromoTierStates_6");
			_column_7_statesPromoTierStates_6TimerText = _column_7_statesPromoTierStates_6.BfSearch<BitmapTextNode>("TimerText");
			if (_column_7_statesPromoTierStates_6TimerText == null)
				throw new ViewVerificationException("Can not find field _column_7_statesPromoTierStates_6TimerText");
			_column_7_statesPromoTierStates_7 = _column_7_states.BfSearch<Node>("PromoTierStates_7");
			if (_column_7_statesPromoTierStates_7 == null)
				throw new ViewVerificationException("Can not find field _column_7_statesPromoTierStates_7");
			_column_7_statesPromoTierStates_7TimerText = _column_7_statesPromoTierStates_7.BfSearch<BitmapTextNode>("TimerText");
			if (_column_7_statesPromoTierStates_7TimerText == null)
				throw new ViewVerificationException("Can not find field _column_7_statesPromoTierStates_7TimerText");
			_column_7_statesPromoTierStates_8 = _column_7_states.BfSearch<Node>("PromoTierStates_8");
			if (_column_7_statesPromoTierStates_8 == null)
				throw new ViewVerificationException("Can not find field _column_7_statesPromoTierStates_8");
			_column_7_statesPromoTierStates_8TimerText = _column_7_statesPromoTierStates_8.BfSearch<BitmapTextNode>("TimerText");
			if (_column_7_statesPromoTierStates_8TimerText == null)
				throw new ViewVerificationException("Can not find field _column_7_statesPromoTierStates_8TimerText");
			_column_7_statesEarlyAccessText = _column_7_states.BfSearch<BitmapTextNode>("EarlyAccessText");
			if (_column_7_statesEarlyAccessText == null)
				throw new ViewVerificationException("Can not find field _column_7_statesEarlyAccessText");
			_column_7_statesPersonalHostText = _column_7_states.BfSearch<BitmapTextNode>("PersonalHostText");
			if (_column_7_statesPersonalHostText == null)
				throw new ViewVerificationException("Can not find field _column_7_statesPersonalHostText");
			_column_7_statesSpecialEventsText = _column_7_states.BfSearch<BitmapTextNode>("SpecialEventsText");
			if (_column_7_statesSpecialEventsText == null)
				throw new ViewVerificationException("Can not find field _column_7_statesSpecialEventsText");
			_column_7_statesPrizeMultiplierText = _column_7_states.BfSearch<BitmapTextNode>("PrizeMultiplierText");
			if (_column_7_statesPrizeMultiplierText == null)
				throw new ViewVerificationException("Can not find field _column_7_statesPrizeMultiplierText");
			_column_7_statesBonusWheelText = _column_7_states.BfSearch<BitmapTextNode>("BonusWheelText");
			if (_column_7_statesBonusWheelText == null)
				throw new ViewVerificationException("Can not find field _column_7_statesBonusWheelText");
			_column_7_statesExtraCoinsText = _column_7_states.BfSearch<BitmapTextNode>("ExtraCoinsText");
			if (_column_7_statesExtraCoinsText == null)
				throw new ViewVerificationException("Can not find field _column_7_statesExtraCoinsText");
			_column_7_statesTreasureVaultText = _column_7_states.BfSearch<BitmapTextNode>("TreasureVaultText");
			if (_column_7_statesTreasureVaultText == null)
				throw new ViewVerificationException("Can not find field _column_7_statesTreasureVaultText");
			_column_7_statesLevelUpText = _column_7_states.BfSearch<BitmapTextNode>("LevelUpText");
			if (_column_7_statesLevelUpText == null)
				throw new ViewVerificationException("Can not find field _column_7_statesLevelUpText");
			_column_7_statesFriendsRewardText = _column_7_states.BfSearch<BitmapTextNode>("FriendsRewardText");
			if (_column_7_statesFriendsRewardText == null)
				throw new ViewVerificationException("Can not find field _column_7_statesFriendsRewardText");
			_column_7_statesGiftMultiplierText = _column_7_states.BfSearch<BitmapTextNode>("GiftMultiplierText");
			if (_column_7_statesGiftMultiplierText == null)
				throw new ViewVerificationException("Can not find field _column_7_statesGiftMultiplierText");
			_column_7_statesLoyaltyPointsText = _column_7_states.BfSearch<BitmapTextNode>("LoyaltyPointsText");
			if (_column_7_statesLoyaltyPointsText == null)
				throw new ViewVerificationException("Can not find field _column_7_statesLoyaltyPointsText");
			_column_8_states = _columns_states.BfSearch<Node>("column_8_states");
			if (_column_8_states == null)
				throw new ViewVerificationException("Can not find field _column_8_states");
			_column_8_statesPromoTierStates_0 = _column_8_states.BfSearch<Node>("PromoTierStates_0");
			if (_column_8_statesPromoTierStates_0 == null)
				throw new ViewVerificationException("Can not find field _column_8_statesPromoTierStates_0");
			_column_8_statesPromoTierStates_0TimerText = _column_8_statesPromoTierStates_0.BfSearch<BitmapTextNode>("TimerText");
			if (_column_8_statesPromoTierStates_0TimerText == null)
				throw new ViewVerificationException("Can not find field _column_8_statesPromoTierStates_0TimerText");
			_column_8_statesPromoTierStates_1 = _column_8_states.BfSearch<Node>("PromoTierStates_1");
			if (_column_8_statesPromoTierStates_1 == null)
				throw new ViewVerificationException("Can not find field _column_8_statesPromoTierStates_1");
			_column_8_statesPromoTierStates_1TimerText = _column_8_statesPromoTierStates_1.BfSearch<BitmapTextNode>("TimerText");
			if (_column_8_statesPromoTierStates_1TimerText == null)
				throw new ViewVerificationException("Can not find field _column_8_statesPromoTierStates_1TimerText");
			_column_8_statesPromoTierStates_2 = _column_8_states.BfSearch<Node>("PromoTierStates_2");
			if (_column_8_statesPromoTierStates_2 == null)
				throw new ViewVerificationException("Can not find field _column_8_statesPromoTierStates_2");
			_column_8_statesPromoTierStates_2TimerText = _column_8_statesPromoTierStates_2.BfSearch<BitmapTextNode>("TimerText");
			if (_column_8_statesPromoTierStates_2TimerText == null)
				throw new ViewVerificationException("Can not find field _column_8_statesPromoTierStates_2TimerText");
			_column_8_statesPromoTierStates_3 = _column_8_states.BfSearch<Node>("PromoTierStates_3");
			if (_column_8_statesPromoTierStates_3 == null)
				throw new ViewVerificationException("Can not find field _column_8_statesPromoTierStates_3");
			_column_8_statesPromoTierStates_3TimerText = _column_8_statesPromoTierStates_3.BfSearch<BitmapTextNode>("TimerText");
			if (_column_8_statesPromoTierStates_3TimerText == null)
				throw new ViewVerificationException("Can not find field _column_8_statesPromoTierStates_3TimerText");
			_column_8_statesPromoTierStates_4 = _column_8_states.BfSearch<Node>("PromoTierStates_4");
			if (_column_8_statesPromoTierStates_4 == null)
				throw new ViewVerificationException("Can not find field _column_8_statesPromoTierStates_4");
			_column_8_statesPromoTierStates_4TimerText = _column_8_statesPromoTierStates_4.BfSearch<BitmapTextNode>("TimerText");
			if (_column_8_statesPromoTierStates_4TimerText == null)
				throw new ViewVerificationException("Can not find field _column_8_statesPromoTierStates_4TimerText");
			_column_8_statesPromoTierStates_5 = _column_8_states.BfSearch<Node>("PromoTierStates_5");
			if (_column_8_statesPromoTierStates_5 == null)
				throw new ViewVerificationException("Can not find field _column_8_statesPromoTierStates_5");
			_column_8_statesPromoTierStates_5TimerText = _column_8_statesPromoTierStates_5.BfSearch<BitmapTextNode>("TimerText");
			if (_column_8_statesPromoTierStates_5TimerText == null)
				throw new ViewVerificationException("Can not find field _column_8_statesPromoTierStates_5TimerText");
			_column_8_statesPromoTierStates_6 = _column_8_states.BfSearch<Node>("PromoTierStates_6");
			if (_column_8_statesPromoTierStates_6 == null)
				throw new ViewVerificationException("Can not find field _column_8_statesPromoTierStates_6");
			_column_8_statesPromoTierStates_6TimerText = _column_8_statesPromoTierStates_6.BfSearch<BitmapTextNode>("TimerText");
			if (_column_8_statesPromoTierStates_6TimerText == null)
				throw new ViewVerificationException("Can not find field _column_8_statesPromoTierStates_6TimerText");
			_column_8_statesPromoTierStates_7 = _column_8_states.BfSearch<Node>("PromoTierStates_7");
			if (_column_8_statesPromoTierStates_7 == null)
				throw new ViewVerificationException("Can not find field _column_8_statesPromoTierStates_7");
			_column_8_statesPromoTierStates_7TimerText = _column_8_statesPromoTierStates_7.BfSearch<BitmapTextNode>("TimerText");
			if (_column_8_statesPromoTierStates_7TimerText == null)
				throw new ViewVerificationException("Can not find field _column_8_statesPromoTierStates_7TimerText");
			_column_8_statesPromoTierStates_8 = _column_8_states.BfSearch<Node>("PromoTierStates_8");
			if (_column_8_statesPromoTierStates_8 == null)
				throw new ViewVerificationException("Can not find field _column_8_statesPromoTierStates_8");
			_column_8_statesPromoTierStates_8TimerText = _column_8_statesPromoTierStates_8.BfSearch<BitmapTextNode>("TimerText");
			if (_column_8_statesPromoTierStates_8TimerText == null)
				throw new ViewVerificationException("Can not find field _column_8_statesPromoTierStates_8TimerText");
			_column_8_statesEarlyAccessText = _column_8_states.BfSearch<BitmapTextNode>("EarlyAccessText");
			if (_column_8_statesEarlyAccessText == null)
				throw new ViewVerificationException("Can not find field _column_8_statesEarlyAccessText");
			_column_8_statesPersonalHostText = _column_8_states.BfSearch<BitmapTextNode>("PersonalHostText");
			if (_column_8_statesPersonalHostText == null)
				throw new ViewVerificationException("Can not find field _column_8_statesPersonalHostText");
			_column_8_statesSpecialEventsText = _column_8_states.BfSearch<BitmapTextNode>("SpecialEventsText");
			if (_column_8_statesSpecialEventsText == null)
				throw new ViewVerificationException("Can not find field _column_8_statesSpecialEventsText");
			_column_8_statesPrizeMultiplierText = _column_8_states.BfSearch<BitmapTextNode>("PrizeMultiplierText");
			if (_column_8_statesPrizeMultiplierText == null)
				throw new ViewVerificationException("Can not find field _column_8_statesPrizeMultiplierText");
			_column_8_statesBonusWheelText = _column_8_states.BfSearch<BitmapTextNode>("BonusWheelText");
			if (_column_8_statesBonusWheelText == null)
				throw new ViewVerificationException("Can not find field _column_8_statesBonusWheelText");
			_column_8_statesExtraCoinsText = _column_8_states.BfSearch<BitmapTextNode>("ExtraCoinsText");
			if (_column_8_statesExtraCoinsText == null)
				throw new ViewVerificationException("Can not find field _column_8_statesExtraCoinsText");
			_column_8_statesTreasureVaultText = _column_8_states.BfSearch<BitmapTextNode>("TreasureVaultText");
			if (_column_8_statesTreasureVaultText == null)
				throw new ViewVerificationException("Can not find field _column_8_statesTreasureVaultText");
			_column_8_statesLevelUpText = _column_8_states.BfSearch<BitmapTextNode>("LevelUpText");
			if (_column_8_statesLevelUpText == null)
				throw new ViewVerificationException("Can not find field _column_8_statesLevelUpText");
			_column_8_statesFriendsRewardText = _column_8_states.BfSearch<BitmapTextNode>("FriendsRewardText");
			if (_column_8_statesFriendsRewardText == null)
				throw new ViewVerificationException("Can not find field _column_8_statesFriendsRewardText");
			_column_8_statesGiftMultiplierText = _column_8_states.BfSearch<BitmapTextNode>("GiftMultiplierText");
			if (_column_8_statesGiftMultiplierText == null)
				throw new ViewVerificationException("Can not find field _column_8_statesGiftMultiplierText");
			_column_8_statesLoyaltyPointsText = _column_8_states.BfSearch<BitmapTextNode>("LoyaltyPointsText");
			if (_column_8_statesLoyaltyPointsText == null)
				throw new ViewVerificationException("Can not find field _column_8_statesLoyaltyPointsText");
			_column_1_states = _columns_states.BfSearch<Node>("column_1_states");
			if (_column_1_states == null)
				throw new ViewVerificationException("Can not find field _column_1_states");
			_column_1_statesPromoTierStates_0 = _column_1_states.BfSearch<Node>("PromoTierStates_0");
			if (_column_1_statesPromoTierStates_0 == null)
				throw new ViewVerificationException("Can not find field _column_1_statesPromoTierStates_0");
			_column_1_statesPromoTierStates_0TimerText = _column_1_statesPromoTierStates_0.BfSearch<BitmapTextNode>("TimerText");
			if (_column_1_statesPromoTierStates_0TimerText == null)
				throw new ViewVerificationException("Can not find field _column_1_statesPromoTierStates_0TimerText");
			_column_1_statesPromoTierStates_1 = _column_1_states.BfSearch<Node>("PromoTierStates_1");
			if (_column_1_statesPromoTierStates_1 == null)
				throw new ViewVerificationException("Can not find field _column_1_statesPromoTierStates_1");
			_column_1_statesPromoTierStates_1TimerText = _column_1_statesPromoTierStates_1.BfSearch<BitmapTextNode>("TimerText");
			if (_column_1_statesPromoTierStates_1TimerText == null)
				throw new ViewVerificationException("Can not find field _column_1_statesPromoTierStates_1TimerText");
			_column_1_statesPromoTierStates_2 = _column_1_states.BfSearch<Node>("PromoTierStates_2");
			if (_column_1_statesPromoTierStates_2 == null)
				throw new ViewVerificationException("Can not find field _column_1_statesPromoTierStates_2");
			_column_1_statesPromoTierStates_2TimerText = _column_1_statesPromoTierStates_2.BfSearch<BitmapTextNode>("TimerText");
			if (_column_1_statesPromoTierStates_2TimerText == null)
				throw new ViewVerificationException("Can not find field _column_1_statesPromoTierStates_2TimerText");
			_column_1_statesPromoTierStates_3 = _column_1_states.BfSearch<Node>("PromoTierStates_3");
			if (_column_1_statesPromoTierStates_3 == null)
				throw new ViewVerificationException("Can not find field _column_1_statesPromoTierStates_3");
			_column_1_statesPromoTierStates_3TimerText = _column_1_statesPromoTierStates_3.BfSearch<BitmapTextNode>("TimerText");
			if (_column_1_statesPromoTierStates_3TimerText == null)
				throw new ViewVerificationException("Can not find field _column_1_statesPromoTierStates_3TimerText");
			_column_1_statesPromoTierStates_4 = _column_1_states.BfSearch<Node>("PromoTierStates_4");
			if (_column_1_statesPromoTierStates_4 == null)
				throw new ViewVerificationException("Can not find field _column_1_statesPromoTierStates_4");
			_column_1_statesPromoTierStates_4TimerText = _column_1_statesPromoTierStates_4.BfSearch<BitmapTextNode>("TimerText");
			if (_column_1_statesPromoTierStates_4TimerText == null)
				throw new ViewVerificationException("Can not find field _column_1_statesPromoTierStates_4TimerText");
			_column_1_statesPromoTierStates_5 = _column_1_states.BfSearch<Node>("PromoTierStates_5");
			if (_column_1_statesPromoTierStates_5 == null)
				throw new ViewVerificationException("Can not find field _column_1_statesPromoTierStates_5");
			_column_1_statesPromoTierStates_5TimerText = _column_1_statesPromoTierStates_5.BfSearch<BitmapTextNode>("TimerText");
			if (_column_1_statesPromoTierStates_5TimerText == null)
				throw new ViewVerificationException("Can not find field _column_1_statesPromoTierStates_5TimerText");
			_column_1_statesPromoTierStates_6 = _column_1_states.BfSearch<Node>("PromoTierStates_6");
			if (_column_1_statesPromoTierStates_6 == null)
				throw new ViewVerificationException("Can not find field _column_1_statesPromoTierStates_6");
			_column_1_statesPromoTierStates_6TimerText = _column_1_statesPromoTierStates_6.BfSearch<BitmapTextNode>("TimerText");
			if (_column_1_statesPromoTierStates_6TimerText == null)
				throw new ViewVerificationException("Can not find field _column_1_statesPromoTierStates_6TimerText");
			_column_1_statesPromoTierStates_7 = _column_1_states.BfSearch<Node>("PromoTierStates_7");
			if (_column_1_statesPromoTierStates_7 == null)
				throw new ViewVerificationException("Can not find field _column_1_statesPromoTierStates_7");
			_column_1_statesPromoTierStates_7TimerText = _column_1_statesPromoTierStates_7.BfSearch<BitmapTextNode>("TimerText");
			if (_column_1_statesPromoTierStates_7TimerText == null)
				throw new ViewVerificationException("Can not find field _column_1_statesPromoTierStates_7TimerText");
			_column_1_statesPromoTierStates_8 = _column_1_states.BfSearch<Node>("PromoTierStates_8");
			if (_column_1_statesPromoTierStates_8 == null)
				throw new ViewVerificationException("Can not find field _column_1_statesPromoTierStates_8");
			_column_1_statesPromoTierStates_8TimerText = _column_1_statesPromoTierStates_8.BfSearch<BitmapTextNode>("TimerText");
			if (_column_1_statesPromoTierStates_8TimerText == null)
				throw new ViewVerificationException("Can not find field _column_1_statesPromoTierStates_8TimerText");
			_column_1_statesEarlyAccessText = _column_1_states.BfSearch<BitmapTextNode>("EarlyAccessText");
			if (_column_1_statesEarlyAccessText == null)
				throw new ViewVerificationException("Can not find field _column_1_statesEarlyAccessText");
			_column_1_statesPersonalHostText = _column_1_states.BfSearch<BitmapTextNode>("PersonalHostText");
			if (_column_1_statesPersonalHostText == null)
				throw new ViewVerificationException("Can not find field _column_1_statesPersonalHostText");
			_column_1_statesSpecialEventsText = _column_1_states.BfSearch<BitmapTextNode>("SpecialEventsText");
			if (_column_1_statesSpecialEventsText == null)
				throw new ViewVerificationException("Can not find field _column_1_statesSpecialEventsText");
			_column_1_statesPrizeMultiplierText = _column_1_states.BfSearch<BitmapTextNode>("PrizeMultiplierText");
			if (_column_1_statesPrizeMultiplierText == null)
				throw new ViewVerificationException("Can not find field _column_1_statesPrizeMultiplierText");
			_column_1_statesBonusWheelText = _column_1_states.BfSearch<BitmapTextNode>("BonusWheelText");
			if (_column_1_statesBonusWheelText == null)
				throw new ViewVerificationException("Can not find field _column_1_statesBonusWheelText");
			_column_1_statesExtraCoinsText = _column_1_states.BfSearch<BitmapTextNode>("ExtraCoinsText");
			if (_column_1_statesExtraCoinsText == null)
				throw new ViewVerificationException("Can not find field _column_1_statesExtraCoinsText");
			_column_1_statesTreasureVaultText = _column_1_states.BfSearch<BitmapTextNode>("TreasureVaultText");
			if (_column_1_statesTreasureVaultText == null)
				throw new ViewVerificationException("Can not find field _column_1_statesTreasureVaultText");
			_column_1_statesLevelUpText = _column_1_states.BfSearch<BitmapTextNode>("LevelUpText");
			if (_column_1_statesLevelUpText == null)
				throw new ViewVerificationException("Can not find field _column_1_statesLevelUpText");
			_column_1_statesFriendsRewardText = _column_1_states.BfSearch<BitmapTextNode>("FriendsRewardText");
			if (_column_1_statesFriendsRewardText == null)
				throw new ViewVerificationException("Can not find field _column_1_statesFriendsRewardText");
			_column_1_statesGiftMultiplierText = _column_1_states.BfSearch<BitmapTextNode>("GiftMultiplierText");
			if (_column_1_statesGiftMultiplierText == null)
				throw new ViewVerificationException("Can not find field _column_1_statesGiftMultiplierText");
			_column_1_statesLoyaltyPointsText = _column_1_states.BfSearch<BitmapTextNode>("LoyaltyPointsText");
			if (_column_1_statesLoyaltyPointsText == null)
				throw new ViewVerificationException("Can not find field _column_1_statesLoyaltyPointsText");
			_column_0_states = _columns_states.BfSearch<Node>("column_0_states");
			if (_column_0_states == null)
				throw new ViewVerificationException("Can not find field _column_0_states");
			_column_0_statesPromoTierStates_0 = _column_0_states.BfSearch<Node>("PromoTierStates_0");
			if (_column_0_statesPromoTierStates_0 == null)
				throw new ViewVerificationException("Can not find field _column_0_statesPromoTierStates_0");
			_column_0_statesPromoTierStates_0TimerText = _column_0_statesPromoTierStates_0.BfSearch<BitmapTextNode>("TimerText");
			if (_column_0_statesPromoTierStates_0TimerText == null)
				throw new ViewVerificationException("Can not find field _column_0_statesPromoTierStates_0TimerText");
			_column_0_statesPromoTierStates_1 = _column_0_states.BfSearch<Node>("PromoTierStates_1");
			if (_column_0_statesPromoTierStates_1 == null)
				throw new ViewVerificationException("Can not find field _column_0_statesPromoTierStates_1");
			_column_0_statesPromoTierStates_1TimerText = _column_0_statesPromoTierStates_1.BfSearch<BitmapTextNode>("TimerText");
			if (_column_0_statesPromoTierStates_1TimerText == null)
				throw new ViewVerificationException("Can not find field _column_0_statesPromoTierStates_1TimerText");
			_column_0_statesPromoTierStates_2 = _column_0_states.BfSearch<Node>("PromoTierStates_2");
			if (_column_0_statesPromoTierStates_2 == null)
				throw new ViewVerificationException("Can not find field _column_0_statesPromoTierStates_2");
			_column_0_statesPromoTierStates_2TimerText = _column_0_statesPromoTierStates_2.BfSearch<BitmapTextNode>("TimerText");
			if (_column_0_statesPromoTierStates_2TimerText == null)
				throw new ViewVerificationException("Can not find field _column_0_statesPromoTierStates_2TimerText");
			_column_0_statesPromoTierStates_3 = _column_0_states.BfSearch<Node>("PromoTierStates_3");
			if (_column_0_statesPromoTierStates_3 == null)
				throw new ViewVerificationException("Can not find field _column_0_statesPromoTierStates_3");
			_column_0_statesPromoTierStates_3TimerText = _column_0_statesPromoTierStates_3.BfSearch<BitmapTextNode>("TimerText");
			if (_column_0_statesPromoTierStates_3TimerText == null)
				throw new ViewVerificationException("Can not find field _column_0_statesPromoTierStates_3TimerText");
			_column_0_statesPromoTierStates_4 = _column_0_states.BfSearch<Node>("PromoTierStates_4");
			if (_column_0_statesPromoTierStates_4 == null)
				throw new ViewVerificationException("Can not find field _column_0_statesPromoTierStates_4");
			_column_0_statesPromoTierStates_4TimerText = _column_0_statesPromoTierStates_4.BfSearch<BitmapTextNode>("TimerText");
			if (_column_0_statesPromoTierStates_4TimerText == null)
				throw new ViewVerificationException("Can not find field _column_0_statesPromoTierStates_4TimerText");
			_column_0_statesPromoTierStates_5 = _column_0_states.BfSearch<Node>("PromoTierStates_5");
			if (_column_0_statesPromoTierStates_5 == null)
				throw new ViewVerificationException("Can not find field _column_0_statesPromoTierStates_5");
			_column_0_statesPromoTierStates_5TimerText = _column_0_statesPromoTierStates_5.BfSearch<BitmapTextNode>("TimerText");
			if (_column_0_statesPromoTierStates_5TimerText == null)
				throw new ViewVerificationException("Can not find field _column_0_statesPromoTierStates_5TimerText");
			_column_0_statesPromoTierStates_6 = _column_0_states.BfSearch<Node>("PromoTierStates_6");
			if (_column_0_statesPromoTierStates_6 == null)
				throw new ViewVerificationException("Can not find field _column_0_statesPromoTierStates_6");
			_column_0_statesPromoTierStates_6TimerText = _column_0_statesPromoTierStates_6.BfSearch<BitmapTextNode>("TimerText");
			if (_column_0_statesPromoTierStates_6TimerText == null)
				throw new ViewVerificationException("Can not find field _column_0_statesPromoTierStates_6TimerText");
			_column_0_statesPromoTierStates_7 = _column_0_states.BfSearch<Node>("PromoTierStates_7");
			if (_column_0_statesPromoTierStates_7 == null)
				throw new ViewVerificationException("Can not find field _column_0_statesPromoTierStates_7");
			_column_0_statesPromoTierStates_7TimerText = _column_0_statesPromoTierStates_7.BfSearch<BitmapTextNode>("TimerText");
			if (_column_0_statesPromoTierStates_7TimerText == null)
				throw new ViewVerificationException("Can not find field _column_0_statesPromoTierStates_7TimerText");
			_column_0_statesPromoTierStates_8 = _column_0_states.BfSearch<Node>("PromoTierStates_8");
			if (_column_0_statesPromoTierStates_8 == null)
				throw new ViewVerificationException("Can not find field _column_0_statesPromoTierStates_8");
			_column_0_statesPromoTierStates_8TimerText = _column_0_statesPromoTierStates_8.BfSearch<BitmapTextNode>("TimerText");
			if (_column_0_statesPromoTierStates_8TimerText == null)
				throw new ViewVerificationException("Can not find field _column_0_statesPromoTierStates_8TimerText");
			_column_0_statesEarlyAccessText = _column_0_states.BfSearch<BitmapTextNode>("EarlyAccessText");
			if (_column_0_statesEarlyAccessText == null)
				throw new ViewVerificationException("Can not find field _column_0_statesEarlyAccessText");
			_column_0_statesPersonalHostText = _column_0_states.BfSearch<BitmapTextNode>("PersonalHostText");
			if (_column_0_statesPersonalHostText == null)
				throw new ViewVerificationException("Can not find field _column_0_statesPersonalHostText");
			_column_0_statesSpecialEventsText = _column_0_states.BfSearch<BitmapTextNode>("SpecialEventsText");
			if (_column_0_statesSpecialEventsText == null)
				throw new ViewVerificationException("Can not find field _column_0_statesSpecialEventsText");
			_column_0_statesPrizeMultiplierText = _column_0_states.BfSearch<BitmapTextNode>("PrizeMultiplierText");
			if (_column_0_statesPrizeMultiplierText == null)
				throw new ViewVerificationException("Can not find field _column_0_statesPrizeMultiplierText");
			_column_0_statesBonusWheelText = _column_0_states.BfSearch<BitmapTextNode>("BonusWheelText");
			if (_column_0_statesBonusWheelText == null)
				throw new ViewVerificationException("Can not find field _column_0_statesBonusWheelText");
			_column_0_statesExtraCoinsText = _column_0_states.BfSearch<BitmapTextNode>("ExtraCoinsText");
			if (_column_0_statesExtraCoinsText == null)
				throw new ViewVerificationException("Can not find field _column_0_statesExtraCoinsText");
			_column_0_statesTreasureVaultText = _column_0_states.BfSearch<BitmapTextNode>("TreasureVaultText");
			if (_column_0_statesTreasureVaultText == null)
				throw new ViewVerificationException("Can not find field _column_0_statesTreasureVaultText");
			_column_0_statesLevelUpText = _column_0_states.BfSearch<BitmapTextNode>("LevelUpText");
			if (_column_0_statesLevelUpText == null)
				throw new ViewVerificationException("Can not find field _column_0_statesLevelUpText");
			_column_0_statesFriendsRewardText = _column_0_states.BfSearch<BitmapTextNode>("FriendsRewardText");
			if (_column_0_statesFriendsRewardText == null)
				throw new ViewVerificationException("Can not find field _column_0_statesFriendsRewardText");
			_column_0_statesGiftMultiplierText = _column_0_states.BfSearch<BitmapTextNode>("GiftMultiplierText");
			if (_column_0_statesGiftMultiplierText == null)
				throw new ViewVerificationException("Can not find field _column_0_statesGiftMultiplierText");
			_column_0_statesLoyaltyPointsText = _column_0_states.BfSearch<BitmapTextNode>("LoyaltyPointsText");
			if (_column_0_statesLoyaltyPointsText == null)
				throw new ViewVerificationException("Can not find field _column_0_statesLoyaltyPointsText");
			_closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
			if (_closeBtn == null)
				throw new ViewVerificationException("Can not find field _closeBtn");
			
			_closeTipBtn_1.Clicked += OnCloseTipBtn_1Clicked;
			_closeTipBtn_2.Clicked += OnCloseTipBtn_2Clicked;
			_prevBtn.Clicked += OnPrevBtnClicked;
			_nextBtn.Clicked += OnNextBtnClicked;
			_earlyAccessBtn.Clicked += OnEarlyAccessBtnClicked;
			_loyaltyPointsBtn.Clicked += OnLoyaltyPointsBtnClicked;
			_giftMultiplierBtn.Clicked += OnGiftMultiplierBtnClicked;
			_bonusWheelBtn.Clicked += OnBonusWheelBtnClicked;
			_prizeMultiplierBtn.Clicked += OnPrizeMultiplierBtnClicked;
			_extraCoinsBtn.Clicked += OnExtraCoinsBtnClicked;
			_friendsRewardBtn.Clicked += OnFriendsRewardBtnClicked;
			_treasureVaultBtn.Clicked += OnTreasureVaultBtnClicked;
			_specialEventsBtn.Clicked += OnSpecialEventsBtnClicked;
			_personalHostBtn.Clicked += OnPersonalHostBtnClicked;
			_faqBtn.Clicked += OnfaqBtnClicked;
			_levelUpBtn.Clicked += OnLevelUpBtnClicked;
			_closeBtn.Clicked += OnCloseBtnClicked;
		}


		/// <summary>
		/// Each button handler below follows the same pattern: log the click at Info, then call the
		/// matching delegate if one is set. They are protected virtual so a subclass can override
		/// them to react to clicks; an override that skips base loses the log line and the delegate
		/// call.
		/// </summary>
		protected virtual void OnCloseTipBtn_1Clicked()
		{
			Log.Info("CloseTipBtn_1Clicked");
			
			// The null check means a click with nothing assigned is only logged, with no
			// NullReferenceException.
			if (CloseTipBtn_1Clicked != null)
				CloseTipBtn_1Clicked();
		}

		/// <summary>
		/// Handles the second tooltip close button separately from the first, so each can be given
		/// its own reaction.
		/// </summary>
		protected virtual void OnCloseTipBtn_2Clicked()
		{
			Log.Info("CloseTipBtn_2Clicked");
			
			if (CloseTipBtn_2Clicked != null)
				CloseTipBtn_2Clicked();
		}

		/// <summary>
		/// Prev and next handlers only report the click; no column or page state is changed in this
		/// class.
		/// </summary>
		protected virtual void OnPrevBtnClicked()
		{
			Log.Info("PrevBtnClicked");
			
			if (PrevBtnClicked != null)
				PrevBtnClicked();
		}

		protected virtual void OnNextBtnClicked()
		{
			Log.Info("NextBtnClicked");
			
			if (NextBtnClicked != null)
				NextBtnClicked();
		}

		/// <summary>
		/// Benefit button handlers from here to OnLevelUpBtnClicked raise one delegate per button;
		/// none of them touches the column text fields.
		/// </summary>
		protected virtual void OnEarlyAccessBtnClicked()
		{
			Log.Info("EarlyAccessBtnClicked");
			
			if (EarlyAccessBtnClicked != null)
				EarlyAccessBtnClicked();
		}

		protected virtual void OnLoyaltyPointsBtnClicked()
		{
			Log.Info("LoyaltyPointsBtnClicked");
			
			if (LoyaltyPointsBtnClicked != null)
				LoyaltyPointsBtnClicked();
		}

		protected virtual void OnGiftMultiplierBtnClicked()
		{
			Log.Info("GiftMultiplierBtnClicked");
			
			if (GiftMultiplierBtnClicked != null)
				GiftMultiplierBtnClicked();
		}

		protected virtual void OnBonusWheelBtnClicked()
		{
			Log.Info("BonusWheelBtnClicked");
			
			if (BonusWheelBtnClicked != null)
				BonusWheelBtnClicked();
		}

		protected virtual void OnPrizeMultiplierBtnClicked()
		{
			Log.Info("PrizeMultiplierBtnClicked");
			
			if (PrizeMultiplierBtnClicked != null)
				PrizeMultiplierBtnClicked();
		}

		protected virtual void OnExtraCoinsBtnClicked()
		{
			Log.Info("ExtraCoinsBtnClicked");
			
			if (ExtraCoinsBtnClicked != null)
				ExtraCoinsBtnClicked();
		}

		protected virtual void OnFriendsRewardBtnClicked()
		{
			Log.Info("FriendsRewardBtnClicked");
			
			if (FriendsRewardBtnClicked != null)
				FriendsRewardBtnClicked();
		}

		protected virtual void OnTreasureVaultBtnClicked()
		{
			Log.Info("TreasureVaultBtnClicked");
			
			if (TreasureVaultBtnClicked != null)
				TreasureVaultBtnClicked();
		}

		protected virtual void OnSpecialEventsBtnClicked()
		{
			Log.Info("SpecialEventsBtnClicked");
			
			if (SpecialEventsBtnClicked != null)
				SpecialEventsBtnClicked();
		}

		protected virtual void OnPersonalHostBtnClicked()
		{
			Log.Info("PersonalHostBtnClicked");
			
			if (PersonalHostBtnClicked != null)
				PersonalHostBtnClicked();
		}

		/// <summary>
		/// Keeps the lower-case spelling of the button name in the handler, delegate and log text.
		/// </summary>
		protected virtual void OnfaqBtnClicked()
		{
			Log.Info("faqBtnClicked");
			
			if (faqBtnClicked != null)
				faqBtnClicked();
		}

		/// <summary>
		/// The last benefit button handler, with the same log-then-invoke pattern.
		/// </summary>
		protected virtual void OnLevelUpBtnClicked()
		{
			Log.Info("LevelUpBtnClicked");
			
			if (LevelUpBtnClicked != null)
				LevelUpBtnClicked();
		}

		/// <summary>
		/// Raises the public CloseBtnClicked event, so subscribers from outside the class are
		/// notified after the Info log.
		/// </summary>
		protected virtual void OnCloseBtnClicked()
		{
			Log.Info("CloseBtnClicked");
			
			// With no subscribers the close click is only logged.
			if (CloseBtnClicked != null)
				CloseBtnClicked();
		}
		

		/// <summary>
		/// Detaches all seventeen click handlers, then calls base.Dispose; this runs whatever the
		/// value of disposing.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Logged at Trace before any handler is removed.
			Log.Trace("Dispose");
			
			// Each button field is checked for null first, so Dispose does not throw for a field
			// that was never assigned.
			if (_closeTipBtn_1 != null)
				_closeTipBtn_1.Clicked -= OnCloseTipBtn_1Clicked;
			// Same guard for the second tooltip close button.
			if (_closeTipBtn_2 != null)
				_closeTipBtn_2.Clicked -= OnCloseTipBtn_2Clicked;
			// Prev and next handlers are removed the same way.
			if (_prevBtn != null)
				_prevBtn.Clicked -= OnPrevBtnClicked;
			if (_nextBtn != null)
				_nextBtn.Clicked -= OnNextBtnClicked;
			// The twelve benefit buttons are detached in the same order they were attached.
			if (_earlyAccessBtn != null)
				_earlyAccessBtn.Clicked -= OnEarlyAccessBtnClicked;
			if (_loyaltyPointsBtn != null)
				_loyaltyPointsBtn.Clicked -= OnLoyaltyPointsBtnClicked;
			if (_giftMultiplierBtn != null)
				_giftMultiplierBtn.Clicked -= OnGiftMultiplierBtnClicked;
			if (_bonusWheelBtn != null)
				_bonusWheelBtn.Clicked -= OnBonusWheelBtnClicked;
			if (_prizeMultiplierBtn != null)
				_prizeMultiplierBtn.Clicked -= OnPrizeMultiplierBtnClicked;
			if (_extraCoinsBtn != null)
				_extraCoinsBtn.Clicked -= OnExtraCoinsBtnClicked;
			if (_friendsRewardBtn != null)
				_friendsRewardBtn.Clicked -= OnFriendsRewardBtnClicked;
			if (_treasureVaultBtn != null)
				_treasureVaultBtn.Clicked -= OnTreasureVaultBtnClicked;
			if (_specialEventsBtn != null)
				_specialEventsBtn.Clicked -= OnSpecialEventsBtnClicked;
			if (_personalHostBtn != null)
				_personalHostBtn.Clicked -= OnPersonalHostBtnClicked;
			// The handler is removed under the same lower-case name it was added with.
			if (_faqBtn != null)
				_faqBtn.Clicked -= OnfaqBtnClicked;
			if (_levelUpBtn != null)
				_levelUpBtn.Clicked -= OnLevelUpBtnClicked;
			// The close button is detached last, matching the order of attachment.
			if (_closeBtn != null)
				_closeBtn.Clicked -= OnCloseBtnClicked;

			// Base disposal runs only after every handler is removed, so the buttons no longer
			// reference this view when the base teardown runs.
			base.Dispose(disposing);
		}
	}
}
