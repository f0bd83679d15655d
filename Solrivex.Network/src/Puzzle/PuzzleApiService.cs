/*
 * Client for four puzzle endpoints: daily bonus collection, current state, progress and next
 * cycle. Each public method posts its request object to a fixed address and returns the
 * deserialized reply as a task. Every method runs the call inside the same stack of exception
 * handlers, so a change to that stack has to be repeated in all four. The methods share no mutable
 * state.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.Common;
using Solrivex.Shared.Utils;
using Solrivex.Network.Api.Puzzle.Dto;

namespace Solrivex.Network.Api.Puzzle
{
	public class PuzzleApiService : BaseApiService
	{
		private const string HttpMethod = "POST";
		/// <summary>
		/// These fields are set when an instance is built, so BaseUri is read at that moment. A
		/// later change to NetworkConfig.PuzzleServiceUri does not reach an existing service.
		/// </summary>
		private readonly ServiceAddress _collectDailyBonus = new ServiceAddress(BaseUri, "puzzle", "collectDailyBonus", "POST");
		private readonly ServiceAddress _getCurrentState = new ServiceAddress(BaseUri, "puzzle", "getCurrentState", "POST");
		private readonly ServiceAddress _progress = new ServiceAddress(BaseUri, "puzzle", "progress", "POST");
		private readonly ServiceAddress _startNextCycle = new ServiceAddress(BaseUri, "puzzle", "startNextCycle", "POST");

		protected const string ServiceName = "puzzle";

		/// <summary>
		/// All dependencies pass straight to the base class, which supplies ExceptionHandlerFacade
		/// and the request plumbing used below.
		/// </summary>
		public PuzzleApiService(IExceptionHandlerFacade exceptionHandlerFacade, IRequestNotifier requestNotifier, IRequestSettings requestSettings, IDevelopmentToolsSservice devToolService, ApiRequestService apiRequestService) : base(exceptionHandlerFacade, requestNotifier, requestSettings, devToolService, apiRequestService)
		{
		}

		private static string BaseUri => NetworkConfig.PuzzleServiceUri;

		/// <summary>
		/// Sends a plain base request and gets back only chip counts.
		/// </summary>
		public Task<Solrivex.Network.Api.Puzzle.Dto.PuzzleChipsDTO> CollectDailyBonus(Solrivex.Network.Api.Common.Dto.BaseRequest request)
		{
			ServiceAddress serviceAddress = _collectDailyBonus;
			// Each Wrap encloses the function built so far. TryGetBatchedResponse therefore sits
			// nearest the request, then come the no-internet, disposed-stream and server-error
			// retries, with LogFailedRequest outermost. Apply binds the retry parameters and
			// address, and Do runs the result. The lambda ignores its RetryingParams and sends the
			// captured request on every call, so any retry resends the same object.
			return FuncEx.Do(FuncEx.Apply(FuncEx.Wrap(FuncEx.Wrap(FuncEx.Wrap(FuncEx.Wrap(FuncEx.Wrap(FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<Solrivex.Network.Api.Common.Dto.BaseRequest, Solrivex.Network.Api.Puzzle.Dto.PuzzleChipsDTO>(a, request)), ExceptionHandlerFacade.TryGetBatchedResponse), ExceptionHandlerFacade.RetryWhenNoInternet), ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed), ExceptionHandlerFacade.RetryWhenServerError), ExceptionHandlerFacade.LogFailedRequest), RetryingParams(serviceAddress), serviceAddress));
		}

		/// <summary>
		/// Returns the full state, maps included; StartNextCycle replies with the same type.
		/// </summary>
		public Task<Solrivex.Network.Api.Puzzle.Dto.PuzzleStateDTO> GetCurrentState(Solrivex.Network.Api.Common.Dto.BaseRequest request)
		{
			ServiceAddress serviceAddress = _getCurrentState;
			return FuncEx.Do(FuncEx.Apply(FuncEx.Wrap(FuncEx.Wrap(FuncEx.Wrap(FuncEx.Wrap(FuncEx.Wrap(FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<Solrivex.Network.Api.Common.Dto.BaseRequest, Solrivex.Network.Api.Puzzle.Dto.PuzzleStateDTO>(a, request)), ExceptionHandlerFacade.TryGetBatchedResponse), ExceptionHandlerFacade.RetryWhenNoInternet), ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed), ExceptionHandlerFacade.RetryWhenServerError), ExceptionHandlerFacade.LogFailedRequest), RetryingParams(serviceAddress), serviceAddress));
		}

		/// <summary>
		/// This is the only endpoint with its own request type, which carries an optional puzzle
		/// id. Its reply is a progress result, not a full state.
		/// </summary>
		public Task<Solrivex.Network.Api.Puzzle.Dto.PuzzleProgressResultDTO> Progress(Solrivex.Network.Api.Puzzle.Dto.PuzzleProgressRequest request)
		{
			ServiceAddress serviceAddress = _progress;
			return FuncEx.Do(FuncEx.Apply(FuncEx.Wrap(FuncEx.Wrap(FuncEx.Wrap(FuncEx.Wrap(FuncEx.Wrap(FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<Solrivex.Network.Api.Puzzle.Dto.PuzzleProgressRequest, Solrivex.Network.Api.Puzzle.Dto.PuzzleProgressResultDTO>(a, request)), ExceptionHandlerFacade.TryGetBatchedResponse), ExceptionHandlerFacade.RetryWhenNoInternet), ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed), ExceptionHandlerFacade.RetryWhenServerError), ExceptionHandlerFacade.LogFailedRequest), RetryingParams(serviceAddress), serviceAddress));
		}

		/// <summary>
		/// Sends a plain base request and gets a full PuzzleStateDTO back, just as GetCurrentState
		/// does.
		/// </summary>
		public Task<Solrivex.Network.Api.Puzzle.Dto.PuzzleStateDTO> StartNextCycle(Solrivex.Network.Api.Common.Dto.BaseRequest request)
		{
			ServiceAddress serviceAddress = _startNextCycle;
			return FuncEx.Do(FuncEx.Apply(FuncEx.Wrap(FuncEx.Wrap(FuncEx.Wrap(FuncEx.Wrap(FuncEx.Wrap(FuncEx.Make((RetryingParams p, ServiceAddress a) => DoRequest<Solrivex.Network.Api.Common.Dto.BaseRequest, Solrivex.Network.Api.Puzzle.Dto.PuzzleStateDTO>(a, request)), ExceptionHandlerFacade.TryGetBatchedResponse), ExceptionHandlerFacade.RetryWhenNoInternet), ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed), ExceptionHandlerFacade.RetryWhenServerError), ExceptionHandlerFacade.LogFailedRequest), RetryingParams(serviceAddress), serviceAddress));
		}
	}
}
