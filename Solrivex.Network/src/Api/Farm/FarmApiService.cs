/*
 * Exposes five farm server operations as async calls that each send a request object and
 * deserialize a state or reward DTO. Every method follows one pattern: a lambda calling DoRequest
 * with a prebuilt ServiceAddress is decorated by the same five ExceptionHandlerFacade handlers in
 * the same order, bound to RetryingParams for that address, and run with Do. The addresses are
 * instance fields built from one base URI, service name and HTTP method, so endpoint changes
 * belong in those fields.
 */
#region

using System.Threading.Tasks;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Farm.Dto;
using Solrivex.Shared.Utils;

#endregion


namespace Solrivex.Network.Api.Farm
{
    public class FarmApiService : BaseApiService

    {
        /// <summary>
        /// All five addresses use this, including getCurrentState, so every farm call is sent as
        /// POST.
        /// </summary>
        private const string HttpMethod = "POST";

        /// <summary>
        /// Hides the base ServiceName with new; the field initializers below resolve to this value,
        /// not the base one.
        /// </summary>
        protected new const string ServiceName = "farm";

        /// <summary>
        /// Instance field initializers run when each service is constructed, so BaseUri is
        /// evaluated then, once per address.
        /// </summary>
        private readonly ServiceAddress _passStage = new ServiceAddress(BaseUri, ServiceName, "passStage", HttpMethod);

        private readonly ServiceAddress _collectDailyBonus =
            new ServiceAddress(BaseUri, ServiceName, "collectDailyBonus", HttpMethod);

        private readonly ServiceAddress _getCurrentState =
            new ServiceAddress(BaseUri, ServiceName, "getCurrentState", HttpMethod);

        private readonly ServiceAddress _rewardCrop = new ServiceAddress(BaseUri, ServiceName, "rewardCrop", HttpMethod);

        private readonly ServiceAddress _rewardGrandPrize =
            new ServiceAddress(BaseUri, ServiceName, "rewardGrandPrize", HttpMethod);


        public FarmApiService(IExceptionHandlerFacade exceptionHandlerFacade, IRequestNotifier requestNotifier,
            IRequestSettings requestSettings, IDevelopmentToolsSservice devToolService,
            ApiRequestService apiRequestService) : base(exceptionHandlerFacade, requestNotifier, requestSettings,
            devToolService, apiRequestService)
        {
        }

        /// <summary>
        /// Must be static because instance field initializers cannot reference instance members.
        /// </summary>
        private static string BaseUri => NetworkConfig.FarmServiceUri;


        /// <summary>
        /// Sends a plain BaseRequest to collectDailyBonus and returns the farm state the server
        /// sends back.
        /// </summary>
        public Task<FarmOfFunStateDTO> CollectDailyBonus(
            BaseRequest request)
        {
            var address = _collectDailyBonus;

            // The lambda ignores its RetryingParams argument p and uses only the address a; Apply
            // then supplies RetryingParams(address) and the address itself, and the five Wrap
            // calls layer the facade handlers around DoRequest.
            var fn = FuncEx.Make<FarmOfFunStateDTO, RetryingParams, ServiceAddress>((p, a) =>
                    DoRequest<BaseRequest, FarmOfFunStateDTO>(a,  request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet<FarmOfFunStateDTO>)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<FarmOfFunStateDTO>)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError<FarmOfFunStateDTO>)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest<FarmOfFunStateDTO>)
                .Apply(RetryingParams(address), address);
            return fn.Do();
        }

        /// <summary>
        /// Same chain as CollectDailyBonus, differing only in the getCurrentState address.
        /// </summary>
        public Task<FarmOfFunStateDTO> GetCurrentState(
            BaseRequest request)
        {
            var address = _getCurrentState;

            var fn = FuncEx.Make<FarmOfFunStateDTO, RetryingParams, ServiceAddress>((p, a) =>
                    DoRequest<BaseRequest, FarmOfFunStateDTO>(a,  request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet<FarmOfFunStateDTO>)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<FarmOfFunStateDTO>)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError<FarmOfFunStateDTO>)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest<FarmOfFunStateDTO>)
                .Apply(RetryingParams(address), address);
            return fn.Do();
        }

        /// <summary>
        /// Takes a PassStageRequest, whose CropId names the crop, and returns the farm state.
        /// </summary>
        public Task<FarmOfFunStateDTO> PassStage(
            PassStageRequest request)
        {
            var address = _passStage;

            // The type arguments must match this method's request and response types; when copying
            // the pattern, change both DoRequest's types and each handler's type argument.
            var fn = FuncEx.Make<FarmOfFunStateDTO, RetryingParams, ServiceAddress>((p, a) =>
                    DoRequest<PassStageRequest, FarmOfFunStateDTO>(a,  request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet<FarmOfFunStateDTO>)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<FarmOfFunStateDTO>)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError<FarmOfFunStateDTO>)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest<FarmOfFunStateDTO>)
                .Apply(RetryingParams(address), address);
            return fn.Do();
        }

        /// <summary>
        /// Returns FarmOfFunRewardDTO rather than bare state, so callers reach the farm state
        /// through its State field.
        /// </summary>
        public Task<FarmOfFunRewardDTO> RewardCrop(
            RewardCropRequest request)
        {
            var address = _rewardCrop;

            var fn = FuncEx.Make<FarmOfFunRewardDTO, RetryingParams, ServiceAddress>((p, a) =>
                    DoRequest<RewardCropRequest, FarmOfFunRewardDTO>(a,  request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet<FarmOfFunRewardDTO>)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<FarmOfFunRewardDTO>)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError<FarmOfFunRewardDTO>)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest<FarmOfFunRewardDTO>)
                .Apply(RetryingParams(address), address);
            return fn.Do();
        }

        /// <summary>
        /// Unlike RewardCrop it sends a plain BaseRequest with no crop id, yet returns the same
        /// reward DTO.
        /// </summary>
        public Task<FarmOfFunRewardDTO> RewardGrandPrize(
            BaseRequest request)
        {
            var address = _rewardGrandPrize;

            var fn = FuncEx.Make<FarmOfFunRewardDTO, RetryingParams, ServiceAddress>((p, a) =>
                    DoRequest<BaseRequest, FarmOfFunRewardDTO>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet<FarmOfFunRewardDTO>)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<FarmOfFunRewardDTO>)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError<FarmOfFunRewardDTO>)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest<FarmOfFunRewardDTO>)
                .Apply(RetryingParams(address), address);
            return fn.Do();
        }
    }
}
