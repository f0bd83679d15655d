/*
 * Exposes five POST endpoints of the candyLandMagic service as typed async calls. Each public
 * method takes its prebuilt ServiceAddress and puts a DoRequest call for that address inside a
 * fixed chain of ExceptionHandlerFacade handlers. FuncEx.Apply then binds the retrying parameters
 * and the address, and the method returns the Task that FuncEx.Do produces. The request object is
 * captured by the lambda, not copied. The only shared state is the five readonly addresses, built
 * once per instance, and the class itself enforces no order between the calls.
 */
using Solrivex.Network.Api.Common;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.CandyLandMagic.Dto;
using Solrivex.Shared.Utils;
using System.Threading.Tasks;
using static Solrivex.Network.Api.NetworkConfig;
using Func = System.Func<

    Solrivex.Network.Api.RetryingParams,
    Solrivex.Network.Api.ServiceAddress,
    System.Threading.Tasks.Task<
        Solrivex.Network.Api.CandyLandMagic.Dto.CandyLandMagicChipsDTO
    >
>;
using Func2 = System.Func<

    Solrivex.Network.Api.RetryingParams,
    Solrivex.Network.Api.ServiceAddress,
    System.Threading.Tasks.Task<
        Solrivex.Network.Api.CandyLandMagic.Dto.CandyLandMagicStateDTO
    >
>;
using Func3 = System.Func<

    Solrivex.Network.Api.RetryingParams,
    Solrivex.Network.Api.ServiceAddress,
    System.Threading.Tasks.Task<
        Solrivex.Network.Api.CandyLandMagic.Dto.CandyLandMagicProgressResultDTO
    >
>;
using Func4 = System.Func<

    Solrivex.Network.Api.RetryingParams,
    Solrivex.Network.Api.ServiceAddress,
    System.Threading.Tasks.Task<
        Solrivex.Network.Api.CandyLandMagic.Dto.CandyLandMagicProgressResultWithStateDTO
    >
>;

namespace Solrivex.Network.Api.CandyLandMagic
{
    /// <summary>
    /// Holds no mutable state: each call builds a fresh handler chain around one DoRequest lambda,
    /// so concurrent calls share only the readonly address fields.
    /// </summary>
    public class CandyLandMagicApiService : BaseApiService
    {
        /// <summary>
        /// Shared by all five addresses, so getCurrentState is sent as POST like the others.
        /// </summary>
        const string HttpMethod = "POST";
        /// <summary>
        /// Passed as the service name to every ServiceAddress; being a protected const, derived
        /// classes can build more addresses for the same service.
        /// </summary>
        protected const string ServiceName = "candyLandMagic";

        /// <summary>
        /// Expression-bodied, so NetworkConfig is read each time it is evaluated; the field
        /// initializers below evaluate it once per instance, which fixes the URI an instance uses
        /// at construction time.
        /// </summary>
        static string BaseUri => NetworkConfig.CandyLandMagicServiceUri;

        /// <summary>
        /// One address per endpoint, differing only in the endpoint name; each method reads its own
        /// field, so a new endpoint needs both a new field and a matching method.
        /// </summary>
        readonly ServiceAddress _collectDailyBonus = new ServiceAddress(BaseUri, ServiceName, "collectDailyBonus", HttpMethod);
        readonly ServiceAddress _getCurrentState = new ServiceAddress(BaseUri, ServiceName, "getCurrentState", HttpMethod);
        readonly ServiceAddress _progress = new ServiceAddress(BaseUri, ServiceName, "progress", HttpMethod);
        readonly ServiceAddress _progressWithState = new ServiceAddress(BaseUri, ServiceName, "progressWithState", HttpMethod);
        readonly ServiceAddress _startNextCycle = new ServiceAddress(BaseUri, ServiceName, "startNextCycle", HttpMethod);

        /// <summary>
        /// Passes every dependency unchanged to BaseApiService and keeps no references of its own.
        /// </summary>
        public CandyLandMagicApiService(
            IExceptionHandlerFacade exceptionHandlerFacade,
            IRequestNotifier requestNotifier,
            IRequestSettings requestSettings,
            IDevelopmentToolsSservice devToolService,
            ApiRequestService apiRequestService
        ) : base(
            exceptionHandlerFacade,
            requestNotifier,
            requestSettings,
            devToolService,
            apiRequestService
        ) {}

