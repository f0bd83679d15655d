/*
 * Shows the choose-free-spins popup from start to finish. It loads the popup view through the
 * resource loader, runs ChooseFreeSpinsOperation with it, and completes with that operation's
 * result. A static flag is set when execution starts and cleared in FinishExecution, so other code
 * can check whether the popup is up. The back key completes with null.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Operations;
using Solrivex.Common.View;
using Solrivex.Features.SocialGifts;
using MetroLog;

namespace Solrivex.Features.ChooseFreeSpins
{
    public class ShowChooseFreeSpinsOperation : AsyncOperationWithResultBase<string>, IBackHandler
    {
        private readonly Network.Api.Common.Dto.SimpleCompensationDTO _compensation;

        private readonly IChooseFreeSpinsResourceLoader _compensationResourceLoader;

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(ShowChooseFreeSpinsOperation));
        /// <summary>
        /// The flag is static, so it is shared by all instances: each run sets it and each finish
        /// clears it.
        /// </summary>
        private static bool _isChooseFreeSpinsShown = false;
        public static bool IsChooseFreeSpinsShown => _isChooseFreeSpinsShown;

        public ShowChooseFreeSpinsOperation(Network.Api.Common.Dto.SimpleCompensationDTO compensation, 
                                            IOperationContext context,
                                            IChooseFreeSpinsResourceLoader compensationResourceLoader)
            : base(context)
        {
            _compensation = compensation;
            _compensationResourceLoader = compensationResourceLoader;
        }

        protected override async Task InternalExecute()
        {
            _isChooseFreeSpinsShown = true;

            // Only SocialGiftBaseException leads to an error popup, which is shown after the try
            // block. Other exceptions are logged and swallowed, and in both cases Complete is not
            // called here.
            SocialGiftBaseException error = null;
            try
            {
                ChooseFreeSpinsView compensationView =
                    await _compensationResourceLoader.GetCompensationChooseFreeSpinsView(_compensation)
                        .ConfigureAwait(false);

                var resultTask = await Context
                    .StartOperation<ChooseFreeSpinsOperation>(_compensation, compensationView)
                    .ConfigureAwait(false);
                // The inner popup operation's result string becomes this operation's result.
                Complete(resultTask.ResultTask.Result);
            }
            catch (SocialGiftBaseException e)
            {
                error = e;
                Log.Error("Exception during showing choose free spins popup", e);
            }
            catch (Exception e)
            {
                Log.Error("Exception during showing choose free spins popup", e);
            }

            if (error != null)
            {
                await error.ShowErrorPopup(Context).ConfigureAwait(false);
            }
        }

        protected override async Task FinishExecution()
        {
            _isChooseFreeSpinsShown = false;
        }

        public bool HandleBackKey()
        {
            Complete(null);
            return true;
        }
    }
}
