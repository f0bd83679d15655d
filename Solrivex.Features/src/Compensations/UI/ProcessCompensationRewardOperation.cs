/*
 * Runs the collect-and-show flow for one user reward when one is supplied, waits for it, and then
 * completes with a new ProcessCompensationOperationResult. The result carries nothing about what
 * happened, because failures inside the flow are handled by that child operation. The compensation
 * holder and gift service are stored, but this class does not use them.
 */
namespace Solrivex.Features.Compensations.UI
{
    #region Imports

    using System.Threading.Tasks;
    using Solrivex.Common.Operations;
    using MetroLog;
    using Network.Api.Common.Dto;
    using Services;
    using Solrivex.Common.Services;
    using Solrivex.Common.Network.Exceptions;
    using Login.Initialization;
    using Network.Api.Common;
    using Features.SocialGifts;

    #endregion

    public class ProcessCompensationRewardOperation : AsyncOperationWithResultBase<ProcessCompensationOperationResult>
    {
        /// <summary>
        /// The logger category is ProcessCompensationOperation, not this class.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<ProcessCompensationOperation>();

        private readonly ICompensationHolder _compensationHolder;
        private readonly IGiftService _giftService;
        private readonly UserRewardDTO _reward;


        public ProcessCompensationRewardOperation(UserRewardDTO reward, Features.Compensations.Services.ICompensationHolder compensationHolder, IGiftService giftService, IOperationContext context) :
            base(context)
        {
            _reward = reward;
            _compensationHolder = compensationHolder;
            _giftService = giftService;
        }

        protected override async Task InternalExecute()
        {
            // A null reward skips collection, and the operation still completes normally.
            if (_reward != null)
            {
                await CollectCompensation(_reward).ConfigureAwait(false);
            }

            // The same empty result is produced whether or not a reward was processed.
            Complete(new ProcessCompensationOperationResult());
        }

        private async Task CollectCompensation(UserRewardDTO reward)
        {
            // Awaiting this call means Complete runs only after the collect-and-show operation's
            // task has finished.
            await Context.StartOperation<CompensationRewardCollectAndShowOperation>(reward).ConfigureAwait(false);
        }

        /// <summary>
        /// This override is empty, so no extra cleanup is done after execution.
        /// </summary>
        protected override async Task FinishExecution()
        {
        }
    }
}
