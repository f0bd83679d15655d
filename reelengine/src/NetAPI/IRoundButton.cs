/*
 * One selectable bonus button: type, value and total value, index, view name, routing index and
 * extra gains.
 */
using System.Collections.Generic;

namespace ReelEngine.NetAPI
{
    public interface IRoundButton
    {
        string type { get; set; }
        int value { get; set; }
        double totalValue { get; set; }
        int index { get; set; }
        string view { get; set; }
        int routingIndex { get; set; }
        List<IExtraGain> extraValues { get; set; }
    }
}
