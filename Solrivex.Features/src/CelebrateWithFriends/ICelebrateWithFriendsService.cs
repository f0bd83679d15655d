/*
 * Declares refreshing gifts with force and new-gift-check flags and getting received gifts grouped
 * under string keys. It also declares getting sent gifts, collecting either kind, an enabled flag
 * and a check on sent notifications.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Network.Api.Gift.Dto;

namespace Solrivex.Features.CelebrateWithFriends
{
    public interface ICelebrateWithFriendsService
    {
        bool Enabled { get; }
        Task RefreshGifts(bool force, bool checkForNewGifts);
        Task CheckForNewReceivedGifts();
        List<Tuple<string, List<FriendsReceiveGiftDTO>>> GetReceivedGifts();
        List<FriendsSendGiftDTO> GetSentGifts();
        Task<CollectGiftsResponse> CollectReceivedGifts(List<FriendsReceiveGiftDTO> gifts);
        Task<CollectGiftsResponse> CollectSentGifts(List<FriendsSendGiftDTO> gifts);
        bool SentNotificationsPossible();
    }
}
