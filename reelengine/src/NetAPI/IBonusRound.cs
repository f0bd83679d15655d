/*
 * One bonus round: buttons split into selected, not selected and server-selected, its paytable,
 * type and number, and attempts allowed and used.
 */
using System.Collections.Generic;

namespace ReelEngine.NetAPI
{
    public interface IBonusRound
    {
        List<IRoundButton> notSelectedButtons { get; set; }
        List<IRoundButton> selectedButtons { get; set; }
        List<IRoundButton> serverSelectedButtons { get; set; }
        List<IRoundPaytableItem> paytable { get; set; }
        string roundType { get; set; }
        int roundNumber { get; set; }
        int attemps { get; set; }
        int attempsUsed { get; set; }
    }
}
