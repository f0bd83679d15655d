/*
 * Sends the continuing-purchase card, collect and goal-increase requests through the payment API,
 * each carrying the session token read at call time. Only collect does extra work: when its
 * response contains an updated user, that user is pushed into the user-info holder before the
 * response is returned.
 */
using Solrivex.Common.Services;
using Solrivex.Features.ContinuesPurchase.Services;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Payment;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Network.Services;
using System;
using System.Threading.Tasks;

// ReSharper disable once CheckNamespace
namespace Solrivex.Features.ContinuesPurchase.Services
{
    public class ContinuesPurchaseService : IContinuesPurchaseService
    {
        private readonly PaymentApiService _paymentApi;
        private readonly ISessionHolder _sessionHolder;
        private readonly IUserInfoHolder _userInfoHolder;

        public ContinuesPurchaseService(PaymentApiService paymentApi, ISessionHolder sessionHolder, IUserInfoHolder userInfoHolder)
        {
            _paymentApi = paymentApi;
            _sessionHolder = sessionHolder;
            _userInfoHolder = userInfoHolder;
        }

        public Task<ContinuesPurchaseCardResponse> GetContinuesPurchaseCard()
        {
            return _paymentApi.GetContinuesPurchaseCard(new BaseRequest{Session = _sessionHolder.SessionToken});
        }

        public async Task<ContinuesPurchaseCollectResponse> CollectContinuesPurchase()
        {
            var collectResponse =
                await _paymentApi.CollectContinuesPurchase(new BaseRequest {Session = _sessionHolder.SessionToken})
                    .ConfigureAwait(false);
            // Because of the null-conditional chain, a null response or one without an updated
            // user skips the refresh and is returned unchanged.
            var user = collectResponse?.UpdatedUser?.User;
            if (user != null)
            {
                // Awaited before returning, so callers see the refreshed user info once the task
                // completes. Only the user argument is supplied.
                await _userInfoHolder
                    .UpdateUserInfoSafe(user, null, null, null, null, null)
                    .ConfigureAwait(false);
            }

            return collectResponse;
        }

        public Task<ContinuesPurchaseCardResponse> IncreaseContinuesPurchaseGoal()
        {
            return _paymentApi.IncreaseContinuesPurchaseGoal(new BaseRequest{Session = _sessionHolder.SessionToken});
        }
    }
}