        /// <summary>
        /// Innermost to outermost, the chain is the request lambda, then TryGetBatchedResponse,
        /// RetryWhenNoInternet, RetryWhenNetworkStreamObjectDisposed, RetryWhenServerError and
        /// finally LogFailedRequest. Apply supplies RetryingParams(serviceAddress) and the address,
        /// and Do yields the returned Task. Reordering the Wrap calls changes the nesting and
        /// therefore which handler encloses which; all five methods use the same order.
        /// </summary>
        public Task<CandyLandMagicChipsDTO> CollectDailyBonus(BaseRequest request)
        {
            // Held in a local because the address is used twice: once to build RetryingParams and
            // once as Apply's address argument.
            var serviceAddress = _collectDailyBonus;
            // The lambda ignores its RetryingParams argument p and sends request to address a, so
            // the address Apply passes in is the one that decides the endpoint.
            return FuncEx.Do<CandyLandMagicChipsDTO>(
                FuncEx.Apply<CandyLandMagicChipsDTO, RetryingParams, ServiceAddress>(
                    FuncEx.Wrap<CandyLandMagicChipsDTO, RetryingParams, ServiceAddress>(
                        FuncEx.Wrap<CandyLandMagicChipsDTO, RetryingParams, ServiceAddress>(
                            FuncEx.Wrap<CandyLandMagicChipsDTO, RetryingParams, ServiceAddress>(
                                FuncEx.Wrap<CandyLandMagicChipsDTO, RetryingParams, ServiceAddress>(
                                    FuncEx.Wrap<CandyLandMagicChipsDTO, RetryingParams, ServiceAddress>(
                                        FuncEx.Make<CandyLandMagicChipsDTO, RetryingParams, ServiceAddress>(
                                            new Func((p, a) => DoRequest<BaseRequest, CandyLandMagicChipsDTO>(a, request))),
                                        ExceptionHandlerFacade.TryGetBatchedResponse<CandyLandMagicChipsDTO>),
                                    ExceptionHandlerFacade.RetryWhenNoInternet<CandyLandMagicChipsDTO>),
                                ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<CandyLandMagicChipsDTO>),
                            ExceptionHandlerFacade.RetryWhenServerError<CandyLandMagicChipsDTO>),
                        ExceptionHandlerFacade.LogFailedRequest<CandyLandMagicChipsDTO>),
                    RetryingParams(serviceAddress), serviceAddress));
        }

        /// <summary>
        /// Same chain as CollectDailyBonus, typed with the Func2 alias because the result is
        /// CandyLandMagicStateDTO; sends the plain BaseRequest to getCurrentState.
        /// </summary>
        public Task<CandyLandMagicStateDTO> GetCurrentState(BaseRequest request)
        {
            var serviceAddress = _getCurrentState;
            return FuncEx.Do<CandyLandMagicStateDTO>(
                FuncEx.Apply<CandyLandMagicStateDTO, RetryingParams, ServiceAddress>(
                    FuncEx.Wrap<CandyLandMagicStateDTO, RetryingParams, ServiceAddress>(
                        FuncEx.Wrap<CandyLandMagicStateDTO, RetryingParams, ServiceAddress>(
                            FuncEx.Wrap<CandyLandMagicStateDTO, RetryingParams, ServiceAddress>(
                                FuncEx.Wrap<CandyLandMagicStateDTO, RetryingParams, ServiceAddress>(
                                    FuncEx.Wrap<CandyLandMagicStateDTO, RetryingParams, ServiceAddress>(
                                        FuncEx.Make<CandyLandMagicStateDTO, RetryingParams, ServiceAddress>(
                                            new Func2((p, a) => DoRequest<BaseRequest, CandyLandMagicStateDTO>(a, request))),
                                        ExceptionHandlerFacade.TryGetBatchedResponse<CandyLandMagicStateDTO>),
                                    ExceptionHandlerFacade.RetryWhenNoInternet<CandyLandMagicStateDTO>),
                                ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<CandyLandMagicStateDTO>),
                            ExceptionHandlerFacade.RetryWhenServerError<CandyLandMagicStateDTO>),
                        ExceptionHandlerFacade.LogFailedRequest<CandyLandMagicStateDTO>),
                    RetryingParams(serviceAddress), serviceAddress));
        }

        /// <summary>
        /// Same chain as the other methods, but the request is a CandyLandMagicProgressRequest, so
        /// its TypeOfChip goes to the progress endpoint; the Func3 alias types the lambda for the
        /// progress result.
        /// </summary>
        public Task<CandyLandMagicProgressResultDTO> Progress(CandyLandMagicProgressRequest request)
        {
            var serviceAddress = _progress;
            // request is captured by reference, so if a wrapper runs the lambda again, the same
            // object is sent, including any changes the caller made to it in the meantime.
            return FuncEx.Do<CandyLandMagicProgressResultDTO>(
                FuncEx.Apply<CandyLandMagicProgressResultDTO, RetryingParams, ServiceAddress>(
                    FuncEx.Wrap<CandyLandMagicProgressResultDTO, RetryingParams, ServiceAddress>(
                        FuncEx.Wrap<CandyLandMagicProgressResultDTO, RetryingParams, ServiceAddress>(
                            FuncEx.Wrap<CandyLandMagicProgressResultDTO, RetryingParams, ServiceAddress>(
                                FuncEx.Wrap<CandyLandMagicProgressResultDTO, RetryingParams, ServiceAddress>(
                                    FuncEx.Wrap<CandyLandMagicProgressResultDTO, RetryingParams, ServiceAddress>(
                                        FuncEx.Make<CandyLandMagicProgressResultDTO, RetryingParams, ServiceAddress>(
                                            new Func3((p, a) => DoRequest<CandyLandMagicProgressRequest, CandyLandMagicProgressResultDTO>(a, request))),
                                        ExceptionHandlerFacade.TryGetBatchedResponse<CandyLandMagicProgressResultDTO>),
                                    ExceptionHandlerFacade.RetryWhenNoInternet<CandyLandMagicProgressResultDTO>),
                                ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<CandyLandMagicProgressResultDTO>),
                            ExceptionHandlerFacade.RetryWhenServerError<CandyLandMagicProgressResultDTO>),
                        ExceptionHandlerFacade.LogFailedRequest<CandyLandMagicProgressResultDTO>),
                    RetryingParams(serviceAddress), serviceAddress));
        }

