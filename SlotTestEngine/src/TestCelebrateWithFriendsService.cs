using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Features.CelebrateWithFriends;
using Solrivex.Network.Api.Gift.Dto;

namespace SlotTestEngine
{
    /// <summary>
    /// The friend gifts of the simulator, a stand-in of the lobby's CelebrateWithFriendsService:
    /// the slot runs on its own, with no friends and no game server, so the feature is off and
    /// there are never gifts to refresh, show or collect.
    /// </summary>
    public class TestCelebrateWithFriendsService : ICelebrateWithFriendsService
    {
        public bool Enabled => false;

        public Task RefreshGifts(bool force, bool checkForNewGifts)
        {
            return Task.CompletedTask;
        }

        public Task CheckForNewReceivedGifts()
        {
            return Task.CompletedTask;
        }

        public List<Tuple<string, List<FriendsReceiveGiftDTO>>> GetReceivedGifts()
        {
            return new List<Tuple<string, List<FriendsReceiveGiftDTO>>>();
        }

        public List<FriendsSendGiftDTO> GetSentGifts()
        {
            return new List<FriendsSendGiftDTO>();
        }

        /// <summary>
        /// Only gifts listed above can be collected, and there are none: nothing is collected.
        /// </summary>
        public Task<CollectGiftsResponse> CollectReceivedGifts(List<FriendsReceiveGiftDTO> gifts)
        {
            return Task.FromResult(new CollectGiftsResponse { CollectedGifts = new List<TypedGifts>(), SkippedGifts = new List<TypedGifts>() });
        }

        public Task<CollectGiftsResponse> CollectSentGifts(List<FriendsSendGiftDTO> gifts)
        {
            return Task.FromResult(new CollectGiftsResponse { CollectedGifts = new List<TypedGifts>(), SkippedGifts = new List<TypedGifts>() });
        }

        public bool SentNotificationsPossible()
        {
            return false;
        }
    }
}
