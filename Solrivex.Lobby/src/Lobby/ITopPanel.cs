/*
 * Declares two lobby top-panel contracts over Pulse scene types. ITopPanelView exposes scene
 * nodes, text fields and click events, plus methods that switch named scene states, most of them
 * with a marshal-flag Sync form. ITopPanel is a separate contract that adds back handling and
 * level-up notification. It repeats several view members: PiggyBankBtn, InviteModeBtn, the
 * piggy-bank and tutorial click events, PiggyBankBtn_tooltip_hide, and an Info show/hide pair
 * without the marshal flag. Neither interface extends the other.
 */
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Pulse.Scene;
using System;

namespace Solrivex.Lobby.Lobby
{
	/// <summary>
	/// Members follow the node and state names of the top panel scene. Method names are scene state
	/// names and are kept exactly as written.
	/// </summary>
	public interface ITopPanelView
	{
		/// <summary>
		/// The Info node's states are switched by Info_show_info_Sync and Info_hide_info_Sync.
		/// </summary>
		Node Info { get; }
		Node PiggyBankTouch { get; }
		ButtonNode ProgressBarBtn { get; }
		Pulse.Game Game { get; }

		/// <summary>
		/// IsDisposed and IsInitialized are exposed as plain flags; the interface itself enforces
		/// no call order around them.
		/// </summary>
		bool IsDisposed { get; }

		BitmapTextNode NumberXpBoosters { get; }
		Node XpBadge { get; }

		// Progress
		ProgressBarNode ProgressBar { get; }
		BitmapTextNode LevelPercent { get; }
		ProgressBarNode ProgressBarBooster { get; }
		BitmapTextNode Coins { get; }
		BitmapTextNode Skill { get; }

		// Timer
		BitmapTextNode TimerText { get; }

		ButtonNode InviteModeBtn { get; }
		bool IsInitialized { get; }
		Node ProgressBarlight { get; }
		Node ProgressBarBoosterlight { get; }
		BitmapTextNode XpToLevelText { get; }
		BitmapTextNode LevelupBonus { get; }
		BitmapTextNode LoyaltyPoints { get; }
		Node Cointop { get; }
		Node TopPanelMode { get; }
		BitmapTextNode MoreCoinsText { get; }
		ButtonNode PiggyBankBtn { get; }
		BitmapTextNode LevelLockText { get; }
		BitmapTextNode XpBoosterTimerTxt { get; }
		Node LevelStructureController { get; }
		Node DealTextStates { get; }


		event Action CloseBtnClicked;
		event Action PiggyBankBtnClicked;
		event Action TutorialBtnClicked;

		/// <summary>
		/// Sets the notification badge from the count and the given maximum.
		/// </summary>
		void SetNumberNotifications(int count, int maxCount);
		/// <summary>
		/// Unlike SetNumberNotifications, this takes only a count and no maximum.
		/// </summary>
		void ShowInboxNotification(int count);

		/// <summary>
		/// The show state has no plain hide counterpart; hiding goes through
		/// XpBlastTooltip_hide_anim.
		/// </summary>
		void XpBlastTooltip_show();

		void XpBlastTooltip_hide_anim();

		/// <summary>
		/// The Sync methods take a marshal flag that defaults to true.
		/// </summary>
		void ProgressColor_booster_color_Sync(bool marshal = true);

		void ProgressColor_default_color_Sync(bool marshal = true);

		void xpBoostTimerController_xpBoostTimerController_show_Sync(bool marshal = true);

		void xpBoostTimerController_xpBoostTimerController_default_Sync(bool marshal = true);

		void Info_show_info_Sync(bool marshal = true);

		void Info_hide_info_Sync(bool marshal = true);

		void PiggyBankBtn_tooltip_hide();

		void BuyBtn_hide_PPBonus();
		void BuyBtn_up_sale_MGAP();

		void BuyBtn_up_sale();
		void BuyBtn_show_PPBonus();
		void BuyBtn_up_MGAP();

		void BuyBtn_up();
		void XPBoostBtn_uppromo();

		void XPBoostBtn_up();
		void PiggyBankBtn_ribon_hide_Sync(bool marshal = true);

