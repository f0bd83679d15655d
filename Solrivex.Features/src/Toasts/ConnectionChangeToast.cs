/*
 * Shows a network-switch toast chosen by connection type and hides it through one shared hide
 * call. Any other connection toast qualifies for displacement.
 */
using Solrivex.Common;
using Solrivex.Shared;

namespace Solrivex.Features.Toasts
{
    public class ConnectionChangeToast : TemporaryToast, IDisplaceSupport
    {
        private readonly ConnectionType _connectionType;

        public ConnectionChangeToast(ConnectionType connectionType)
        {
            _connectionType = connectionType;
        }
        
        protected override void ShowToast(ToastsView view)
        {
            // Connection types outside these three cases show nothing, but the base lifecycle
            // still waits and then hides.
            switch (_connectionType)
            {
                case ConnectionType.Mobile:
                    view.ToastNetworkSwitch_3g();
                    break;
                case ConnectionType.WiFi:
                    view.ToastNetworkSwitch_wifi();
                    break;
                case ConnectionType.Unknown:
                    view.ToastNetworkSwitch_no_connection();
                    break;
            }
        }

        protected override int GetDelay(ToastConfig config)
        {
            // A lost connection stays up for 5000 ms; other types use the base delay, which is
            // 2000 ms from ToastConfig.
            if (_connectionType == ConnectionType.Unknown) return 5000;
            return base.GetDelay(config);
        }

        protected override void HideToast(ToastsView view)
        {
            view.ToastNetworkSwitch_hide();
        }

        public bool CanBeDisplaced(IDisplaceSupport toast)
        {
            // Any connection toast qualifies, whatever its connection type.
            return toast is ConnectionChangeToast;
        }
    }
}
