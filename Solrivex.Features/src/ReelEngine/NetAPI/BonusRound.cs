/*
 * Settable state of one bonus round: buttons split into not selected, selected and server-selected
 * lists, the round's paytable, its type and number, and attempts allowed and used.
 */
using System.Collections.Generic;

namespace ReelEngine.NetAPI
{
    public class BonusRound : IBonusRound
    {
        public List<IRoundButton> notSelectedButtons { get; set; }

        public List<IRoundButton> selectedButtons { get; set; }

        public List<IRoundButton> serverSelectedButtons { get; set; }

        public List<IRoundPaytableItem> paytable { get; set; }

        public string roundType { get; set; }

        public int roundNumber { get; set; }

        public int attemps { get; set; }

        public int attempsUsed { get; set; }

    }

}
