/*
 * Calls the endpoints of the galacticAdventure service and returns each reply as a typed DTO in a
 * Task. Every endpoint is sent as a POST to an address built from the same base URI and service
 * name. All six public methods share one pipeline: FuncEx.Make turns a DoRequest call into a
 * function of retry parameters and address, and the same five ExceptionHandlerFacade handlers are
 * wrapped around it. Apply then binds the arguments and Do runs the call. Calls share no state
 * beyond the read-only addresses and the dependencies held by the base class.
 */
using Solrivex.Shared.Utils;
using System.Threading.Tasks;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.GalacticAdventure.Dto;

namespace Solrivex.Network.Api.GalacticAdventure
{
   public class GalacticAdventureApiService : BaseApiService
   {
      /// <summary>
      /// Every endpoint uses POST, including the ones that only read state.
      /// </summary>
      private const string HttpMethod = "POST";
      /// <summary>
      /// Protected, so subclasses can build addresses under the same service name.
      /// </summary>
      protected const string ServiceName = "galacticAdventure";

      /// <summary>
      /// The getter reads NetworkConfig each time it is called, but the field initializers below
      /// call it only when an instance is constructed.
      /// </summary>
      private static string BaseUri => NetworkConfig.GalacticAdventureServiceUri;

      /// <summary>
      /// The URI string is passed in at construction, so a later change to
      /// NetworkConfig.GalacticAdventureServiceUri does not reach the addresses of an instance that
      /// already exists.
      /// </summary>
      private readonly ServiceAddress _collectDailyBonus = new ServiceAddress(BaseUri, ServiceName, "collectDailyBonus", HttpMethod);
      private readonly ServiceAddress _getCurrentChipWinConfig = new ServiceAddress(BaseUri, ServiceName, "getCurrentChipWinConfig", HttpMethod);
      private readonly ServiceAddress _getCurrentState = new ServiceAddress(BaseUri, ServiceName, "getCurrentState", HttpMethod);
      private readonly ServiceAddress _progress = new ServiceAddress(BaseUri, ServiceName, "progress", HttpMethod);
      private readonly ServiceAddress _progressWithState = new ServiceAddress(BaseUri, ServiceName, "progressWithState", HttpMethod);
      private readonly ServiceAddress _startNextCycle = new ServiceAddress(BaseUri, ServiceName, "startNextCycle", HttpMethod);

      /// <summary>
      /// Holds no state of its own and passes every dependency to BaseApiService, which supplies
      /// ExceptionHandlerFacade, DoRequest and RetryingParams.
      /// </summary>
      public GalacticAdventureApiService(IExceptionHandlerFacade exceptionHandlerFacade, IRequestNotifier requestNotifier, IRequestSettings requestSettings, IDevelopmentToolsSservice devToolService, ApiRequestService apiRequestService)
          : base(exceptionHandlerFacade, requestNotifier, requestSettings, devToolService, apiRequestService)
      {
      }

      /// <summary>
      /// Returns the chips map from the server's reply. The server decides how many chips are
      /// added.
      /// </summary>
      public Task<GalacticAdventureChipsDTO> CollectDailyBonus(BaseRequest request)
      {
         // The same address is used twice below: once to build the retry parameters and once as
         // the argument the request lambda sends to.
         var serviceAddress = _collectDailyBonus;
         // The lambda ignores its RetryingParams argument and sends the captured request to the
         // address a that it receives.
         return FuncEx.Make<GalacticAdventureChipsDTO, RetryingParams, ServiceAddress>((RetryingParams p, ServiceAddress a) => DoRequest<BaseRequest, GalacticAdventureChipsDTO>(a, request))
             .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
             .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
             .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
             .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
             .Wrap(ExceptionHandlerFacade.LogFailedRequest)
             .Apply(RetryingParams(serviceAddress), serviceAddress)
             .Do();
      }

