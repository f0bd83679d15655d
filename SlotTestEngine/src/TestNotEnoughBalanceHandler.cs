/*
 * Answers an insufficient-balance report by calling ShowAds on the injected technical-data
 * service, then hands back a task that has already completed. The exception, operation context and
 * discrepancy flag do not affect what happens.
 */
using Solrivex.Common.Network.Exceptions;
using Solrivex.Features.NotEnoughBalance.Services;
using Solrivex.Machines;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using ReelEngine.Utils;

namespace SlotTestEngine
{
    class TestNotEnoughBalanceHandler : INotEnoughBalanceHandler
    {
        private IPredefinedSlotApiService _predefinedSlotApiService;
        private IPredefinedTechnicalData _predefinedDataService;
        public TestNotEnoughBalanceHandler(GameOperation gameOperation, ISlotsApiService predefinedSlotApiService, IPredefinedTechnicalData predefinedDataService)
        {
            
            _predefinedDataService = predefinedDataService;
            // The `as` cast leaves this field null when the supplied service does not implement
            // IPredefinedSlotApiService, rather than throwing.
            _predefinedSlotApiService = predefinedSlotApiService as IPredefinedSlotApiService;
        }

        public Task HandleNotEnoughBalance(NotEnoughBalanceException exception, Solrivex.Common.Operations.IOperationContext operationContext, bool clientServerDiscrepancyDetected)
        {
            _predefinedDataService.ShowAds();

            // Task.FromResult yields a finished task, so an awaiting caller continues at once
            // without any asynchronous wait.
            return Task.FromResult(0);

        }
    }
}
