/*
 * Startup step that fetches the full coins gift result from the gift service and stores it in the
 * gift holder. The holder then recomputes counts, limits and cooldown deadlines and notifies its
 * listeners.
 */
namespace Solrivex.Features.Gifts.Initialization
{
    using System;
    using System.Threading.Tasks;

    using Solrivex.Common.Operations;
    using Solrivex.Common.Services;
    using Solrivex.Features.Gifts.Services;
    using Solrivex.Network.Api.Gift.Dto;

    public class InitGiftsOperation : AsyncOperationBase
    {
        private readonly IGiftService _giftService;
        private readonly IGiftHolder _giftHolder;
        private readonly IAuthorizationHolder _authorizationHolder;

        public InitGiftsOperation(IOperationContext context, IGiftService giftService, IGiftHolder giftHolder, 
            IAuthorizationHolder authorizationHolder)
            : base(context)
        {
            this._giftService = giftService;
            _giftHolder = giftHolder;
            _authorizationHolder = authorizationHolder;
        }

        protected override async Task InternalExecute()
        {
            // Unlike the count step, this step makes no standalone check, and an exception from
            // the request propagates out of InternalExecute.
            CoinsGiftResultDTO  res = await _giftService.CoinsGift().ConfigureAwait(false);

            _giftHolder.UpdateGifts(res);
        }
    }
}
