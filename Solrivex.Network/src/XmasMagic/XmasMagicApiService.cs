/*
 * Exposes five POST operations of the xmasMagic service as methods that return tasks, each sending
 * a request object and yielding the DTO type of that operation. Every method builds the same
 * pipeline from FuncEx: Make turns a call to DoRequest into a function of retry parameters and
 * address, Wrap layers five ExceptionHandlerFacade handlers around it, Apply binds the arguments
 * and Do runs it. The only state is the readonly ServiceAddress fields, one per operation, built
 * when the instance is constructed. Calls share no mutable data here.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.XmasMagic.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Network.Api.XmasMagic
{
    public class XmasMagicApiService : BaseApiService
    {
        private const string HttpMethod = "POST";
        protected const string ServiceName = "xmasMagic";
        /// <summary>
        /// Each address combines the base URI with the service segment, the operation name and the
        /// HTTP method. A new operation needs its own field here and a method copying the pipeline
        /// below.
        /// </summary>
        private readonly ServiceAddress _collectDailyBonus = new ServiceAddress(BaseUri, "xmasMagic", "collectDailyBonus", "POST");
        private readonly ServiceAddress _getCurrentState = new ServiceAddress(BaseUri, "xmasMagic", "getCurrentState", "POST");
        private readonly ServiceAddress _progress = new ServiceAddress(BaseUri, "xmasMagic", "progress", "POST");
        private readonly ServiceAddress _progressWithState = new ServiceAddress(BaseUri, "xmasMagic", "progressWithState", "POST");
        private readonly ServiceAddress _startNextCycle = new ServiceAddress(BaseUri, "xmasMagic", "startNextCycle", "POST");

        /// <summary>
        /// Passes every dependency unchanged to BaseApiService and does nothing else.
        /// </summary>
        public XmasMagicApiService(IExceptionHandlerFacade exceptionHandlerFacade, IRequestNotifier requestNotifier, IRequestSettings requestSettings, IDevelopmentToolsSservice devToolService, ApiRequestService apiRequestService) : base(exceptionHandlerFacade, requestNotifier, requestSettings, devToolService, apiRequestService) { }

        /// <summary>
        /// The field initializers above read this when an instance is constructed, so each instance
        /// keeps the NetworkConfig value of that moment. A later config change reaches only
        /// services built afterwards.
        /// </summary>
        private static string BaseUri => NetworkConfig.XmasMagicServiceUri;

        /// <summary>
        /// Sends a plain BaseRequest to collectDailyBonus and yields a chip dictionary reply. Read
        /// the nesting from the inside out. The Make lambda calls DoRequest with the address it
        /// receives and the captured request, ignoring its parameter p. TryGetBatchedResponse is
        /// the innermost wrapper, then come RetryWhenNoInternet,
        /// RetryWhenNetworkStreamObjectDisposed and RetryWhenServerError, and LogFailedRequest is
        /// the outermost. Reordering the Wrap calls changes this layering, so keep the order when
        /// editing.
        /// </summary>
        public Task<XmasMagicChipsDTO> CollectDailyBonus(BaseRequest request) {
            // Kept in a local so that the same address goes both to RetryingParams and to Apply.
            ServiceAddress address = _collectDailyBonus;
            // RetryingParams(address) is evaluated once, when Apply's arguments are built before
            // Do runs. Because the lambda captures request, every invocation of the inner function
            // sends that same object.
            return FuncEx.Do<XmasMagicChipsDTO>(
                FuncEx.Apply<XmasMagicChipsDTO, RetryingParams, ServiceAddress>(
                    FuncEx.Wrap<XmasMagicChipsDTO, RetryingParams, ServiceAddress>(
                        FuncEx.Wrap<XmasMagicChipsDTO, RetryingParams, ServiceAddress>(
                            FuncEx.Wrap<XmasMagicChipsDTO, RetryingParams, ServiceAddress>(
                                FuncEx.Wrap<XmasMagicChipsDTO, RetryingParams, ServiceAddress>(
                                    FuncEx.Wrap<XmasMagicChipsDTO, RetryingParams, ServiceAddress>(
                                        FuncEx.Make<XmasMagicChipsDTO, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, XmasMagicChipsDTO>(a, request)),
                                        ExceptionHandlerFacade.TryGetBatchedResponse<XmasMagicChipsDTO>),
                                    ExceptionHandlerFacade.RetryWhenNoInternet<XmasMagicChipsDTO>),
                                ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<XmasMagicChipsDTO>),
                            ExceptionHandlerFacade.RetryWhenServerError<XmasMagicChipsDTO>),
                        ExceptionHandlerFacade.LogFailedRequest<XmasMagicChipsDTO>),
                    RetryingParams(address), address));
        }

        /// <summary>
        /// Same pipeline as CollectDailyBonus, aimed at getCurrentState and typed with
        /// XmasMagicStateDTO at every layer, because each handler is generic in the response type.
        /// </summary>
        public Task<XmasMagicStateDTO> GetCurrentState(BaseRequest request) {
            ServiceAddress address = _getCurrentState;
            return FuncEx.Do<XmasMagicStateDTO>(
                FuncEx.Apply<XmasMagicStateDTO, RetryingParams, ServiceAddress>(
                    FuncEx.Wrap<XmasMagicStateDTO, RetryingParams, ServiceAddress>(
                        FuncEx.Wrap<XmasMagicStateDTO, RetryingParams, ServiceAddress>(
                            FuncEx.Wrap<XmasMagicStateDTO, RetryingParams, ServiceAddress>(
                                FuncEx.Wrap<XmasMagicStateDTO, RetryingParams, ServiceAddress>(
                                    FuncEx.Wrap<XmasMagicStateDTO, RetryingParams, ServiceAddress>(
                                        FuncEx.Make<XmasMagicStateDTO, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, XmasMagicStateDTO>(a, request)),
                                        ExceptionHandlerFacade.TryGetBatchedResponse<XmasMagicStateDTO>),
                                    ExceptionHandlerFacade.RetryWhenNoInternet<XmasMagicStateDTO>),
                                ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<XmasMagicStateDTO>),
                            ExceptionHandlerFacade.RetryWhenServerError<XmasMagicStateDTO>),
                        ExceptionHandlerFacade.LogFailedRequest<XmasMagicStateDTO>),
                    RetryingParams(address), address));
        }

        /// <summary>
        /// Sends an XmasMagicProgressRequest, so its typeOfChip field goes with the base fields,
        /// and returns the progress result alone. DoRequest is instantiated with that request type
        /// instead of BaseRequest.
        /// </summary>
        public Task<XmasMagicProgressResultDTO> Progress(XmasMagicProgressRequest request) {
            ServiceAddress address = _progress;
            return FuncEx.Do<XmasMagicProgressResultDTO>(
                FuncEx.Apply<XmasMagicProgressResultDTO, RetryingParams, ServiceAddress>(
                    FuncEx.Wrap<XmasMagicProgressResultDTO, RetryingParams, ServiceAddress>(
                        FuncEx.Wrap<XmasMagicProgressResultDTO, RetryingParams, ServiceAddress>(
                            FuncEx.Wrap<XmasMagicProgressResultDTO, RetryingParams, ServiceAddress>(
                                FuncEx.Wrap<XmasMagicProgressResultDTO, RetryingParams, ServiceAddress>(
                                    FuncEx.Wrap<XmasMagicProgressResultDTO, RetryingParams, ServiceAddress>(
                                        FuncEx.Make<XmasMagicProgressResultDTO, RetryingParams, ServiceAddress>((p, a) => DoRequest<XmasMagicProgressRequest, XmasMagicProgressResultDTO>(a, request)),
                                        ExceptionHandlerFacade.TryGetBatchedResponse<XmasMagicProgressResultDTO>),
                                    ExceptionHandlerFacade.RetryWhenNoInternet<XmasMagicProgressResultDTO>),
                                ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<XmasMagicProgressResultDTO>),
                            ExceptionHandlerFacade.RetryWhenServerError<XmasMagicProgressResultDTO>),
                        ExceptionHandlerFacade.LogFailedRequest<XmasMagicProgressResultDTO>),
                    RetryingParams(address), address));
        }

        /// <summary>
        /// Takes the same request as Progress but targets progressWithState, whose reply wraps the
        /// progress result together with a state object in one response.
        /// </summary>
        public Task<XmasMagicProgressResultWithStateDTO> ProgressWithState(XmasMagicProgressRequest request) {
            ServiceAddress address = _progressWithState;
            return FuncEx.Do<XmasMagicProgressResultWithStateDTO>(
                FuncEx.Apply<XmasMagicProgressResultWithStateDTO, RetryingParams, ServiceAddress>(
                    FuncEx.Wrap<XmasMagicProgressResultWithStateDTO, RetryingParams, ServiceAddress>(
                        FuncEx.Wrap<XmasMagicProgressResultWithStateDTO, RetryingParams, ServiceAddress>(
                            FuncEx.Wrap<XmasMagicProgressResultWithStateDTO, RetryingParams, ServiceAddress>(
                                FuncEx.Wrap<XmasMagicProgressResultWithStateDTO, RetryingParams, ServiceAddress>(
                                    FuncEx.Wrap<XmasMagicProgressResultWithStateDTO, RetryingParams, ServiceAddress>(
                                        FuncEx.Make<XmasMagicProgressResultWithStateDTO, RetryingParams, ServiceAddress>((p, a) => DoRequest<XmasMagicProgressRequest, XmasMagicProgressResultWithStateDTO>(a, request)),
                                        ExceptionHandlerFacade.TryGetBatchedResponse<XmasMagicProgressResultWithStateDTO>),
                                    ExceptionHandlerFacade.RetryWhenNoInternet<XmasMagicProgressResultWithStateDTO>),
                                ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<XmasMagicProgressResultWithStateDTO>),
                            ExceptionHandlerFacade.RetryWhenServerError<XmasMagicProgressResultWithStateDTO>),
                        ExceptionHandlerFacade.LogFailedRequest<XmasMagicProgressResultWithStateDTO>),
                    RetryingParams(address), address));
        }

        /// <summary>
        /// Posts a plain BaseRequest to startNextCycle and, like GetCurrentState, returns an
        /// XmasMagicStateDTO through the same five-handler pipeline.
        /// </summary>
        public Task<XmasMagicStateDTO> StartNextCycle(BaseRequest request) {
            ServiceAddress address = _startNextCycle;
            return FuncEx.Do<XmasMagicStateDTO>(
                FuncEx.Apply<XmasMagicStateDTO, RetryingParams, ServiceAddress>(
                    FuncEx.Wrap<XmasMagicStateDTO, RetryingParams, ServiceAddress>(
                        FuncEx.Wrap<XmasMagicStateDTO, RetryingParams, ServiceAddress>(
                            FuncEx.Wrap<XmasMagicStateDTO, RetryingParams, ServiceAddress>(
                                FuncEx.Wrap<XmasMagicStateDTO, RetryingParams, ServiceAddress>(
                                    FuncEx.Wrap<XmasMagicStateDTO, RetryingParams, ServiceAddress>(
                                        FuncEx.Make<XmasMagicStateDTO, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, XmasMagicStateDTO>(a, request)),
                                        ExceptionHandlerFacade.TryGetBatchedResponse<XmasMagicStateDTO>),
                                    ExceptionHandlerFacade.RetryWhenNoInternet<XmasMagicStateDTO>),
                                ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<XmasMagicStateDTO>),
                            ExceptionHandlerFacade.RetryWhenServerError<XmasMagicStateDTO>),
                        ExceptionHandlerFacade.LogFailedRequest<XmasMagicStateDTO>),
                    RetryingParams(address), address));
        }
    }
}
