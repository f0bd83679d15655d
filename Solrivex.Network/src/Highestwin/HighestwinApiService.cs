/*
 * Sends one POST request to the highestwin service and returns its body as a HighestWinDataDTO.
 * The endpoint address is built once per instance, and GetHighestWin wraps a DoRequest call in
 * five ExceptionHandlerFacade handlers, binds RetryingParams for that address, then invokes the
 * result with the same address.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared.Utils;
using JetBrains.Annotations;

namespace Solrivex.Network.Api.Highestwin
{
	public class HighestwinApiService : BaseApiService {
		[UsedImplicitly]
		protected const string ServiceName = "highestwin";

		private const string HttpMethod = "POST";
		private static string BaseUri => NetworkConfig.HighestwinServiceUri;

		/// <summary>
		/// Built by a field initializer, so NetworkConfig.HighestwinServiceUri is read when the
		/// service is constructed; later config changes never reach this instance.
		/// </summary>
		private readonly ServiceAddress _getHighestWin = new ServiceAddress(BaseUri, ServiceName, "getHighestWin", HttpMethod);

		public HighestwinApiService(
			IExceptionHandlerFacade exceptionHandlerFacade,
			IRequestNotifier requestNotifier,
			IRequestSettings requestSettings,
			IDevelopmentToolsSservice devToolService,
			ApiRequestService apiRequestService)
			: base(exceptionHandlerFacade, requestNotifier, requestSettings, devToolService, apiRequestService)
		{
		}

		public Task<HighestWinDataDTO> GetHighestWin(BaseRequest request)
		{
			var serviceAddress = _getHighestWin;

			return FuncEx
				.Make<HighestWinDataDTO, RetryingParams, ServiceAddress>((p, a) => DoRequest<BaseRequest, HighestWinDataDTO>(a, request))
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
