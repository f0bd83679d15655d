/*
 * Sends five operations to one remote service, each returning a PuzzleStateDTO. The constructor
 * builds one ServiceAddress per operation from a shared base URI, service name and POST method, so
 * the addresses differ only in the operation name. Each public method captures its BaseRequest in
 * a DoRequest call, layers the same ExceptionHandlerFacade handlers over it with Wrap, applies the
 * RetryingParams for its address, and runs it with Do against that address. The readonly addresses
 * are the only state the class holds.
 */
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Puzzle.Dto;
using Solrivex.Shared.Utils;
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;

namespace Solrivex.Network.Api.AddictionGame
{
    public class AddictionGameApiService : BaseApiService
    {
        /// <summary>
        /// Each address is built once in the constructor and reused on every call. Its operation
        /// name comes from nameof of the matching public method.
        /// </summary>
        private readonly ServiceAddress _useFreePuzzle;
        private readonly ServiceAddress _showPuzzle;
        private readonly ServiceAddress _processPuzzle;
        private readonly ServiceAddress _skipPuzzle;
        private readonly ServiceAddress _skipPuzzleLevel;

        /// <summary>
        /// All five addresses share this value, so every operation here is sent as POST.
        /// </summary>
        private const string HttpMethod = "POST";
        /// <summary>
        /// This is the second part of every address; being protected, derived classes see the same
        /// name.
        /// </summary>
        protected const string ServiceName = "addictionGame";

        /// <summary>
        /// The constructor passes all five collaborators straight to the base class, and its own
        /// work is only building the addresses.
        /// </summary>
        public AddictionGameApiService(
            IExceptionHandlerFacade exceptionHandlerFacade,
            IRequestNotifier requestNotifier,
            IRequestSettings requestSettings,
            IDevelopmentToolsSservice devToolService,
            ApiRequestService apiRequestService
        ) :
            base(exceptionHandlerFacade, requestNotifier, requestSettings, devToolService, apiRequestService)
        {
            // nameof yields the method name as written, UseFreePuzzle, so renaming the method also
            // changes the operation name this address carries.
            _useFreePuzzle = new ServiceAddress(BaseUri, ServiceName, nameof(UseFreePuzzle), HttpMethod);
            _showPuzzle = new ServiceAddress(BaseUri, ServiceName, nameof(ShowPuzzle), HttpMethod);
            _processPuzzle = new ServiceAddress(BaseUri, ServiceName, nameof(ProcessPuzzle), HttpMethod);
            _skipPuzzle = new ServiceAddress(BaseUri, ServiceName, nameof(SkipPuzzle), HttpMethod);
            _skipPuzzleLevel = new ServiceAddress(BaseUri, ServiceName, nameof(SkipPuzzleLevel), HttpMethod);
        }

        /// <summary>
        /// The value is read from NetworkConfig on each access, but only the constructor reads it,
        /// so the addresses keep whatever value it had at construction.
        /// </summary>
        private static string BaseUri => NetworkConfig.AddictionGameServiceUri;

        /// <summary>
        /// Resolves to the PuzzleStateDTO from DoRequest on the UseFreePuzzle address, after the
        /// wrapper chain and retry parameters have been applied.
        /// </summary>
        public Task<PuzzleStateDTO> UseFreePuzzle(BaseRequest request)
        {
            var requestAddress = _useFreePuzzle;
            // The lambda hands its address argument a to DoRequest and captures request, so every
            // run of the built function sends that same request object.
            return _useFreePuzzle
                .MakeFunc((p, a) => DoRequest<BaseRequest, PuzzleStateDTO>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet<PuzzleStateDTO>)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<PuzzleStateDTO>)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError<PuzzleStateDTO>)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest<PuzzleStateDTO>)
                .Apply(RetryingParams(requestAddress))
                .Do(requestAddress);
        }

        /// <summary>
        /// Uses the same chain as UseFreePuzzle; only the ShowPuzzle address differs.
        /// </summary>
        public Task<PuzzleStateDTO> ShowPuzzle(BaseRequest request)
        {
            var requestAddress = _showPuzzle;
            return _showPuzzle
                .MakeFunc((p, a) => DoRequest<BaseRequest, PuzzleStateDTO>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet<PuzzleStateDTO>)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<PuzzleStateDTO>)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError<PuzzleStateDTO>)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest<PuzzleStateDTO>)
                .Apply(RetryingParams(requestAddress))
                .Do(requestAddress);
        }

        /// <summary>
        /// Uses the same chain again, aimed at the ProcessPuzzle address.
        /// </summary>
        public Task<PuzzleStateDTO> ProcessPuzzle(BaseRequest request)
        {
            var requestAddress = _processPuzzle;
            return _processPuzzle
                .MakeFunc((p, a) => DoRequest<BaseRequest, PuzzleStateDTO>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet<PuzzleStateDTO>)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<PuzzleStateDTO>)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError<PuzzleStateDTO>)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest<PuzzleStateDTO>)
                .Apply(RetryingParams(requestAddress))
                .Do(requestAddress);
        }

        /// <summary>
        /// Uses the same chain, aimed at the SkipPuzzle address.
        /// </summary>
        public Task<PuzzleStateDTO> SkipPuzzle(BaseRequest request)
        {
            var requestAddress = _skipPuzzle;
            return _skipPuzzle
                .MakeFunc((p, a) => DoRequest<BaseRequest, PuzzleStateDTO>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet<PuzzleStateDTO>)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<PuzzleStateDTO>)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError<PuzzleStateDTO>)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest<PuzzleStateDTO>)
                .Apply(RetryingParams(requestAddress))
                .Do(requestAddress);
        }

        /// <summary>
        /// Uses the same chain, aimed at the SkipPuzzleLevel address; keep its handler list in step
        /// with the other four when changing one.
        /// </summary>
        public Task<PuzzleStateDTO> SkipPuzzleLevel(BaseRequest request)
        {
            var requestAddress = _skipPuzzleLevel;
            return _skipPuzzleLevel
                .MakeFunc((p, a) => DoRequest<BaseRequest, PuzzleStateDTO>(a, request))
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet<PuzzleStateDTO>)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<PuzzleStateDTO>)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError<PuzzleStateDTO>)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest<PuzzleStateDTO>)
                .Apply(RetryingParams(requestAddress))
                .Do(requestAddress);
        }
    }
}
