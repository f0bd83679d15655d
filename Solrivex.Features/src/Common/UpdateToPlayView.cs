/*
 * Reuses the upgrade popup view base and, after base initialization, calls its Root_newGame.
 */
using Solrivex.BaseViews.Popups;
using Pulse.Scene;

namespace Solrivex.Features.Common
{
    public class UpdateToPlayView : PopupsPopupsUpgradePopupViewBase
    {
        public UpdateToPlayView(Node root) : base(root)
        {
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            Root_newGame();
        }
    }
}
