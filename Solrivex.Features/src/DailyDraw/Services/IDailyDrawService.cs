/*
 * Declares the daily draw state: an enabled flag, config, update time and time to end. It is
 * refreshed asynchronously and has a timer elapsed event.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Network.Api.Payment.Dto;

namespace Solrivex.Features.DailyDraw.Services
{
    public interface IDailyDrawService
    {
        Task Refresh();
        bool Enabled { get; }
        DailyDrawDTO Config { get; }
        DateTime UpdateTime { get; }
        TimeSpan TimeToEnd { get; }
        
        event Action TimerElapsed;
    }
}
