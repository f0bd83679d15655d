/*
 * Holds a CoinsGiftResultDTO with counters, limits and refresh times for sending and collecting
 * gifts, and checks by social id against sent and asked lists. A new response arrives through
 * UpdateGifts, and GiftsUpdated is the event that subscribers listen on. The interface also
 * extends IRefreshSupport.
 */
using System;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Gift.Dto;

namespace Solrivex.Features.Gifts.Services
{
    public interface IGiftHolder : IRefreshSupport
    {
        void UpdateGifts(CoinsGiftResultDTO giftResponse);

        event Action GiftsUpdated;
        CoinsGiftResultDTO GiftResponse { get; }
        int GiftCount { get;  }
        int CurrentSendCount { get; }
        int MaxSendCount { get; }
        int CurrentCollectCount { get; }
        int MaxCollectCount { get; }
        DateTime SentGiftsRefreshTime { get; }
        DateTime CollectGiftsRefreshTime { get; }
        bool InSentList(string socialId);
        void AddToSentList(string socialId);
        void RemoveFromGiftList(GiftDTO gift);
        void RemoveFromAskingList(string socialId);
        bool FilterByAskedList(string socialId);
        void UpdateGiftCount(IntegerResponse obj);
    }
}
