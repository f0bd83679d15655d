/*
 * Client for the pirates service: each of six public methods sends a BaseRequest to one endpoint
 * and returns the decoded reply as a task. Every endpoint address is built once per instance from
 * the same base URI, service name and HTTP method. Each method runs DoRequest inside the same
 * chain of ExceptionHandlerFacade handlers from the base class. Attack, OpenDrowningChest and
 * PlayLighthousWheel decode a PiratesRewardStateDTO, while CollectDailyBonus, GetCurrentState and
 * StartNextCycle decode a PiratesStateDTO.
 */
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Pirates.Dto;
using Solrivex.Shared.Utils;
using System.Threading.Tasks;

namespace Solrivex.Network.Api.Pirates
{
    public class PiratesApiService : BaseApiService
    {
        /// <summary>
        /// Shared by all six addresses below, so every call here is sent as a POST.
        /// </summary>
        private const string HttpMethod = "POST";
        /// <summary>
        /// Protected, so derived classes can reuse the same service name segment.
        /// </summary>
        protected const string ServiceName = "pirates";
        /// <summary>
        /// These initializers run before the base constructor and read BaseUri once per instance,
        /// so a later change to NetworkConfig.PiratesServiceUri does not reach an existing service.
        /// </summary>
        private readonly ServiceAddress _attack = new ServiceAddress(BaseUri, ServiceName, "attack", HttpMethod);
        private readonly ServiceAddress _collectDailyBonus = new ServiceAddress(BaseUri, ServiceName, "collectDailyBonus", HttpMethod);
        private readonly ServiceAddress _getCurrentState = new ServiceAddress(BaseUri, ServiceName, "getCurrentState", HttpMethod);
        private readonly ServiceAddress _openDrowningChest = new ServiceAddress(BaseUri, ServiceName, "openDrowningChest", HttpMethod);
        private readonly ServiceAddress _playLighthousWheel = new ServiceAddress(BaseUri, ServiceName, "playLighthousWheel", HttpMethod);
        private readonly ServiceAddress _startNextCycle = new ServiceAddress(BaseUri, ServiceName, "startNextCycle", HttpMethod);

        /// <summary>
        /// Passes every dependency straight to the base class; the address fields above are already
        /// set by then.
        /// </summary>
        public PiratesApiService(
            IExceptionHandlerFacade exceptionHandlerFacade,
            IRequestNotifier requestNotifier,
            IRequestSettings requestSettings,
            IDevelopmentToolsSservice devToolService,
            ApiRequestService apiRequestService)
            : base(exceptionHandlerFacade, requestNotifier, requestSettings, devToolService, apiRequestService)
        {
        }

        /// <summary>
        /// Static because instance field initializers may only reference static members.
        /// </summary>
        private static string BaseUri => NetworkConfig.PiratesServiceUri;

        /// <summary>
        /// The lambda captures request, so whenever a wrapping handler runs it again, the same
        /// request object is sent to the address passed in.
        /// </summary>
        public Task<PiratesRewardStateDTO> Attack(BaseRequest request)
        {
            // Read into a local because it is needed twice: to build the retry settings and as the
            // address argument given to Apply.
            var address = _attack;
            // Each Wrap adds one ExceptionHandlerFacade handler around the request; Apply binds
            // the retry settings and address, and Do starts the call and yields the task.
            return FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<BaseRequest, PiratesRewardStateDTO>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }

        /// <summary>
        /// Same handler chain as Attack, but the reply is decoded as a PiratesStateDTO instead of a
        /// reward state.
        /// </summary>
        public Task<PiratesStateDTO> CollectDailyBonus(BaseRequest request)
        {
            var address = _collectDailyBonus;
            return FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<BaseRequest, PiratesStateDTO>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }

        /// <summary>
        /// Same pipeline, decoding a PiratesStateDTO; the request still goes as a POST through the
        /// same handlers.
        /// </summary>
        public Task<PiratesStateDTO> GetCurrentState(BaseRequest request)
        {
            var address = _getCurrentState;
            return FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<BaseRequest, PiratesStateDTO>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }

        /// <summary>
        /// Same pipeline as Attack, also decoding a PiratesRewardStateDTO with gift token, amount,
        /// state and updated user.
        /// </summary>
        public Task<PiratesRewardStateDTO> OpenDrowningChest(BaseRequest request)
        {
            var address = _openDrowningChest;
            return FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<BaseRequest, PiratesRewardStateDTO>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }

        /// <summary>
        /// Same pipeline as Attack against the playLighthousWheel endpoint, returning a
        /// PiratesRewardStateDTO.
        /// </summary>
        public Task<PiratesRewardStateDTO> PlayLighthousWheel(BaseRequest request)
        {
            var address = _playLighthousWheel;
            return FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<BaseRequest, PiratesRewardStateDTO>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }

        /// <summary>
        /// Same pipeline against startNextCycle, decoding a PiratesStateDTO like GetCurrentState
        /// and CollectDailyBonus.
        /// </summary>
        public Task<PiratesStateDTO> StartNextCycle(BaseRequest request)
        {
            var address = _startNextCycle;
            return FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<BaseRequest, PiratesStateDTO>(a, request))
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
