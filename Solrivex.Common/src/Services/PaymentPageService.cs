/*
 * Wraps PaymentApiService calls for the payment screens, building each request with the session
 * token that ISessionHolder holds at the moment of the call. The payment page listings run through
 * MaybeEx.Try and come back as a Maybe instead of the raw response. The personal offer tracking
 * and impression methods catch any exception, log a warning and return null. The remaining methods
 * hand the API task straight back, so its faults reach the caller.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using MetroLog;
using Solrivex.Network.Api.Payment;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Shared.Utils;
using Solrivex.Common.Util;
using Solrivex.Network.Services;


namespace Solrivex.Common.Services
{
    public class PaymentPageService : IPaymentPageService
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<PaymentPageService>();

        private readonly PaymentApiService _paymentApi;
        private readonly ISessionHolder _sessionHolder;

        public PaymentPageService(PaymentApiService paymentApi, ISessionHolder sessionHolder)
        {
            _paymentApi = paymentApi;
            _sessionHolder = sessionHolder;
        }

        public async Task<Maybe<PaymentPageResponse>> ListPaymentPages()
        {
            // These four page types, sent as their description strings, are the default set;
            // ListPaymentPagesExtended builds the same list for the extended call.
            var types = new List<string>
            {
                PpType.Default.GetDescription(),
                PpType.DailyBonus.GetDescription(),
                PpType.Subscriptions.GetDescription(),
                PpType.Boosters.GetDescription()
            };

            return await ListPaymentPagesByTypes(types).ConfigureAwait(false);
        }

        public async Task<Maybe<PaymentPageResponse>> ListPaymentPagesByTypes(List<string> types)
        {
            var request = new PaymentPageRequest
            {
                Session = _sessionHolder.SessionToken,
                Types = types
            };

            // The lambda holds off the API call until action.Do() runs, so the request goes out
            // only when the Maybe action is awaited here.
            var action = MaybeEx.Try(FuncEx.Make(() => _paymentApi.ListPaymentPages(request)));
            return await action.Do().ConfigureAwait(false);
        }

        public async Task<Maybe<ListPaymentPagesExtendedResponse>> ListPaymentPagesExtended()
        {
            var types = new List<string>
            {
                PpType.Default.GetDescription(),
                PpType.DailyBonus.GetDescription(),
                PpType.Subscriptions.GetDescription(),
                PpType.Boosters.GetDescription()
            };

            return await ListPaymentPagesExtendedByTypes(types).ConfigureAwait(false);
        }

        public async Task<Maybe<ListPaymentPagesExtendedResponse>> ListPaymentPagesExtendedByTypes(List<string> types)
        {
            var request = new PaymentPageRequest
            {
                Session = _sessionHolder.SessionToken,
                Types = types
            };

            var action = MaybeEx.Try(FuncEx.Make(() => _paymentApi.ListPaymentPagesExtended(request)));
            return await action.Do().ConfigureAwait(false);
        }

        /// <summary>
        /// Builds the same request shape as RestoreSubscriptions but returns a
        /// SubscriptionsByUserResponse, while RestoreSubscriptions yields only a plain Task.
        /// </summary>
        public Task<SubscriptionsByUserResponse> CheckSubscriptionsRestore(List<string> purchaseTokens)
        {
            return _paymentApi.CheckSubscriptionsRestore(new RestoreSubscriptionsRequest
            {
                Session = _sessionHolder.SessionToken,
                PurchaseTokens = purchaseTokens
            });
        }

        public Task RestoreSubscriptions(List<string> purchaseTokens)
        {
            return _paymentApi.RestoreSubscriptions(new RestoreSubscriptionsRequest
            {
                Session = _sessionHolder.SessionToken,
                PurchaseTokens = purchaseTokens
            });
        }

        public Task<DailyDrawDTO> GetDailyDraw()
        {
            return _paymentApi.GetUserDailyDraw(new Solrivex.Network.Api.Common.Dto.BaseRequest { Session = _sessionHolder.SessionToken });
        }

        public async Task<PersonalOfferResponse> ListPersonalOffers()
        {
            // The formatted local time zone goes with the request, as it does for tracking,
            // impressions and finishing purchases.
            var request = new PersonalOfferRequest
            { 
                Session = _sessionHolder.SessionToken,
                TimeZoneId = TimeUtils.GetFormattedTimeZone()
            };

            return await _paymentApi.ListPersonalOffers(request).ConfigureAwait(false);
        }

        public async Task<PersonalOfferResponse> TrackPersonalOfferSafe(PersonalOfferDTO po, string trigger, PersonalOfferType type = PersonalOfferType.Default)
        {
            // po.Id is read here, outside the try, so a null po throws NullReferenceException to
            // the caller instead of being logged. TypedPersonalOffer joins the type's description
            // and the offer id with an underscore, so an offer with Id 42 gets the description
            // followed by "_42".
            var request = new PersonalOfferTrackRequest
            {
                Session = _sessionHolder.SessionToken,
                Id = po.Id,
                TriggerType = trigger,
                TypedPersonalOffer = $"{type.GetDescription()}_{po.Id}",
                TimeZoneId = TimeUtils.GetFormattedTimeZone()
            };

            // Every exception from the tracking call, network faults included, is logged and
            // swallowed, so callers must treat a null response as a failed track.
            try
            {
                return await _paymentApi.TrackPersonalOffer(request).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                Log.Warn($"Exception during TrackPersonalOffer", ex);
            }

            return null;
        }
       
        public async Task<PersonalOfferResponse> AddImpressionToPersonalOffer(PersonalOfferDTO po, string trigger)
        {
            // This is the same request as in TrackPersonalOfferSafe, except that
            // TypedPersonalOffer is left unset. A null po still throws before the try.
            var request = new PersonalOfferTrackRequest
            {
                Session = _sessionHolder.SessionToken,
                Id = po.Id,
                TriggerType = trigger,
                TimeZoneId = TimeUtils.GetFormattedTimeZone()
            };

            try
            {
                return await _paymentApi.AddImpressionToPersonalOffer(request).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                Log.Warn($"Exception during AddImpressionToPersonalOffer", ex);
            }

            return null;
        }

        public Task<FinishPurchasesResponse> FinishPurchases(List<string> purchaseTokens)
        {
            // Each token becomes one FinishPurchaseData entry, in the same order as the list. An
            // empty list sends an empty Requests list. A null list throws from Select before any
            // API call is made.
            var request = new FinishPurchasesRequest
            {
                Session = _sessionHolder.SessionToken,
                TimeZoneId = TimeUtils.GetFormattedTimeZone(),
                Requests = purchaseTokens.Select(t => new FinishPurchaseData { PurchaseValidationInfo = t }).ToList()
            };

            return _paymentApi.FinishPurchases(request);
        }

        public Task<SubscriptionInfoResponse> GetSubscriptionInfo()
        {
            return _paymentApi.GetSubscriptionInfo(new Solrivex.Network.Api.Common.Dto.BaseRequest { Session = _sessionHolder.SessionToken });
        }
    }
}
