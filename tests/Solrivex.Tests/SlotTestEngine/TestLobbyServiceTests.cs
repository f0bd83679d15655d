/*
 * TestLobbyService answers friends and top players with results marked as having a value whose
 * list is empty, so they are present but empty rather than missing.
 */
using System.Threading.Tasks;
using SlotTestEngine;
using Xunit;

namespace Solrivex.Tests.SlotSimulator
{
    public class TestLobbyServiceTests
    {
        // find 66
        [Fact]
        public async Task FriendsAndTopPlayersComeBackAsAnEmptyListMarkedPresent()
        {
            var lobby = new TestLobbyService();

            var friends = await lobby.GetFriends();
            var top = await lobby.GetTopPlayers();

            Assert.True(friends.HasValue);
            Assert.Empty(friends.Value);
            Assert.True(top.HasValue);
            Assert.Empty(top.Value);
        }
    }
}
