/*
 * Shows the footer's bet amount and its label, switching the label's state between total, max,
 * xtreme, extra-bet and free-spin modes. The extra-bet panel, its info button and the overall-bet
 * text exist only when an "ExtraBetPanel" node is found, and every method that touches them checks
 * ExtraBetPanel first. Free-spin mode reuses TotalBetText for a spin count. DisableFreeSpinsMode
 * then restores the label state and the bet amount. The virtual members let derived views change
 * how each mode is shown.
 */
using System;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Common.Footer.Views
{
    public class TotalBetView : BaseSlotView<TotalBetController>
    {
        /// <summary>
        /// Starts with an empty delegate, so the info button's lambda can raise it with no
        /// subscribers.
        /// </summary>
        public event Action ExtraBetInfoClicked = () => {};

        protected readonly IOrientationConfiguration _orientationConfiguration;

        protected readonly Node BetLabel;
        protected readonly Node ExtraBetPanel;
        protected readonly ButtonNode ExtraBetInfo;
        protected readonly BitmapTextNode TotalBetText;
        protected readonly BitmapTextNode BetMultiplierText;
        protected readonly BitmapTextNode OverallBetText;

        /// <summary>
        /// Count passed to FormatIntValueShortDown when the layout is portrait.
        /// </summary>
        private static int _abbreviationMaxCount => 9;

        public TotalBetView(Node parent, IOrientationConfiguration orientationConfiguration) : base(parent)
        {
            _orientationConfiguration = orientationConfiguration;

            TotalBetText = parent.FindById<BitmapTextNode>("ValueBetText");
            BetMultiplierText = parent.FindById<BitmapTextNode>("MultiplierText");

            BetLabel = parent.FindById("totalbet_txt");
            ExtraBetPanel = parent.FindById("ExtraBetPanel");
            // ExtraBetInfo and OverallBetText are assigned only inside this block, so they are
            // null whenever ExtraBetPanel is null; later methods guard on ExtraBetPanel rather
            // than on them.
            if (ExtraBetPanel != null)
            {
                ExtraBetInfo = parent.FindById<ButtonNode>("InfoBtn");
                ExtraBetInfo.Clicked += () => ExtraBetInfoClicked();

                // OverallBetText is looked up under BetLabel, not under the parent node.
                OverallBetText = BetLabel.FindById<BitmapTextNode>("ValueOverallBetText");
            }
        }

        public virtual void SetTotalBetState(bool isMaxBet, bool isXtremeBet)
        {
            // Max bet takes priority when both flags are set: (true, true) sends "max_bet",
            // (false, true) sends "xtreme_bet" and (false, false) sends "total_bet".
            BetLabel.SendEventIfNeeded(
                isMaxBet ? "max_bet" :
                isXtremeBet ? "xtreme_bet" :
                "total_bet"
            );
        }
        
        /// <summary>
        /// Hides the extra-bet parts, clears the amount text and moves the label to the state named
        /// by freeSpinsName.
        /// </summary>
        public virtual void SetTotalBetFreeSpinsState(bool isMaxBet, bool extremeBet, long totalBet, BetCalculationType betCalculationType, string freeSpinsName = "free_spins")
        {
            if (ExtraBetPanel != null)
            {
                ExtraBetPanel.SendEventIfNeeded("extraBetHide");
                ExtraBetInfo.SendEventIfNeeded("hide");
            }

            TotalBetText.Text = "";
            BetLabel.StateMachine.SendEvent(new ParamEvent<string>(freeSpinsName));
        }

        public virtual void SetTotalBet(long totalBet)
        {
            // Portrait uses the shortened form limited by _abbreviationMaxCount; landscape uses
            // NumberFormatter.Format with 2.
            TotalBetText.Text = _orientationConfiguration.IsPortrait
                ? NumberFormatter.FormatIntValueShortDown(totalBet, _abbreviationMaxCount, false)
                : NumberFormatter.Format(totalBet, 2);
        }

        public void HideExtraBet()
        {
            if (ExtraBetPanel != null)
            {
                ExtraBetPanel.SendEventIfNeeded("extraBetHide");
                ExtraBetInfo.SendEventIfNeeded("hide");
            }
        }

        public void ShowExtraBet()
        {
            if (ExtraBetPanel != null)
            {
                ExtraBetPanel.SendEventIfNeeded("extraBetShow");
                BetLabel.SendEventIfNeeded("extraBet");
                ExtraBetInfo.SendEventIfNeeded("up");
            }
        }

        /// <summary>
        /// With the panel, effectiveBet goes to the main text and bet to the overall text; with bet
        /// 200 and effectiveBet 150, the main text shows the formatted 150. Without the panel, the
        /// main text shows bet and effectiveBet is not shown.
        /// </summary>
        public void SetExtraBet(double bet, double effectiveBet)
        {
            if (ExtraBetPanel != null)
            {
                TotalBetText.Text = NumberFormatter.Format(effectiveBet, 2);
                OverallBetText.Text = NumberFormatter.Format(bet, 2);
            }
            else
            {
                TotalBetText.Text = NumberFormatter.Format(bet, 2);
            }
        }

        public void EnableExtraBetPanelAlpha()
        {
            // Acts only while the panel's "extraBetShow" state is active, so calling it while the
            // panel is hidden changes nothing.
            if (ExtraBetPanel != null && ExtraBetPanel.StateMachine.AnyActiveState("extraBetShow"))
            {
                ExtraBetInfo.SendEventIfNeeded("dis");
                BetLabel.SendEventIfNeeded("extraBetAlpha");
                ExtraBetPanel.SendEventIfNeeded("extraBetShowAlpha");
            }
        }

        public void SetBetMultiplier(int multiplier)
        {
            // The multiplier text node is optional, and the value is dropped when it is absent.
            if (BetMultiplierText != null)
            {
                BetMultiplierText.Text = NumberFormatter.Format(multiplier, 2);
            }
        }

        /// <summary>
        /// Does nothing here; derived views override it to show respins.
        /// </summary>
        public virtual void SetRespinsMode(bool isMaxBet, bool extremeBet, long totalBet, BetCalculationType betCalculationType)
        {
        }

        public virtual void SetFreeSpinsMode(long fsCount, long totalFsCount, bool isMaxBet, bool extremeBet, long totalBet, BetCalculationType betCalculationType, string freeSpinsName = "free_spins", bool isNeedAllFsCount = true)
        {
            if (ExtraBetPanel != null)
            {
                ExtraBetPanel.SendEventIfNeeded("extraBetHide");
                ExtraBetInfo.SendEventIfNeeded("hide");
            }

            // With fsCount 3 and totalFsCount 10 the text reads "3/10", or just "3" when
            // isNeedAllFsCount is false.
            TotalBetText.Text = isNeedAllFsCount
                ? fsCount.ToString() + "/" + totalFsCount
                : fsCount.ToString();
            BetLabel.StateMachine.SendEvent(new ParamEvent<string>(freeSpinsName));
        }

        /// <summary>
        /// Restores the label state before the amount, replacing the spin-count text left by
        /// SetFreeSpinsMode.
        /// </summary>
        public virtual void DisableFreeSpinsMode(long totalBet, bool isMaxBet, bool isXtremeBet)
        {
            SetTotalBetState(isMaxBet, isXtremeBet);
            SetTotalBet(totalBet);
        }
    }
}
