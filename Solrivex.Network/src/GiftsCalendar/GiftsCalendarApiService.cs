/*
 * Client for the gifts-calendar service: the constructor builds three POST endpoint addresses
 * once, and each public method calls one of them asynchronously. Every method wraps the same
 * DoRequest call in a chain of ExceptionHandlerFacade handlers: batched response lookup, retries
 * on no internet, on a disposed network stream and on server errors, and logging of failed
 * requests. It then binds the retry parameters for that address and runs the chain. The three
 * methods differ only in endpoint and response DTO type, and each sends the caller's BaseRequest
 * as given.
 */
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.GiftsCalendar.Dto;
using Solrivex.Shared.Utils;
using System.Threading.Tasks;

namespace Solrivex.Network.Api.GiftsCalendar
{
    public class GiftsCalendarApiService : BaseApiService
    {
        /// <summary>
        /// Service segment shared by all three addresses; protected, so subclasses see the same
        /// name.
        /// </summary>
        protected const string ServiceName = "giftsCalendar";
        /// <summary>
        /// All three endpoints, getCurrentState included, are called with POST.
        /// </summary>
        private const string HttpMethod = "POST";
        private readonly ServiceAddress _collectReward;
        private readonly ServiceAddress _collectRewardWithState;
        private readonly ServiceAddress _getCurrentState;

        public GiftsCalendarApiService(
            IExceptionHandlerFacade exceptionHandlerFacade,
            IRequestNotifier requestNotifier,
            IRequestSettings requestSettings,
            IDevelopmentToolsSservice devToolService,
            ApiRequestService apiRequestService
        ) : base(exceptionHandlerFacade, requestNotifier, requestSettings,
            devToolService, apiRequestService)
        {
            // Addresses are built once per instance from BaseUri, so a NetworkConfig value that
            // changes after construction does not reach these readonly fields.
            _getCurrentState = new ServiceAddress(BaseUri, ServiceName, "getCurrentState", HttpMethod);
            _collectReward = new ServiceAddress(BaseUri, ServiceName, "collectReward", HttpMethod);
            _collectRewardWithState = new ServiceAddress(BaseUri, ServiceName, "collectRewardWithState", HttpMethod);
        }

        /// <summary>
        /// Read from NetworkConfig on each access, but used only in the constructor.
        /// </summary>
        private static string BaseUri => NetworkConfig.GiftsCalendarServiceUri;

        public Task<GiftsCalendarStateDto> GetCurrentState(BaseRequest request)
        {
            var address = _getCurrentState;
            // The lambda ignores the RetryingParams argument p and uses only the address a. Apply
            // binds RetryingParams(address) and the address, and Do runs the wrapped call and
            // returns its task.
            return FuncEx.Make<GiftsCalendarStateDto, RetryingParams, ServiceAddress>(
                    (p, a) => DoRequest<BaseRequest, GiftsCalendarStateDto>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }

        /// <summary>
        /// Same pipeline as GetCurrentState, posting to collectReward and returning only the
        /// collected rewards, without state.
        /// </summary>
        public Task<GiftsCalendarCollectedRewardsDto> CollectReward(BaseRequest request)
        {
            var address = _collectReward;
            return FuncEx.Make<GiftsCalendarCollectedRewardsDto, RetryingParams, ServiceAddress>(
                    (p, a) => DoRequest<BaseRequest, GiftsCalendarCollectedRewardsDto>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }

        /// <summary>
        /// Same pipeline against collectRewardWithState; its response carries the calendar state
        /// alongside the rewards.
        /// </summary>
        public Task<GiftsCalendarCollectedRewardsWithStateDto> CollectRewardWithState(BaseRequest request)
        {
            var address = _collectRewardWithState;
            return FuncEx.Make<GiftsCalendarCollectedRewardsWithStateDto, RetryingParams, ServiceAddress>(
                    (p, a) => DoRequest<BaseRequest, GiftsCalendarCollectedRewardsWithStateDto>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }
    }
}
