/*
 * Sends the two campaign calls to the crmCampaign service as POST requests and returns their
 * deserialized responses as tasks. Both public methods build the same pipeline. FuncEx.Make wraps
 * a DoRequest call that posts the caller's BaseRequest to a ServiceAddress. A chain of Wrap steps
 * then hands that function to ExceptionHandlerFacade handlers for batched responses, lost
 * internet, disposed network streams, server errors and failure logging. Apply supplies the retry
 * parameters and the address, and Do starts the request.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.CrmCampaign.Dto;
using Solrivex.Shared.Utils;
using Newtonsoft.Json;

namespace Solrivex.Network.Api.CrmCampaign
{
    public class CrmCampaignApiService : BaseApiService
    {
        public CrmCampaignApiService(IExceptionHandlerFacade exceptionHandlerFacade, IRequestNotifier requestNotifier, IRequestSettings requestSettings, IDevelopmentToolsSservice devToolService, ApiRequestService apiRequestService) : base(exceptionHandlerFacade, requestNotifier, requestSettings, devToolService, apiRequestService)
        {
        }


        private const string HttpMethod = "POST";
        protected const string ServiceName = "crmCampaign";

        /// <summary>
        /// BaseUri is a property rather than a field, so NetworkConfig is read each time it is
        /// used. The address fields below read it once per instance, when that instance is
        /// constructed.
        /// </summary>
        private static string BaseUri => NetworkConfig.CrmCampaignServiceUri;

        private readonly ServiceAddress _collectRoundReward = new ServiceAddress(BaseUri, ServiceName, "collectRoundReward", HttpMethod);
        private readonly ServiceAddress _getCRMCampaignState = new ServiceAddress(BaseUri, ServiceName, "getCRMCampaignState", HttpMethod);

        /// <summary>
        /// The handlers are added in the order listed, TryGetBatchedResponse first and
        /// LogFailedRequest last. RetryingParams is built from the same address that is passed as
        /// the second argument, so the retry settings and the request target match.
        /// </summary>
        public Task<CRMRoundRewardResponse> CollectRoundReward(BaseRequest request) =>
            FuncEx.Make(
                    (RetryingParams p, ServiceAddress a) => DoRequest<BaseRequest, CRMRoundRewardResponse>(a, request))
                .Wrap((f, p, a) => ExceptionHandlerFacade.TryGetBatchedResponse<CRMRoundRewardResponse>(f, p, a))
                .Wrap((f, p, a) => ExceptionHandlerFacade.RetryWhenNoInternet<CRMRoundRewardResponse>(f, p, a))
                .Wrap((f, p, a) => ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<CRMRoundRewardResponse>(f, p, a))
                .Wrap((f, p, a) => ExceptionHandlerFacade.RetryWhenServerError<CRMRoundRewardResponse>(f, p, a))
                .Wrap((f, p, a) => ExceptionHandlerFacade.LogFailedRequest<CRMRoundRewardResponse>(f, p, a))
                .Apply(RetryingParams(_collectRoundReward), _collectRoundReward)
                .Do();

        public Task<CRMCampaignStateResponse> GetCRMCampaignState(BaseRequest request) =>
            FuncEx.Make(
                    (RetryingParams p, ServiceAddress a) => DoRequest<BaseRequest, CRMCampaignStateResponse>(a, request))
                .Wrap((f, p, a) => ExceptionHandlerFacade.TryGetBatchedResponse<CRMCampaignStateResponse>(f, p, a))
                .Wrap((f, p, a) => ExceptionHandlerFacade.RetryWhenNoInternet<CRMCampaignStateResponse>(f, p, a))
                .Wrap((f, p, a) => ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<CRMCampaignStateResponse>(f, p, a))
                .Wrap((f, p, a) => ExceptionHandlerFacade.RetryWhenServerError<CRMCampaignStateResponse>(f, p, a))
                .Wrap((f, p, a) => ExceptionHandlerFacade.LogFailedRequest<CRMCampaignStateResponse>(f, p, a))
                .Apply(RetryingParams(_getCRMCampaignState), _getCRMCampaignState)
                .Do();
    }
}