        /// <summary>
        /// Sends the same request type as Progress, but to progressWithState, and gets back the
        /// progress result and a state object together in one response.
        /// </summary>
        public Task<CandyLandMagicProgressResultWithStateDTO> ProgressWithState(CandyLandMagicProgressRequest request)
        {
            var serviceAddress = _progressWithState;
            return FuncEx.Do<CandyLandMagicProgressResultWithStateDTO>(
                FuncEx.Apply<CandyLandMagicProgressResultWithStateDTO, RetryingParams, ServiceAddress>(
                    FuncEx.Wrap<CandyLandMagicProgressResultWithStateDTO, RetryingParams, ServiceAddress>(
                        FuncEx.Wrap<CandyLandMagicProgressResultWithStateDTO, RetryingParams, ServiceAddress>(
                            FuncEx.Wrap<CandyLandMagicProgressResultWithStateDTO, RetryingParams, ServiceAddress>(
                                FuncEx.Wrap<CandyLandMagicProgressResultWithStateDTO, RetryingParams, ServiceAddress>(
                                    FuncEx.Wrap<CandyLandMagicProgressResultWithStateDTO, RetryingParams, ServiceAddress>(
                                        FuncEx.Make<CandyLandMagicProgressResultWithStateDTO, RetryingParams, ServiceAddress>(
                                            new Func4((p, a) => DoRequest<CandyLandMagicProgressRequest, CandyLandMagicProgressResultWithStateDTO>(a, request))),
                                        ExceptionHandlerFacade.TryGetBatchedResponse<CandyLandMagicProgressResultWithStateDTO>),
                                    ExceptionHandlerFacade.RetryWhenNoInternet<CandyLandMagicProgressResultWithStateDTO>),
                                ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<CandyLandMagicProgressResultWithStateDTO>),
                            ExceptionHandlerFacade.RetryWhenServerError<CandyLandMagicProgressResultWithStateDTO>),
                        ExceptionHandlerFacade.LogFailedRequest<CandyLandMagicProgressResultWithStateDTO>),
                    RetryingParams(serviceAddress), serviceAddress));
        }

        /// <summary>
        /// Returns the same CandyLandMagicStateDTO type as GetCurrentState, which is why it shares
        /// the Func2 alias; only the address _startNextCycle differs.
        /// </summary>
        public Task<CandyLandMagicStateDTO> StartNextCycle(BaseRequest request)
        {
            var serviceAddress = _startNextCycle;
            return FuncEx.Do<CandyLandMagicStateDTO>(
                FuncEx.Apply<CandyLandMagicStateDTO, RetryingParams, ServiceAddress>(
                    FuncEx.Wrap<CandyLandMagicStateDTO, RetryingParams, ServiceAddress>(
                        FuncEx.Wrap<CandyLandMagicStateDTO, RetryingParams, ServiceAddress>(
                            FuncEx.Wrap<CandyLandMagicStateDTO, RetryingParams, ServiceAddress>(
                                FuncEx.Wrap<CandyLandMagicStateDTO, RetryingParams, ServiceAddress>(
                                    FuncEx.Wrap<CandyLandMagicStateDTO, RetryingParams, ServiceAddress>(
                                        FuncEx.Make<CandyLandMagicStateDTO, RetryingParams, ServiceAddress>(
                                            new Func2((p, a) => DoRequest<BaseRequest, CandyLandMagicStateDTO>(a, request))),
                                        ExceptionHandlerFacade.TryGetBatchedResponse<CandyLandMagicStateDTO>),
                                    ExceptionHandlerFacade.RetryWhenNoInternet<CandyLandMagicStateDTO>),
                                ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<CandyLandMagicStateDTO>),
                            ExceptionHandlerFacade.RetryWhenServerError<CandyLandMagicStateDTO>),
                        ExceptionHandlerFacade.LogFailedRequest<CandyLandMagicStateDTO>),
                    RetryingParams(serviceAddress), serviceAddress));
        }
    }
}
