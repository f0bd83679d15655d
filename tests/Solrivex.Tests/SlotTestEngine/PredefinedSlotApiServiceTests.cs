/*
 * Writes a recorded machine to $ROOT/Predefined/2.json in a temporary device file system. It then
 * builds PredefinedSlotApiService over the same files, the shared SettingsManager and an
 * ExitRecorder. Spins replay in recorded order, and the service keeps the balance itself. The
 * numbers imply a start of 10000, changed by each spin's recorded win minus loss, while the
 * recorded balance of 1 is ignored. A new service on the same settings resumes at the next spin
 * and balance. Running out of spins throws, exits once and makes the next run start over. A bonus
 * win is rescaled to the player's bet.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Pulse;
using SlotTestEngine;
using SlotTestEngine.services;
using Solrivex.Common.FileSystem;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Tests.Common;
using Xunit;

namespace Solrivex.Tests.SlotSimulator
{
    /// <summary>
    /// The simulator's slots service answers from the recording of one machine, in order, and
    /// keeps the play-money balance itself.
    /// </summary>
    public class PredefinedSlotApiServiceTests : IDisposable
    {
        const int GameId = 2;

        /// <summary>
        /// xUnit makes a new instance for every test, so each test gets a fresh temporary file
        /// system. Dispose removes it, and recordings and settings never carry over between tests.
        /// </summary>
        readonly TempDeviceFileSystem _device = new TempDeviceFileSystem();
        readonly LocalFileSystem _files;
        readonly SettingsManager _settings;
        readonly ExitRecorder _exit = new ExitRecorder();

        public PredefinedSlotApiServiceTests()
        {
            _files = _device.Local();
            _settings = new SettingsManager(_files, new FileSystemLock());
        }

        public void Dispose() => _device.Dispose();

        [Fact]
        public async Task Spins_come_in_recorded_order_and_show_the_simulators_balance()
        {
            Record("{\"spins\":[" + Spin(0, 100, "none") + "," + Spin(500, 100, "Big Win") + "]}");
            var service = NewService();

            var first = await service.Spin<BaseSpecGroup>(Bet(100));
            Assert.Equal("none", first.MachineState.WinningName);
            // 10000 − 100 + 0 = 9900.
            Assert.Equal(9900, first.UserState.UserInfo.Balance);

            var second = await service.Spin<BaseSpecGroup>(Bet(100));
            Assert.Equal("Big Win", second.MachineState.WinningName);
            Assert.Equal("Big Win", service.CurrentResponse.MachineState.WinningName);
            // 9900 − 100 + 500 = 10300. CurrentSpinIndex counts the two spins played.
            Assert.Equal(10300, service.CurrentBalance);
            Assert.Equal(10300, service.CurrentResponse.UserState.UserInfo.Balance);
            Assert.Equal(2, service.CurrentSpinIndex);
        }

        [Fact]
        public async Task A_run_that_stopped_goes_on_with_its_next_spin_and_its_balance()
        {
            Record("{\"spins\":[" + Spin(0, 100, "a") + "," + Spin(0, 100, "b") + "," + Spin(0, 100, "c") + "]}");
            await NewService().Spin<BaseSpecGroup>(Bet(100));

            var rerun = NewService();
            // SettingsSpinNumberReRun returns true because the first service stopped after one of
            // three spins.
            Assert.True(rerun.SettingsSpinNumberReRun());
            var spin = await rerun.Spin<BaseSpecGroup>(Bet(100));

            Assert.Equal("b", spin.MachineState.WinningName);
            // The new service resumes with "b" and the stored 9900, and 9900 − 100 = 9800.
            Assert.Equal(9800, rerun.CurrentBalance);
        }

        [Fact]
        public async Task When_the_spins_are_used_up_the_app_exits_and_the_next_run_starts_over()
        {
            Record("{\"spins\":[" + Spin(0, 100, "a") + "]}");
            var service = NewService();
            await service.Spin<BaseSpecGroup>(Bet(100));

            // Asking for a spin after the only recorded one fails and calls ExitActivity.
            await Assert.ThrowsAsync<InvalidOperationException>(() => service.Spin<BaseSpecGroup>(Bet(100)));

            Assert.Equal(1, _exit.Exits);
            // After the spins run out, nothing is left to resume, so a new service reports no
            // rerun.
            Assert.False(NewService().SettingsSpinNumberReRun());
        }

        [Fact]
        public async Task A_finished_bonus_pays_its_win_counted_at_the_players_bet()
        {
            Record("{\"spins\":[" + Spin(0, 0, "bonus") + "],\"bonus\":[{\"bonusStarted\":true},"
                + "{\"bonusFinished\":true,\"result\":{\"totalWin\":500,\"bet\":100}}]}");
            var service = NewService();
            await service.Spin<BaseSpecGroup>(Bet(2));

            await service.PickBonus(new BonusPickRequest());
            var finished = await service.PickBonus(new BonusPickRequest());

            // The recorded bonus paid 500 at a bet of 100, so at the player's bet of 2 it pays 500
            // × 2 / 100 = 10. The spin itself recorded a win and a loss of 0, so the balance goes
            // from 10000 to 10010.
            Assert.Equal(10, finished.Result.TotalWin);
            Assert.Equal(10010, service.CurrentBalance);
            // Both recorded bonus rounds were played, the start and the finish.
            Assert.Equal(2, service.CurrentBonusRoundsList.Count);
        }

        [Fact]
        public async Task A_machine_without_a_recording_does_not_start()
        {
            await Assert.ThrowsAsync<FileNotFoundException>(() => NewService().StartMachine<BaseSpecGroup>(new StartMachineRequest()));
        }

        PredefinedSlotApiService NewService()
        {
            // Every service in a test shares the same files and settings manager. That is what
            // lets a later service see where an earlier one stopped.
            var service = new PredefinedSlotApiService(null, _files, _exit, GameId, new ServiceContainer(), null, "com.solrivex.simulator");
            service.SetupSettingManager(_settings);
            return service;
        }

        void Record(string json)
        {
            // Create mode replaces any earlier recording for this game.
            using (var writer = new StreamWriter(_files.GetFile("$ROOT/Predefined/" + GameId + ".json").Open(OpenFileMode.Create, FileAccessMode.Write)))
                writer.Write(json);
        }

        /// <summary>
        /// Every spin records a balance of 1, so any other balance asserted must come from the
        /// service.
        /// </summary>
        static string Spin(int win, int lost, string name) =>
            "{\"machineState\":{\"totalWin\":" + win + ",\"totalLost\":" + lost + ",\"winningName\":\"" + name + "\"},"
            + "\"userState\":{\"userInfo\":{\"balance\":1}}}";

        static SpinRequest Bet(double bet) => new SpinRequest { SpinParams = new SpinParams { Bet = bet } };
    }

    /// <summary>
    /// Counts the times the run asked the app to exit.
    /// </summary>
    class ExitRecorder : ITestExitManager
    {
        /// <summary>
        /// A public counter that tests read after a run. It goes up by one on each ExitActivity
        /// call.
        /// </summary>
        public int Exits;

        public void ExitActivity() => Exits++;
    }
}
