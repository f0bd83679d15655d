/*
 * Exposes the gift endpoints of a remote service as typed asynchronous calls. Each call posts one
 * request object to one fixed address and returns the reply mapped to a per-endpoint response
 * type. Every address is built per instance from the configured gift base URI, the service name, a
 * remote method name and the POST verb. Each public method builds the same pipeline: a lambda that
 * calls DoRequest, layered with five ExceptionHandlerFacade handlers, then given retry parameters
 * and the address and started through FuncEx.Do. The class holds no mutable state; its readonly
 * addresses are its only fields.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Gift.Dto;
using Solrivex.Shared.Utils;
using Pulse;

namespace Solrivex.Network.Api.Gift
{
    /// <summary>
    /// Relies on BaseApiService for DoRequest and RetryingParams, which every method here calls
    /// through the same nested pipeline.
    /// </summary>
    public class GiftApiService : BaseApiService
    {
        /// <summary>
        /// Static and reads NetworkConfig on every access. The field initializers below call it
        /// while an instance is being built, so each instance keeps the URI in effect at that
        /// moment. Later changes to NetworkConfig.GiftServiceUri do not reach addresses that
        /// already exist.
        /// </summary>
        private static string BaseUri
        {
            get { return NetworkConfig.GiftServiceUri; }
        }

        /// <summary>
        /// Second argument of every address below. Because it is protected, derived classes can
        /// build addresses under the same service name.
        /// </summary>
        protected const string ServiceName = "gift";
        /// <summary>
        /// Every endpoint in this class is sent with this one verb, and no method overrides it per
        /// call.
        /// </summary>
        private const string HttpMethod = "POST";

        /// <summary>
        /// One readonly address per remote method. C# runs instance field initializers before the
        /// base constructor, so BaseUri is read once for each construction. The third argument is
        /// the only thing that tells the endpoints apart, so a misspelled name here compiles and
        /// fails only when the request is made.
        /// </summary>
        private readonly ServiceAddress _askForGifts = new ServiceAddress(BaseUri, ServiceName, "askForGifts", HttpMethod);
        private readonly ServiceAddress _cancelAskForGifts = new ServiceAddress(BaseUri, ServiceName, "cancelAskForGifts", HttpMethod);
        private readonly ServiceAddress _cancelGiftsById = new ServiceAddress(BaseUri, ServiceName, "cancelGiftsById", HttpMethod);
        private readonly ServiceAddress _coinsGift = new ServiceAddress(BaseUri, ServiceName, "coinsGift", HttpMethod);
        private readonly ServiceAddress _collectAndSendBackAllGifts = new ServiceAddress(BaseUri, ServiceName, "collectAndSendBackAllGifts", HttpMethod);
        private readonly ServiceAddress _collectCompensationsById = new ServiceAddress(BaseUri, ServiceName, "collectCompensationsById", HttpMethod);
        private readonly ServiceAddress _collectFriendsGiftsById = new ServiceAddress(BaseUri, ServiceName, "collectFriendsGiftsById", HttpMethod);
        private readonly ServiceAddress _collectGabyDailyGift = new ServiceAddress(BaseUri, ServiceName, "collectGabyDailyGift", HttpMethod);
        private readonly ServiceAddress _collectGiftsById = new ServiceAddress(BaseUri, ServiceName, "collectGiftsById", HttpMethod);
        private readonly ServiceAddress _collectLegacyGift = new ServiceAddress(BaseUri, ServiceName, "collectLegacyGift", HttpMethod);
        private readonly ServiceAddress _collectSocialGift = new ServiceAddress(BaseUri, ServiceName, "collectSocialGift", HttpMethod);
        private readonly ServiceAddress _countGifts = new ServiceAddress(BaseUri, ServiceName, "countGifts", HttpMethod);
        private readonly ServiceAddress _generateGiftForTierUp = new ServiceAddress(BaseUri, ServiceName, "generateGiftForTierUp", HttpMethod);
        private readonly ServiceAddress _getCompensations = new ServiceAddress(BaseUri, ServiceName, "getCompensations", HttpMethod);
        private readonly ServiceAddress _listGifts = new ServiceAddress(BaseUri, ServiceName, "listGifts", HttpMethod);
        private readonly ServiceAddress _parametrizedCompensationsById = new ServiceAddress(BaseUri, ServiceName, "parametrizedCompensationsById", HttpMethod);
        private readonly ServiceAddress _sendCoinsGift = new ServiceAddress(BaseUri, ServiceName, "sendCoinsGift", HttpMethod);
        private readonly ServiceAddress _sendGift = new ServiceAddress(BaseUri, ServiceName, "sendGift", HttpMethod);

        /// <summary>
        /// Hands all five collaborators unchanged to BaseApiService. By the time this empty body
        /// runs, the address fields above are already set.
        /// </summary>
        public GiftApiService(
            IExceptionHandlerFacade exceptionHandlerFacade,
            IRequestNotifier requestNotifier,
            IRequestSettings requestSettings,
            IDevelopmentToolsSservice devToolService,
            ApiRequestService apiRequestService) :
                base(exceptionHandlerFacade, requestNotifier, requestSettings, devToolService, apiRequestService)
        {
        }

        /// <summary>
        /// Posts a GiftAskRequest to askForGifts. DoRequest is given string as its response type,
        /// so the reply is not mapped to a DTO here.
        /// </summary>
        public Task<string> AskForGifts(GiftAskRequest request)
        {
            // The field is copied into a local and passed twice below, once to RetryingParams and
            // once as the address the lambda receives. Both therefore refer to the same endpoint.
            var adress = _askForGifts;
            // Read the pipeline from the inside out. FuncEx.Make turns the lambda into a function
            // of retry parameters and address; the lambda does not read p and sends the captured
            // request to a. Each FuncEx.Wrap takes the function built inside it plus one handler,
            // so TryGetBatchedResponse is paired first and LogFailedRequest last, receiving the
            // fully composed function. FuncEx.Apply then supplies RetryingParams(adress) and
            // adress, and FuncEx.Do yields the Task returned to the caller. Changing the order of
            // the Wrap calls changes which handler receives which composed function.
            return FuncEx.Do(
                FuncEx.Apply(
                    FuncEx.Wrap(
                        FuncEx.Wrap(
                            FuncEx.Wrap(
                                FuncEx.Wrap(
                                    FuncEx.Wrap(
                                        FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<GiftAskRequest, string>(a, request)),
                                        ExceptionHandlerFacade.TryGetBatchedResponse),
                                    ExceptionHandlerFacade.RetryWhenNoInternet),
                                ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed),
                            ExceptionHandlerFacade.RetryWhenServerError),
                        ExceptionHandlerFacade.LogFailedRequest),
                    RetryingParams(adress), adress));
        }
        /// <summary>
        /// Same request type and string result as AskForGifts, and only the address differs. The
        /// compiler cannot catch a call to one where the other was meant.
        /// </summary>
        public Task<string> CancelAskForGifts(GiftAskRequest request)
        {
            var adress = _cancelAskForGifts;
            return FuncEx.Do(
                FuncEx.Apply(
                    FuncEx.Wrap(
                        FuncEx.Wrap(
                            FuncEx.Wrap(
                                FuncEx.Wrap(
                                    FuncEx.Wrap(
                                        FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<GiftAskRequest, string>(a, request)),
                                        ExceptionHandlerFacade.TryGetBatchedResponse),
                                    ExceptionHandlerFacade.RetryWhenNoInternet),
                                ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed),
                            ExceptionHandlerFacade.RetryWhenServerError),
                        ExceptionHandlerFacade.LogFailedRequest),
                    RetryingParams(adress), adress));
        }
        /// <summary>
        /// Takes the same CollectGiftsRequest as the three collect-by-id methods below. It posts to
        /// cancelGiftsById instead and maps the reply to CancelGiftResponse rather than
        /// CollectGiftsResponse.
        /// </summary>
        public Task<CancelGiftResponse> CancelGiftsById(CollectGiftsRequest request)
        {
            var adress = _cancelGiftsById;
            return FuncEx.Do(
                FuncEx.Apply(
                    FuncEx.Wrap(
                        FuncEx.Wrap(
                            FuncEx.Wrap(
                                FuncEx.Wrap(
                                    FuncEx.Wrap(
                                        FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<CollectGiftsRequest, CancelGiftResponse>(a, request)),
                                        ExceptionHandlerFacade.TryGetBatchedResponse),
                                    ExceptionHandlerFacade.RetryWhenNoInternet),
                                ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed),
                            ExceptionHandlerFacade.RetryWhenServerError),
                        ExceptionHandlerFacade.LogFailedRequest),
                    RetryingParams(adress), adress));
        }
        /// <summary>
        /// Takes the base gift request and maps the reply to CoinsGiftResultDTO. It uses the same
        /// five-handler pipeline as every other method in the class.
        /// </summary>
        public Task<CoinsGiftResultDTO> CoinsGift(BaseGiftRequest request)
        {
            var adress = _coinsGift;
            return FuncEx.Do(
                FuncEx.Apply(
                    FuncEx.Wrap(
                        FuncEx.Wrap(
                            FuncEx.Wrap(
                                FuncEx.Wrap(
                                    FuncEx.Wrap(
                                        FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<BaseGiftRequest, CoinsGiftResultDTO>(a, request)),
                                        ExceptionHandlerFacade.TryGetBatchedResponse),
                                    ExceptionHandlerFacade.RetryWhenNoInternet),
                                ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed),
                            ExceptionHandlerFacade.RetryWhenServerError),
                        ExceptionHandlerFacade.LogFailedRequest),
                    RetryingParams(adress), adress));
        }
        /// <summary>
        /// A single call to collectAndSendBackAllGifts. It takes only a BaseGiftRequest with no
        /// gift ids, and the reply is mapped to CollectUserGiftsResultDTO.
        /// </summary>
        public Task<CollectUserGiftsResultDTO> CollectAndSendBackAllGifts(BaseGiftRequest request)
        {
            var adress = _collectAndSendBackAllGifts;
            return FuncEx.Do(
                FuncEx.Apply(
                    FuncEx.Wrap(
                        FuncEx.Wrap(
                            FuncEx.Wrap(
                                FuncEx.Wrap(
                                    FuncEx.Wrap(
                                        FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<BaseGiftRequest, CollectUserGiftsResultDTO>(a, request)),
                                        ExceptionHandlerFacade.TryGetBatchedResponse),
                                    ExceptionHandlerFacade.RetryWhenNoInternet),
                                ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed),
                            ExceptionHandlerFacade.RetryWhenServerError),
                        ExceptionHandlerFacade.LogFailedRequest),
                    RetryingParams(adress), adress));
        }
        /// <summary>
        /// Matches CollectFriendsGiftsById and CollectGiftsById in everything but the address. All
        /// three take CollectGiftsRequest and return CollectGiftsResponse.
        /// </summary>
        public Task<CollectGiftsResponse> CollectCompensationsById(CollectGiftsRequest request)
        {
            var adress = _collectCompensationsById;
            return FuncEx.Do(
                FuncEx.Apply(
                    FuncEx.Wrap(
                        FuncEx.Wrap(
                            FuncEx.Wrap(
                                FuncEx.Wrap(
                                    FuncEx.Wrap(
                                        FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<CollectGiftsRequest, CollectGiftsResponse>(a, request)),
                                        ExceptionHandlerFacade.TryGetBatchedResponse),
                                    ExceptionHandlerFacade.RetryWhenNoInternet),
                                ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed),
                            ExceptionHandlerFacade.RetryWhenServerError),
                        ExceptionHandlerFacade.LogFailedRequest),
                    RetryingParams(adress), adress));

        }
        /// <summary>
        /// Posts to collectFriendsGiftsById. Its request and response types are the same as in
        /// CollectGiftsById, so only the address field separates the two.
        /// </summary>
        public Task<CollectGiftsResponse> CollectFriendsGiftsById(CollectGiftsRequest request)
        {
            var adress = _collectFriendsGiftsById;
            return FuncEx.Do(
                FuncEx.Apply(
                    FuncEx.Wrap(
                        FuncEx.Wrap(
                            FuncEx.Wrap(
                                FuncEx.Wrap(
                                    FuncEx.Wrap(
                                        FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<CollectGiftsRequest, CollectGiftsResponse>(a, request)),
                                        ExceptionHandlerFacade.TryGetBatchedResponse),
                                    ExceptionHandlerFacade.RetryWhenNoInternet),
                                ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed),
                            ExceptionHandlerFacade.RetryWhenServerError),
                        ExceptionHandlerFacade.LogFailedRequest),
                    RetryingParams(adress), adress));

        }
        /// <summary>
        /// Takes the base gift request, posts to collectGabyDailyGift and returns the same
        /// CollectGiftsResponse as the id-based collect methods.
        /// </summary>
        public Task<CollectGiftsResponse> CollectGabyDailyGift(BaseGiftRequest request)
        {
            var adress = _collectGabyDailyGift;
            return FuncEx.Do(
                FuncEx.Apply(
                    FuncEx.Wrap(
                        FuncEx.Wrap(
                            FuncEx.Wrap(
                                FuncEx.Wrap(
                                    FuncEx.Wrap(
                                        FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<BaseGiftRequest, CollectGiftsResponse>(a, request)),
                                        ExceptionHandlerFacade.TryGetBatchedResponse),
                                    ExceptionHandlerFacade.RetryWhenNoInternet),
                                ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed),
                            ExceptionHandlerFacade.RetryWhenServerError),
                        ExceptionHandlerFacade.LogFailedRequest),
                    RetryingParams(adress), adress));

        }
        /// <summary>
        /// Nothing here checks the request before DoRequest. An empty or repeated id list is sent
        /// exactly as the caller built it, and handling it is up to the server's reply.
        /// </summary>
        public Task<CollectGiftsResponse> CollectGiftsById(CollectGiftsRequest request)
        {
            var adress = _collectGiftsById;
            return FuncEx.Do(
                FuncEx.Apply(
                    FuncEx.Wrap(
                        FuncEx.Wrap(
                            FuncEx.Wrap(
                                FuncEx.Wrap(
                                    FuncEx.Wrap(
                                        FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<CollectGiftsRequest, CollectGiftsResponse>(a, request)),
                                        ExceptionHandlerFacade.TryGetBatchedResponse),
                                    ExceptionHandlerFacade.RetryWhenNoInternet),
                                ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed),
                            ExceptionHandlerFacade.RetryWhenServerError),
                        ExceptionHandlerFacade.LogFailedRequest),
                    RetryingParams(adress), adress));

        }
        /// <summary>
        /// Posts the base gift request to collectLegacyGift and maps the reply like the other
        /// collect calls.
        /// </summary>
        public Task<CollectGiftsResponse> CollectLegacyGift(BaseGiftRequest request)
        {
            var adress = _collectLegacyGift;
            return FuncEx.Do(
                FuncEx.Apply(
                    FuncEx.Wrap(
                        FuncEx.Wrap(
                            FuncEx.Wrap(
                                FuncEx.Wrap(
                                    FuncEx.Wrap(
                                        FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<BaseGiftRequest, CollectGiftsResponse>(a, request)),
                                        ExceptionHandlerFacade.TryGetBatchedResponse),
                                    ExceptionHandlerFacade.RetryWhenNoInternet),
                                ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed),
                            ExceptionHandlerFacade.RetryWhenServerError),
                        ExceptionHandlerFacade.LogFailedRequest),
                    RetryingParams(adress), adress));

        }
        /// <summary>
        /// The only method that takes SocialGiftCollectRequest. Its reply is still mapped to the
        /// shared CollectGiftsResponse type.
        /// </summary>
        public Task<CollectGiftsResponse> CollectSocialGift(SocialGiftCollectRequest request)
        {
            var adress = _collectSocialGift;
            return FuncEx.Do(
                FuncEx.Apply(
                    FuncEx.Wrap(
                        FuncEx.Wrap(
                            FuncEx.Wrap(
                                FuncEx.Wrap(
                                    FuncEx.Wrap(
                                        FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<SocialGiftCollectRequest, CollectGiftsResponse>(a, request)),
                                        ExceptionHandlerFacade.TryGetBatchedResponse),
                                    ExceptionHandlerFacade.RetryWhenNoInternet),
                                ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed),
                            ExceptionHandlerFacade.RetryWhenServerError),
                        ExceptionHandlerFacade.LogFailedRequest),
                    RetryingParams(adress), adress));

        }
        /// <summary>
        /// Returns an IntegerResponse wrapper rather than a bare number. Callers must unwrap it
        /// themselves.
        /// </summary>
        public Task<IntegerResponse> CountGifts(BaseGiftRequest request)
        {
            var adress = _countGifts;
            return FuncEx.Do(
                FuncEx.Apply(
                    FuncEx.Wrap(
                        FuncEx.Wrap(
                            FuncEx.Wrap(
                                FuncEx.Wrap(
                                    FuncEx.Wrap(
                                        FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<BaseGiftRequest, IntegerResponse>(a, request)),
                                        ExceptionHandlerFacade.TryGetBatchedResponse),
                                    ExceptionHandlerFacade.RetryWhenNoInternet),
                                ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed),
                            ExceptionHandlerFacade.RetryWhenServerError),
                        ExceptionHandlerFacade.LogFailedRequest),
                    RetryingParams(adress), adress));
        }
        /// <summary>
        /// The only method that takes BaseRequest rather than a gift-specific request type. It
        /// posts to generateGiftForTierUp and maps the reply to GetTierUpGiftTokenResponse.
        /// </summary>
        public Task<GetTierUpGiftTokenResponse> GenerateGiftForTierUp(BaseRequest request)
        {
            var adress = _generateGiftForTierUp;
            return FuncEx.Do(
                FuncEx.Apply(
                    FuncEx.Wrap(
                        FuncEx.Wrap(
                            FuncEx.Wrap(
                                FuncEx.Wrap(
                                    FuncEx.Wrap(
                                        FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<BaseRequest, GetTierUpGiftTokenResponse>(a, request)),
                                        ExceptionHandlerFacade.TryGetBatchedResponse),
                                    ExceptionHandlerFacade.RetryWhenNoInternet),
                                ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed),
                            ExceptionHandlerFacade.RetryWhenServerError),
                        ExceptionHandlerFacade.LogFailedRequest),
                    RetryingParams(adress), adress));
        }
        /// <summary>
        /// Takes CompensationListRequest and returns CompensationsResponse from getCompensations.
        /// It is the one list-style call for compensations in this class.
        /// </summary>
        public Task<CompensationsResponse> GetCompensations(CompensationListRequest request)
        {
            var adress = _getCompensations;
            return FuncEx.Do(
                FuncEx.Apply(
                    FuncEx.Wrap(
                        FuncEx.Wrap(
                            FuncEx.Wrap(
                                FuncEx.Wrap(
                                    FuncEx.Wrap(
                                        FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<CompensationListRequest, CompensationsResponse>(a, request)),
                                        ExceptionHandlerFacade.TryGetBatchedResponse),
                                    ExceptionHandlerFacade.RetryWhenNoInternet),
                                ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed),
                            ExceptionHandlerFacade.RetryWhenServerError),
                        ExceptionHandlerFacade.LogFailedRequest),
                    RetryingParams(adress), adress));
        }
        /// <summary>
        /// The listing call goes through the same handler stack as the state-changing calls, so the
        /// handlers named for retries wrap it too.
        /// </summary>
        public Task<GiftListDTO> ListGifts(ListGiftsRequest request)
        {
            var adress = _listGifts;
            return FuncEx.Do(
                FuncEx.Apply(
                    FuncEx.Wrap(
                        FuncEx.Wrap(
                            FuncEx.Wrap(
                                FuncEx.Wrap(
                                    FuncEx.Wrap(
                                        FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<ListGiftsRequest, GiftListDTO>(a, request)),
                                        ExceptionHandlerFacade.TryGetBatchedResponse),
                                    ExceptionHandlerFacade.RetryWhenNoInternet),
                                ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed),
                            ExceptionHandlerFacade.RetryWhenServerError),
                        ExceptionHandlerFacade.LogFailedRequest),
                    RetryingParams(adress), adress));
        }
        /// <summary>
        /// Takes CollectParametrizedGiftRequest but returns the same CollectGiftsResponse as the
        /// collect calls. Only the address and request type set it apart.
        /// </summary>
        public Task<CollectGiftsResponse> ParametrizedCompensationsById(CollectParametrizedGiftRequest request)
        {
            var adress = _parametrizedCompensationsById;
            return FuncEx.Do(
                FuncEx.Apply(
                    FuncEx.Wrap(
                        FuncEx.Wrap(
                            FuncEx.Wrap(
                                FuncEx.Wrap(
                                    FuncEx.Wrap(
                                        FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<CollectParametrizedGiftRequest, CollectGiftsResponse>(a, request)),
                                        ExceptionHandlerFacade.TryGetBatchedResponse),
                                    ExceptionHandlerFacade.RetryWhenNoInternet),
                                ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed),
                            ExceptionHandlerFacade.RetryWhenServerError),
                        ExceptionHandlerFacade.LogFailedRequest),
                    RetryingParams(adress), adress));
        }
        /// <summary>
        /// Takes the same GiftSendRequest as SendGift. This method maps the reply to
        /// SocialIdsResponse, while SendGift keeps it as a raw string.
        /// </summary>
        public Task<SocialIdsResponse> SendCoinsGift(GiftSendRequest request)
        {
            var adress = _sendCoinsGift;
            return FuncEx.Do(
                FuncEx.Apply(
                    FuncEx.Wrap(
                        FuncEx.Wrap(
                            FuncEx.Wrap(
                                FuncEx.Wrap(
                                    FuncEx.Wrap(
                                        FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<GiftSendRequest, SocialIdsResponse>(a, request)),
                                        ExceptionHandlerFacade.TryGetBatchedResponse),
                                    ExceptionHandlerFacade.RetryWhenNoInternet),
                                ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed),
                            ExceptionHandlerFacade.RetryWhenServerError),
                        ExceptionHandlerFacade.LogFailedRequest),
                    RetryingParams(adress), adress));
        }
        /// <summary>
        /// The pipeline is identical to SendCoinsGift's. Only the sendGift address and the string
        /// result type differ.
        /// </summary>
        public Task<string> SendGift(GiftSendRequest request)
        {
            var adress = _sendGift;
            return FuncEx.Do(
                FuncEx.Apply(
                    FuncEx.Wrap(
                        FuncEx.Wrap(
                            FuncEx.Wrap(
                                FuncEx.Wrap(
                                    FuncEx.Wrap(
                                        FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<GiftSendRequest, string>(a, request)),
                                        ExceptionHandlerFacade.TryGetBatchedResponse),
                                    ExceptionHandlerFacade.RetryWhenNoInternet),
                                ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed),
                            ExceptionHandlerFacade.RetryWhenServerError),
                        ExceptionHandlerFacade.LogFailedRequest),
                    RetryingParams(adress), adress));
        }
    }
}
