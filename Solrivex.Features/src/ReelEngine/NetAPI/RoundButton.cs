/*
 * One bonus-round button: type, integer and double total values, view string, routing index,
 * position index and extra gains.
 */
using System.Collections.Generic;
using Solrivex.Features.Bonus;

namespace ReelEngine.NetAPI
{
    public class RoundButton : IRoundButton
    {
        public string type { get; set; }

        public int value { get; set; }

        public double totalValue { get; set; }

        public string view { get; set; }

        public int routingIndex { get; set; }

        public int index { get; set; }

        public List<IExtraGain> extraValues { get; set; }
    }
}
