/*
 * Upgrade popup view that, after base initialization, calls Root_newVersion and hides the close
 * button.
 */
using Solrivex.BaseViews.Popups;
using Pulse.Scene;

namespace Solrivex.Features.Login.UI
{
    public class ForcedUpgradeView : PopupsPopupsUpgradePopupViewBase
    {
        public ForcedUpgradeView(Node root) : base(root) { }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            Root_newVersion();
            _closeBtn.Hidden = true;
        }
    }
}
