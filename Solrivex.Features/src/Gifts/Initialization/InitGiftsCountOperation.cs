/*
 * Startup step that loads only the gift count. For a client that is not standalone, it asks the
 * gift service for the count and passes it to the holder. A standalone client stores an empty gift
 * result instead.
 */
namespace Solrivex.Features.Gifts.Initialization
{
    using System.Threading.Tasks;

    using Solrivex.Common.Operations;
    using Solrivex.Common.Services;
    using Solrivex.Features.Gifts.Services;
    using Solrivex.Network.Api.Gift.Dto;
    using Solrivex.Shared.Utils;

    public class InitGiftsCountOperation : AsyncOperationBase
    {
        private readonly IGiftService _giftService;
        private readonly IGiftHolder _giftHolder;
        private readonly IAuthorizationHolder _authorizationHolder;

        public InitGiftsCountOperation(IOperationContext context, IGiftService giftService, IGiftHolder giftHolder, 
            IAuthorizationHolder authorizationHolder)
            : base(context)
        {
            this._giftService = giftService;
            _giftHolder = giftHolder;
            _authorizationHolder = authorizationHolder;
        }

        protected override async Task InternalExecute()
        {
            if (!_authorizationHolder.IsStandAlone)
            {
                // The fetched count is passed through MaybeOperations.Do to the holder's
                // UpdateGiftCount.
                MaybeOperations.Do(await _giftService.CountGifts().ConfigureAwait(false), _giftHolder.UpdateGiftCount);
            }
            else
            {
                // The empty result also replaces any gift lists the holder held before, and it
                // raises GiftsUpdated.
                _giftHolder.UpdateGifts(new CoinsGiftResultDTO());
            }
        }
    }
}
