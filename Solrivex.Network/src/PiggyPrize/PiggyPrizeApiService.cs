/*
 * Client for the piggyPrize server service, with one method for each of its four endpoints, all
 * sent as POST. Each method picks its ServiceAddress and wraps a DoRequest call in the same five
 * ExceptionHandlerFacade handlers. It then binds the address and its RetryingParams with Apply and
 * runs the call with Do. The methods differ only in address, request type and response type, so a
 * change to the handler chain should be made in all four.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.PiggyPrize.Dto;
using Solrivex.Shared.Utils;
using JetBrains.Annotations;

namespace Solrivex.Network.Api.PiggyPrize
{
    public class PiggyPrizeApiService : BaseApiService
    {
        protected const string ServiceName = "piggyPrize";
        private const string HttpMethod = "POST";

        public PiggyPrizeApiService(IExceptionHandlerFacade exceptionHandlerFacade, IRequestNotifier requestNotifier,
            IRequestSettings requestSettings, IDevelopmentToolsSservice devToolService,
            ApiRequestService apiRequestService) : base(exceptionHandlerFacade, requestNotifier, requestSettings,
            devToolService, apiRequestService)
        {
        }

        /// <summary>
        /// Instance field initializers run at construction, before the base constructor, so each
        /// address captures NetworkConfig.PiggyPrizeServiceUri as it stands then; later changes to
        /// that setting do not reach an existing service.
        /// </summary>
        private readonly ServiceAddress _breakUnresolvedPiggy =
            new ServiceAddress(BaseUri, ServiceName, "breakUnresolvedPiggy", HttpMethod);

        private readonly ServiceAddress _getUserPiggy =
            new ServiceAddress(BaseUri, ServiceName, "getUserPiggy", HttpMethod);

        private readonly ServiceAddress _openPiggy =
            new ServiceAddress(BaseUri, ServiceName, "openPiggy", HttpMethod);
        
        private readonly ServiceAddress _startOpening =
            new ServiceAddress(BaseUri, ServiceName, "startOpening", HttpMethod);

        /// <summary>
        /// Declared after the fields that use it; this is legal because it is a static property
        /// evaluated on each read, not a field that must be initialized first.
        /// </summary>
        private static string BaseUri => NetworkConfig.PiggyPrizeServiceUri;

        /// <summary>
        /// Sends a plain BaseRequest to breakUnresolvedPiggy and returns the resulting piggy state
        /// as a UserPiggyResponse.
        /// </summary>
        public Task<UserPiggyResponse> BreakUnresolvedPiggy([NotNull] BaseRequest request)
        {
            var address = _breakUnresolvedPiggy;
            // The Wrap calls add the handlers one at a time in this order; the type argument of
            // TryGetBatchedResponse has to match DoRequest's response type.
            return FuncEx.Make((RetryingParams p, ServiceAddress a) =>
                        DoRequest<BaseRequest, UserPiggyResponse>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse<UserPiggyResponse>)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }

        /// <summary>
        /// Fetches the current piggy state with no extra request fields; the local copy of
        /// _getUserPiggy feeds both RetryingParams and the request.
        /// </summary>
        public Task<UserPiggyResponse> GetUserPiggy([NotNull] BaseRequest request)
        {
            var address = _getUserPiggy;
            return FuncEx.Make((RetryingParams p, ServiceAddress a) =>
                        DoRequest<BaseRequest, UserPiggyResponse>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse<UserPiggyResponse>)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }
        
        /// <summary>
        /// Unlike the other three methods, returns PiggyOpeningResultResponse, which carries the
        /// reward list and user data alongside the updated state.
        /// </summary>
        public Task<PiggyOpeningResultResponse> OpenPiggy([NotNull] BaseRequest request)
        {
            var address = _openPiggy;
            return FuncEx.Make((RetryingParams p, ServiceAddress a) =>
                        DoRequest<BaseRequest, PiggyOpeningResultResponse>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse<PiggyOpeningResultResponse>)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }
        
        /// <summary>
        /// The only endpoint with its own request type: Idx goes into the body as idx, and the
        /// reply is the updated UserPiggyResponse.
        /// </summary>
        public Task<UserPiggyResponse> StartOpening([NotNull] StartOpeningPiggyRequest request)
        {
            var address = _startOpening;
            return FuncEx.Make((RetryingParams p, ServiceAddress a) =>
                        DoRequest<StartOpeningPiggyRequest, UserPiggyResponse>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse<UserPiggyResponse>)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }
    }
}
