/*
 * Drains the gift source and starts a collect operation for each token. A GiftReceived from the
 * source triggers a drain only while Suspended is false and a user is loaded. Callers may also
 * call CheckForGifts directly, optionally with a context to start operations in. The manager
 * starts suspended, so Suspended must be cleared before received gifts are acted on. Dispose
 * detaches the handler from the source.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using MetroLog;
using Solrivex.Common.Social;
using Solrivex.Features.Common;

namespace Solrivex.Features.SocialGifts
{
    public class SocialGiftsManager : ISocialGiftManager, IDisposable
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<SocialGiftsManager>();
        private readonly IContextHolder _contextHolder;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly ISocialGiftSource _giftSource;

        public SocialGiftsManager(
            IContextHolder contextHolder,
            IUserInfoHolder userInfoHolder,
            ISocialGiftSource giftSource)
        {
            _contextHolder = contextHolder;
            _userInfoHolder = userInfoHolder;
            _giftSource = giftSource;
            giftSource.GiftReceived += GiftReceived;
            Suspended = true;
        }

        private async void GiftReceived()
        {
            if (!CanPresentGifts())
                return;

            await CheckForGifts().ConfigureAwait(false);
        }

        private bool CanPresentGifts()
        {
            return !Suspended && _userInfoHolder.User != null;
        }

        public void Dispose()
        {
            _giftSource.GiftReceived -= GiftReceived;
        }

        public async Task CheckForGifts(IOperationContext context = null)
        {
            try
            {
                var giftToken = _giftSource.DequeueGiftToken();
                // Tokens are handled one at a time, and each operation is awaited before the next
                // dequeue. A false result stops the loop and leaves later tokens queued; this
                // includes a start failure caught in StartInContext. The token that failed is not
                // returned to the source.
                while (giftToken != null)
                {
                    Log.Trace("Starting collect gift operation " + giftToken);
                    bool res = false;
                    // Any token type other than Shared, FanPage or Email leaves res false, which
                    // also ends the loop.
                    switch (giftToken.Type)
                    {
                        case GiftType.Shared:
                        case GiftType.FanPage:
                            res = await StartInContext<CollectSocialGiftOperation>(context, giftToken).ConfigureAwait(false);
                            break;
                        case GiftType.Email:
                            res = await StartInContext<CollectEmailGiftOperation>(context, giftToken).ConfigureAwait(false);
                            break;
                    }
                    if (!res)
                    {
                        break;
                    }
                    giftToken = _giftSource.DequeueGiftToken();
                }
            }
            catch (Exception)
            {
                Log.Error("Error on checking for Gifts");
            }
        }

        private async Task<bool> StartInContext<T>(IOperationContext context, GiftToken giftToken) where T : IOperation<bool>
        {
            try
            {
                // A supplied context starts the operation within it; otherwise the operation
                // starts as a child of the root context.
                if (context != null)
                {
                    return await context.StartOperation<T, bool>(giftToken).ConfigureAwait(false);
                }
                return await _contextHolder.RootContext.StartChildOperation<T, bool>(giftToken).ConfigureAwait(false);
            }
            catch
            {
                return false;
            }
        }

        public bool Suspended { get; set; }
    }
}
