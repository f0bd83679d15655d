/*
 * Chooses the error popup for a failed gift collection from the exception's type and starts it as
 * a GiftErrorOperation on the given context. It returns the task from StartOperation. The checks
 * run in order and the first match wins; expired, not found and any unlisted exception type all
 * show the expired view.
 */
using System.Threading.Tasks;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Operations;

namespace Solrivex.Features.SocialGifts
{
    public static class SocialGiftBaseExceptionEx
    {
        public static Task ShowErrorPopup(this SocialGiftBaseException error, IOperationContext context)
        {
            if (error is SocialGiftNotAuthorizedException)
                return context.StartOperation<GiftErrorOperation<LogoutGiftErrorView>>();

            if (error is SocialGiftExpiredException)
                return context.StartOperation<GiftErrorOperation<GiftExpiredErrorView>>();
            
            if (error is SocialGiftNotFoundException)
                return context.StartOperation<GiftErrorOperation<GiftExpiredErrorView>>();

            if (error is SocialGiftAlreadyCollectedException)
                return context.StartOperation<GiftErrorOperation<GiftCollectedErrorView>>();
            
            if (error is SocialGiftCantBeCollectedByOwnerException)
                return context.StartOperation<GiftErrorOperation<OwnGiftErrorView>>();

            return context.StartOperation<GiftErrorOperation<GiftExpiredErrorView>>();
        }
    }
}
