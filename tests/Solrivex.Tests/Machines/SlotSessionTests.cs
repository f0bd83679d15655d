/*
 * Tests SlotSession and BetHelper on hand-built SlotMachineInfo values that always have 20 lines.
 * The tests cover the starting bet, the total-bet arithmetic, stepping along the bet ladder, how
 * the session reacts when an IBetUpdaterProvider publishes a new ladder, and the bounds for custom
 * bet types. FakeBetUpdater lets a test push a ladder and a default bet and raise BetsUpdated at
 * once, so the session's reaction can be asserted on the next line.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Pulse;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Xunit;

namespace Solrivex.Tests.Machines
{
    public class SlotSessionTests
    {
        /// <summary>
        /// Wraps each value in an InternalBet in the order given, and that order is the ladder the
        /// session steps along.
        /// </summary>
        private static List<InternalBet> Ladder(params double[] bets)
        {
            var ladder = new List<InternalBet>();
            foreach (var bet in bets)
            {
                ladder.Add(new InternalBet { Bet = bet });
            }
            return ladder;
        }

        private static SlotMachineInfo Machine(double defaultBet, params double[] bets)
        {
            return new SlotMachineInfo
            {
                Bets = Ladder(bets),
                Lines = new List<int> { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20 },
                MaxLines = 20,
                BetMultiplier = 1,
                DefaultBet = defaultBet
            };
        }

        [Fact]
        public void StartsOnTheRestoredRoundsBetAndTotalsBetTimesLinesTimesMultiplier()
        {
            var info = Machine(2, 1, 2, 5, 10);
            // The last bet of the restored round is 5, and the session starts on it rather than on
            // the default of 2.
            info.SpinResult = new SpinResponse { LastBetInfo = new LastBetInfo { Bet = 5 } };
            // The multiplier is set on the info before the session is built, so the session reads
            // 3.
            info.BetMultiplier = 3;

            var session = new SlotSession(info, new ServiceContainer(), "42");

            Assert.Equal(5, session.CurrentBet.Bet);
            Assert.Equal(20, session.CurrentLine);
            // Bet 5, times all 20 lines, times multiplier 3, gives 300.
            Assert.Equal(5 * 20 * 3, session.TotalBet);
        }

        [Fact]
        public void BetButtonsStepAlongTheLadderAndStopAtItsEnds()
        {
            var session = new SlotSession(Machine(2, 1, 2, 5, 10), new ServiceContainer(), "42");
            var steps = new List<bool>();
            // Records the userTriggered flag of each BetIndexChanged, one entry per raise.
            session.BetIndexChanged += userTriggered => steps.Add(userTriggered);

            Assert.Equal(2, session.CurrentBet.Bet);
            session.ChangeBetIndex(1, true);
            session.ChangeBetIndex(1, true);
            Assert.True(session.IsMaxBet);
            // The bet is already at the top of the ladder, so this step leaves it at 10, yet it
            // still raises BetIndexChanged, as the fifth array entry below shows.
            session.ChangeBetIndex(1, true);
            Assert.Equal(10, session.CurrentBet.Bet);
            // 10 times 20 lines times multiplier 1 gives 200.
            Assert.Equal(200, session.TotalBet);

            session.SetMinBet(false);
            Assert.True(session.IsMinBet);
            // From the bottom of the ladder a step down keeps the bet at 1.
            session.ChangeBetIndex(-1, true);
            Assert.Equal(1, session.CurrentBet.Bet);
            // Five calls give five raises. Each flag passes through unchanged: the false comes
            // from SetMinBet(false), and the three trues from the top of the ladder include the
            // step that did not move.
            Assert.Equal(new[] { true, true, true, false, true }, steps.ToArray());
        }

        [Fact]
        public void LevelUpBetsAnnounceTheNewMaxAndKeepAMaxBetPlayerAtMax()
        {
            var updater = new FakeBetUpdater();
            var container = new ServiceContainer();
            container.AddService<IBetUpdaterProvider>(c => updater);
            var session = new SlotSession(Machine(2, 1, 2, 5), container, "42");
            // Puts the session on 5, the top of the old ladder, before the new ladder arrives.
            session.SetMaxBet(false);
            List<InternalBet> announced = null;
            List<InternalBet> stickyMax = null;
            session.NewBetAvailable += bets => announced = bets;
            session.UpdateMaxBet += bets => stickyMax = bets;

            // Publish sets Bets and DefaultBet before it raises BetsUpdated, so the session's
            // handler sees the new ladder and default.
            updater.Publish(Ladder(1, 2, 5, 10, 20), 5);

            Assert.NotNull(announced);
            Assert.NotNull(stickyMax);
            // The bet stays at 5 and is not moved to the new top of 20, so IsMaxBet turns false
            // while the default takes the published 5.
            Assert.Equal(5, session.CurrentBet.Bet);
            Assert.Equal(20, session.GetMaxBet().Bet);
            Assert.Equal(5, session.DefaultBet);
            Assert.False(session.IsMaxBet);
        }

        [Fact]
        public void BetsWithoutAHigherMaxRaiseNoNewBetNotice()
        {
            var updater = new FakeBetUpdater();
            var container = new ServiceContainer();
            container.AddService<IBetUpdaterProvider>(c => updater);
            var session = new SlotSession(Machine(2, 1, 2, 5), container, "42");
            var announced = false;
            var stickyMax = false;
            session.NewBetAvailable += bets => announced = true;
            session.UpdateMaxBet += bets => stickyMax = true;

            // The new ladder tops out at 5, the same as the old maximum, and no default is given.
            // Neither event fires, the bet stays at 2, and 2 is now the lowest bet.
            updater.Publish(Ladder(2, 5), null);

            Assert.False(announced);
            Assert.False(stickyMax);
            Assert.Equal(2, session.CurrentBet.Bet);
            Assert.True(session.IsMinBet);
        }

        [Fact]
        public void CustomBetTypesQualifyOnlyStrictlyAboveTheirBound()
        {
            var session = new SlotSession(Machine(2, 1, 2, 5, 10), new ServiceContainer(), "42");
            var helper = new BetHelper(session);

            // With default 2 and ladder 1, 2, 5, 10, Default qualifies at 2. CustomBig needs more
            // than the default, and HalfMax needs more than 5, half of the top bet 10. An
            // unrecognised type never qualifies.
            Assert.True(helper.BetQualifies(BetHelper.Default, 2));
            Assert.False(helper.BetQualifies(BetHelper.CustomBig, 2));
            Assert.True(helper.BetQualifies(BetHelper.CustomBig, 5));
            Assert.False(helper.BetQualifies(BetHelper.HalfMax, 5));
            Assert.True(helper.BetQualifies(BetHelper.HalfMax, 6));
            Assert.False(helper.BetQualifies("unknown", 10));
            // The smallest qualifying "half max" bet is the first listed bet at or over the
            // midpoint, times the lines: 10 x 20.
            Assert.Equal(200, helper.GetMinQualifyingBet(BetHelper.HalfMax));
            // The smallest qualifying "custom big" bet is the next bet above the default: the bet
            // of 5 times 20 lines; the bet of 1, below the default of 2, does not qualify.
            Assert.Equal(100, helper.GetMinQualifyingBet(BetHelper.CustomBig));
        }

        /// <summary>
        /// Only Publish changes its state. The three update methods complete at once without
        /// touching the bets, and ConfiguredBets and XtremeBetInfo stay null.
        /// </summary>
        private class FakeBetUpdater : IBetUpdaterProvider
        {
            public List<InternalBet> Bets { get; private set; }
            public Dictionary<string, Dictionary<string, Dictionary<double, List<double>>>> ConfiguredBets { get; private set; }
            public XtremeBetInfo XtremeBetInfo { get; private set; }
            public double? DefaultBet { get; private set; }
            /// <summary>
            /// Starts with an empty handler, so Publish can raise it when nothing has subscribed.
            /// </summary>
            public event Action BetsUpdated = () => { };

            public void Publish(List<InternalBet> bets, double? defaultBet)
            {
                Bets = bets;
                DefaultBet = defaultBet;
                BetsUpdated();
            }

            public Task UpdateBets() => Task.CompletedTask;
            public Task UpdateBetsWithoutLevelUp() => Task.CompletedTask;
            public Task UpdateConfiguredBets() => Task.CompletedTask;
        }
    }
}
