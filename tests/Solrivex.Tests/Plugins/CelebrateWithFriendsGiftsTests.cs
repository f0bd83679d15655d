// Needs: ProjectReference ../../Solrivex.FeaturePlugins/Solrivex.FeaturePlugins.csproj
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.CelebrateWithFriends.Services;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Gift;
using Solrivex.Network.Api.UserService.Dto;
using Solrivex.Network.Services;
using Solrivex.Tests.Common;
using Solrivex.Tests.Network;
using Xunit;
using SlotTestEngine;

namespace Solrivex.Tests.Plugins
{
    /// <summary>
    /// The friend gifts as the lobby wires them: the celebrate-with-friends service reads them
    /// from the coins gift state through the gift service and collects them through the gift API,
    /// both over one game server.
    /// </summary>
    [Collection("NetworkConfig")]
    public class CelebrateWithFriendsGiftsTests
    {
        /// <summary>
        /// One reply serves every request: two LEVEL_UP gifts (ids 1 and 2), one JACKPOT_WEDGE gift
        /// (id 3), one sent gift (id 9), and an updated user whose balance is 500.
        /// </summary>
        private const string ServerReply =
            "{\"friendsGift\":{" +
            "\"receiveGifts\":[{\"id\":1,\"name\":\"Ann\",\"type\":\"LEVEL_UP\"},{\"id\":2,\"name\":\"Bob\",\"type\":\"LEVEL_UP\"},{\"id\":3,\"name\":\"Cid\",\"type\":\"JACKPOT_WEDGE\"}]," +
            "\"sendGifts\":[{\"id\":9,\"type\":\"LEVEL_UP\"}]}," +
            "\"collectedGifts\":[],\"updatedUser\":{\"user\":{\"balance\":500}}}";

        /// <summary>
        /// Builds the lobby's chain over one FakeServer. A single GiftApiService is shared by
        /// GiftService and the celebrate service, and the session and user holders are shared as
        /// well. The server and users are returned so tests can read the last request and the user
        /// handed on.
        /// </summary>
        private static (CelebrateWithFriendsService service, FakeServer server, CelebrationUsers users) Service(
            Dictionary<string, string> properties)
        {
            var server = new FakeServer(HttpStatusCode.OK, ServerReply);
            var requests = new ApiRequestService(new JsonSerializer(), new FakeServerClientFactory(server),
                new RequestSynchronizer(new RequestSynchronizerConfig()));
            var api = new GiftApiService(new TestExceptionHandlerFacade(), new RecordingNotifier(), new NoRetrySettings(),
                new EmptyDevelopmentToolsSservice(), requests);
            var session = new CelebrationSession();
            var users = new CelebrationUsers();
            var gifts = new GiftService(api, session, users, new RecordingAnalytics());
            var service = new CelebrateWithFriendsService(new PluginProperties(properties), new CelebrationStore(),
                gifts, api, session, users);
            return (service, server, users);
        }

        private static Dictionary<string, string> Enabled(params (string key, string value)[] more)
        {
            // The feature is always switched on here; the extra pairs are added, or overwrite a
            // key already present.
            var properties = new Dictionary<string, string> { { "features.celebrateWithFriends.enabled", "true" } };
            foreach (var (key, value) in more) properties[key] = value;
            return properties;
        }

        [Fact]
        public async Task ReceivedGiftsOfATypeShareOneInboxEntryFromTheGroupCountOn()
        {
            // The group count is 2, so gifts of one type share an entry once two or more of them
            // arrive.
            var (service, _, _) = Service(Enabled(("celebrateWithFriends.groupInboxPerTriggerReceivedMessageCount", "2")));

            await service.RefreshGifts(true, false);

            var received = service.GetReceivedGifts();
            // The two LEVEL_UP gifts reach the count and share one entry, while the lone wedge
            // keeps its own, giving two entries.
            Assert.Equal(2, received.Count);
            var levelUps = Assert.Single(received, r => r.Item1 == "LEVEL_UP");
            // The grouped entry keeps the gifts in reply order, ids 1 then 2.
            Assert.Equal(new long?[] { 1, 2 }, levelUps.Item2.Select(g => g.Id));
            var wedge = Assert.Single(received, r => r.Item1 == "JACKPOT_WEDGE");
            Assert.Equal("Cid", Assert.Single(wedge.Item2).Name);
            // Sent gifts are kept apart from the received inbox.
            Assert.Equal(9L, Assert.Single(service.GetSentGifts()).Id);
        }

        [Fact]
        public async Task CollectingSendsTheIdsByTypeAndTakesTheGiftsOutOfTheInbox()
        {
            var (service, server, users) = Service(Enabled());
            await service.RefreshGifts(true, false);
            // Flattens the LEVEL_UP entries to the gifts with ids 1 and 2.
            var levelUps = service.GetReceivedGifts().Where(r => r.Item1 == "LEVEL_UP").SelectMany(r => r.Item2).ToList();

            await service.CollectReceivedGifts(levelUps);

            Assert.EndsWith("/gift/v1/collectFriendsGiftsById", server.Uri);
            // The ids go out as strings, together with the gift type they share.
            Assert.Contains("{\"ids\":[\"1\",\"2\"],\"type\":\"LEVEL_UP\"}", server.Body);
            // The user from the reply's updatedUser reaches UpdateUserInfoSafe on the shared
            // holder.
            Assert.Equal(500d, users.Updated.Balance);
            // The collected ids leave the inbox, so only the wedge gift with id 3 remains.
            Assert.Equal(3L, Assert.Single(service.GetReceivedGifts()).Item2.Single().Id);
        }

