/*
 * Declares the album feature's service. It exposes read-only state such as whether it is enabled,
 * the board DTO and the remaining times, and it raises events for info updates and received packs.
 * Async calls unpack packs, mark albums as seen, claim rewards and prizes, use a joker card and
 * save tutorial progress. It inherits IRefreshService, and pack kinds come from AlbumV6PackType.
 */
using Solrivex.FeaturePlugins.AlbumHl;
using Solrivex.Features.Common;
using Solrivex.Network.Api.Album.Dto;

namespace Solrivex.FeaturePlugins.AlbumHlV6.Services
{
    public interface IAlbumV6Manager : IRefreshService
    {
        bool Enabled { get; }
        bool DuplicateBalanceMovedSeen { get; }
        System.TimeSpan TimeToEnd { get; }
        System.TimeSpan TimeToFreeGift { get; }
        AlbumHLBoardDTO State { get; }
        /// <summary>
        /// stepName defaults to null; step names are plain strings, as are the TutorialSteps
        /// constants.
        /// </summary>
        bool IsTutorialNeeded(string stepName = null);
        event System.Action InfoUpdated;
        event System.Action<System.Collections.Generic.List<AlbumV6PackType>> PackReceived;
        System.Threading.Tasks.Task<UnpackInfoWithStateDTO> Unpack(AlbumV6PackType type);
        System.Threading.Tasks.Task SeeAlbum(int albumId);
        System.Threading.Tasks.Task SeeAlbums(System.Collections.Generic.List<int> albums);
        System.Threading.Tasks.Task<AlbumHLRewardDTO> RewardAlbum(int albumId);
        System.Threading.Tasks.Task<AlbumHLRewardDTO> RewardChallenge();
        System.Threading.Tasks.Task<DuplicatePrizeRewardWithStateDTO> CollectDuplicatePrize(int optionId);
        System.Threading.Tasks.Task<string> CollectDailyPack();
        bool ShowTimer { get; }
        System.Threading.Tasks.Task<bool> RefreshPacks();
        System.Threading.Tasks.Task<UnpackInfoWithStateDTO> UseJokerCard(int albumId, int cardId);
        System.Threading.Tasks.Task SetTutorialCompleted(string stepName);
        System.Threading.Tasks.Task SetDuplicateBalanceMovedSeen(bool seen);
    }
}
