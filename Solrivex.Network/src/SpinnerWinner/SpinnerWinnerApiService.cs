/*
 * Calls two spinnerWinner operations, getState and rewardUser, each aimed at a ServiceAddress
 * built from the configured base URI when the service is constructed. Each public method composes
 * the same pipeline: a request function around DoRequest, five ExceptionHandlerFacade wrappers,
 * and Apply, which binds the retry parameters for the address and the address itself. The composed
 * function then goes to FuncEx.Do, and the resulting task is returned. The two methods differ only
 * in the address they pass.
 */
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.SpinnerWinner.Dto;
using Solrivex.Shared.Utils;
using System.Threading.Tasks;

namespace Solrivex.Network.Api.SpinnerWinner
{
    /// <summary>
    /// Client for the spinnerWinner endpoints; both calls POST and return the same state DTO.
    /// </summary>
    public class SpinnerWinnerApiService : BaseApiService
    {
        /// <summary>
        /// Both addresses share this one verb, so changing it moves every call in this class to the
        /// new method at once.
        /// </summary>
        private const string HttpMethod = "POST";
        /// <summary>
        /// The address of each operation is this service segment plus an operation name. It is
        /// protected, so derived classes can build addresses under the same segment.
        /// </summary>
        protected const string ServiceName = "spinnerWinner";

        /// <summary>
        /// Built once per instance from BaseUri.
        /// </summary>
        private readonly ServiceAddress _getState = new ServiceAddress(BaseUri, ServiceName, "getState", HttpMethod);
        /// <summary>
        /// Instance field initializers run before the base constructor, so BaseUri is read while
        /// each instance is being constructed.
        /// </summary>
        private readonly ServiceAddress _rewardUser = new ServiceAddress(BaseUri, ServiceName, "rewardUser", HttpMethod);

        /// <summary>
        /// Forwards all five dependencies unchanged to the base class and holds no state of its
        /// own.
        /// </summary>
        public SpinnerWinnerApiService(
            IExceptionHandlerFacade exceptionHandlerFacade,
            IRequestNotifier requestNotifier,
            IRequestSettings requestSettings,
            IDevelopmentToolsSservice devToolService,
            ApiRequestService apiRequestService
        ) : base(
            exceptionHandlerFacade,
            requestNotifier,
            requestSettings,
            devToolService,
            apiRequestService
        ) { }

        /// <summary>
        /// NetworkConfig is read on each access; the addresses above capture its value at
        /// construction.
        /// </summary>
        private static string BaseUri => NetworkConfig.SpinnerWinnerServiceUri;

        /// <summary>
        /// Wrappers apply from the inside out: request, batched-response lookup, retries for no
        /// internet, disposed network streams and server errors, then logging outermost, so a
        /// request is logged only after the retries give up.
        /// </summary>
        public Task<SpinnerWinnerCRMCampaignStateDTO> GetState(BaseRequest request)
        {
            // Copying the field into a local means the same address feeds both
            // RetryingParams(address) and the address argument of Apply.
            ServiceAddress address = _getState;
            // The lambda ignores p and sends the captured request to a, the address that Apply
            // supplies. Here a is the same local passed below, so the request goes to getState.
            return FuncEx.Do<SpinnerWinnerCRMCampaignStateDTO>(
                FuncEx.Apply<SpinnerWinnerCRMCampaignStateDTO, RetryingParams, ServiceAddress>(
                    FuncEx.Wrap<SpinnerWinnerCRMCampaignStateDTO, RetryingParams, ServiceAddress>(
                        FuncEx.Wrap<SpinnerWinnerCRMCampaignStateDTO, RetryingParams, ServiceAddress>(
                            FuncEx.Wrap<SpinnerWinnerCRMCampaignStateDTO, RetryingParams, ServiceAddress>(
                                FuncEx.Wrap<SpinnerWinnerCRMCampaignStateDTO, RetryingParams, ServiceAddress>(
                                    FuncEx.Wrap<SpinnerWinnerCRMCampaignStateDTO, RetryingParams, ServiceAddress>(
                                        FuncEx.Make<SpinnerWinnerCRMCampaignStateDTO, RetryingParams, ServiceAddress>(
                                            (p, a) => DoRequest<BaseRequest, SpinnerWinnerCRMCampaignStateDTO>(a, request)),
                                        ExceptionHandlerFacade.TryGetBatchedResponse<SpinnerWinnerCRMCampaignStateDTO>),
                                    ExceptionHandlerFacade.RetryWhenNoInternet<SpinnerWinnerCRMCampaignStateDTO>),
                                ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<SpinnerWinnerCRMCampaignStateDTO>),
                            ExceptionHandlerFacade.RetryWhenServerError<SpinnerWinnerCRMCampaignStateDTO>),
                        ExceptionHandlerFacade.LogFailedRequest<SpinnerWinnerCRMCampaignStateDTO>),
                    RetryingParams(address),
                    address));
        }

        /// <summary>
        /// Returns the same state type as GetState, so callers read the updated campaign from the
        /// reward response. The wrapper order must match GetState.
        /// </summary>
        public Task<SpinnerWinnerCRMCampaignStateDTO> RewardUser(BaseRequest request)
        {
            // This swaps in the rewardUser address; the response type and the handler chain are
            // otherwise identical to GetState.
            ServiceAddress address = _rewardUser;
            // Every Make, Wrap and handler in this chain is typed with the same DTO. If the
            // response type changes, every type argument must change together, or the wrappers
            // will not compose.
            return FuncEx.Do<SpinnerWinnerCRMCampaignStateDTO>(
                FuncEx.Apply<SpinnerWinnerCRMCampaignStateDTO, RetryingParams, ServiceAddress>(
                    FuncEx.Wrap<SpinnerWinnerCRMCampaignStateDTO, RetryingParams, ServiceAddress>(
                        FuncEx.Wrap<SpinnerWinnerCRMCampaignStateDTO, RetryingParams, ServiceAddress>(
                            FuncEx.Wrap<SpinnerWinnerCRMCampaignStateDTO, RetryingParams, ServiceAddress>(
                                FuncEx.Wrap<SpinnerWinnerCRMCampaignStateDTO, RetryingParams, ServiceAddress>(
                                    FuncEx.Wrap<SpinnerWinnerCRMCampaignStateDTO, RetryingParams, ServiceAddress>(
                                        FuncEx.Make<SpinnerWinnerCRMCampaignStateDTO, RetryingParams, ServiceAddress>(
                                            (p, a) => DoRequest<BaseRequest, SpinnerWinnerCRMCampaignStateDTO>(a, request)),
                                        ExceptionHandlerFacade.TryGetBatchedResponse<SpinnerWinnerCRMCampaignStateDTO>),
                                    ExceptionHandlerFacade.RetryWhenNoInternet<SpinnerWinnerCRMCampaignStateDTO>),
                                ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<SpinnerWinnerCRMCampaignStateDTO>),
                            ExceptionHandlerFacade.RetryWhenServerError<SpinnerWinnerCRMCampaignStateDTO>),
                        ExceptionHandlerFacade.LogFailedRequest<SpinnerWinnerCRMCampaignStateDTO>),
                    RetryingParams(address),
                    address));
        }
    }
}
