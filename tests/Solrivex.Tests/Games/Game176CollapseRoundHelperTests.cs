/*
 * Checks the Game176 collapse round helper's win sums on a hand-built collapsing group: the total
 * of every tumble, the first win that is not negligible, and the first win among the rounds
 * already played.
 */
using System.Collections.Generic;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176;
using Xunit;

namespace Solrivex.Tests.Games
{
    public class Game176CollapseRoundHelperTests
    {
        /// <summary>
        /// Builds the group with one round per given win, in the order given.
        /// </summary>
        private static InternalCollapsingSpecGroup Collapse(double? initialWin, int counter, params double[] roundWins)
        {
            var rounds = new List<InternalCollapsingRound>();
            foreach (var win in roundWins)
            {
                rounds.Add(new InternalCollapsingRound { RoundWin = win });
            }
            return new InternalCollapsingSpecGroup { InitialWin = initialWin, CollapsingCounter = counter, Groups = rounds };
        }

        [Fact]
        public void TotalWinAddsEveryTumbleToTheInitialWin()
        {
            // 100 initial plus 50, 0 and 25 from the rounds gives 175; a round that won nothing
            // adds nothing.
            Assert.Equal(175d, Game176CollapseRoundHelper.GetTotalWin(Collapse(100, 0, 50, 0, 25)));
        }

        [Fact]
        public void FirstWinSkipsNegligibleWinsAndFirstAvailableWinOnlyLooksAtPlayedRounds()
        {
            // An initial win of 0.05, then rounds of 0.1, 40 and 60, with a counter of 1.
            var group = Collapse(0.05, 1, 0.1, 40, 60);

            // The 0.1 round is passed over as negligible, so the first win is 40.
            Assert.Equal(40d, Game176CollapseRoundHelper.GetFirstWin(group));
            // With a counter of 1 the 40 round is not counted as played, so no win is found yet.
            Assert.Equal(0d, Game176CollapseRoundHelper.GetFirstAvailableWin(group));
            group.CollapsingCounter = 3;
            // Raising the counter to 3 lets the played rounds reach the 40 round.
            Assert.Equal(40d, Game176CollapseRoundHelper.GetFirstAvailableWin(group));
        }
    }
}
