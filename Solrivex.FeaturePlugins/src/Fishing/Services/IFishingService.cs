/*
 * Fishing service contract built on the headline piggy manager contract. It holds a state DTO, a
 * validity flag and the time to end. It offers async calls that advance progress per hook id,
 * finish cycles and collect rewards, and raises events when state changes or new hooks arrive.
 */
using System;
using System.Threading.Tasks;
using Solrivex.FeaturePlugins.HeadlinePiggy.Interfaces;
using Solrivex.Network.Api.Fishing.Dto;
using Solrivex.Network.Api.Slots.Dto;

namespace Solrivex.FeaturePlugins.Fishing.Services
{
    public interface IFishingService : IHeadlineManagerWithPiggy
    {
        bool HasValidState { get; }
        FishingStateDTO State { get; }
        TimeSpan TimeToEnd { get; }
        bool IsPiggyEnabled { get; }
        
        event Action StateChanged;
        event Action<FishingInfoDTO> NewHooksReceived;
        
        Task<FishingStateDTO> Refresh();
        Task<FishingProgressResultWithStateDTO> Progress(string hookId);
        Task MarkCardsSeen();
        Task<FishingStateDTO> FinishCycle();
        Task<FishingSpinWinHookConfigDTO> GetHookWinConfig();
        Task CollectDailyReward();
    }
}
