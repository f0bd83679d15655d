/*
 * Shows an extra-bet info popup that writes a single bet amount and an overall bet amount, each
 * formatted to two decimals, into two text fields of its base view.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Util;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Machines
{
    public class ExtraBetInfoView : PopupsPopupsExtraBetInfoViewBase
    {
        public ExtraBetInfoView(Node root) : base(root)
        {
            
        }

        /// <summary>
        /// Receives values already multiplied by the line count by ShowExtraBetInfoOperation.
        /// </summary>
        public void SetBetValue(double bet)
        {
            this._valueBetText.Text = NumberFormatter.Format(bet, 2);
        }
        
        /// <summary>
        /// Fills the overall-bet text with the same two-decimal formatting as SetBetValue.
        /// </summary>
        public void SetOverallBetValue(double bet)
        {
            this._valueOverallBetText.Text = NumberFormatter.Format(bet, 2);
        }
    }
}
