/*
 * Exposes the album endpoints of a remote service as nine async methods, each sending one POST
 * request and returning a typed response. Each endpoint is a ServiceAddress field built once per
 * instance from the album base URI, the "album" service name and an endpoint name. Every public
 * method builds the same pipeline. A DoRequest call for its request and response types is nested
 * inside five ExceptionHandlerFacade handlers. That pipeline is then given retry parameters and
 * the address, and FuncEx.Do turns it into the returned Task. The class keeps no mutable state of
 * its own and hands all collaborators to its base class.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.Album.Dto;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Network.Api.Album
{
    /// <summary>
    /// DoRequest and RetryingParams are not declared here, so they come from BaseApiService. A
    /// subclass can reuse ServiceName to build more addresses in the same service.
    /// </summary>
    public class AlbumApiService : BaseApiService
    {
        /// <summary>
        /// Every address below uses this verb, including getCurrentState and seeAlbums, so changing
        /// it alters all nine endpoints at once.
        /// </summary>
        private const string HttpMethod = "POST";

        /// <summary>
        /// Protected so derived classes can share the service segment. Because it is a const, its
        /// value is compiled into any other assembly that reads it.
        /// </summary>
        protected const string ServiceName = "album";

        /// <summary>
        /// Each address is built by an instance field initializer, so it is created once per
        /// service instance and reused by every call to its method. Field initializers run before
        /// the base constructor body, which works here because they touch only constants and the
        /// static BaseUri.
        /// </summary>
        private readonly ServiceAddress _collectDailyPack = new ServiceAddress(BaseUri, ServiceName, "collectDailyPack",
            HttpMethod);

        /// <summary>
        /// The fields follow one pattern: each pairs with the public method of matching name, and
        /// only the endpoint string differs.
        /// </summary>
        private readonly ServiceAddress _collectDuplicatePrize = new ServiceAddress(BaseUri, ServiceName,
            "collectDuplicatePrize", HttpMethod);

        private readonly ServiceAddress _getCurrentState = new ServiceAddress(BaseUri, ServiceName, "getCurrentState",
            HttpMethod);

        private readonly ServiceAddress _getGoldenUserTagConfig =
            new ServiceAddress(BaseUri, ServiceName, "getGoldenUserTagConfig", HttpMethod);

        private readonly ServiceAddress _openJokerCard = new ServiceAddress(BaseUri, ServiceName, "openJokerCard",
            HttpMethod);

        /// <summary>
        /// _rewardAlbum and _rewardHeadline are separate endpoints, even though both methods return
        /// AlbumHLRewardDTO.
        /// </summary>
        private readonly ServiceAddress _rewardAlbum = new ServiceAddress(BaseUri, ServiceName, "rewardAlbum",
            HttpMethod);

        private readonly ServiceAddress _rewardHeadline = new ServiceAddress(BaseUri, ServiceName, "rewardHeadline",
            HttpMethod);

        /// <summary>
        /// _seeAlbums shares its response type, AlbumHLBoardDTO, with _getCurrentState.
        /// </summary>
        private readonly ServiceAddress _seeAlbums = new ServiceAddress(BaseUri, ServiceName, "seeAlbums", HttpMethod);

        /// <summary>
        /// Each of these nine addresses is read by exactly one method, through that method's
        /// serviceAddress local.
        /// </summary>
        private readonly ServiceAddress _unpackCards = new ServiceAddress(BaseUri, ServiceName, "unpackCards",
            HttpMethod);

        /// <summary>
        /// Stores nothing itself. All five dependencies go straight to BaseApiService, and the
        /// handlers and DoRequest used below work through whatever the base keeps.
        /// </summary>
        public AlbumApiService(IExceptionHandlerFacade exceptionHandlerFacade, IRequestNotifier requestNotifier,
            IRequestSettings requestSettings, IDevelopmentToolsSservice devToolService,
            ApiRequestService apiRequestService) : base(exceptionHandlerFacade, requestNotifier, requestSettings,
            devToolService, apiRequestService)
        {
        }

        /// <summary>
        /// Must be static because field initializers cannot read instance members. Its value is
        /// read as each address field is initialized, so a later change to
        /// NetworkConfig.AlbumServiceUri reaches only services constructed afterwards.
        /// </summary>
        private static string BaseUri => NetworkConfig.AlbumServiceUri;

        /// <summary>
        /// Sends a BaseRequest to collectDailyPack and resolves to DailyPackHLDTO. This body is the
        /// template the other eight methods copy; they differ only in the address field and the
        /// generic types.
        /// </summary>
        public Task<DailyPackHLDTO> CollectDailyPack(BaseRequest request)
        {
            // Copied to a local so the same address feeds both RetryingParams and the Apply
            // address argument, keeping the retry settings and the request target in step.
            var serviceAddress = _collectDailyPack;
            // Read this inside out. Make turns the lambda into a function of RetryingParams and
            // ServiceAddress; the lambda ignores p and sends request to the address a it receives.
            // The lambda captures request, so every invocation sends that same object. The five
            // Wrap calls then nest, innermost to outermost: TryGetBatchedResponse,
            // RetryWhenNoInternet, RetryWhenNetworkStreamObjectDisposed, RetryWhenServerError,
            // LogFailedRequest. Reordering them changes the composition order. Apply supplies the
            // two arguments, and Do yields the Task.
            return FuncEx.Do(FuncEx.Apply(
                FuncEx.Wrap(
                    FuncEx.Wrap(
                        FuncEx.Wrap(
                            FuncEx.Wrap(
                                FuncEx.Wrap(
                                    FuncEx.Make<DailyPackHLDTO, RetryingParams, ServiceAddress>(
                                        (p, a) => DoRequest<BaseRequest, DailyPackHLDTO>(a, request)),
                                    ExceptionHandlerFacade.TryGetBatchedResponse<DailyPackHLDTO>),
                                ExceptionHandlerFacade.RetryWhenNoInternet<DailyPackHLDTO>),
                            ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<DailyPackHLDTO>),
                        ExceptionHandlerFacade.RetryWhenServerError<DailyPackHLDTO>),
                    ExceptionHandlerFacade.LogFailedRequest<DailyPackHLDTO>),
                RetryingParams(serviceAddress),
                serviceAddress));
        }

        /// <summary>
        /// The response type is repeated in the Make call and in all five handlers, so changing
        /// what this endpoint returns means editing all six places.
        /// </summary>
        public Task<DuplicatePrizeRewardWithStateDTO> CollectDuplicatePrize(DuplicatePrizeRequest request)
        {
            var serviceAddress = _collectDuplicatePrize;
            return FuncEx.Do(FuncEx.Apply(
                FuncEx.Wrap(
                    FuncEx.Wrap(
                        FuncEx.Wrap(
                            FuncEx.Wrap(
                                FuncEx.Wrap(
                                    FuncEx.Make<DuplicatePrizeRewardWithStateDTO, RetryingParams, ServiceAddress>(
                                        (p, a) => DoRequest<DuplicatePrizeRequest, DuplicatePrizeRewardWithStateDTO>(a,
                                            request)),
                                    ExceptionHandlerFacade.TryGetBatchedResponse<DuplicatePrizeRewardWithStateDTO>),
                                ExceptionHandlerFacade.RetryWhenNoInternet<DuplicatePrizeRewardWithStateDTO>),
                            ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<DuplicatePrizeRewardWithStateDTO>),
                        ExceptionHandlerFacade.RetryWhenServerError<DuplicatePrizeRewardWithStateDTO>),
                    ExceptionHandlerFacade.LogFailedRequest<DuplicatePrizeRewardWithStateDTO>),
                RetryingParams(serviceAddress),
                serviceAddress));
        }

        /// <summary>
        /// Uses a plain BaseRequest and returns the same board type as SeeAlbums, through the
        /// unchanged handler chain.
        /// </summary>
        public Task<AlbumHLBoardDTO> GetCurrentState(BaseRequest request)
        {
            var serviceAddress = _getCurrentState;
            return FuncEx.Do(FuncEx.Apply(
                FuncEx.Wrap(
                    FuncEx.Wrap(
                        FuncEx.Wrap(
                            FuncEx.Wrap(
                                FuncEx.Wrap(
                                    FuncEx.Make<AlbumHLBoardDTO, RetryingParams, ServiceAddress>(
                                        (p, a) => DoRequest<BaseRequest, AlbumHLBoardDTO>(a, request)),
                                    ExceptionHandlerFacade.TryGetBatchedResponse<AlbumHLBoardDTO>),
                                ExceptionHandlerFacade.RetryWhenNoInternet<AlbumHLBoardDTO>),
                            ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<AlbumHLBoardDTO>),
                        ExceptionHandlerFacade.RetryWhenServerError<AlbumHLBoardDTO>),
                    ExceptionHandlerFacade.LogFailedRequest<AlbumHLBoardDTO>),
                RetryingParams(serviceAddress),
                serviceAddress));
        }

        /// <summary>
        /// Returns GoldAlbumUserTagConfig, the only response type here without the DTO suffix. The
        /// request is a plain BaseRequest.
        /// </summary>
        public Task<GoldAlbumUserTagConfig> GetGoldenUserTagConfig(BaseRequest request)
        {
            var serviceAddress = _getGoldenUserTagConfig;
            return FuncEx.Do(FuncEx.Apply(
                FuncEx.Wrap(
                    FuncEx.Wrap(
                        FuncEx.Wrap(
                            FuncEx.Wrap(
                                FuncEx.Wrap(
                                    FuncEx.Make<GoldAlbumUserTagConfig, RetryingParams, ServiceAddress>(
                                        (p, a) => DoRequest<BaseRequest, GoldAlbumUserTagConfig>(a, request)),
                                    ExceptionHandlerFacade.TryGetBatchedResponse<GoldAlbumUserTagConfig>),
                                ExceptionHandlerFacade.RetryWhenNoInternet<GoldAlbumUserTagConfig>),
                            ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<GoldAlbumUserTagConfig>),
                        ExceptionHandlerFacade.RetryWhenServerError<GoldAlbumUserTagConfig>),
                    ExceptionHandlerFacade.LogFailedRequest<GoldAlbumUserTagConfig>),
                RetryingParams(serviceAddress),
                serviceAddress));
        }

        /// <summary>
        /// Sends a JokerCardRequest to openJokerCard and yields UnpackInfoWithStateDTO, the same
        /// type UnpackCards returns, so callers can handle both results the same way.
        /// </summary>
        public Task<UnpackInfoWithStateDTO> OpenJokerCard(JokerCardRequest request)
        {
            var serviceAddress = _openJokerCard;
            return FuncEx.Do(FuncEx.Apply(
                FuncEx.Wrap(
                    FuncEx.Wrap(
                        FuncEx.Wrap(
                            FuncEx.Wrap(
                                FuncEx.Wrap(
                                    FuncEx.Make<UnpackInfoWithStateDTO, RetryingParams, ServiceAddress>(
                                        (p, a) => DoRequest<JokerCardRequest, UnpackInfoWithStateDTO>(a, request)),
                                    ExceptionHandlerFacade.TryGetBatchedResponse<UnpackInfoWithStateDTO>),
                                ExceptionHandlerFacade.RetryWhenNoInternet<UnpackInfoWithStateDTO>),
                            ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<UnpackInfoWithStateDTO>),
                        ExceptionHandlerFacade.RetryWhenServerError<UnpackInfoWithStateDTO>),
                    ExceptionHandlerFacade.LogFailedRequest<UnpackInfoWithStateDTO>),
                RetryingParams(serviceAddress),
                serviceAddress));
        }

        /// <summary>
        /// RewardAlbumRequest goes to rewardAlbum. The response type is shared with RewardHeadline,
        /// but the two calls hit separate endpoints.
        /// </summary>
        public Task<AlbumHLRewardDTO> RewardAlbum(RewardAlbumRequest request)
        {
            var serviceAddress = _rewardAlbum;
            return FuncEx.Do(FuncEx.Apply(
                FuncEx.Wrap(
                    FuncEx.Wrap(
                        FuncEx.Wrap(
                            FuncEx.Wrap(
                                FuncEx.Wrap(
                                    FuncEx.Make<AlbumHLRewardDTO, RetryingParams, ServiceAddress>(
                                        (p, a) => DoRequest<RewardAlbumRequest, AlbumHLRewardDTO>(a, request)),
                                    ExceptionHandlerFacade.TryGetBatchedResponse<AlbumHLRewardDTO>),
                                ExceptionHandlerFacade.RetryWhenNoInternet<AlbumHLRewardDTO>),
                            ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<AlbumHLRewardDTO>),
                        ExceptionHandlerFacade.RetryWhenServerError<AlbumHLRewardDTO>),
                    ExceptionHandlerFacade.LogFailedRequest<AlbumHLRewardDTO>),
                RetryingParams(serviceAddress),
                serviceAddress));
        }

        /// <summary>
        /// Takes only a BaseRequest, unlike RewardAlbum, so the headline reward call carries no
        /// fields beyond those BaseRequest defines.
        /// </summary>
        public Task<AlbumHLRewardDTO> RewardHeadline(BaseRequest request)
        {
            var serviceAddress = _rewardHeadline;
            return FuncEx.Do(FuncEx.Apply(
                FuncEx.Wrap(
                    FuncEx.Wrap(
                        FuncEx.Wrap(
                            FuncEx.Wrap(
                                FuncEx.Wrap(
                                    FuncEx.Make<AlbumHLRewardDTO, RetryingParams, ServiceAddress>(
                                        (p, a) => DoRequest<BaseRequest, AlbumHLRewardDTO>(a, request)),
                                    ExceptionHandlerFacade.TryGetBatchedResponse<AlbumHLRewardDTO>),
                                ExceptionHandlerFacade.RetryWhenNoInternet<AlbumHLRewardDTO>),
                            ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<AlbumHLRewardDTO>),
                        ExceptionHandlerFacade.RetryWhenServerError<AlbumHLRewardDTO>),
                    ExceptionHandlerFacade.LogFailedRequest<AlbumHLRewardDTO>),
                RetryingParams(serviceAddress),
                serviceAddress));
        }

        /// <summary>
        /// SeeAlbumsRequest goes to seeAlbums and returns the same AlbumHLBoardDTO type as
        /// GetCurrentState.
        /// </summary>
        public Task<AlbumHLBoardDTO> SeeAlbums(SeeAlbumsRequest request)
        {
            var serviceAddress = _seeAlbums;
            return FuncEx.Do(FuncEx.Apply(
                FuncEx.Wrap(
                    FuncEx.Wrap(
                        FuncEx.Wrap(
                            FuncEx.Wrap(
                                FuncEx.Wrap(
                                    FuncEx.Make<AlbumHLBoardDTO, RetryingParams, ServiceAddress>(
                                        (p, a) => DoRequest<SeeAlbumsRequest, AlbumHLBoardDTO>(a, request)),
                                    ExceptionHandlerFacade.TryGetBatchedResponse<AlbumHLBoardDTO>),
                                ExceptionHandlerFacade.RetryWhenNoInternet<AlbumHLBoardDTO>),
                            ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<AlbumHLBoardDTO>),
                        ExceptionHandlerFacade.RetryWhenServerError<AlbumHLBoardDTO>),
                    ExceptionHandlerFacade.LogFailedRequest<AlbumHLBoardDTO>),
                RetryingParams(serviceAddress),
                serviceAddress));
        }

        /// <summary>
        /// UnpackRequest goes to unpackCards. As in every method here, the handler nesting and the
        /// shared serviceAddress local must be kept together if the body is changed.
        /// </summary>
        public Task<UnpackInfoWithStateDTO> UnpackCards(UnpackRequest request)
        {
            var serviceAddress = _unpackCards;
            return FuncEx.Do(FuncEx.Apply(
                FuncEx.Wrap(
                    FuncEx.Wrap(
                        FuncEx.Wrap(
                            FuncEx.Wrap(
                                FuncEx.Wrap(
                                    FuncEx.Make<UnpackInfoWithStateDTO, RetryingParams, ServiceAddress>(
                                        (p, a) => DoRequest<UnpackRequest, UnpackInfoWithStateDTO>(a, request)),
                                    ExceptionHandlerFacade.TryGetBatchedResponse<UnpackInfoWithStateDTO>),
                                ExceptionHandlerFacade.RetryWhenNoInternet<UnpackInfoWithStateDTO>),
                            ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<UnpackInfoWithStateDTO>),
                        ExceptionHandlerFacade.RetryWhenServerError<UnpackInfoWithStateDTO>),
                    ExceptionHandlerFacade.LogFailedRequest<UnpackInfoWithStateDTO>),
                RetryingParams(serviceAddress),
                serviceAddress));
        }
    }
}
