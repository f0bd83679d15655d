/*
 * Keeps a bet together with its scene node and slot session. Each time Bet is assigned, it redraws
 * the scene's "bet_txt" label with the total bet across all lines. Update does nothing.
 */
using System;

using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common;

using Pulse.Scene;

using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;


namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game119
{
    public class BetEntity
    {
        private InternalBet _bet;
        private SlotSession _slotSession;

        public Node Scene;

        public InternalBet Bet
        {
            get { return _bet; }
            set
            {
                _bet = value;
                // The label shows the per-line bet times the machine's line count. For example, a
                // bet of 5 on 20 lines passes 100 to the formatter.
                Scene.FindById<BitmapTextNode>("bet_txt").Text = NumberFormatter.Format(value.Bet * _slotSession.MachinesInfo.Lines.Count, 2);
            }
        }

        public BetEntity(InternalBet bet, Node scene, SlotSession slotSession)
        {
            // The field is set directly, so the label is not refreshed until Bet is next assigned.
            _bet = bet;
            Scene = scene;
            _slotSession = slotSession;
        }

        public void Update()
        {
        }
    }
}
