using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.CelebrateWithFriends;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Gift;
using Solrivex.Network.Api.Gift.Dto;
using Solrivex.Network.Services;
using MetroLog;

namespace Solrivex.FeaturePlugins.CelebrateWithFriends.Services
{
    /// <summary>
    /// Keeps the friend gifts the server lists with the coins gift state: gifts received because a
    /// friend celebrated something, and gifts sent to friends because the player did. Both are
    /// shown in the inbox and collected from there. The number of new-gift notifications is
    /// limited per day by client properties and counted in stored properties.
    /// </summary>
    public class CelebrateWithFriendsService : ICelebrateWithFriendsService
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CelebrateWithFriendsService");

        private const string DayFormat = "yyyyMMdd";

        private readonly IClientProperties _clientProperties;
        private readonly IStoredProperties _storedProperties;
        private readonly IGiftService _giftService;
        private readonly GiftApiService _giftApiService;
        private readonly ISessionHolder _sessionHolder;
        private readonly IUserInfoHolder _userInfoHolder;

        private readonly object _syncLock = new object();
        private List<FriendsReceiveGiftDTO> _receivedGifts = new List<FriendsReceiveGiftDTO>();
        private List<FriendsSendGiftDTO> _sentGifts = new List<FriendsSendGiftDTO>();
        private DateTime _lastRefresh = DateTime.MinValue;

        public CelebrateWithFriendsService(IClientProperties clientProperties, IStoredProperties storedProperties,
            IGiftService giftService, GiftApiService giftApiService, ISessionHolder sessionHolder,
            IUserInfoHolder userInfoHolder)
        {
            _clientProperties = clientProperties;
            _storedProperties = storedProperties;
            _giftService = giftService;
            _giftApiService = giftApiService;
            _sessionHolder = sessionHolder;
            _userInfoHolder = userInfoHolder;
        }

        public bool Enabled => _clientProperties.Get(CelebrateWithFriendsConstants.ClientProperties.Enabled, false);

        /// <summary>
        /// Seconds between two refreshes that are not forced.
        /// </summary>
        private int GiftRefreshTimer => _clientProperties.Get(CelebrateWithFriendsConstants.ClientProperties.GiftRefreshTimer, 60);

        /// <summary>
        /// From this many received gifts of one type on, they share a single inbox item.
        /// </summary>
        private int GroupInboxCount => _clientProperties.Get(CelebrateWithFriendsConstants.ClientProperties.GroupInboxPerTriggerReceivedMessageCount, 3);

        private int MaxReceivedNotificationsPerDay => _clientProperties.Get(CelebrateWithFriendsConstants.ClientProperties.MaxReceivedGiftTooltipsPerDay, 3);

        private int MaxSentNotificationsPerDay => _clientProperties.Get(CelebrateWithFriendsConstants.ClientProperties.MaxSentGiftTooltipsPerDay, 3);

        /// <summary>
        /// A refresh that is not forced is skipped while the last one is younger than the refresh
        /// timer. New sent gifts always count as sent notifications; new received gifts count as
        /// received notifications only when checkForNewGifts is set. Network and server errors are
        /// logged and leave the gifts as they were.
        /// </summary>
        public async Task RefreshGifts(bool force, bool checkForNewGifts)
        {
            if (!Enabled)
            {
                return;
            }

            if (!force && DateTime.Now - _lastRefresh < TimeSpan.FromSeconds(GiftRefreshTimer))
            {
                return;
            }

            try
            {
                var result = await _giftService.CoinsGift().ConfigureAwait(false);
                var received = result?.FriendsGift?.ReceiveGifts ?? new List<FriendsReceiveGiftDTO>();
                var sent = result?.FriendsGift?.SendGifts ?? new List<FriendsSendGiftDTO>();

                int newReceived;
                int newSent;
                lock (_syncLock)
                {
                    newReceived = received.Count(g => _receivedGifts.All(old => old.Id != g.Id));
                    newSent = sent.Count(g => _sentGifts.All(old => old.Id != g.Id));
                    _receivedGifts = received;
                    _sentGifts = sent;
                    _lastRefresh = DateTime.Now;
                }

                if (newSent > 0)
                {
                    await CountNotification(CelebrateWithFriendsConstants.StoredClientProperties.SentGiftNotificationsShown).ConfigureAwait(false);
                }

                if (checkForNewGifts && newReceived > 0)
                {
                    await CountNotification(CelebrateWithFriendsConstants.StoredClientProperties.ReceivedGiftNotificationsShown).ConfigureAwait(false);
                }
            }
            catch (NoInternetException)
            {
                // ignored
            }
            catch (Exception e) when (e is ServerException || e is ParseException || e is SegmentableConfigNotFoundException)
            {
                Log.Error("Error on refresh friends gifts", e);
            }
        }

