/*
 * One bonus-round paytable entry: type, integer value, double total value, position index and any
 * extra gains.
 */
using System.Collections.Generic;
using Solrivex.Features.Bonus;

namespace ReelEngine.NetAPI
{
    public class PaytableItem : IRoundPaytableItem
    {
        public string type { get; set; }

        public int value { get; set; }

        public double totalValue { get; set; }

        public int index { get; set; }

        public List<IExtraGain> extraValues { get; set; }
    }
}
