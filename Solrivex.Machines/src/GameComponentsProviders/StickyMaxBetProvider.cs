/*
 * On each UpdateMaxBet event from SlotSession, the provider resets the bet to the maximum feature
 * bet while an xtreme bet is active, and to the ordinary maximum bet otherwise. The stub subclass
 * keeps the subscription but ignores the event.
 */
using Pulse;
using Solrivex.Machines.Slots.Common;
using System.Collections.Generic;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    class StubStickyMaxBetProvider : StickyMaxBetProvider
    {
        public StubStickyMaxBetProvider(ServiceContainer c) : base(c)
        {
        }

        protected override void UpdateMaxBet(List<InternalBet> bets)
        {
            
        }
    }
    
    class StickyMaxBetProvider
    {
        private SlotSession _slotSession;

        public StickyMaxBetProvider(ServiceContainer c)
        {
            _slotSession = c.GetService<SlotSession>();
            _slotSession.UpdateMaxBet += UpdateMaxBet;
        }

        protected virtual void UpdateMaxBet(List<InternalBet> bets)
        {
            // Both calls pass false, and the bet list carried by the event is never read.
            if (_slotSession.IsXtremeBetNow)
            {
                _slotSession.SetMaxFeatureBet(false);
            }
            else
            {
                _slotSession.SetMaxBet(false);
            }
        }
    }
}
