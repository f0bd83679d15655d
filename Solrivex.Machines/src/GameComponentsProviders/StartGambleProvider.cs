/*
 * Each time the state machine enters StartGamble, this requests the gamble round from the slots
 * API. It stores the converted result as the current response's scatter info and tells the state
 * machine to gamble. Any failure instead shows an error message, completes the game operation with
 * a back-to-lobby result and reports the gamble as not started.
 */
using Pulse;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.Common;
using Solrivex.Machines.Bonus;
using Solrivex.Machines.Slots.Common;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Slots.Dto;
using reelengine.pcl.src.GameComponents;
using System;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    internal class StartGambleProvider : StateMachineListener
    {
        private ISlotsApiService _slotsApiService;
        private IGameParams _slotParams;

        public StartGambleProvider(ServiceContainer container, IGameParams slotParams) : base(container)
        {
            _slotsApiService = container.GetService<ISlotsApiService>();
            _slotParams = slotParams;
            StateMachine.StartGamble.Entered += StartGambleOnEntered;
        }

        /// <summary>
        /// Because this is an async void event handler, nothing awaits it, so failures are caught
        /// here.
        /// </summary>
        private async void StartGambleOnEntered()
        {
            var request = new StartMachineRequest()
            {
                MachineId = _slotParams.GameId,
            };

            try
            {
                var bonusInfo = await _slotsApiService.StartGamble(request);
                // Written onto the existing current response object.
                StateMachine.CurrentResponse.ScatterInfo = bonusInfo.ToInternalResponse();

                StateMachine.DoGamble(true);
            }
            catch (Exception e)
            {
                OnException(e);
            }
        }

        private async void OnException(Exception e)
        {
            // The lobby result and DoGamble(false) run only after the error message task
            // completes.
            await Container.GetService<ISomethingWentWrongShower>().ShowSomethingWentWrong();

            Container.GetService<GameOperation>().Complete(new BackToLobbyGameResult());
            StateMachine.DoGamble(false);
        }
    }
}
