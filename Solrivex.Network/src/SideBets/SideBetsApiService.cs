/*
 * Sends POST calls to three endpoints of the side bets service: collectReward, getCurrentInfoState
 * and getCurrentState. Every public method runs the same chain. FuncEx.Make turns a DoRequest call
 * into a function of retry parameters and address, and Wrap adds five ExceptionHandlerFacade
 * handlers. Apply then binds RetryingParams(address) and the address, and Do returns the task.
 */
using Solrivex.Network.Api.SideBets.Dto;
using Solrivex.Network.Api.Common.Dto;
using System.Threading.Tasks;
using Solrivex.Shared.Utils;

namespace Solrivex.Network.Api.SideBets
{
  public class SideBetsApiService : BaseApiService
  {
    private const string HttpMethod = "POST";
    protected const string ServiceName = "sideBets";

    /// <summary>
    /// Field initializers run when the service is constructed, so each address keeps the BaseUri
    /// value that NetworkConfig held at that moment.
    /// </summary>
    private readonly ServiceAddress _collectReward = new ServiceAddress(BaseUri, ServiceName, "collectReward", HttpMethod);
    private readonly ServiceAddress _getCurrentInfoState = new ServiceAddress(BaseUri, ServiceName, "getCurrentInfoState", HttpMethod);
    private readonly ServiceAddress _getCurrentState = new ServiceAddress(BaseUri, ServiceName, "getCurrentState", HttpMethod);

    private static string BaseUri => NetworkConfig.SideBetsServiceUri;

    /// <summary>
    /// Passes every dependency to BaseApiService unchanged; the class adds no state beyond the
    /// three addresses.
    /// </summary>
    public SideBetsApiService(IExceptionHandlerFacade exceptionHandlerFacade,
                              IRequestNotifier requestNotifier,
                              IRequestSettings requestSettings,
                              IDevelopmentToolsSservice devToolService,
                              ApiRequestService apiRequestService)
    : base(exceptionHandlerFacade, requestNotifier, requestSettings, devToolService, apiRequestService)
    {
    }

    /// <summary>
    /// Sends the machine id to collectReward and returns the gift token, challenge state and
    /// updated user.
    /// </summary>
    public Task<SideBetsRewardDto> CollectReward(SideBetsCollectRequest request)
    {
      var address = _collectReward;
      // The lambda sends to its parameter a, so the address given to Apply is the one used. The
      // same handler list and order are repeated in the other two methods.
      return FuncEx
            .Make((RetryingParams p, ServiceAddress a) => DoRequest<SideBetsCollectRequest, SideBetsRewardDto>(a, request))
            .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
            .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
            .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
            .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
            .Wrap(ExceptionHandlerFacade.LogFailedRequest)
            .Apply(RetryingParams(address), address)
            .Do();
    }

    /// <summary>
    /// Sends a plain BaseRequest with no side bets fields.
    /// </summary>
    public Task<SideBetsInfoStateDto> GetCurrentInfoState(BaseRequest request)
    {
      var address = _getCurrentInfoState;
      return FuncEx
            .Make((RetryingParams p, ServiceAddress a) => DoRequest<BaseRequest, SideBetsInfoStateDto>(a, request))
            .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
            .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
            .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
            .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
            .Wrap(ExceptionHandlerFacade.LogFailedRequest)
            .Apply(RetryingParams(address), address)
            .Do();
    }

    /// <summary>
    /// Sends the machine id and current bet and returns the machine tasks grouped by bet.
    /// </summary>
    public Task<SideBetsStateDto> GetCurrentState(SideBetsRequest request)
    {
      var address = _getCurrentState;
      return FuncEx
            .Make((RetryingParams p, ServiceAddress a) => DoRequest<SideBetsRequest, SideBetsStateDto>(a, request))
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
