/*
 * Calls two POST endpoints of the competition service, one returning competition info and one
 * claiming a reward. Each public method builds a function with FuncEx.Make that sends the request
 * through DoRequest, layers the exception handler's batching, retry and logging wrappers over it,
 * applies the retry parameters and address, and starts it with Do, returning a Task of the decoded
 * DTO.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.Competition.Dto;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Network.Api.Competition
{
    public class CompetitionApiService : BaseApiService
    {
        protected const string ServiceName = "competition";
        /// <summary>
        /// Both endpoints share this method.
        /// </summary>
        const string HttpMethod = "POST";

        public CompetitionApiService(
            IExceptionHandlerFacade exceptionHandlerFacade,
            IRequestNotifier requestNotifier,
            IRequestSettings requestSettings,
            IDevelopmentToolsSservice devToolService,
            ApiRequestService apiRequestService
        ) : base(exceptionHandlerFacade, requestNotifier, requestSettings, devToolService, apiRequestService)
        {
        }

        static string BaseUri
        {
            get { return NetworkConfig.CompetitionServiceUri; }
        }

        /// <summary>
        /// Instance field initializers run at construction, so BaseUri is read once per service
        /// instance; later changes to NetworkConfig.CompetitionServiceUri are not seen by it.
        /// </summary>
        private readonly ServiceAddress _getCompetitionInfo = new ServiceAddress
        (
            BaseUri, ServiceName, "getCompetitionInfo", HttpMethod
        );

        public Task<CompetitionInfoDTO> GetCompetitionInfo(BaseRequest request)
        {
             ServiceAddress address = _getCompetitionInfo;

            // The lambda ignores its RetryingParams argument and captures request, so every
            // invocation of it sends the same request object.
            return FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<BaseRequest, CompetitionInfoDTO>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }
        
        private readonly ServiceAddress _rewardCompetition = new ServiceAddress
        (
            BaseUri, ServiceName, "rewardCompetition", HttpMethod
        );

        public Task<CompetitionRewardResultDTO> RewardCompetition(RewardCompetitionRequest request)
        {
            ServiceAddress address = _rewardCompetition;

            // Same wrapper chain as GetCompetitionInfo; only the address and the request and
            // response types differ.
            return FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<RewardCompetitionRequest, CompetitionRewardResultDTO>(a, request))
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
