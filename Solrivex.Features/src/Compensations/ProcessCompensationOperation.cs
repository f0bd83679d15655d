/*
 * Runs one compensation through collection and reports the outcome as a result that can hold a
 * machine id and a collected flag. If the compensation carries the choose-free-spins currency, it
 * starts a machine-choosing operation, sends the chosen machine id to the gift service and drops
 * the compensation from the holder. Otherwise it hands off to the collect-and-show operation and
 * copies its collected flag. Both paths start child operations through the shared operation
 * context, and the method ends by completing with an empty result.
 */
using System;
using System.Threading.Tasks;
using MetroLog;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.ChooseFreeSpins;
using Solrivex.Features.Compensations.Services;
using Solrivex.BaseViews.Popups;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Features.Compensations.UI;

namespace Solrivex.Features.Compensations
{
    /// <summary>
    /// Outcome handed back to the caller: MachineId is filled only on the choose-free-spins path,
    /// and WasCollected only on the plain collect path.
    /// </summary>
    public class ProcessCompensationOperationResult
    {
        public string MachineId { get; set; }
        public bool WasCollected { get; set; }
    }

    
    public class ProcessCompensationOperation : AsyncOperationWithResultBase<ProcessCompensationOperationResult>
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(ProcessCompensationOperation));

        private readonly SimpleCompensationDTO _compensation;
        private readonly ICompensationHolder _compensationHolder;
        private readonly IGiftService _giftService;

        public ProcessCompensationOperation(SimpleCompensationDTO compensation,
            ICompensationHolder compensationHolder,
            IGiftService giftService,
            IOperationContext context) : base(context)
        {
            _compensation = compensation;
            _compensationHolder = compensationHolder;
            _giftService = giftService;
        }

        protected override async Task InternalExecute()
        {
            // Any compensation holding a choose-free-spins gift takes the machine-choosing path,
            // whatever other gifts it has; every other currency mix goes through the generic
            // collect-and-show flow.
            if (_compensation.HasCurrency(CurrencyType.ChooseFreeSpins))
            {
                // The shown-flag is static and so shared by all operations; while it is set,
                // nothing is collected here and only the final empty result is completed.
                if (!ShowChooseFreeSpinsOperation.IsChooseFreeSpinsShown)
                {
                    await CollectChooseFreeSpinsCompensation(_compensation).ConfigureAwait(false);
                }
            }
            else
            {
                CompensationCollectAndShowOperationResult wasCollected = await CollectCompensation(_compensation).ConfigureAwait(false);

                Complete(new ProcessCompensationOperationResult()
                {
                    WasCollected = wasCollected.CompensationWasCollected
                });
            }

            Complete(new ProcessCompensationOperationResult());
        }

        private async Task<CompensationCollectAndShowOperationResult> CollectCompensation(SimpleCompensationDTO compensation)
        {
            // The started operation is awaited before its OperationResult is read, so the
            // collected flag reflects the finished collect-and-show flow.
            var operation = await Context.StartOperation<CompensationCollectAndShowOperation>(compensation, false).ConfigureAwait(false);
            return operation.OperationResult;
            
        }

        private async Task CollectChooseFreeSpinsCompensation(SimpleCompensationDTO compensation)
        {
            var machineIdResult = await Context.StartOperation<ShowChooseFreeSpinsOperation>(compensation).ConfigureAwait(false);
            // A null or empty id from the chooser means no machine was picked, so the gift service
            // is not called and the compensation stays in the holder.
            if (!string.IsNullOrEmpty(machineIdResult.ResultTask.Result))
            {
                var machineId = machineIdResult.ResultTask.Result;
                try
                {
                    // long.Parse sits inside the try, so a non-numeric machine id lands in the
                    // general catch below, the same as a failure from the gift service.
                    await _giftService.ParametrizedCompensationById(compensation.Id, compensation.Type, long.Parse(machineId));
                }
                catch (GiftIsExpiredException)
                {
                    // An expired gift can no longer be collected, so it is removed from the holder
                    // without being logged.
                    _compensationHolder.ForgetCompensation(_compensation);
                    Complete(new ProcessCompensationOperationResult());
                }
                catch (Exception e)
                {
                    _compensationHolder.ForgetCompensation(_compensation);
                    Log.Error("Exception during collecting social gift", e);
                    Complete(new ProcessCompensationOperationResult());
                }


                _compensationHolder.ForgetCompensation(compensation);

                Complete(new ProcessCompensationOperationResult()
                {
                    MachineId = machineId
                });
            }
        }

        protected override async Task FinishExecution()
        {
        }
    }
}
