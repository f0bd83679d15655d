/*
 * Wraps the base bonus request and rewrites the values in the round it returns before passing it
 * on. Each paytable item's value becomes a multiplier tier based on its total value measured in
 * bets. Each selected button gets a tier too, based on how far its total value exceeds the total
 * value of the paytable item with the same index, measured in bet times lines. The largest button
 * tier is then stored as the first selected button's routing index.
 */
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Machines.Bonus;
using ReelEngine.NetAPI;
using IRoundButton = ReelEngine.NetAPI.IRoundButton;
using IRoundPaytableItem = ReelEngine.NetAPI.IRoundPaytableItem;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game136
{
    class Game136BonusService : BonusService
    {
        public Game136BonusService(Pulse.ServiceContainer c, ISlotsApiService slotsApiService) : base(c,
            slotsApiService)
        {
        }

        public async override Task<IBonusResponse> Send(int selection, int roundIndex, string type)
        {
            var result = await base.Send(selection, roundIndex, type);
            if (result.currentRound.paytable != null)
            {
                foreach (IRoundPaytableItem roundPaytableItem in result.currentRound.paytable)
                {
                    // Example: totalValue 3 with bet 1 gives 3 bets, which falls in the middle
                    // tier, so the value becomes 10.
                    double winInBets = roundPaytableItem.totalValue / result.result.bet;
                    int baseMultiplier = 2;
                    int multiplier = 0;
                    // Tiers are base 2 times 3, 5 or 7: under 1 bet gives 6, 1 up to under 5 gives
                    // 10, and 5 or more gives 14.
                    if (winInBets < 1)
                    {
                        multiplier = 3 * baseMultiplier;
                    }
                    else if (winInBets < 5)
                    {
                        multiplier = 5 * baseMultiplier;
                    }
                    else
                    {
                        multiplier = 7 * baseMultiplier;
                    }

                    roundPaytableItem.value = multiplier;
                }
            }
            
            if (result.currentRound.selectedButtons != null && result.currentRound.paytable != null)
            {
                // Tracks the largest tier among the selected buttons, starting at 0.
                int maxDurationMultiplier = 0;
                for (int i = 0; i < result.currentRound.selectedButtons.Count; i++)
                {
                    IRoundButton roundPaytableItem = result.currentRound.selectedButtons[i];
                    // The button is paired with the paytable item that has the same index.
                    IRoundPaytableItem payTablebutton =
                        result.currentRound.paytable.Find(arg => arg.index == roundPaytableItem.index);
                    // Only the button's value above its paytable item counts, divided by bet times
                    // lines, so the tiers measure win per total bet.
                    double winInBets = (roundPaytableItem.totalValue - payTablebutton.totalValue) /
                                       (result.result.bet * result.result.lines);
                    int baseMultiplier = 2;
                    int multiplier = 0;
                    if (winInBets < 1)
                    {
                        multiplier = 3 * baseMultiplier;
                    }
                    else if (winInBets < 5)
                    {
                        multiplier = 5 * baseMultiplier;
                    }
                    else
                    {
                        multiplier = 7 * baseMultiplier;
                    }

                    if (multiplier > maxDurationMultiplier)
                        maxDurationMultiplier = multiplier;

                    roundPaytableItem.value = multiplier;
                }
                
                // Example: buttons with tiers 6 and 14 leave 14 here, whichever button is first.
                result.currentRound.selectedButtons.First().routingIndex = maxDurationMultiplier;
            }
            
            

            return result;
        }
    }
}
