/*
 * Returns the tooltip object for the footer's bet gauge.
 */
namespace Solrivex.Machines.Slots.Common.Footer.Controllers {
    public interface IBetGaugeProvider {
        BetGaugeTooltip GetGaugeTooltip();
    }
}
