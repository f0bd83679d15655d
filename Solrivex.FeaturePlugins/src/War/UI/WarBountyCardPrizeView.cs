/*
 * View of the War bounty prize popup. It builds on the surprize popup base over a scene Node and
 * keeps the client properties passed to it.
 */
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.War.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.War.UI
{
    public class WarBountyCardPrizeView : WarPopupsPopupSurprizeViewBase
    {
        private readonly IClientProperties _clientProperties;

        public WarBountyCardPrizeView(Node root, IClientProperties clientProperties) : base(root)
        {
            _clientProperties = clientProperties;
        }

        public void ShowSharingCheckbox(bool sharingDefault)
        {
        }
    }
}
