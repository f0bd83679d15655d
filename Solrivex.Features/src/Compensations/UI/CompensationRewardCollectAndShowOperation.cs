/*
 * Loads the popup view for one user reward and runs CompensationRewardOperation with it, turning
 * each failure into a distinct outcome. A missing social gift counts as already collected and
 * leads to a user info refresh and resumed balance updates. Other social gift errors are logged
 * and then shown as an error popup. An active other feature starts
 * CompensationTurboNotCollectedOperation and ends the operation. Any other exception is only
 * logged.
 */
namespace Solrivex.Features.Compensations.UI
{
    #region Imports

    using System.Threading.Tasks;
    using Solrivex.Common.Network.Exceptions;
    using Solrivex.Common.Operations;
    using Solrivex.Common.Services;
    using Solrivex.Common.View;
    using Solrivex.Features.Login.Initialization;
    using MetroLog;
    using Pulse.Scene;
    using Network.Api.Common.Dto;
    using Services;
    using SocialGifts;

    #endregion

    public class CompensationRewardCollectAndShowOperation : AsyncOperationBase, IBackHandler
    {
        /// <summary>
        /// The logger is obtained for CompensationCollectAndShowOperation, so entries from this
        /// class are filed under that type name.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<CompensationCollectAndShowOperation>();

        private readonly UserRewardDTO _reward;
        private readonly IGiftService _giftService;
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly ICompensationResourceLoader _compensationResourceLoader;
        private readonly ICompensationHolder _compensationHolder;

        public CompensationRewardCollectAndShowOperation(UserRewardDTO reward, IOperationContext context, IGiftService giftService, IBalanceUpdater balanceUpdater, ICompensationResourceLoader compensationResourceLoader, ICompensationHolder compensationHolder)
            : base(context)
        {
            _reward = reward;
            _giftService = giftService;
            _balanceUpdater = balanceUpdater;
            _compensationResourceLoader = compensationResourceLoader;
            _compensationHolder = compensationHolder;
        }

        protected override async Task InternalExecute()
        {
            // These flags are set inside the catch clauses and read after the try, so the
            // follow-up work starts only once exception handling is done.
            var collected = false;
            SocialGiftBaseException error = null;
            try
            {
                var compensationView = await _compensationResourceLoader.GetView(_reward).ConfigureAwait(false);
                // The checks below run only after this operation's task finishes or throws.
                await Context.StartOperation<CompensationRewardOperation>(_reward, compensationView).ConfigureAwait(false);
            }
            catch (SocialGiftNotFoundException)
            {
                //already collected
                collected = true;
            }
            catch (SocialGiftBaseException e)
            {
                error = e;
                Log.Error("Exception during collecting social gift", e);
            }
            catch (AnotherFeatureIsActiveException)
            {
                // The early return skips both the error popup and the user info refresh.
                await Context.StartOperation<CompensationTurboNotCollectedOperation>().ConfigureAwait(false);
                return;
            }
            catch (System.Exception e)
            {
                Log.Error("Exception during collecting reward", e);
            }
            if (error!=null)
            {
                await error.ShowErrorPopup(Context).ConfigureAwait(false);
            }

            if (collected)
            {
                await Context.StartOperation<InitUserInfoOperation>().ConfigureAwait(false);
                // Balance updates resume only in the already-collected case, after user info is
                // re-initialized. False is passed here, while the popup's back handler passes
                // true.
                _balanceUpdater.ResumeUpdate(false);
            }
        }
         /// <summary>
         /// Returning true consumes the back key, so pressing it does nothing while this operation
         /// handles it.
         /// </summary>
         public bool HandleBackKey()
        {
            // Cancel any further back actions, do nothing
            return true;
        }
    }
}
