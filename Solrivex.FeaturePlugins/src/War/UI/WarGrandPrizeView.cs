/*
 * View for the grand-prize popup that exposes the sharing checkbox state and shows that checkbox
 * with a given default.
 */
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.War.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.War.UI
{
    public class WarGrandPrizeView : WarPopupsPopupGrandPrizeViewBase
    {
        
        private readonly IClientProperties _clientProperties;

        public WarGrandPrizeView(Node root,
            IClientProperties clientProperties) : base(root)
        {
            _clientProperties = clientProperties;
        }

        /// <summary>
        /// Reads the checkbox's Down flag, the same flag the controller checks before sharing.
        /// </summary>
        public bool SharingChecked => ShareChb.Down;

        public void ShowSharingCheckbox(bool sharingDefault)
        {
            // On the game context, sends the "up" event to the checkbox node and then sets Down to
            // the default.
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                ShareChb.SendEvent("up");
                ShareChb.Down = sharingDefault;
            });
        }
    }
}
