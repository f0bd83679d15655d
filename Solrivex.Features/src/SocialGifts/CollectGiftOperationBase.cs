/*
 * Provides the shared flow for collecting a gift token; the result tells whether the attempt was
 * handled. InternalExecute runs BeforeExecute, resumes balance updating and then calls the
 * subclass's InnerCollect. A gift-specific exception ends with an error popup and true. Any other
 * exception, or a refusal from BeforeExecute, ends with false.
 */
using MetroLog;
using System.Threading.Tasks;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;

namespace Solrivex.Features.SocialGifts
{
    public abstract class CollectGiftOperationBase : AsyncOperationWithResultBase<bool>
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<CollectSocialGiftOperation>();

        private readonly ISocialGiftSource _socialGiftSource;
        private readonly IBalanceUpdater _balanceUpdater;

        public GiftToken Token { get; private set; }

        public CollectGiftOperationBase(
            GiftToken giftToken,
            IOperationContext context,
            ISocialGiftSource socialGiftSource,
            IBalanceUpdater balanceUpdater) : base(context)
        {
            Token = giftToken;
            _socialGiftSource = socialGiftSource;
            _balanceUpdater = balanceUpdater;
        }

        protected override async Task InternalExecute()
        {
            // A subclass can refuse here; the operation then completes with false without touching
            // the balance updater or the gift service.
            if (!await BeforeExecute().ConfigureAwait(false))
            {
                Complete(false);
                return;
            }

            // A gift exception still counts as handled: it is logged, its popup is shown after the
            // try block, and the result is true.
            SocialGiftBaseException error = null;
            try
            {
                _balanceUpdater.ResumeUpdate(false);

                await InnerCollect().ConfigureAwait(false);
            }
            catch (SocialGiftBaseException e)
            {
                error = e;
                Log.Error("Exception during collecting social gift", e);
            }
            catch (System.Exception ex)
            {
                // Any other exception is only logged: no popup is shown and the result is false.
                Log.Error("Exception during collecting social gift", ex);
                Complete(false);
                return;
            }

            if (error != null)
            {
                await error.ShowErrorPopup(Context).ConfigureAwait(false);
            }

            Complete(true);
        }

        protected abstract Task InnerCollect();

        /// <summary>
        /// Nothing remains to finish once the result is set.
        /// </summary>
        protected override Task FinishExecution()
        {
            return Task.FromResult(VoidType.Value);
        }

        protected virtual Task<bool> BeforeExecute()
        {
            return Task.FromResult(true);
        }
    }
}
