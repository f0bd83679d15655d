/*
 * Gift operations: collecting compensation, free-coin, daily and social gifts, and collecting and
 * sending back all gifts. It also lists, counts and sends gifts, asks for them, cancels requests,
 * and fetches compensations and collectibles. Count, compensation and collectible queries return
 * Maybe, so callers must handle an absent value. An event is declared for collected compensations.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Network.Api.Gift.Dto;
using System.Collections.Generic;
using Solrivex.Shared.Utils;

namespace Solrivex.Common.Services
{
    /// <summary>
    ///     Provides functionality to work with gifts
    /// </summary>
    public interface IGiftService
    {
        /// <summary>
        /// Takes a list of ids with one gift type string, so several compensations of that type go
        /// in one call.
        /// </summary>
        Task<CollectGiftsResponse> CollectCompensationGiftById(List<long> giftIds, string giftType);
        /// <summary>
        /// Single-id variant that also carries a machine id.
        /// </summary>
        Task<CollectGiftsResponse> ParametrizedCompensationById(long giftId, string giftType, long machineId);
        Task<CollectGiftsResponse> CollectFreeCoinsGiftById(List<long> giftIds);

        /// <summary>
        /// Call it when user collect daily gift by Gaby button (not when collect him mailbox)
        /// </summary>
        Task<CollectGiftsResponse> CollectGabyDailyGift();

        Task<CollectGiftsResponse> CollectLegacyDailyGift();

        Task<CollectUserGiftsResultDTO> CollectAndSendBackAllGifts();

        Task<CollectGiftsResponse> CollectSocialGiftByToken(string token, SocialGiftType type);

        /// <summary>
        /// limit is a nullable int, so it can be left unset.
        /// </summary>
        Task<GiftListDTO> ListGifts(int? limit);

        Task<CoinsGiftResultDTO> CoinsGift();

        Task<SocialIdsResponse> SendFreeCoinsGift(List<string> socialIds);

        /// <summary>
        /// CancelAskForGifts and CancelFreeCoinsGiftById each have a list overload and a
        /// single-item overload; the argument type picks which one runs.
        /// </summary>
        Task CancelAskForGifts(List<string> socialIds);

        Task CancelFreeCoinsGiftById(List<long> giftIds);

        Task CancelFreeCoinsGiftById(long giftId);

        Task CancelAskForGifts(string socialId);

        Task AskForGifts(List<string> askingSocialIds);

        /// <summary>
        /// The Maybe wrapper lets an absent count be told apart from a count of zero.
        /// </summary>
        Task<Maybe<IntegerResponse>> CountGifts();

        Task<Maybe<CompensationsResponse>> GetCompensations(string notificationType);
        
        Task<Maybe<CompensationsResponse>> GetCollectibles();

        event Action CompensationCollected;
    }
}
