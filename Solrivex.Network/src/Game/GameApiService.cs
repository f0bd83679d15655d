/*
 * Client for the game service's config endpoints: game, lobby and localization config, plus
 * reading and saving per-user config in structured or unstructured form. Each endpoint has a
 * ServiceAddress field built from the game service base URI, the "game" segment, an action name
 * and POST. Every public method runs the same pipeline. A lambda calls the inherited DoRequest
 * with the caller's request, five ExceptionHandlerFacade handlers are wrapped around it, and the
 * result is bound to the address and its RetryingParams and started.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Game.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Network.Api.Game
{
    public class GameApiService : BaseApiService
    {
        /// <summary>
        /// Sets no state of its own; every dependency it receives goes to BaseApiService.
        /// </summary>
        public GameApiService(
            IExceptionHandlerFacade exceptionHandlerFacade,
            IRequestNotifier requestNotifier,
            IRequestSettings requestSettings,
            IDevelopmentToolsSservice devToolService, 
            ApiRequestService apiRequestService) : base(exceptionHandlerFacade, requestNotifier, requestSettings,
            devToolService, apiRequestService)
        {
        }

        /// <summary>
        /// Read once per instance, when the address fields below are initialized during
        /// construction, so a later change to NetworkConfig.GameServiceUri does not reach addresses
        /// already built.
        /// </summary>
        private static string BaseUri => NetworkConfig.GameServiceUri;
        /// <summary>
        /// Shared by all seven addresses, so get and save calls alike go out as POST.
        /// </summary>
        private const string HttpMethod = "POST";
        /// <summary>
        /// Holds the same "game" segment that the address fields pass as a literal. The two are not
        /// linked, so changing one leaves the other as it is.
        /// </summary>
        protected const string ServiceName = "game";
        
        /// <summary>
        /// Each of the seven address fields pairs one action name with the same base URI, segment
        /// and method. A new endpoint needs a field here and a method below built the same way.
        /// </summary>
        private readonly ServiceAddress _getGameConfig =
            new ServiceAddress(BaseUri, "game", "getGameConfig", HttpMethod);
        private readonly ServiceAddress _getGameLobbyConfig =
            new ServiceAddress(BaseUri, "game", "getGameLobbyConfig", HttpMethod);
        private readonly ServiceAddress _getGameLocalizationConfig =
            new ServiceAddress(BaseUri, "game", "getGameLocalizationConfig", HttpMethod);
        private readonly ServiceAddress _getStructuredUserGameConfig =
            new ServiceAddress(BaseUri, "game", "getStructuredUserGameConfig", HttpMethod);
        private readonly ServiceAddress _getUnstructuredUserGameConfig =
            new ServiceAddress(BaseUri, "game", "getUnstructuredUserGameConfig", HttpMethod);
        private readonly ServiceAddress _saveStructuredUserGameConfig =
            new ServiceAddress(BaseUri, "game", "saveStructuredUserGameConfig", HttpMethod);
        private readonly ServiceAddress _saveUnstructuredUserGameConfig =
            new ServiceAddress(BaseUri, "game", "saveUnstructuredUserGameConfig", HttpMethod);

        /// <summary>
        /// Fetches the game config and returns it as a GameConfigDTO.
        /// </summary>
        public Task<GameConfigDTO> GetGameConfig(GameConfigRequest request)
        {
            // Copied to a local so the same address goes to both RetryingParams and Apply.
            var serviceAddress = _getGameConfig;
            // The lambda ignores its RetryingParams argument: DoRequest gets only the address
            // handed in by Apply and the request captured from the method parameter. Wrap adds, in
            // this order, the handlers for batched responses, no internet, a disposed network
            // stream, server errors and failed-request logging. Apply then binds
            // RetryingParams(serviceAddress) and the address, and Do starts the call and returns
            // its Task.
            return FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<GameConfigRequest, GameConfigDTO>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse<GameConfigDTO>)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet<GameConfigDTO>)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<GameConfigDTO>)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError<GameConfigDTO>)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest<GameConfigDTO>)
                .Apply(RetryingParams(serviceAddress), serviceAddress)
                .Do();
        }
        
        /// <summary>
        /// Same pipeline as GetGameConfig, aimed at the getGameLobbyConfig action and returning a
        /// GameLobbyConfigResponse.
        /// </summary>
        public Task<GameLobbyConfigResponse> GetGameLobbyConfig(GameLobbyConfigRequest request)
        {
            var serviceAddress = _getGameLobbyConfig;
            return FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<GameLobbyConfigRequest, GameLobbyConfigResponse>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse<GameLobbyConfigResponse>)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet<GameLobbyConfigResponse>)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<GameLobbyConfigResponse>)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError<GameLobbyConfigResponse>)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest<GameLobbyConfigResponse>)
                .Apply(RetryingParams(serviceAddress), serviceAddress)
                .Do();
        }
        
        /// <summary>
        /// Sends a BaseResolutionTimeZoneAwareRequest and reads back a hash, a URI and a nullable
        /// NotFound flag as a BaseUriConfigResponse. The pipeline is as in GetGameConfig.
        /// </summary>
        public Task<BaseUriConfigResponse> GetGameLocalizationConfig(BaseResolutionTimeZoneAwareRequest request)
        {
            var serviceAddress = _getGameLocalizationConfig;
            return FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<BaseResolutionTimeZoneAwareRequest, BaseUriConfigResponse>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse<BaseUriConfigResponse>)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet<BaseUriConfigResponse>)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<BaseUriConfigResponse>)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError<BaseUriConfigResponse>)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest<BaseUriConfigResponse>)
                .Apply(RetryingParams(serviceAddress), serviceAddress)
                .Do();
        }
        
        /// <summary>
        /// Structured and unstructured reads share UserGameConfigRequest and
        /// UserGameConfigResponse, and only the action name in the address differs. The request
        /// itself therefore does not choose the form.
        /// </summary>
        public Task<UserGameConfigResponse> GetStructuredUserGameConfig(UserGameConfigRequest request)
        {
            var serviceAddress = _getStructuredUserGameConfig;
            return FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<UserGameConfigRequest, UserGameConfigResponse>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse<UserGameConfigResponse>)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet<UserGameConfigResponse>)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<UserGameConfigResponse>)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError<UserGameConfigResponse>)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest<UserGameConfigResponse>)
                .Apply(RetryingParams(serviceAddress), serviceAddress)
                .Do();
        }
        
        /// <summary>
        /// Unstructured counterpart of GetStructuredUserGameConfig; it posts to
        /// getUnstructuredUserGameConfig.
        /// </summary>
        public Task<UserGameConfigResponse> GetUnstructuredUserGameConfig(UserGameConfigRequest request)
        {
            var serviceAddress = _getUnstructuredUserGameConfig;
            return FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<UserGameConfigRequest, UserGameConfigResponse>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse<UserGameConfigResponse>)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet<UserGameConfigResponse>)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<UserGameConfigResponse>)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError<UserGameConfigResponse>)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest<UserGameConfigResponse>)
                .Apply(RetryingParams(serviceAddress), serviceAddress)
                .Do();
        }
        
        /// <summary>
        /// Saves use the same pipeline as reads, but the result is typed as a plain string rather
        /// than a DTO class.
        /// </summary>
        public Task<string> SaveStructuredUserGameConfig(UserGameConfigRequest request)
        {
            var serviceAddress = _saveStructuredUserGameConfig;
            return FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<UserGameConfigRequest, string>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse<string>)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet<string>)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<string>)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError<string>)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest<string>)
                .Apply(RetryingParams(serviceAddress), serviceAddress)
                .Do();
        }
        
        /// <summary>
        /// Unstructured counterpart of SaveStructuredUserGameConfig; only the target action
        /// differs.
        /// </summary>
        public Task<string> SaveUnstructuredUserGameConfig(UserGameConfigRequest request)
        {
            var serviceAddress = _saveUnstructuredUserGameConfig;
            return FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<UserGameConfigRequest, string>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse<string>)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet<string>)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<string>)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError<string>)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest<string>)
                .Apply(RetryingParams(serviceAddress), serviceAddress)
                .Do();
        }
        
    }
}
