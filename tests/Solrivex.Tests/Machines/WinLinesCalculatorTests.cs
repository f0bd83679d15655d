/*
 * Checks how WinLinesCalculator prices one win line against a session: the line bet times the
 * symbol's gain for the line's icon count, added to the win passed in.
 */
using System.Collections.Generic;
using Pulse;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.Cheat.Calculators.WinLineCalculator;
using Solrivex.Machines.Slots.Common;
using Xunit;

namespace Solrivex.Tests.Machines
{
    public class WinLinesCalculatorTests
    {
        // 20 lines at bet 2 and multiplier 1: a total bet of 40, so 2 a line.
        private static SlotSession Session()
        {
            // Symbol 3 pays 0, 5 and 10 for one, two and three icons. Bet 2 over 20 lines at
            // multiplier 1 gives a line bet of 2.
            var info = new SlotMachineInfo
            {
                Bets = new List<InternalBet> { new InternalBet { Bet = 1 }, new InternalBet { Bet = 2 } },
                Lines = new List<int> { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20 },
                MaxLines = 20,
                BetMultiplier = 1,
                DefaultBet = 2,
                Symbols = new List<Symbol> { new Symbol { Id = 3, Gains = new List<int> { 0, 5, 10 } } }
            };
            return new SlotSession(info, new ServiceContainer(), "42");
        }

        [Fact]
        public void ALinePaysTheLineBetTimesTheGainForItsIconCountClampedToTheLastGain()
        {
            var calculator = new WinLinesCalculator();
            var session = Session();

            // Three icons pick the third gain, 10, so the line pays 2 times 10 = 20, which is
            // added to the 7 passed in for 27.
            Assert.Equal(7 + 2 * 10, calculator.CalculateWinLine(7, session, new Line { SymbolId = 3, IconsIndexes = new List<int> { 0, 1, 2 } }));
            // Two icons pick the gain of 5, giving 2 times 5 = 10 with nothing added.
            Assert.Equal(2 * 5, calculator.CalculateWinLine(0, session, new Line { SymbolId = 3, IconsIndexes = new List<int> { 0, 1 } }));
            // Five icons run past the three gains and take the last one, 10, so the line pays 20.
            Assert.Equal(2 * 10, calculator.CalculateWinLine(0, session, new Line { SymbolId = 3, IconsIndexes = new List<int> { 0, 1, 2, 3, 4 } }));
        }

        [Fact]
        public void ALineOfAnUnknownSymbolPaysNothingAndDropsTheWinSoFar()
        {
            // Symbol 9 is not among the session's symbols, so the result is 0 and the 7 passed in
            // is lost too.
            Assert.Equal(0, new WinLinesCalculator().CalculateWinLine(7, Session(), new Line { SymbolId = 9, IconsIndexes = new List<int> { 0, 1, 2 } }));
        }
    }
}
