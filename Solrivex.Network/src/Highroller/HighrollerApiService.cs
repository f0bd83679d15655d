/*
 * Client for three POST endpoints of the highroller service: reading the choose-game state,
 * reading the access configuration, and updating the choose-game state with a set of machine ids.
 * Each endpoint address is built once per instance from NetworkConfig.HighrollerServiceUri,
 * ServiceName and an operation name. Every public method follows the same path: a lambda calling
 * DoRequest is wrapped by the same five ExceptionHandlerFacade handlers in the same order, bound
 * to RetryingParams for its address, and then invoked with that address.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Highroller.Dto;
using Solrivex.Shared.Utils;
using JetBrains.Annotations;

namespace Solrivex.Network.Api.Highroller
{
	public class HighrollerApiService : BaseApiService
	{
		[UsedImplicitly]
		protected const string ServiceName = "highroller";

		private const string HttpMethod = "POST";
		private static string BaseUri => NetworkConfig.HighrollerServiceUri;

		/// <summary>
		/// All three addresses are field initializers, so the base URI is read once, when the
		/// service is constructed.
		/// </summary>
		private readonly ServiceAddress _chooseGameState = new ServiceAddress(BaseUri, ServiceName, "chooseGameState", HttpMethod);
		private readonly ServiceAddress _getHighRollerConfig = new ServiceAddress(BaseUri, ServiceName, "getHighRollerConfig", HttpMethod);
		private readonly ServiceAddress _updateChooseGameState = new ServiceAddress(BaseUri, ServiceName, "updateChooseGameState", HttpMethod);

		public HighrollerApiService(
			IExceptionHandlerFacade exceptionHandlerFacade,
			IRequestNotifier requestNotifier,
			IRequestSettings requestSettings,
			IDevelopmentToolsSservice devToolService,
			ApiRequestService apiRequestService)
			: base(exceptionHandlerFacade, requestNotifier, requestSettings, devToolService, apiRequestService)
		{
		}

		public Task<HighRollerChooseGameStateDTO> ChooseGameState(BaseRequest request)
		{
			var serviceAddress = _chooseGameState;

			// The lambda ignores its RetryingParams argument p and sends the request captured from
			// the method parameter to the address it is given.
			return FuncEx
				.Make<HighRollerChooseGameStateDTO, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, HighRollerChooseGameStateDTO>(a, request))
				.Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
				.Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
				.Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
				.Wrap(ExceptionHandlerFacade.RetryWhenServerError)
				.Wrap(ExceptionHandlerFacade.LogFailedRequest)
				.Apply(RetryingParams(serviceAddress))
				.Do(serviceAddress);
		}

		public Task<HighRollerConfigResponse> GetHighRollerConfig(BaseRequest request)
		{
			var serviceAddress = _getHighRollerConfig;

			return FuncEx
				.Make<HighRollerConfigResponse, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, HighRollerConfigResponse>(a, request))
				.Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
				.Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
				.Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
				.Wrap(ExceptionHandlerFacade.RetryWhenServerError)
				.Wrap(ExceptionHandlerFacade.LogFailedRequest)
				.Apply(RetryingParams(serviceAddress))
				.Do(serviceAddress);
		}

		/// <summary>
		/// Returns the same HighRollerChooseGameStateDTO type as ChooseGameState; the difference is
		/// the request, passed to DoRequest as UpdateChooseGameStateRequest so it carries
		/// SelectedMachineIds.
		/// </summary>
		public Task<HighRollerChooseGameStateDTO> UpdateChooseGameState(UpdateChooseGameStateRequest request)
		{
			var serviceAddress = _updateChooseGameState;

			return FuncEx
				.Make<HighRollerChooseGameStateDTO, RetryingParams, ServiceAddress>((p, a) => DoRequest<UpdateChooseGameStateRequest, HighRollerChooseGameStateDTO>(a, request))
				.Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
				.Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
				.Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
				.Wrap(ExceptionHandlerFacade.RetryWhenServerError)
				.Wrap(ExceptionHandlerFacade.LogFailedRequest)
				.Apply(RetryingParams(serviceAddress))
				.Do(serviceAddress);
		}
	}
}
