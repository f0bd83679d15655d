/*
 * Calls two POST endpoints of the contribution service and returns their typed replies as tasks.
 * Each public method builds a delegate that sends the request through DoRequest. It then wraps
 * that delegate with the exception-handler facade's batched-response, no-internet,
 * disposed-stream, server-error and logging handlers, in that order. Finally it applies the result
 * to retry settings built from the endpoint address. The two methods share this pipeline and
 * differ only in address and response type.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.Common;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Contribution.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Network.Api.Contribution
{
    public class ContributionApiService : BaseApiService
    {
        private const string HttpMethod = "POST";
        protected const string ServiceName = "contribution";

        /// <summary>
        /// Instance field initializers run when each service is constructed, so each address reads
        /// BaseUri once at that point; a later change to NetworkConfig.ContributionServiceUri does
        /// not reach an existing instance.
        /// </summary>
        private readonly ServiceAddress _getUserTierInfo = new ServiceAddress(BaseUri, ServiceName, "getUserTierInfo", HttpMethod);
        private readonly ServiceAddress _getVipBenefitsConfig = new ServiceAddress(BaseUri, ServiceName, "getVipBenefitsConfig", HttpMethod);

        public ContributionApiService(IExceptionHandlerFacade exceptionHandlerFacade, IRequestNotifier requestNotifier, IRequestSettings requestSettings, IDevelopmentToolsSservice devToolService, ApiRequestService apiRequestService) : base(exceptionHandlerFacade, requestNotifier, requestSettings, devToolService, apiRequestService)
        {
        }

        private static string BaseUri => NetworkConfig.ContributionServiceUri;

        public Task<UserTierInfoResponse> GetUserTierInfo(BaseRequest request)
        {
            var address = _getUserTierInfo;
            // The lambda ignores the retry parameters p and sends to the address a it is given;
            // the request is captured, so every invocation of this delegate sends the same request
            // object.
            var call = FuncEx.Make<UserTierInfoResponse, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, UserTierInfoResponse>(a, request));
            // Each Wrap combines the delegate built so far with one facade handler, so the order
            // of these five lines fixes how the handlers nest; reordering them changes which
            // handler sees another's result or failure.
            call = FuncEx.Wrap<UserTierInfoResponse, RetryingParams, ServiceAddress>(call, ExceptionHandlerFacade.TryGetBatchedResponse<UserTierInfoResponse>);
            call = FuncEx.Wrap<UserTierInfoResponse, RetryingParams, ServiceAddress>(call, ExceptionHandlerFacade.RetryWhenNoInternet<UserTierInfoResponse>);
            call = FuncEx.Wrap<UserTierInfoResponse, RetryingParams, ServiceAddress>(call, ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<UserTierInfoResponse>);
            call = FuncEx.Wrap<UserTierInfoResponse, RetryingParams, ServiceAddress>(call, ExceptionHandlerFacade.RetryWhenServerError<UserTierInfoResponse>);
            call = FuncEx.Wrap<UserTierInfoResponse, RetryingParams, ServiceAddress>(call, ExceptionHandlerFacade.LogFailedRequest<UserTierInfoResponse>);
            // Retry settings are built fresh from RetryingParams(address) on every call; the
            // composed delegate is then applied to them and the address, and FuncEx.Do yields the
            // returned task.
            return FuncEx.Do<UserTierInfoResponse>(FuncEx.Apply<UserTierInfoResponse, RetryingParams, ServiceAddress>(call, RetryingParams(address), address));
        }

        /// <summary>
        /// Same pipeline as GetUserTierInfo, with its own address and response type; keep the two
        /// handler lists in step when changing either.
        /// </summary>
        public Task<ContributionClientConfigResponse> GetVipBenefitsConfig(BaseRequest request)
        {
            var address = _getVipBenefitsConfig;
            var call = FuncEx.Make<ContributionClientConfigResponse, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, ContributionClientConfigResponse>(a, request));
            call = FuncEx.Wrap<ContributionClientConfigResponse, RetryingParams, ServiceAddress>(call, ExceptionHandlerFacade.TryGetBatchedResponse<ContributionClientConfigResponse>);
            call = FuncEx.Wrap<ContributionClientConfigResponse, RetryingParams, ServiceAddress>(call, ExceptionHandlerFacade.RetryWhenNoInternet<ContributionClientConfigResponse>);
            call = FuncEx.Wrap<ContributionClientConfigResponse, RetryingParams, ServiceAddress>(call, ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<ContributionClientConfigResponse>);
            call = FuncEx.Wrap<ContributionClientConfigResponse, RetryingParams, ServiceAddress>(call, ExceptionHandlerFacade.RetryWhenServerError<ContributionClientConfigResponse>);
            call = FuncEx.Wrap<ContributionClientConfigResponse, RetryingParams, ServiceAddress>(call, ExceptionHandlerFacade.LogFailedRequest<ContributionClientConfigResponse>);
            return FuncEx.Do<ContributionClientConfigResponse>(FuncEx.Apply<ContributionClientConfigResponse, RetryingParams, ServiceAddress>(call, RetryingParams(address), address));
        }
    }
}
