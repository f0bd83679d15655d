/*
 * Stands in for the jackpot manager with empty data. The state properties return freshly built
 * default DTOs and a zero prize. Refresh time, reset, initialization and state updates throw
 * NotImplementedException. The three change events are declared, but nothing in this class raises
 * them.
 */
namespace SlotTestEngine
{
    using System;

    using Solrivex.Common.Services;
    using Solrivex.Features.Jackpot;
    using Solrivex.Network.Api.Slots.Dto;

    public class TestJackpotManager : IJackpotManager
    {
        public DateTime LastRefresh
        {
            get
			{
				throw new NotImplementedException();
			}
        }
        
        public void ResetData()
        {
            throw new NotImplementedException();
        }

        public System.Threading.Tasks.Task Initialize()
        {
            throw new NotImplementedException();
        }

        public void UpdateUserJackpotState(Solrivex.Network.Api.Slots.Dto.UserJackpotStateDto jackpotInfo)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// A new instance is built on each read, so changes made to the returned object are not
        /// kept.
        /// </summary>
        public Solrivex.Network.Api.Slots.Dto.JackpotStateResponse JackpotState
        {
            get { return new JackpotStateResponse(); }
        }

        public Solrivex.Network.Api.Slots.Dto.UserJackpotStateDto UserJackpotState
        {
            get { return new UserJackpotStateDto(); }
        }

        public double CurrentPrize
        {
            get { return 0; }
        }

        public event Action<Solrivex.Network.Api.Slots.Dto.UserJackpotStateDto> UserJackpotStateChanged;

        public event Action<Solrivex.Network.Api.Slots.Dto.JackpotStateResponse> JackpotStateChanged;

        public event Action<double> JackpotPrizeChanged;
    }
}
