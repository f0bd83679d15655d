/*
 * Sends seven in-app and ad endpoints of one service as POST calls and returns each typed response
 * as a Task. Every public method follows the same pipeline. It captures its request in a lambda
 * that calls DoRequest against a prebuilt ServiceAddress. It then layers five
 * ExceptionHandlerFacade handlers over that call in a fixed order and applies the result to retry
 * parameters built for the same address. The addresses are the only state the class holds; they
 * are created per instance from the base URI, the service name and the endpoint name.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Inapp.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Network.Api.Inapp
{
    public class InappApiService : BaseApiService
    {
        /// <summary>
        /// Shared by every address below, so all seven endpoints use POST; changing it changes them
        /// all.
        /// </summary>
        private const string HttpMethod = "POST";
        /// <summary>
        /// Second part of every address; being protected, it is also visible to derived classes.
        /// </summary>
        protected const string ServiceName = "inapp";

        /// <summary>
        /// Each address combines the base URI, service name, endpoint name and method. They are
        /// built in field initializers, so BaseUri is read whenever an instance is constructed.
        /// </summary>
        private readonly ServiceAddress _collectAdViewed = new ServiceAddress(BaseUri, ServiceName, "collectAdViewed", HttpMethod);
        private readonly ServiceAddress _listAdsAvailable = new ServiceAddress(BaseUri, ServiceName, "listAdsAvailable", HttpMethod);
        private readonly ServiceAddress _listAdsBanners = new ServiceAddress(BaseUri, ServiceName, "listAdsBanners", HttpMethod);
        private readonly ServiceAddress _listInApps = new ServiceAddress(BaseUri, ServiceName, "listInApps", HttpMethod);
        private readonly ServiceAddress _updateInAppInputData = new ServiceAddress(BaseUri, ServiceName, "updateInAppInputData", HttpMethod);
        /// <summary>
        /// This address and the next one are used by methods that take the same request type and
        /// differ only in endpoint name, so swapping them still compiles.
        /// </summary>
        private readonly ServiceAddress _updateUserAlreadySeenInApp = new ServiceAddress(BaseUri, ServiceName, "updateUserAlreadySeenInApp", HttpMethod);
        private readonly ServiceAddress _updateUserLastSeenInApp = new ServiceAddress(BaseUri, ServiceName, "updateUserLastSeenInApp", HttpMethod);

        /// <summary>
        /// Does no work of its own: all five dependencies are passed unchanged to BaseApiService,
        /// and the class adds no fields beyond the addresses.
        /// </summary>
        public InappApiService(IExceptionHandlerFacade exceptionHandlerFacade,
            IRequestNotifier requestNotifier,
            IRequestSettings requestSettings,
            IDevelopmentToolsSservice devToolService,
            ApiRequestService apiRequestService)
            : base(exceptionHandlerFacade, requestNotifier, requestSettings, devToolService,
                apiRequestService)
        {
        }

        /// <summary>
        /// Static and read from NetworkConfig on each access; since the field initializers use it,
        /// each address receives the value current when the instance is constructed.
        /// </summary>
        private static string BaseUri => NetworkConfig.InappServiceUri;

        /// <summary>
        /// Posts a TypeTimeZoneAwareRequest to collectAdViewed and yields a
        /// RewardAdsViewedResponse; the other six methods repeat this pipeline with their own
        /// address and types.
        /// </summary>
        public Task<RewardAdsViewedResponse> CollectAdViewed(TypeTimeZoneAwareRequest request)
        {
            var service = _collectAdViewed;
            // The lambda ignores its RetryingParams argument and uses the address it is handed
            // plus the captured request, so every attempt sends the same request object.
            var call = FuncEx.Make<RewardAdsViewedResponse, RetryingParams, ServiceAddress>(
                (parameters, address) => DoRequest<TypeTimeZoneAwareRequest, RewardAdsViewedResponse>(address, request));
            // Handlers are layered innermost first: batched response, no-internet retry,
            // disposed-stream retry, server-error retry, then logging. Each Wrap takes the
            // previous step, so reordering these lines changes which handler sees another's
            // outcome.
            var batched = FuncEx.Wrap<RewardAdsViewedResponse, RetryingParams, ServiceAddress>(call, ExceptionHandlerFacade.TryGetBatchedResponse<RewardAdsViewedResponse>);
            var noInternet = FuncEx.Wrap<RewardAdsViewedResponse, RetryingParams, ServiceAddress>(batched, ExceptionHandlerFacade.RetryWhenNoInternet<RewardAdsViewedResponse>);
            var streamDisposed = FuncEx.Wrap<RewardAdsViewedResponse, RetryingParams, ServiceAddress>(noInternet, ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<RewardAdsViewedResponse>);
            var serverError = FuncEx.Wrap<RewardAdsViewedResponse, RetryingParams, ServiceAddress>(streamDisposed, ExceptionHandlerFacade.RetryWhenServerError<RewardAdsViewedResponse>);
            // Wrapped last, over the result of the server-error step, so logging is the outermost
            // layer added here.
            var logged = FuncEx.Wrap<RewardAdsViewedResponse, RetryingParams, ServiceAddress>(serverError, ExceptionHandlerFacade.LogFailedRequest<RewardAdsViewedResponse>);
            // The same address builds the retry parameters and is passed into the pipeline, so
            // retries target the endpoint the call started with.
            return FuncEx.Do<RewardAdsViewedResponse>(
                FuncEx.Apply<RewardAdsViewedResponse, RetryingParams, ServiceAddress>(logged, RetryingParams(service), service));
        }

        /// <summary>
        /// Sends the time zone request to listAdsAvailable; the returned AdsAvailable may be null,
        /// as may every field inside it.
        /// </summary>
        public Task<ListAdsAvailableResponse> ListAdsAvailable(BaseTimeZoneAwareRequest request)
        {
            var service = _listAdsAvailable;
            var call = FuncEx.Make<ListAdsAvailableResponse, RetryingParams, ServiceAddress>(
                (parameters, address) => DoRequest<BaseTimeZoneAwareRequest, ListAdsAvailableResponse>(address, request));
            var batched = FuncEx.Wrap<ListAdsAvailableResponse, RetryingParams, ServiceAddress>(call, ExceptionHandlerFacade.TryGetBatchedResponse<ListAdsAvailableResponse>);
            var noInternet = FuncEx.Wrap<ListAdsAvailableResponse, RetryingParams, ServiceAddress>(batched, ExceptionHandlerFacade.RetryWhenNoInternet<ListAdsAvailableResponse>);
            var streamDisposed = FuncEx.Wrap<ListAdsAvailableResponse, RetryingParams, ServiceAddress>(noInternet, ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<ListAdsAvailableResponse>);
            var serverError = FuncEx.Wrap<ListAdsAvailableResponse, RetryingParams, ServiceAddress>(streamDisposed, ExceptionHandlerFacade.RetryWhenServerError<ListAdsAvailableResponse>);
            var logged = FuncEx.Wrap<ListAdsAvailableResponse, RetryingParams, ServiceAddress>(serverError, ExceptionHandlerFacade.LogFailedRequest<ListAdsAvailableResponse>);
            return FuncEx.Do<ListAdsAvailableResponse>(
                FuncEx.Apply<ListAdsAvailableResponse, RetryingParams, ServiceAddress>(logged, RetryingParams(service), service));
        }

        /// <summary>
        /// Takes a plain BaseRequest with no time zone or resolution and returns the banners from
        /// listAdsBanners.
        /// </summary>
        public Task<AdsBannerResponse> ListAdsBanners(BaseRequest request)
        {
            var service = _listAdsBanners;
            var call = FuncEx.Make<AdsBannerResponse, RetryingParams, ServiceAddress>(
                (parameters, address) => DoRequest<BaseRequest, AdsBannerResponse>(address, request));
            var batched = FuncEx.Wrap<AdsBannerResponse, RetryingParams, ServiceAddress>(call, ExceptionHandlerFacade.TryGetBatchedResponse<AdsBannerResponse>);
            var noInternet = FuncEx.Wrap<AdsBannerResponse, RetryingParams, ServiceAddress>(batched, ExceptionHandlerFacade.RetryWhenNoInternet<AdsBannerResponse>);
            var streamDisposed = FuncEx.Wrap<AdsBannerResponse, RetryingParams, ServiceAddress>(noInternet, ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<AdsBannerResponse>);
            var serverError = FuncEx.Wrap<AdsBannerResponse, RetryingParams, ServiceAddress>(streamDisposed, ExceptionHandlerFacade.RetryWhenServerError<AdsBannerResponse>);
            var logged = FuncEx.Wrap<AdsBannerResponse, RetryingParams, ServiceAddress>(serverError, ExceptionHandlerFacade.LogFailedRequest<AdsBannerResponse>);
            return FuncEx.Do<AdsBannerResponse>(
                FuncEx.Apply<AdsBannerResponse, RetryingParams, ServiceAddress>(logged, RetryingParams(service), service));
        }

        /// <summary>
        /// The only call here whose request carries a resolution as well as a time zone; it returns
        /// the in-app message list from listInApps.
        /// </summary>
        public Task<InAppMessageResponse> ListInApps(BaseResolutionTimeZoneAwareRequest request)
        {
            var service = _listInApps;
            var call = FuncEx.Make<InAppMessageResponse, RetryingParams, ServiceAddress>(
                (parameters, address) => DoRequest<BaseResolutionTimeZoneAwareRequest, InAppMessageResponse>(address, request));
            var batched = FuncEx.Wrap<InAppMessageResponse, RetryingParams, ServiceAddress>(call, ExceptionHandlerFacade.TryGetBatchedResponse<InAppMessageResponse>);
            var noInternet = FuncEx.Wrap<InAppMessageResponse, RetryingParams, ServiceAddress>(batched, ExceptionHandlerFacade.RetryWhenNoInternet<InAppMessageResponse>);
            var streamDisposed = FuncEx.Wrap<InAppMessageResponse, RetryingParams, ServiceAddress>(noInternet, ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<InAppMessageResponse>);
            var serverError = FuncEx.Wrap<InAppMessageResponse, RetryingParams, ServiceAddress>(streamDisposed, ExceptionHandlerFacade.RetryWhenServerError<InAppMessageResponse>);
            var logged = FuncEx.Wrap<InAppMessageResponse, RetryingParams, ServiceAddress>(serverError, ExceptionHandlerFacade.LogFailedRequest<InAppMessageResponse>);
            return FuncEx.Do<InAppMessageResponse>(
                FuncEx.Apply<InAppMessageResponse, RetryingParams, ServiceAddress>(logged, RetryingParams(service), service));
        }

        /// <summary>
        /// Posts the in-app id with its string map; like the other two update calls, the result is
        /// typed as a string rather than a DTO.
        /// </summary>
        public Task<string> UpdateInAppInputData(InAppInputDataRequest request)
        {
            var service = _updateInAppInputData;
            var call = FuncEx.Make<string, RetryingParams, ServiceAddress>(
                (parameters, address) => DoRequest<InAppInputDataRequest, string>(address, request));
            var batched = FuncEx.Wrap<string, RetryingParams, ServiceAddress>(call, ExceptionHandlerFacade.TryGetBatchedResponse<string>);
            var noInternet = FuncEx.Wrap<string, RetryingParams, ServiceAddress>(batched, ExceptionHandlerFacade.RetryWhenNoInternet<string>);
            var streamDisposed = FuncEx.Wrap<string, RetryingParams, ServiceAddress>(noInternet, ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<string>);
            var serverError = FuncEx.Wrap<string, RetryingParams, ServiceAddress>(streamDisposed, ExceptionHandlerFacade.RetryWhenServerError<string>);
            var logged = FuncEx.Wrap<string, RetryingParams, ServiceAddress>(serverError, ExceptionHandlerFacade.LogFailedRequest<string>);
            return FuncEx.Do<string>(
                FuncEx.Apply<string, RetryingParams, ServiceAddress>(logged, RetryingParams(service), service));
        }

        /// <summary>
        /// Same request type and pipeline as UpdateUserLastSeenInApp; only the endpoint address
        /// differs.
        /// </summary>
        public Task<string> UpdateUserAlreadySeenInApp(UserLastSeenInAppRequest request)
        {
            var service = _updateUserAlreadySeenInApp;
            var call = FuncEx.Make<string, RetryingParams, ServiceAddress>(
                (parameters, address) => DoRequest<UserLastSeenInAppRequest, string>(address, request));
            var batched = FuncEx.Wrap<string, RetryingParams, ServiceAddress>(call, ExceptionHandlerFacade.TryGetBatchedResponse<string>);
            var noInternet = FuncEx.Wrap<string, RetryingParams, ServiceAddress>(batched, ExceptionHandlerFacade.RetryWhenNoInternet<string>);
            var streamDisposed = FuncEx.Wrap<string, RetryingParams, ServiceAddress>(noInternet, ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<string>);
            var serverError = FuncEx.Wrap<string, RetryingParams, ServiceAddress>(streamDisposed, ExceptionHandlerFacade.RetryWhenServerError<string>);
            var logged = FuncEx.Wrap<string, RetryingParams, ServiceAddress>(serverError, ExceptionHandlerFacade.LogFailedRequest<string>);
            return FuncEx.Do<string>(
                FuncEx.Apply<string, RetryingParams, ServiceAddress>(logged, RetryingParams(service), service));
        }

        public Task<string> UpdateUserLastSeenInApp(UserLastSeenInAppRequest request)
        {
            var service = _updateUserLastSeenInApp;
            // As in every method, the captured request is resent unchanged on each attempt, and
            // the five handlers below keep the same order.
            var call = FuncEx.Make<string, RetryingParams, ServiceAddress>(
                (parameters, address) => DoRequest<UserLastSeenInAppRequest, string>(address, request));
            var batched = FuncEx.Wrap<string, RetryingParams, ServiceAddress>(call, ExceptionHandlerFacade.TryGetBatchedResponse<string>);
            var noInternet = FuncEx.Wrap<string, RetryingParams, ServiceAddress>(batched, ExceptionHandlerFacade.RetryWhenNoInternet<string>);
            var streamDisposed = FuncEx.Wrap<string, RetryingParams, ServiceAddress>(noInternet, ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<string>);
            var serverError = FuncEx.Wrap<string, RetryingParams, ServiceAddress>(streamDisposed, ExceptionHandlerFacade.RetryWhenServerError<string>);
            var logged = FuncEx.Wrap<string, RetryingParams, ServiceAddress>(serverError, ExceptionHandlerFacade.LogFailedRequest<string>);
            return FuncEx.Do<string>(
                FuncEx.Apply<string, RetryingParams, ServiceAddress>(logged, RetryingParams(service), service));
        }
    }
}
