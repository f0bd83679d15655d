/*
 * One paytable entry of a bonus round: type, value, total value, index and extra gains.
 */
using System.Collections.Generic;

namespace ReelEngine.NetAPI
{
    public interface IRoundPaytableItem
    {
        string type { get; set; }
        int value { get; set; }
        double totalValue { get; set; }
        int index { get; set; }
        List<IExtraGain> extraValues { get; set; }
    }
}
