using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Lobby.Services;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Game.Dto;
using Solrivex.Network.Api.UserService.Dto;
using Xunit;

namespace Solrivex.Tests.Lobby
{
    /// <summary>
    /// Whether the game navigator lets a machine open: by the player's level, by the app version
    /// the machine needs, and never while it is under maintenance.
    /// </summary>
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
