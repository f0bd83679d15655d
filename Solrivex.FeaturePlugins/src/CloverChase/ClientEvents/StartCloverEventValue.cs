/*
 * Lists start popup events; TryClose, carrying try_close, sits between Displayed and Closed.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.CloverChase.ClientEvents {
    public enum StartCloverEventValue {
        [Description("displayed")]
        Displayed,
        [Description("try_close")]
        TryClose,
        [Description("closed")]
        Closed
    }
}
