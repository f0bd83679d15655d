/*
 * Sends a scatter pick for the current slot session to the slots API and converts the reply into
 * an IBonusResponse. Each call is timed, and calls slower than a threshold are reported to
 * analytics. A failure in that reporting does not affect the result.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Services;
using Solrivex.Features.Bonus.Interface;
using Solrivex.Machines.Bonus;
using Solrivex.Machines.Slots.Common;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Network.Services;
using Pulse;
using ReelEngine.NetAPI;
using System;
using System.Diagnostics;

namespace Solrivex.Machines
{
    class ScatterService : IMiniGameService
    {
        private readonly ISlotsApiService _slotsApiService;
        private BonusInfoResponseDTO _startBonusInfo;
        private readonly ServiceContainer _container;

        public ScatterService(ServiceContainer c, ISlotsApiService slotsApiService, ISessionHolder sessionHolder)
        {
            _container = c; 
            _slotsApiService = slotsApiService;
        }

        /// <summary>
        /// Sends one picked button, the round index, the type and the machine id from the
        /// SlotSession in the container.
        /// </summary>
        public virtual async Task<IBonusResponse> Send(int selection, int roundIndex, string type)
        {
            var slotSession = _container.GetService<SlotSession>();
            var machineId = slotSession.GameId;
            
            var bonusRequest = new ScatterPickRequest
            {
                PickedButtons = new List<int?>
                {
                    selection
                },
                ScatterRound = roundIndex,
                MachineId = machineId,
                Type = type
            };
            
            Stopwatch stopWatch = new Stopwatch();
            stopWatch.Start();
            var result = await _slotsApiService.PickScatter(bonusRequest);
            stopWatch.Stop();

            // Elapsed.Seconds is the seconds part of the elapsed time, 0 to 59, not the total, so
            // a 65-second call counts as 5. Only values of 2 or more are reported.
            int sec = stopWatch.Elapsed.Seconds;
            if (sec > 1)
            {
                try
                {
                    var trackingService = _container.GetService<IAnalyticsService>();
                    // The label pads seconds below 10 to two digits. With sec 3 and machine "m1"
                    // it reads "Machine_m1_Scater__Time_03". The value is the UTC time on a
                    // 12-hour clock.
                    trackingService.TrackEvent("LongTime", $"Machine_{machineId}_Scater_" + (sec < 10 ? $"_Time_0{sec}" : $"_Time_{sec}"), DateTime.UtcNow.ToString("dd-MM-yyyy hh:mm:ss"));
                }
                catch
                {
                    // ignored
                }
            }
            
            return result.ToInternalResponse();
        }        
    }
}
