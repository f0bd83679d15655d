/*
 * Contract for the wheel of wins manager. It exposes two enabled flags, State and a StateCopy of
 * the same type, time left, async refresh, play and next-cycle calls, and one update event.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Features;
using Solrivex.Common.Logging;
using Solrivex.Network.Api.Common.Dto;
using static Solrivex.FeaturePlugins.WheelOfWins.ClientEvents.WheelOfWinsPanelEventValue;
using static Solrivex.FeaturePlugins.WheelOfWins.WheelOfWinsConstants.ClientProperties;
using Solrivex.Shared.Utils;
using Solrivex.FeaturePlugins.WheelOfWins.ClientEvents;

namespace Solrivex.FeaturePlugins.WheelOfWins.Services
{
    public interface IWheelOfWinsManager
    {
        bool Enabled { get; }
        WheelOfWinsStateDTO State { get; }
        /// <summary>
        /// StateCopy shares State's type, and the interface alone does not say whether it is a
        /// separate instance.
        /// </summary>
        WheelOfWinsStateDTO StateCopy { get; }
        TimeSpan TimeToEnd { get; }
        bool FeatureEnabled { get; }
        Task Refresh();
        Task<WheelOfWinsRewardDTO> PlayWheelOfWins();
        Task StartNextCycle();
        event Action ProgressUpdate;
    }
}
