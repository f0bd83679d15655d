/*
 * Sends slot-machine requests to a remote service, with one public method per endpoint. Each
 * method takes its endpoint's ServiceAddress field and wraps the inherited DoRequest in a local
 * function. FuncEx.Make turns that into a composable function, and some methods add
 * ExceptionHandlerFacade handlers through Wrap. Apply then binds the retry parameters and address,
 * and Do runs the result. The address fields are built once per instance from
 * NetworkConfig.SlotsServiceUri and reused by every call to the matching method. Methods differ
 * only in address, request and response types, and whether the handler chain is added.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Network.Api.Slots
{
    /// <summary>
    /// Request execution comes from BaseApiService: DoRequest, RetryingParams and
    /// ExceptionHandlerFacade. Every field declared here is const or readonly, so an instance's
    /// addresses cannot change after construction.
    /// </summary>
    public class SlotsApiService : BaseApiService
    {
        /// <summary>
        /// Passes every dependency straight to BaseApiService and adds no logic. C# runs the
        /// instance field initializers below before the base constructor, so the addresses already
        /// exist by then.
        /// </summary>
        public SlotsApiService(IExceptionHandlerFacade exceptionHandlerFacade, IRequestNotifier requestNotifier,
            IRequestSettings requestSettings, IDevelopmentToolsSservice devToolService,
            ApiRequestService apiRequestService) : base(exceptionHandlerFacade, requestNotifier, requestSettings,
            devToolService, apiRequestService)
        {
        }

        /// <summary>
        /// The same service segment is also written literally into every address field below.
        /// Renaming the service means editing this constant and those literals together.
        /// </summary>
        protected const string ServiceName = "slots";
        /// <summary>
        /// Every address field below also passes the literal "POST", so a change of verb must be
        /// made in both places.
        /// </summary>
        private const string HttpMethod = "POST";

        /// <summary>
        /// Reads NetworkConfig.SlotsServiceUri afresh each time it is evaluated. The address fields
        /// evaluate it only once per instance, during construction, so a later change to that
        /// setting does not reach an existing instance's addresses.
        /// </summary>
        private static string BaseUri
        {
            get => NetworkConfig.SlotsServiceUri;
        }

        /// <summary>
        /// Each address pairs the base URI, service name, endpoint name and verb, and exactly one
        /// public method reads each field. Because the fields are readonly, the same ServiceAddress
        /// object is reused on every call.
        /// </summary>
        private readonly ServiceAddress _extraBetSpin = new ServiceAddress(BaseUri, "slots", "extraBetSpin", "POST");

        private readonly ServiceAddress _getBiggestWin = new ServiceAddress(BaseUri, "slots", "getBiggestWin", "POST");

        private readonly ServiceAddress _getBuyOptions = new ServiceAddress(BaseUri, "slots", "getBuyOptions", "POST");

        private readonly ServiceAddress _getJackpotState = new ServiceAddress(BaseUri, "slots", "getJackpotState", "POST");

        /// <summary>
        /// Used by GetExtendedTypes, whose request body type is a plain string instead of a request
        /// DTO.
        /// </summary>
        private readonly ServiceAddress _getExtendedTypes =
            new ServiceAddress(BaseUri, "slots", "getExtendedTypes", "POST");

        private readonly ServiceAddress _getMachineInfo = new ServiceAddress(BaseUri, "slots", "getMachineInfo", "POST");
        /// <summary>
        /// This field and those for pickBonus, pickScatter, spin, startGamble and tutorialSpin
        /// belong to methods that add no Wrap handlers.
        /// </summary>
        private readonly ServiceAddress _modularSpin = new ServiceAddress(BaseUri, "slots", "modularSpin", "POST");
        private readonly ServiceAddress _pickBonus = new ServiceAddress(BaseUri, "slots", "pickBonus", "POST");

        private readonly ServiceAddress _pickScatter = new ServiceAddress(BaseUri, "slots", "pickScatter", "POST");

        private readonly ServiceAddress _pickStatic = new ServiceAddress(BaseUri, "slots", "pickStatic", "POST");
        private readonly ServiceAddress _spin = new ServiceAddress(BaseUri, "slots", "spin", "POST");

        private readonly ServiceAddress _startGamble = new ServiceAddress(BaseUri, "slots", "startGamble", "POST");

        private readonly ServiceAddress _startMachine = new ServiceAddress(BaseUri, "slots", "startMachine", "POST");

        private readonly ServiceAddress _startModularMachine =
            new ServiceAddress(BaseUri, "slots", "startModularMachine", "POST");

        private readonly ServiceAddress _tutorialSpin = new ServiceAddress(BaseUri, "slots", "tutorialSpin", "POST");

        /// <summary>
        /// Sends a SpinRequest to extraBetSpin with the full handler chain. The caller's T picks
        /// the payload type carried inside SpinResultResponse.
        /// </summary>
        public Task<SpinResultResponse<T>> ExtraBetSpin<T>(SpinRequest request)
        {
            // Held in a local so that one address feeds both RetryingParams and the second
            // argument of Apply.
            var serviceAddress = _extraBetSpin;
            // Matches the (RetryingParams, ServiceAddress) shape that FuncEx.Make takes. It
            // captures request and sends to the address supplied through Apply rather than reading
            // the field itself. Only the address argument reaches DoRequest.
            Task<SpinResultResponse<T>> DoApiRequest(RetryingParams p, ServiceAddress a) => DoRequest<SpinRequest, SpinResultResponse<T>>(a, request);
            // Each Wrap takes the function built so far and returns one with another facade
            // handler layered on. Apply supplies the retry parameters that RetryingParams derives
            // from this address. Do runs the composed function, and its task goes back to the
            // caller unawaited, since this method is not async.
            return FuncEx.Make<SpinResultResponse<T>, RetryingParams, ServiceAddress>(DoApiRequest)
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(serviceAddress), serviceAddress)
                .Do();
        }

        /// <summary>
        /// Sends a bare BaseRequest to getBiggestWin, using the same five-handler chain as
        /// ExtraBetSpin.
        /// </summary>
        public Task<BiggestWinInfoResponse> GetBiggestWin(BaseRequest request)
        {
            var serviceAddress = _getBiggestWin;
            Task<BiggestWinInfoResponse> DoApiRequest(RetryingParams p, ServiceAddress a) => DoRequest<BaseRequest, BiggestWinInfoResponse>(a, request);
            return FuncEx.Make<BiggestWinInfoResponse, RetryingParams, ServiceAddress>(DoApiRequest)
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(serviceAddress), serviceAddress)
                .Do();
        }

        /// <summary>
        /// Sends a JackpotStateRequest to getJackpotState with the full handler chain.
        /// </summary>
        public Task<JackpotStateResponse> GetJackpotState(JackpotStateRequest request)
        {
            var serviceAddress = _getJackpotState;
            Task<JackpotStateResponse> DoApiRequest(RetryingParams p, ServiceAddress a) => DoRequest<JackpotStateRequest, JackpotStateResponse>(a, request);
            return FuncEx.Make<JackpotStateResponse, RetryingParams, ServiceAddress>(DoApiRequest)
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(serviceAddress), serviceAddress)
                .Do();
        }

        /// <summary>
        /// Sends a GetBuyOptionsRequest to getBuyOptions with the full handler chain and returns a
        /// BuyFeatureDTO.
        /// </summary>
        public Task<BuyFeatureDTO> GetBuyOptions(GetBuyOptionsRequest request)
        {
            var serviceAddress = _getBuyOptions;
            Task<BuyFeatureDTO> DoApiRequest(RetryingParams p, ServiceAddress a) => DoRequest<GetBuyOptionsRequest, BuyFeatureDTO>(a, request);
            return FuncEx.Make<BuyFeatureDTO, RetryingParams, ServiceAddress>(DoApiRequest)
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(serviceAddress), serviceAddress)
                .Do();
        }

        /// <summary>
        /// The string is handed to DoRequest unchanged as the request body, so any null or empty
        /// value goes through exactly as the caller passed it.
        /// </summary>
        public Task<AdditionalDataTypesResponse> GetExtendedTypes(string request)
        {
            var serviceAddress = _getExtendedTypes;
            Task<AdditionalDataTypesResponse> DoApiRequest(RetryingParams p, ServiceAddress a) => DoRequest<string, AdditionalDataTypesResponse>(a, request);
            return FuncEx.Make<AdditionalDataTypesResponse, RetryingParams, ServiceAddress>(DoApiRequest)
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(serviceAddress), serviceAddress)
                .Do();
        }

        /// <summary>
        /// Takes the same request type and returns the same response type as StartMachine, with the
        /// same handler chain. Only the endpoint address differs.
        /// </summary>
        public Task<MachineInfoDTO<T>> GetMachineInfo<T>(StartMachineRequest request)
        {
            var serviceAddress = _getMachineInfo;
            Task<MachineInfoDTO<T>> DoApiRequest(RetryingParams p, ServiceAddress a) => DoRequest<StartMachineRequest, MachineInfoDTO<T>>(a, request);
            return FuncEx.Make<MachineInfoDTO<T>, RetryingParams, ServiceAddress>(DoApiRequest)
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(serviceAddress), serviceAddress)
                .Do();
        }

        /// <summary>
        /// No Wrap calls here, so the composed function is just DoApiRequest and none of the facade
        /// handlers run. The batched-response, no-internet, disposed-stream, server-error and
        /// logging handlers are all skipped. Adding them would change how failures of this endpoint
        /// behave for every caller.
        /// </summary>
        public Task<ModularSpinResultResponse<T>> ModularSpin<T>(SpinRequest request)
        {
            var serviceAddress = _modularSpin;
            Task<ModularSpinResultResponse<T>> DoApiRequest(RetryingParams p, ServiceAddress a) => DoRequest<SpinRequest, ModularSpinResultResponse<T>>(a, request);
            // Apply and Do still run, so RetryingParams is still derived from the address even
            // though no handler is wrapped around the request.
            return FuncEx.Make<ModularSpinResultResponse<T>, RetryingParams, ServiceAddress>(DoApiRequest)
                .Apply(RetryingParams(serviceAddress), serviceAddress)
                .Do();
        }

        /// <summary>
        /// Sends a BonusPickRequest with no handler chain. It shares the BonusInfoResponseDTO
        /// result type with PickScatter.
        /// </summary>
        public Task<BonusInfoResponseDTO> PickBonus(BonusPickRequest request)
        {
            var serviceAddress = _pickBonus;
            Task<BonusInfoResponseDTO> DoApiRequest(RetryingParams p, ServiceAddress a) => DoRequest<BonusPickRequest, BonusInfoResponseDTO>(a, request);
            return FuncEx.Make<BonusInfoResponseDTO, RetryingParams, ServiceAddress>(DoApiRequest)
                .Apply(RetryingParams(serviceAddress), serviceAddress)
                .Do();
        }

        /// <summary>
        /// Same shape as PickBonus but with a ScatterPickRequest and the pickScatter address, and
        /// likewise no handler chain.
        /// </summary>
        public Task<BonusInfoResponseDTO> PickScatter(ScatterPickRequest request)
        {
            var serviceAddress = _pickScatter;
            Task<BonusInfoResponseDTO> DoApiRequest(RetryingParams p, ServiceAddress a) => DoRequest<ScatterPickRequest, BonusInfoResponseDTO>(a, request);
            return FuncEx.Make<BonusInfoResponseDTO, RetryingParams, ServiceAddress>(DoApiRequest)
                .Apply(RetryingParams(serviceAddress), serviceAddress)
                .Do();
        }

        /// <summary>
        /// TStaticActionParams and TStaticGamesInfoDTO are concrete type names, not generic
        /// parameters, because this method declares none. Unlike the other pick methods, it uses
        /// the full handler chain.
        /// </summary>
        public Task<TStaticGamesInfoDTO> PickStatic(TStaticActionParams request)
        {
            var serviceAddress = _pickStatic;
            Task<TStaticGamesInfoDTO> DoApiRequest(RetryingParams p, ServiceAddress a) => DoRequest<TStaticActionParams, TStaticGamesInfoDTO>(a, request);
            return FuncEx.Make<TStaticGamesInfoDTO, RetryingParams, ServiceAddress>(DoApiRequest)
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(serviceAddress), serviceAddress)
                .Do();
        }

        /// <summary>
        /// Has the same request and response types as ExtraBetSpin and TutorialSpin. Apart from the
        /// address, it differs from ExtraBetSpin only in having no handler chain.
        /// </summary>
        public Task<SpinResultResponse<T>> Spin<T>(SpinRequest request)
        {
            var serviceAddress = _spin;
            Task<SpinResultResponse<T>> DoApiRequest(RetryingParams p, ServiceAddress a) => DoRequest<SpinRequest, SpinResultResponse<T>>(a, request);
            return FuncEx.Make<SpinResultResponse<T>, RetryingParams, ServiceAddress>(DoApiRequest)
                .Apply(RetryingParams(serviceAddress), serviceAddress)
                .Do();
        }

        /// <summary>
        /// Sends a StartMachineRequest to startGamble with no handler chain and returns a
        /// BonusInfoDTOInternal.
        /// </summary>
        public Task<BonusInfoDTOInternal> StartGamble(StartMachineRequest request)
        {
            var serviceAddress = _startGamble;
            Task<BonusInfoDTOInternal> DoApiRequest(RetryingParams p, ServiceAddress a) => DoRequest<StartMachineRequest, BonusInfoDTOInternal>(a, request);
            return FuncEx.Make<BonusInfoDTOInternal, RetryingParams, ServiceAddress>(DoApiRequest)
                .Apply(RetryingParams(serviceAddress), serviceAddress)
                .Do();
        }

        /// <summary>
        /// The caller's T flows into MachineInfoDTO&lt;T&gt;, so the caller decides how the
        /// machine-specific payload is typed. Uses the full handler chain.
        /// </summary>
        public Task<MachineInfoDTO<T>> StartMachine<T>(StartMachineRequest request)
        {
            var serviceAddress = _startMachine;
            Task<MachineInfoDTO<T>> DoApiRequest(RetryingParams p, ServiceAddress a) => DoRequest<StartMachineRequest, MachineInfoDTO<T>>(a, request);
            return FuncEx.Make<MachineInfoDTO<T>, RetryingParams, ServiceAddress>(DoApiRequest)
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(serviceAddress), serviceAddress)
                .Do();
        }

        /// <summary>
        /// Like StartMachine, but targets startModularMachine and returns
        /// ModularMachineInfoDTO&lt;T&gt;. It keeps the full handler chain.
        /// </summary>
        public Task<ModularMachineInfoDTO<T>> StartModularMachine<T>(StartMachineRequest request)
        {
            var serviceAddress = _startModularMachine;
            Task<ModularMachineInfoDTO<T>> DoApiRequest(RetryingParams p, ServiceAddress a) => DoRequest<StartMachineRequest, ModularMachineInfoDTO<T>>(a, request);
            return FuncEx.Make<ModularMachineInfoDTO<T>, RetryingParams, ServiceAddress>(DoApiRequest)
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(serviceAddress), serviceAddress)
                .Do();
        }

        /// <summary>
        /// Sends a SpinRequest to tutorialSpin. Like Spin, it is built without any Wrap handlers.
        /// </summary>
        public Task<SpinResultResponse<T>> TutorialSpin<T>(SpinRequest request)
        {
            var serviceAddress = _tutorialSpin;
            Task<SpinResultResponse<T>> DoApiRequest(RetryingParams p, ServiceAddress a) => DoRequest<SpinRequest, SpinResultResponse<T>>(a, request);
            return FuncEx.Make<SpinResultResponse<T>, RetryingParams, ServiceAddress>(DoApiRequest)
                .Apply(RetryingParams(serviceAddress), serviceAddress)
                .Do();
        }
    }
}
