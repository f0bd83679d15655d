using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common.Downloading;
using Solrivex.Common.Services;
using Solrivex.Lobby.Services;
using Solrivex.Machines;
using Solrivex.Machines.Slots;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game153;
using Solrivex.Machines.Slots.SlotGameExtensions;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Game.Dto;
using Solrivex.Network.Api.UserService.Dto;
using Solrivex.Tests.Machines;
using Solrivex.Tests.Start;
using Xunit;

namespace Solrivex.Tests.Lobby
{
    /// <summary>
    /// Whether the game navigator lets a machine open: by the player's level, by the app version
    /// the machine needs, only with game code, and never while it is under maintenance. The
    /// machine that opens is built by the slot game factory. NetworkConfig is process-wide, hence
    /// the collection.
    /// </summary>
    [Collection("NetworkConfig")]
    public class GameNavigatorTests
    {
        class App : IApplicationInfo
        {
            public string AppVersion { get; set; }
        }

        static async Task<GameNavigator> Navigator(int level)
        {
            var user = new UserInfoHolder(new Lazy<ILobbyService>(() => null));
            await user.UpdateUserInfo(new DetailedUserInfoDTO { User = new UserDTO { Level = level } });
            return new GameNavigator(null, null, null, user, new App { AppVersion = "2.15.7" }, null, null, null, null);
        }

        /// <summary>
        /// The machine as a finished download leaves it on the device: its pack where the machine
        /// manager puts it, and a Downloaded record in the download history.
        /// </summary>
        static Machine Downloaded(LaunchedApp app, ILifetimeScope scope, string id)
        {
            var machine = new Machine { Id = id, AssetsLocation = app.Server.BaseAddress + "/slot" + id };
            var destination = MachineManager.GetDestination(machine);
            var pack = app.Local.SubstituteVars(destination);
            Directory.CreateDirectory(Path.GetDirectoryName(pack));
            using (var zip = ZipFile.Open(pack, ZipArchiveMode.Create))
            using (var entry = new StreamWriter(zip.CreateEntry("slot.json").Open()))
                entry.Write("{}");
            var download = new DownloadId("GAME", id);
            scope.Resolve<IMachineDownloadHistory>().Put(download,
                new MachineDownloadTask(machine, download, machine.AssetsLocation, destination), MachineState.Downloaded, machine.AssetsVersion);
            return machine;
        }

        /// <summary>
        /// On the container that the start builds, before any machine is launched: the lobby's
        /// navigator lets a downloaded machine with game code open and keeps one without it shut,
        /// and the slot game factory, made as the game launcher makes it, builds the machine's
        /// game from its extension.
        /// </summary>
        [Fact]
        public async Task A_downloaded_machine_with_game_code_opens_at_login_and_is_built_from_its_extension()
        {
            using (var app = new LaunchedApp())
            {
                var game = await app.Launch();
                var scope = game.CurrentScope;
                var navigator = scope.Resolve<IGameNavigator>();

                Assert.True(navigator.CanStartMachine(Downloaded(app, scope, "153"), false));
                Assert.False(navigator.CanStartMachine(Downloaded(app, scope, "154"), false));

                // The game operation's lobby facade needs the device's own activity (its
                // notifications); the game asks it for nothing before it is initialized.
                using (var factory = new SlotGameFactory(game, new MachineLobby(), scope.Resolve<IClientProperties>()))
                {
                    var slot = Assert.IsType<ExtendedSpinsSlotGame>(factory.CreateGame("153", null, null, null));
                    // Never initialized, so never disposed: its finalizer would build its components.
                    GC.SuppressFinalize(slot);

                    Assert.Equal("153", slot.SlotParams.GameId);
                    Assert.NotNull(slot.GetRegisteredExtension<Game153SlotExtension>());
                    Assert.Contains(typeof(Game153SlotController), slot.SlotRequiredProviders);
                }
            }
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
