/*
 * Exposes three calls to the campaign service: fetch a campaign, fetch its disabled state with
 * user preferences, and update it. Each public method picks one prebuilt ServiceAddress and builds
 * a function that passes the given request to the inherited DoRequest for that address. It then
 * layers five ExceptionHandlerFacade handlers around that function, applies RetryingParams derived
 * from the same address, and runs it. The three pipelines are identical apart from address,
 * request type and result type, so a change to the handler chain has to be repeated in each. All
 * three addresses share one base URI, service name and HTTP method.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.CampaignApi.Dto;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Network.Api.CampaignApi
{
    public class CampaignApiService : BaseApiService
    {
        /// <summary>
        /// Shared by all three addresses below, so the two read calls use POST just like the
        /// update.
        /// </summary>
        private const string HttpMethod = "POST";

        protected const string ServiceName = "campaign";
        /// <summary>
        /// These addresses are built once per instance by field initializers that read BaseUri
        /// during construction; a later change to NetworkConfig.CampaignServiceUri does not reach
        /// an existing instance, since only the string value at that moment is passed in.
        /// </summary>
        private readonly ServiceAddress _getCampaign = new ServiceAddress(BaseUri, ServiceName, "getCampaign", HttpMethod);
        private readonly ServiceAddress _getCampaignWithUserPreferences = new ServiceAddress(BaseUri, ServiceName, "getCampaignWithUserPreferences", HttpMethod);
        private readonly ServiceAddress _updateCampaign = new ServiceAddress(BaseUri, ServiceName, "updateCampaign", HttpMethod);
        /// <summary>
        /// Static so the instance field initializers above may use it; it reads the config value
        /// again on each access.
        /// </summary>
        private static string BaseUri => NetworkConfig.CampaignServiceUri;

        /// <summary>
        /// Nothing is stored here; every dependency is handed straight to the base class.
        /// </summary>
        public CampaignApiService(IExceptionHandlerFacade exceptionHandlerFacade, IRequestNotifier requestNotifier, IRequestSettings requestSettings, IDevelopmentToolsSservice devToolService, ApiRequestService apiRequestService) : base(exceptionHandlerFacade, requestNotifier, requestSettings, devToolService, apiRequestService)
        {
        }

        public Task<CampaignDTO> GetCampaign(BaseRequest request)
        {
            var address = _getCampaign;
            // The lambda ignores its RetryingParams argument p and uses only the address a and the
            // captured request; Apply supplies both values, and Do starts the wrapped call and
            // returns its Task.
            return FuncEx.Make<CampaignDTO, RetryingParams, ServiceAddress>(
                    (p, a) => DoRequest<BaseRequest, CampaignDTO>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }

        public Task<CampaignWithUserPreferencesDTO> GetCampaignWithUserPreferences(BaseRequest request)
        {
            var address = _getCampaignWithUserPreferences;
            // Same chain as GetCampaign, but the result is typed as
            // CampaignWithUserPreferencesDTO, which holds only the disabled flag and mode.
            return FuncEx.Make<CampaignWithUserPreferencesDTO, RetryingParams, ServiceAddress>(
                    (p, a) => DoRequest<BaseRequest, CampaignWithUserPreferencesDTO>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }

        public Task<CampaignDTO> UpdateCampaign(UpdateCampaignRequest request)
        {
            var address = _updateCampaign;
            // The request passed to DoRequest is an UpdateCampaignRequest, so it carries
            // DisableCampaign and Period on top of the BaseRequest fields, and the result is typed
            // as a full CampaignDTO.
            return FuncEx.Make<CampaignDTO, RetryingParams, ServiceAddress>(
                    (p, a) => DoRequest<UpdateCampaignRequest, CampaignDTO>(a, request))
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
