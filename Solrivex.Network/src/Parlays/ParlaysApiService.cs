/*
 * Wraps the four POST endpoints of the parlays service in typed async calls. Each endpoint has a
 * ServiceAddress built from the shared base URI, the service name and an endpoint name. Each
 * public method captures its request and builds a call through FuncEx that sends it with
 * DoRequest. It layers the same five ExceptionHandlerFacade handlers over that call, binds
 * RetryingParams for the address and starts it with Do. The info, skip and start calls return
 * UserParlaysInfo; the state call returns UserParlayState.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Parlays.Dto;
using Solrivex.Network.Http;
using Solrivex.Shared.Utils;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.Parlays {
    public class ParlaysApiService : BaseApiService {
        /// <summary>
        /// Every address below is built with this verb, so all four endpoints are sent as POST.
        /// </summary>
        private const string HttpMethod = "POST";
        /// <summary>
        /// Second part of every address here; it is protected, so derived types can see it too.
        /// </summary>
        protected const string ServiceName = "parlays";

        /// <summary>
        /// Address fields are instance fields whose initializers read the static BaseUri, so each
        /// one is passed the value of NetworkConfig.ParlaysServiceUri at the moment the service is
        /// constructed.
        /// </summary>
        private readonly ServiceAddress _getParlaysInfo = new ServiceAddress(
            BaseUri,
            ServiceName,
            "getParlaysInfo",
            HttpMethod);

        private readonly ServiceAddress _skipParlay = new ServiceAddress(
            BaseUri,
            ServiceName,
            "skipParlay",
            HttpMethod);

        private readonly ServiceAddress _getUserParlayState = new ServiceAddress(
            BaseUri,
            ServiceName,
            "getUserParlayState",
            HttpMethod);

        private readonly ServiceAddress _startParlay = new ServiceAddress(
            BaseUri,
            ServiceName,
            "startParlay",
            HttpMethod);


        /// <summary>
        /// Does no work of its own: all seven dependencies go to BaseApiService unchanged and in
        /// the same order.
        /// </summary>
        public ParlaysApiService(
            IHttpClientFactory clientFactory,
            ISerializer serializer,
            IExceptionHandlerFacade exceptionHandlerFacade,
            IRequestNotifier requestNotifier,
            IRequestSettings requestSettings,
            IRequestSynchronizer requestSynchronizer,
            IRequestSaver requestSaver)
            : base(
                clientFactory,
                serializer,
                exceptionHandlerFacade,
                requestNotifier,
                requestSettings,
                requestSynchronizer,
                requestSaver) {
        }


        /// <summary>
        /// This is a getter, not a stored value, so it returns NetworkConfig.ParlaysServiceUri at
        /// each read; the address fields read it during construction.
        /// </summary>
        private static string BaseUri {
            get { return NetworkConfig.ParlaysServiceUri; }
        }


        /// <summary>
        /// Sends the request to the getParlaysInfo address and returns the response typed as
        /// UserParlaysInfo.
        /// </summary>
        public Task<UserParlaysInfo> GetParlaysInfo(BaseRequest request) {
            var address = _getParlaysInfo;
            // The lambda ignores its RetryingParams argument p and sends the captured request to
            // the address a that Apply supplies. The Wrap calls add the facade handlers named for
            // batched responses, missing internet, disposed network streams, server errors and
            // failed-request logging. Do runs the composed call.
            return FuncEx.Make<UserParlaysInfo, RetryingParams, ServiceAddress>(
                (p, a) => DoRequest<BaseRequest, UserParlaysInfo>(a, request)
            )
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse<UserParlaysInfo>)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet<UserParlaysInfo>)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<UserParlaysInfo>)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError<UserParlaysInfo>)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest<UserParlaysInfo>)
                .Apply(RetryingParams(address), address)
                .Do();
        }


        /// <summary>
        /// Same pipeline as GetParlaysInfo, aimed at the skipParlay address; the response is also
        /// typed as UserParlaysInfo.
        /// </summary>
        public Task<UserParlaysInfo> SkipParlay(BaseRequest request) {
            var address = _skipParlay;
            return FuncEx.Make<UserParlaysInfo, RetryingParams, ServiceAddress>(
                (p, a) => DoRequest<BaseRequest, UserParlaysInfo>(a, request)
            )
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse<UserParlaysInfo>)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet<UserParlaysInfo>)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<UserParlaysInfo>)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError<UserParlaysInfo>)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest<UserParlaysInfo>)
                .Apply(RetryingParams(address), address)
                .Do();
        }


        /// <summary>
        /// Same pipeline aimed at getUserParlayState, but every generic argument names
        /// UserParlayState, so the response is typed as the state alone and not the full info.
        /// </summary>
        public Task<UserParlayState> GetUserParlayState(BaseRequest request) {
            var address = _getUserParlayState;
            return FuncEx.Make<UserParlayState, RetryingParams, ServiceAddress>(
                (p, a) => DoRequest<BaseRequest, UserParlayState>(a, request)
            )
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse<UserParlayState>)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet<UserParlayState>)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<UserParlayState>)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError<UserParlayState>)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest<UserParlayState>)
                .Apply(RetryingParams(address), address)
                .Do();
        }


        /// <summary>
        /// The only method here that takes a StartParlayRequest, so BetId goes with the base fields
        /// to startParlay; the response is typed as UserParlaysInfo.
        /// </summary>
        public Task<UserParlaysInfo> StartParlay(StartParlayRequest request) {
            var address = _startParlay;
            // DoRequest is typed on StartParlayRequest here, so any change to this method's
            // parameter type must also change this generic argument.
            return FuncEx.Make<UserParlaysInfo, RetryingParams, ServiceAddress>(
                (p, a) => DoRequest<StartParlayRequest, UserParlaysInfo>(a, request)
            )
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse<UserParlaysInfo>)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet<UserParlaysInfo>)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<UserParlaysInfo>)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError<UserParlaysInfo>)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest<UserParlaysInfo>)
                .Apply(RetryingParams(address), address)
                .Do();
        }
    }
}
