/*
 * A type string and a double value, listed as extra values on buttons and paytable items.
 */
using Solrivex.Features.Bonus;

namespace ReelEngine.NetAPI
{
    public class ExtraGain : IExtraGain
    {
        public string type { get; set; }

        public double value { get; set; }
    }
}
