/*
 * Gifts calendar service contract with enabled and resources-ready flags, the state DTO, an update
 * event, a refresh call, and two reward calls that return the collected rewards.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Network.Api.GiftsCalendar.Dto;

namespace Solrivex.FeaturePlugins.GiftsCalendar.Services
{
    public interface IGiftsCalendarService
    {
        bool Enabled { get; }
        bool ResourcesReady { get; }
        GiftsCalendarStateDto State { get; }
        event Action InfoUpdated;
        Task Refresh();
        Task<GiftsCalendarCollectedRewardsDto> CollectReward();
        Task<GiftsCalendarCollectedRewardsDto> CollectRewardWithState();
    }
}
