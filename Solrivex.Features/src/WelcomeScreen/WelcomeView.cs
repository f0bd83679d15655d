/*
 * Welcome gift popup view. It sets its Id, writes the bonus as text formatted by NumberFormatter,
 * and unloads its ContentManager after base disposal.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Util;
using Pulse.Scene;

namespace Solrivex.Features.WelcomeScreen
{
    public class WelcomeView : PopupsWelcomeGiftViewBase
    {
        public WelcomeView(Node root) : base(root)
        {
            Id = "WelcomeView";
        }

        public void SetWelcomeBonus(double balance)
        {
            _coinsText.Text = NumberFormatter.Format(balance, 2);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            ContentManager.UnLoad();
        }
    }
}
