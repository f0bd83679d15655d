using System.Threading.Tasks;

using Solrivex.Network.Http;

using Solrivex.Shared.Utils;


namespace Solrivex.Network.Api.GameFeatures
{
  using Shared;
  using Common.Dto;
  using Dto;

  /// <summary>
  /// Methods to work with game features API
  /// </summary>
  public class GameFeaturesApiService : BaseApiService
  {
    // REST method name
    private const string HttpMethod = "POST";

    // Service name
    private const string ServiceName = "gameFeatures";

    // Service addresses
    private readonly ServiceAddress _getPiggyBankPaymentPage = new ServiceAddress(BaseUri, ServiceName, "getPiggyBankPaymentPage", HttpMethod);
    /// <summary>
    /// Every address shares the same base uri, service name and POST method; only the method name
    /// differs.
    /// </summary>
    private readonly ServiceAddress _getPiggyBankInfo = new ServiceAddress(BaseUri, ServiceName, "getPiggyBankInfo", HttpMethod);
    private readonly ServiceAddress _breakPiggyBank = new ServiceAddress(BaseUri, ServiceName, "breakPiggyBank", HttpMethod);


    /// <summary>
    /// Behind base classes will have own constructor
    /// </summary>
    /// <param name="clientFactory">Http client factory</param>
    /// <param name="serializer">Json data serializer</param>
    /// <param name="exceptionHandlerFacade">Http messages transformator</param>
    /// <param name="requestNotifier">For notifying connectivity and session state events</param>
    /// <param name="requestSettings">Application settings for web service routing</param>
    public GameFeaturesApiService(IHttpClientFactory clientFactory, ISerializer serializer,
      IExceptionHandlerFacade exceptionHandlerFacade, IRequestNotifier requestNotifier, IRequestSettings requestSettings)
      : base(clientFactory, serializer, exceptionHandlerFacade, requestNotifier, requestSettings) { }


    /// <summary>
    /// Returns base uri to game features service
    /// </summary>
    private static string BaseUri
    {
      // Static because the field initializers above need it before the constructor runs.
      get { return NetworkConfig.GameFeaturesServiceUri; }
    }


    /// <summary>
    /// Returns information about page with the offer to buy a piggy bank: image and packs
    /// </summary>
    /// <param name="request">None</param>
    public Task<PaymentPage> GetPiggyBankPaymentPage(BaseRequest request)
    {
      // The same address feeds both the retry parameters and the request, so both refer to one
      // endpoint.
      var address = _getPiggyBankPaymentPage;

      // Wrappers nest from the inside out: the request, then the no-internet retry, then the
      // server-error retry, with failure logging outermost. Reordering them changes which failures
      // get retried and which get logged.
      var wrapper = FuncEx.Wrap<PaymentPage, RetryingParams, ServiceAddress>(
        FuncEx.Wrap<PaymentPage, RetryingParams, ServiceAddress>(
          FuncEx.Wrap<PaymentPage, RetryingParams, ServiceAddress>(
            FuncEx.Make<PaymentPage, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, PaymentPage>(a, request)),
            ExceptionHandlerFacade.RetryWhenNoInternet<PaymentPage>),
          ExceptionHandlerFacade.RetryWhenServerError<PaymentPage>),
        ExceptionHandlerFacade.LogFailedRequest<PaymentPage>);

      // The composed function is applied to the retry parameters and the address, and Do turns it
      // into the returned task.
      return FuncEx.Do<PaymentPage>(FuncEx.Apply<PaymentPage, RetryingParams, ServiceAddress>(wrapper, RetryingParams(address), address));
    }


    /// <summary>
    /// Returns information about piggy bank: status and current amount
    /// </summary>
    /// <param name="request">None</param>
    public Task<PiggyBankInfo> GetPiggyBankInfo(BaseRequest request)
    {
      // Same wrapper chain as GetPiggyBankPaymentPage; keep the three methods in step when
      // changing the order.
      var address = _getPiggyBankInfo;

      var wrapper = FuncEx.Wrap<PiggyBankInfo, RetryingParams, ServiceAddress>(
        FuncEx.Wrap<PiggyBankInfo, RetryingParams, ServiceAddress>(
          FuncEx.Wrap<PiggyBankInfo, RetryingParams, ServiceAddress>(
            FuncEx.Make<PiggyBankInfo, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, PiggyBankInfo>(a, request)),
            ExceptionHandlerFacade.RetryWhenNoInternet<PiggyBankInfo>),
          ExceptionHandlerFacade.RetryWhenServerError<PiggyBankInfo>),
        ExceptionHandlerFacade.LogFailedRequest<PiggyBankInfo>);

      return FuncEx.Do<PiggyBankInfo>(FuncEx.Apply<PiggyBankInfo, RetryingParams, ServiceAddress>(wrapper, RetryingParams(address), address));
    }


    /// <summary>
    /// Breaks piggy bank -> extends user's balance
    /// </summary>
    /// <param name="request">None</param>
    public Task<PiggyBankBreakResponse> BreakPiggyBank(BaseRequest request)
    {
      // This call changes the user's balance, yet it passes through the same retry wrappers as the
      // read-only calls.
      var address = _breakPiggyBank;

      // Innermost call sends the request; the outer layers retry on lost connectivity or server
      // errors and log what still fails.
      var wrapper = FuncEx.Wrap<PiggyBankBreakResponse, RetryingParams, ServiceAddress>(
        FuncEx.Wrap<PiggyBankBreakResponse, RetryingParams, ServiceAddress>(
          FuncEx.Wrap<PiggyBankBreakResponse, RetryingParams, ServiceAddress>(
            FuncEx.Make<PiggyBankBreakResponse, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, PiggyBankBreakResponse>(a, request)),
            ExceptionHandlerFacade.RetryWhenNoInternet<PiggyBankBreakResponse>),
          ExceptionHandlerFacade.RetryWhenServerError<PiggyBankBreakResponse>),
        ExceptionHandlerFacade.LogFailedRequest<PiggyBankBreakResponse>);

      return FuncEx.Do<PiggyBankBreakResponse>(FuncEx.Apply<PiggyBankBreakResponse, RetryingParams, ServiceAddress>(wrapper, RetryingParams(address), address));
    }
  }
}
