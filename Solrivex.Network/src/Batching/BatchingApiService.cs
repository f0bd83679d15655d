/*
 * Sends batched requests to the batching service. One POST address is built at construction and
 * reused for every call. Each GetBatchInfo call wraps the raw request in a chain of
 * exception-handler wrappers from the facade. It then runs that chain with retry parameters for
 * the address.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.Batching.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Network.Api.Batching
{
    public class BatchingApiService : BaseApiService
    {
        private const string HttpMethod = "POST";
        protected const string ServiceName = "batching";
        private readonly ServiceAddress _getBatchInfo;
        
        public BatchingApiService(IExceptionHandlerFacade exceptionHandlerFacade, IRequestNotifier requestNotifier,
            IRequestSettings requestSettings, IDevelopmentToolsSservice devToolService, ApiRequestService apiRequestService)
            : base(exceptionHandlerFacade, requestNotifier, requestSettings, devToolService, apiRequestService)
        {
            // Built once from the static BatchingServiceUri, so a change to that config after
            // construction does not reach this instance.
            _getBatchInfo = new ServiceAddress(BaseUri, ServiceName, "getBatchInfo", HttpMethod);
        }

        public Task<BatchResponse> GetBatchInfo(BatchRequest request)
        {
            ServiceAddress address = _getBatchInfo;

            // The lambda ignores its RetryingParams argument and takes the address passed in
            // through the chain rather than the field. Each Wrap adds one facade handler, and Do
            // starts the request.
            return FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<BatchRequest, BatchResponse>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }

        private static string BaseUri => NetworkConfig.BatchingServiceUri;
    }
}
