using System.Collections.Generic;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots;
using Xunit;

namespace Solrivex.Tests.Machines
{
    public class WinLinePositionsTests
    {
        [Fact]
        public void CollapsingCellsAreEveryWinningCellOnceInFirstSeenOrder()
        {
            var winLines = new List<Line>
            {
                new Line { LineIndex = 0, IconsIndexes = new List<int> { 5, 6, 7 } },
                new Line { LineIndex = 3, IconsIndexes = new List<int> { 0, 6, 12, 8 } },
                new Line { LineIndex = 4, IconsIndexes = null }
            };

            Assert.Equal(new[] { 5, 6, 7, 0, 12, 8 }, winLines.GetPositions().ToArray());
            Assert.Empty(new List<Line>().GetPositions());
        }
    }
}
