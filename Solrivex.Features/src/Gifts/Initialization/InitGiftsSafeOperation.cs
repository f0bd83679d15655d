/*
 * Runs InitGiftsOperation through the operation context without letting a failure propagate. Any
 * exception is logged, and the gift holder is then updated with null instead of loaded gifts.
 */
using MetroLog;
using Solrivex.Common.Operations;
using Solrivex.Features.Gifts.Services;
using System;
using System.Threading.Tasks;

namespace Solrivex.Features.Gifts.Initialization
{
    public class InitGiftsSafeOperation : AsyncOperationBase
    {
        private readonly IGiftHolder _giftHolder;
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<InitGiftsSafeOperation>();

        public InitGiftsSafeOperation(IOperationContext context, IGiftHolder giftHolder)
            : base(context)
        {
            _giftHolder = giftHolder;
        }

        protected override async Task InternalExecute()
        {
            try
            {
                // ConfigureAwait(false) lets the continuation, including the catch block, run
                // without returning to the caller's context.
                await Context.StartOperation<InitGiftsOperation>().ConfigureAwait(false);
            }
            catch (Exception e)
            {
                Log.Error("Exception during loading gifts", e);
                // Null is handed to the holder in place of loaded gifts. How null is handled is up
                // to IGiftHolder.
                _giftHolder.UpdateGifts(null);
            }
        }
    }
}