        [Fact]
        public async Task NewSentGiftsUseUpTheDaysSentNotifications()
        {
            // A daily limit of 1 sent-gift notification.
            var (service, _, _) = Service(Enabled(("celebrateWithFriends.maxSentGiftTooltipsPerDay", "1")));
            // No sent gift has been seen yet, so the one notice is still available.
            Assert.True(service.SentNotificationsPossible());

            await service.RefreshGifts(true, false);

            // The sent gift 9 from the reply uses up that day's single notice.
            Assert.False(service.SentNotificationsPossible());
        }

        [Fact]
        public async Task NothingIsAskedWhileTheFeatureIsOff()
        {
            // Without the enabled key the feature counts as off.
            var (service, server, _) = Service(new Dictionary<string, string>());

            await service.RefreshGifts(true, true);

            // A null Uri shows that no request reached the server at all.
            Assert.Null(server.Uri);
            Assert.Empty(service.GetReceivedGifts());
            // While the feature is off, no sent notifications are possible, even though none were
            // used.
            Assert.False(service.SentNotificationsPossible());
        }
    }

    class CelebrationSession : ISessionHolder
    {
        /// <summary>
        /// The same token is returned for every request.
        /// </summary>
        public string SessionToken => "s-friends";
        public event Action SessionChanged = () => { };
        public long RequestSequenceNumber { get; private set; }
        /// <summary>
        /// Counts up by one per call, starting at 0.
        /// </summary>
        public void IncrementRequestSequenceNumber() => RequestSequenceNumber++;
    }

    class CelebrationStore : IStoredProperties
    {
        /// <summary>
        /// Values live only in memory and last as long as this instance.
        /// </summary>
        private readonly Dictionary<string, string> _values = new Dictionary<string, string>();
        public Task SaveProperty(string key, string value, BelongsTo belongsTo = BelongsTo.User) { _values[key] = value; return Task.CompletedTask; }
        public Task RefreshProperties() => Task.CompletedTask;
        /// <summary>
        /// A stored string is cast to T through object, so a stored key read as any type other than
        /// string throws InvalidCastException. A missing key returns def.
        /// </summary>
        public T GetClientProperty<T>(string key, T def = default) => _values.TryGetValue(key, out var v) ? (T)(object)v : def;
        public Task SavePropertySafe(string key, string value, BelongsTo belongsTo = BelongsTo.User) => SaveProperty(key, value, belongsTo);
    }

    /// <summary>
    /// Keeps the user the collect hands on.
    /// </summary>
    class CelebrationUsers : IUserInfoHolder
    {
        /// <summary>
        /// Null until UpdateUserInfoSafe stores a user; User returns this same field.
        /// </summary>
        public UserDTO Updated;

        /// <summary>
        /// Always reports the current time as the last refresh.
        /// </summary>
        public DateTime LastRefresh => DateTime.Now;
        public void ResetData() { }
        public TimedValue<ExperienceBoosterStateDTO> BoosterState => null;
        public UserDTO User => Updated;
        public LevelConfigDTO CurLevelConfig => null;
        public LevelConfigDTO NextLevelConfig => null;
        public Dictionary<string, string> SessionStoredProperties { get; } = new Dictionary<string, string>();
        public LevelUpGift GetLevelUpGift() => null;
        public LevelUpGift GetUnlockGift() => null;
        public SocialGiftBonusDTO GetJackpotWinGift() => null;
        public event Action UserChanged = () => { };
        public Task UpdateUserInfoSafe(UserDTO user, LevelConfigDTO curLevelConfig = null, LevelConfigDTO nextLevelConfig = null,
            SocialGiftBonusDTO levelUpGift = null, SocialGiftBonusDTO unlockMachineGift = null, SocialGiftBonusDTO jackpotWinGift = null)
        {
            // Keeps only the user; the level configs and gifts passed in are dropped.
            Updated = user;
            return Task.CompletedTask;
        }
        public void SetBonusGift(GameBonusGift gameBonusGift) { }
        public void SetEpicWinGift(GameBonusGift gameEpicWinGift) { }
        public void SetFreeSpinsGift(GameBonusGift gameFreeSpinsGift) { }
        public GameBonusGift GetGameBonusGift() => null;
        public GameBonusGift GetEpicWinGift() => null;
        public GameBonusGift GetFreeSpinsGift() => null;
        public event Action UserSwitched = () => { };
        public event Action HrrAccessOpened = () => { };
        public Task UpdateUserInfo(DetailedUserInfoDTO detailedUserInfo) => Task.CompletedTask;
    }
}
