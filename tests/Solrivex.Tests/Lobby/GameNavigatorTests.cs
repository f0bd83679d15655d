using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Downloading;
using Solrivex.Common.Services;
using Solrivex.Lobby.Services;
using Solrivex.Machines.Slots;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game153;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Game.Dto;
using Solrivex.Network.Api.UserService.Dto;
using Solrivex.Tests.Machines;
using Xunit;

namespace Solrivex.Tests.Lobby
{
    /// <summary>
    /// Whether the game navigator lets a machine open: by the player's level, by the app version
    /// the machine needs, only with game code, and never while it is under maintenance.
    /// </summary>
    public class GameNavigatorTests
    {
        class App : IApplicationInfo
        {
            public string AppVersion { get; set; }
        }

        /// <summary>No machine comes with the app; every machine's pack is downloaded and whole.</summary>
        class DownloadedMachines : IMachineManager, IMachineDownloader
        {
            public List<string> PrecompiledGames => new List<string>();
            public Pulse.Content.IHierarchicContentManager GetGameContent(Machine machineInfo) => null;
            public bool CanRemove(Machine machineInfo) => false;
            public void Remove(Machine machineInfo) { }
            public bool IsPrecompiled(Machine machineInfo) => false;
            public event Action<Machine, MachineStatus> MachineStatusChange = (m, s) => { };
            public void Initialize() { }
            public void DownloadMachine(Machine machine, DownloadPriority priority = DownloadPriority.Medium) { }
            public void RemoveMachine(Machine machine) { }
            public void PauseMachine(Machine machine) { }
            public bool IsDownloading(Machine machine) => false;
            public MachineStatus GetMachineStatus(Machine machine) => new MachineStatus(MachineState.Downloaded);
            public bool ChekMachinePack(Machine machine) => true;
        }

        static async Task<GameNavigator> Navigator(int level, DownloadedMachines machines = null)
        {
            var user = new UserInfoHolder(new Lazy<ILobbyService>(() => null));
            await user.UpdateUserInfo(new DetailedUserInfoDTO { User = new UserDTO { Level = level } });
            return new GameNavigator(null, machines, machines, user, new App { AppVersion = "2.15.7" }, null, null, null, null);
        }

        [Fact]
        public async Task A_machine_with_game_code_opens_at_login_and_is_built_from_its_extension()
        {
            var navigator = await Navigator(10, new DownloadedMachines());

            // No slot game factory is made before a machine is launched: the lobby asks first.
            Assert.True(navigator.CanStartMachine(new Machine { Id = "153" }, false));
            Assert.False(navigator.CanStartMachine(new Machine { Id = "154" }, false));
            var game = ExtendedSlotGamesTests.Build(GameIdEnum.WizardOfOz);
            Assert.Equal("153", game.SlotParams.GameId);
            Assert.NotNull(game.GetRegisteredExtension<Game153SlotExtension>());
            Assert.Contains(typeof(Game153SlotController), game.SlotRequiredProviders);
        }

        [Fact]
        public async Task A_machine_opens_from_its_level_on_unless_it_is_featured()
        {
            var navigator = await Navigator(10);

            Assert.True(navigator.AvailableForCurrentLevel(new Machine { Id = "1", AvailableFromLevel = 10 }));
            Assert.False(navigator.AvailableForCurrentLevel(new Machine { Id = "2", AvailableFromLevel = 11 }));
            Assert.True(navigator.AvailableForCurrentLevel(new Machine
            {
                Id = "3", AvailableFromLevel = 11, Labels = new List<string> { "featured" }
            }));
        }

        [Fact]
        public async Task A_machine_for_a_newer_app_stays_shut_and_one_under_maintenance_never_starts()
        {
            var navigator = await Navigator(10);

            Assert.True(navigator.AvailableForCurrentVersion(new Machine { Id = "1", ClientVersion = 21507 }));
            Assert.False(navigator.AvailableForCurrentVersion(new Machine { Id = "2", ClientVersion = 21508 }));
            Assert.False(navigator.CanStartMachine(new Machine
            {
                Id = "3", Labels = new List<string> { "maintenance" }
            }, true));
        }
    }
}
