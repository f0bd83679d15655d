/*
 * Sends two operations to one remote service: the first returns a BoxOpenDTO and the second a
 * ClanWarsStateDTO. The constructor fixes both ServiceAddress values from the base URI, service
 * name, method name and POST. Each method wraps a DoRequest call for its own address in the same
 * ExceptionHandlerFacade handlers, adds RetryingParams for that address, and runs it with Do.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.Clanwars.Dto;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.ApiRequest;
using Solrivex.Network.Exceptions;
using Solrivex.Network.HttpTransaction;
using Solrivex.Shared.Utils;

namespace Solrivex.Network.Api.Clanwars
{
    public class ClanwarsApiService : BaseApiService
    {
        private const string HttpMethod = "POST";
        protected const string ServiceName = "clanwars";

        /// <summary>
        /// Both addresses are set once in the constructor and read by the matching public method on
        /// every call.
        /// </summary>
        private readonly ServiceAddress _openBox;
        private readonly ServiceAddress _getWarState;

        public ClanwarsApiService(
            IExceptionHandlerFacade exceptionHandlerFacade, 
            IRequestNotifier requestNotifier, 
            IRequestSettings requestSettings, 
            IDevelopmentToolsSservice devToolService, 
            ApiRequestService apiRequestService
        ) : 
          base(exceptionHandlerFacade, requestNotifier, requestSettings, devToolService, apiRequestService)
        {
            // nameof ties the operation name to the method name, so renaming OpenBox also renames
            // the remote operation.
            _openBox = new ServiceAddress(BaseUri, ServiceName, nameof(OpenBox), HttpMethod);
            _getWarState = new ServiceAddress(BaseUri, ServiceName, nameof(GetWarState), HttpMethod);
        }

        /// <summary>
        /// Only the constructor reads this, so later changes to the configured URI do not reach
        /// existing addresses.
        /// </summary>
        private static string BaseUri => NetworkConfig.ClanwarsServiceUri;

        /// <summary>
        /// Each call sends the captured request to the OpenBox address and resolves to the
        /// BoxOpenDTO the chain produces.
        /// </summary>
        public Task<BoxOpenDTO> OpenBox(BaseRequest request)
        {
            var requestAddress = _openBox;
            return _openBox
              .MakeFunc((p, a) => DoRequest<BaseRequest, BoxOpenDTO>(a, request))
              .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
              .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet<BoxOpenDTO>)
              .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<BoxOpenDTO>)
              .Wrap(ExceptionHandlerFacade.RetryWhenServerError<BoxOpenDTO>)
              .Wrap(ExceptionHandlerFacade.LogFailedRequest<BoxOpenDTO>)
              .Apply(RetryingParams(requestAddress))
              .Do(requestAddress);
        }

        /// <summary>
        /// Uses the same pipeline as OpenBox, but its type argument ClanWarsStateDTO must match
        /// across DoRequest and every generic handler.
        /// </summary>
        public Task<ClanWarsStateDTO> GetWarState(BaseRequest request)
        {
            var requestAddress = _getWarState;
            return _getWarState
              .MakeFunc((p, a) => DoRequest<BaseRequest, ClanWarsStateDTO>(a, request))
              .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
              .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet<ClanWarsStateDTO>)
              .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<ClanWarsStateDTO>)
              .Wrap(ExceptionHandlerFacade.RetryWhenServerError<ClanWarsStateDTO>)
              .Wrap(ExceptionHandlerFacade.LogFailedRequest<ClanWarsStateDTO>)
              .Apply(RetryingParams(requestAddress))
              .Do(requestAddress);
        }
    }
}
