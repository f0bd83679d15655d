using System.Collections.Generic;
using System.Threading.Tasks;
using Pulse.Scene;

namespace Solrivex.Features.Common
{
	/// <summary>
	/// Default is the fallback. New is shown once and Promo for a limited time.
	/// </summary>
	public enum ParlaysButtonMode
	{
		/// <summary>
		/// Displays New icon that should be shown once
		/// </summary>
		New,
		/// <summary>
		/// Displays Promo icon that should be shown for limited time
		/// </summary>
		Promo,
		/// <summary>
		/// Displays Regular icon that should be shown by default
		/// </summary>
		Default
	}

	/// <summary>
	/// Provides API to manipulate Top Buttons
	/// </summary>
	public interface ITopButtonsController
	{
		/// <summary>
		/// Puts top buttons into screen mode.
		/// </summary>
		void ScreenMode(string postfix = "");

		/// <summary>
		/// Puts top buttons into higroller screen mode.
		/// </summary>
		/// <param name="postfix">state custom name postfix</param>
		void HighrollerScreenMode(string postfix = "");

		/// <summary>
		/// Puts top buttons into regular mode.
		/// </summary>
		void RegularMode(bool shouldShowIntercom = false);

		/// <summary>
		/// Refreshes offer button if one is displayed.
		/// </summary>
		void RefreshOfferButton();

		/// <summary>
		/// Is it high roller room mode?
		/// </summary>
		bool IsHighRollerRoom { get; }

		/// <summary>
		/// Displays Parlays button in specified <paramref name = "mode" />
		/// </summary>
		void DisplayParlaysButton(ParlaysButtonMode mode);

		/// <summary>
		/// Hides Parlays button
		/// </summary>
		void HideParlaysButton();

		/// <summary>
		/// Displays the piggy bank's new balance in a tooltip.
		/// </summary>
		void PiggyBankNewBalanceTooltip(double newBalance);
		void PiggyBankAlmostFullTooltip();
		void PiggyBankFullTooltip();
		void PiggyHideTooltip();
        /// <summary>
        /// Buttons that close the piggy toast, so callers can hook their clicks.
        /// </summary>
        List<ButtonNode> PiggyToastCloseButtons { get; }
        Node PiggyHolder { get; }
		void DisplayPiggyTutorial();
		void DisplayPiggyTutorialTooltip();
		/// <summary>
		/// Count is the number passed to the locked inbox state. UnlockInbox reverses the lock.
		/// </summary>
		void LockInbox(int count);
		void UnlockInbox();
		void DisplayInbox();
		void ResetXpTooltipActivator();
		Node XpTooltipHolder { get; }
		void DisplayXpBoosterTooltip();
        void DisplayPiggyInboxTooltip();
        /// <summary>
        /// Delay before the welcome free-spins package tooltip appears.
        /// </summary>
        void DisplayWelcomeFSPackageInboxTooltip(int delay);
        /// <summary>
        /// Nullable: null means the mode is not yet known. It is neither high roller nor regular.
        /// </summary>
        bool? IsHighRollerMode { get; }
		/// <summary>
		/// Shows the prepared custom tooltip triggered by custom implementation scripts.
		/// </summary>
		/// <param name="tooltipView">Custom tooltip</param>
		/// <param name="statesNodeName">Node for state switching.</param>
		/// <param name="showState">Node state to show.</param>
		/// <param name="hideState">Node state to hide.</param>
		Task ShowCustomInboxTooltip(Node tooltipView, string statesNodeName, string showState, string hideState);

		/// <summary>
		/// Indicates when buttons should handle user input
		/// </summary>
		bool Disabled { get; }
		/// <summary>
		/// Prepares the piggy bank button. The piggy tooltip methods rely on this setup.
		/// </summary>
		void SetupPiggyBank();

		/// <summary>
		/// Pairs with RegularMode(shouldShowIntercom), which can also show it.
		/// </summary>
		void ShowIntercom();
		void HideIntercom();
	}
}
