/*
 * Declares contest settings: red and yellow percentages, refresh rates, level and timeout limits,
 * and feature flags. It also maps timer progress to a TimerColor, with an async InitSettings to
 * load them.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.Contests.Dto;

namespace Solrivex.Features.Contests.Services
{
    public interface IContestSettings
    {
        double RedPercent { get; }
        double YellowPercent { get; }
        
        int OpponentsRefreshRate { get; }
        int RunningContestsRefreshRate { get; }
        
        int MinLevel { get; }
        
        int NearFriendsTimeout { get; }
        
        bool Enabled { get; }
        
        bool LockedByLevel { get; }
        
        bool IsToastLogicV2 { get; }
        
        bool WasContestDisplayedBefore { get; }

        TimerColor GetTimerColor(double timerProgress);

        Task InitSettings();
        
        bool IsEnoughTimePassedFromFirstContestStartForBoosterToasts();
        
        void UpdateFirstContestDisplayTimestamp();
    }

    /// <summary>
    /// Colors a contest timer can take, as returned by GetTimerColor.
    /// </summary>
    public enum TimerColor
    {
        Red,
        Green,
        Yellow,
        Grey
    }
    
}