        /// <summary>
        /// Does nothing once today's received notifications reached their limit.
        /// </summary>
        public Task CheckForNewReceivedGifts()
        {
            if (!Enabled || GetShownToday(CelebrateWithFriendsConstants.StoredClientProperties.ReceivedGiftNotificationsShown) >= MaxReceivedNotificationsPerDay)
            {
                return Task.CompletedTask;
            }

            return RefreshGifts(true, true);
        }

        /// <summary>
        /// One entry per received gift, keyed by the gift type; the gifts of a type that has at
        /// least the group count of them share one entry instead.
        /// </summary>
        public List<Tuple<string, List<FriendsReceiveGiftDTO>>> GetReceivedGifts()
        {
            List<FriendsReceiveGiftDTO> received;
            lock (_syncLock)
            {
                received = _receivedGifts.ToList();
            }

            var result = new List<Tuple<string, List<FriendsReceiveGiftDTO>>>();
            foreach (var byType in received.GroupBy(g => g.Type))
            {
                var gifts = byType.ToList();
                if (gifts.Count >= GroupInboxCount)
                {
                    result.Add(Tuple.Create(byType.Key, gifts));
                }
                else
                {
                    result.AddRange(gifts.Select(g => Tuple.Create(byType.Key, new List<FriendsReceiveGiftDTO> { g })));
                }
            }

            return result;
        }

        public List<FriendsSendGiftDTO> GetSentGifts()
        {
            lock (_syncLock)
            {
                return _sentGifts.ToList();
            }
        }

        public async Task<CollectGiftsResponse> CollectReceivedGifts(List<FriendsReceiveGiftDTO> gifts)
        {
            var response = await Collect(gifts.Select(g => Tuple.Create(g.Type, g.Id))).ConfigureAwait(false);
            lock (_syncLock)
            {
                _receivedGifts = _receivedGifts.Where(g => !gifts.Contains(g)).ToList();
            }

            return response;
        }

        public async Task<CollectGiftsResponse> CollectSentGifts(List<FriendsSendGiftDTO> gifts)
        {
            var response = await Collect(gifts.Select(g => Tuple.Create(g.Type, g.Id))).ConfigureAwait(false);
            lock (_syncLock)
            {
                _sentGifts = _sentGifts.Where(g => !gifts.Contains(g)).ToList();
            }

            return response;
        }

        public bool SentNotificationsPossible()
        {
            return Enabled && GetShownToday(CelebrateWithFriendsConstants.StoredClientProperties.SentGiftNotificationsShown) < MaxSentNotificationsPerDay;
        }

        /// <summary>
        /// The ids go to the server grouped by gift type; the balance shown follows the user the
        /// server returns.
        /// </summary>
        private async Task<CollectGiftsResponse> Collect(IEnumerable<Tuple<string, long?>> typedIds)
        {
            var request = new CollectGiftsRequest
            {
                Gifts = typedIds.GroupBy(g => g.Item1)
                    .Select(byType => new TypedGifts
                    {
                        Type = byType.Key,
                        Ids = byType.Select(g => g.Item2.GetValueOrDefault().ToString()).ToList()
                    }).ToList(),
                Session = _sessionHolder.SessionToken,
                TimeZoneId = TimeUtils.GetFormattedTimeZone()
            };
            var response = await _giftApiService.CollectFriendsGiftsById(request).ConfigureAwait(false);
            if (response?.UpdatedUser?.User != null)
            {
                await _userInfoHolder.UpdateUserInfoSafe(response.UpdatedUser.User).ConfigureAwait(false);
            }

            return response;
        }

        /// <summary>
        /// The stored value is the day and the count shown on it, like "20240131:2"; a value
        /// from another day counts as none shown.
        /// </summary>
        private int GetShownToday(string key)
        {
            var stored = _storedProperties.GetClientProperty<string>(key);
            var parts = stored?.Split(':');
            if (parts == null || parts.Length != 2 || parts[0] != DateTime.Now.ToString(DayFormat, CultureInfo.InvariantCulture))
            {
                return 0;
            }

            return int.TryParse(parts[1], out var count) ? count : 0;
        }

        private Task CountNotification(string key)
        {
            var count = GetShownToday(key) + 1;
            return _storedProperties.SavePropertySafe(key,
                DateTime.Now.ToString(DayFormat, CultureInfo.InvariantCulture) + ":" + count.ToString(CultureInfo.InvariantCulture));
        }
    }
}