      /// <summary>
      /// Takes a plain BaseRequest and returns the chip win configuration as a
      /// GalacticAdventureSpinWinChipConfigDTO.
      /// </summary>
      public Task<GalacticAdventureSpinWinChipConfigDTO> GetCurrentChipWinConfig(BaseRequest request)
      {
         var serviceAddress = _getCurrentChipWinConfig;
         return FuncEx.Make<GalacticAdventureSpinWinChipConfigDTO, RetryingParams, ServiceAddress>((RetryingParams p, ServiceAddress a) => DoRequest<BaseRequest, GalacticAdventureSpinWinChipConfigDTO>(a, request))
             .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
             .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
             .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
             .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
             .Wrap(ExceptionHandlerFacade.LogFailedRequest)
             .Apply(RetryingParams(serviceAddress), serviceAddress)
             .Do();
      }

      /// <summary>
      /// Takes only the base request fields and returns the current state. StartNextCycle returns
      /// the same DTO type.
      /// </summary>
      public Task<GalacticAdventureStateDTO> GetCurrentState(BaseRequest request)
      {
         var serviceAddress = _getCurrentState;
         return FuncEx.Make<GalacticAdventureStateDTO, RetryingParams, ServiceAddress>((RetryingParams p, ServiceAddress a) => DoRequest<BaseRequest, GalacticAdventureStateDTO>(a, request))
             .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
             .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
             .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
             .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
             .Wrap(ExceptionHandlerFacade.LogFailedRequest)
             .Apply(RetryingParams(serviceAddress), serviceAddress)
             .Do();
      }

      /// <summary>
      /// Takes a GalacticAdventureProgressRequest and returns only the progress result, without the
      /// state.
      /// </summary>
      public Task<GalacticAdventureProgressResultDTO> Progress(GalacticAdventureProgressRequest request)
      {
         var serviceAddress = _progress;
         return FuncEx.Make<GalacticAdventureProgressResultDTO, RetryingParams, ServiceAddress>((RetryingParams p, ServiceAddress a) => DoRequest<GalacticAdventureProgressRequest, GalacticAdventureProgressResultDTO>(a, request))
             .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
             .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
             .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
             .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
             .Wrap(ExceptionHandlerFacade.LogFailedRequest)
             .Apply(RetryingParams(serviceAddress), serviceAddress)
             .Do();
      }

      /// <summary>
      /// Sends the same request type as Progress to a separate endpoint, whose reply also carries
      /// the state.
      /// </summary>
      public Task<GalacticAdventureProgressResultWithStateDTO> ProgressWithState(GalacticAdventureProgressRequest request)
      {
         var serviceAddress = _progressWithState;
         return FuncEx.Make<GalacticAdventureProgressResultWithStateDTO, RetryingParams, ServiceAddress>((RetryingParams p, ServiceAddress a) => DoRequest<GalacticAdventureProgressRequest, GalacticAdventureProgressResultWithStateDTO>(a, request))
             .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
             .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
             .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
             .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
             .Wrap(ExceptionHandlerFacade.LogFailedRequest)
             .Apply(RetryingParams(serviceAddress), serviceAddress)
             .Do();
      }

      /// <summary>
      /// Returns the state after the server starts the next cycle, in the same DTO type as
      /// GetCurrentState.
      /// </summary>
      public Task<GalacticAdventureStateDTO> StartNextCycle(BaseRequest request)
      {
         var serviceAddress = _startNextCycle;
         return FuncEx.Make<GalacticAdventureStateDTO, RetryingParams, ServiceAddress>((RetryingParams p, ServiceAddress a) => DoRequest<BaseRequest, GalacticAdventureStateDTO>(a, request))
             .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
             .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
             .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
             .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
             .Wrap(ExceptionHandlerFacade.LogFailedRequest)
             .Apply(RetryingParams(serviceAddress), serviceAddress)
             .Do();
      }
   }
}