		void PiggyBankBtn_full_show_Sync(bool marshal = true);

		void PiggyBankBtn_full_hide_Sync(bool marshal = true);

		void PiggyBankBtn_more_Sync(bool marshal = true);

		void PiggyBankBtn_sale_Sync(bool marshal = true);

		void PiggyBankBtn_piggy_rush_Sync(bool marshal = true);

		void PiggyBankBtn_rocket_Sync(bool marshal = true);

		void PiggyBankBtn_piggy_add_coin_Sync(bool marshal = true);

		void PiggyBankBtn_tooltip_tutorial();

		void PiggyBankBtn_lock_show_Sync(bool marshal = true);

		void PiggyBankBtn_lock_hide_Sync(bool marshal = true);

		void PiggyBankBtn_piggy_dis_Sync(bool marshal = true);

		void PiggyBankBtn_piggy_default_Sync(bool marshal = true);
		/// <summary>
		/// The inbox button has four up-state variants; nothing here says which one applies when.
		/// </summary>
		void InboxBtn_upBGFS();

		void InboxBtn_upFS();

		void InboxBtn_upBG();

		void InboxBtn_up();
	}

	/// <summary>
	/// Top panel; it also handles back navigation and level-up notifications.
	/// </summary>
	public interface ITopPanel : IBackHandler, ILevelUpNotificationView
	{
		Node Modes { get; }
		ButtonNode BuyBtn { get; }
		BitmapTextNode PiggyBankBalance { get; }
		ButtonNode CloseBtn { get; }
		ButtonNode PiggyBankBtn { get; }
		ButtonNode BuyPiggyBtn { get; }
		Node PiggyHolder { get; }
		Node InboxContentHolder { get; }
		ButtonNode InviteModeBtn { get; }
		BitmapTextNode PiggyTooltipMultiplierTxt { get; }
		Node XpTooltipHolder { get; }

		/// <summary>
		/// A class that implements both interfaces gets a single PiggyBankBtnClicked and
		/// TutorialBtnClicked event for both, unless it implements them explicitly.
		/// </summary>
		event Action PiggyBankBtnClicked;
		event Action BuyPiggyBtnClicked;
		event Action TutorialBtnClicked;
		/// <summary>
		/// Raised with the elapsed time on each update.
		/// </summary>
		event Action<TimeSpan> Updated;
		/// <summary>
		/// Inbox clicks are raised only on this interface; ITopPanelView has inbox state methods
		/// but no inbox click event.
		/// </summary>
		event Action InboxBtnClicked;
		event Action MenuBtnClicked;
		event Action BuyBtnClicked;
		event Action balanceBtnClicked;
		event Action OfferBtnClicked;
		event Action XPBoostBtnClicked;
		event Action backHHRBtnClicked;
		event Action BackBtnClicked;
		event Action InviteModeBtnClicked;

		void star_defaultXPOff();
		void btnTxtStates_btn_sale();

		void btnTxtStates_btn_buy();

		void InboxTooltip_show();

		/// <summary>
		/// Modes_disabled and Modes_default switch the state of the Modes node.
		/// </summary>
		void Modes_disabled();

		void Modes_default();
		void PiggyBankBtn_piggy_dis();

		void star_anim();
		void star_animXPOff();

		/// <summary>
		/// The numbered tooltip states share the single PiggyBankBtn_tooltip_hide.
		/// </summary>
		void PiggyBankBtn_tooltip_0();

		void PiggyBankBtn_tooltip_1();

		void PiggyBankBtn_tooltip_2();

		void PiggyBankBtn_tooltip_hide();

		void PiggyBankBtn_tooltip_break_now_hide();

		void PiggyBankBtn_tooltip_break_now_show();

		void levelStructure_levelStructure_skill_progress();

		void levelStructure_levelStructure_skill();

		/// <summary>
		/// Invite button enabling goes through this explicit pair rather than through a flag.
		/// </summary>
		void DisableInviteBtn();

		void EnableInviteBtn();

		/// <summary>
		/// One call turns the booster animation on or off.
		/// </summary>
		void SetExperienceBoosterAnim(bool active);
		void Info_show_info();

		void Info_hide_info();
	}
}
