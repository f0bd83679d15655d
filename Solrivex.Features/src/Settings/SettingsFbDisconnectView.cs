/*
 * Hosts the disconnect confirmation popup's scene root, adding no members of its own.
 */
using Solrivex.BaseViews.Popups;
using Pulse.Scene;

namespace Solrivex.Features.Settings
{
    public class SettingsFbDisconnectView : PopupsProfileDisconnectViewBase
    {
        public SettingsFbDisconnectView(Node root) : base(root)
        {
        }
    }
}
