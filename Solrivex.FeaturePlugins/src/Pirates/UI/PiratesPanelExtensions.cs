using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.Pirates.UI
{
    public static class PiratesPanelExtensions
    {
        /// <summary>
        /// Shows the cannonballs held; 99 and more show as "99+".
        /// </summary>
        public static void SetBalance(this IPiratesPanel panel, int cannonballs)
        {
            panel.CannonballTxt.Text = cannonballs < 99 ? NumberFormatter.Format(cannonballs) : "99+";
        }
    }
}
