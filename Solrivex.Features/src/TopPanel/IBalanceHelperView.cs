/*
 * An internal view for the balance helper with mode and coin nodes, the coins text, a settable
 * draw order and a call that hides the balance control mode.
 */
using Pulse.Scene;

namespace Solrivex.Features.TopPanel
{
    internal interface IBalanceHelperView
    {
        Node Modes { get; }

        Node   Cointop { get; }
        BitmapTextNode Coins   { get; }

        int DrawOrder { get; set; }

        void Modes_balanceControlloer_hide();
    }
}
