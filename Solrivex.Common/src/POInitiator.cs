/*
 * Lists what opened a PO, either a popup or a sale button, with lowercase Description strings.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Common {
    public enum POInitiator {
        [Description("popup")] Popup,
        [Description("sale_button")] SaleButton,
    }
}
