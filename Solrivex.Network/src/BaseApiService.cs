/*
 * Layers the request pipeline used by API services on top of ApiRequestService. DoRequest wraps
 * the raw call in a chain of exception-handling and logging decorators from
 * IExceptionHandlerFacade plus two local adapters, then runs the chain with the DTO and address.
 * The raw call reads a per-address timeout from IRequestSettings. Once a result comes back, the
 * notifier is told and the request and response go to the saver from the development tools
 * service. RetryingParams carries two per-address counts read from the same settings.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solrivex.Shared.Utils;
using MetroLog;

namespace Solrivex.Network.Api
{
	/// <summary>
	/// Holds two counts fixed at construction; the setters are private, so code outside the class
	/// cannot change an instance.
	/// </summary>
	public class RetryingParams {

		public RetryingParams(int noIntenetRemaining, int serverErrorRemaining) {
			NoIntenetRemaining = noIntenetRemaining;
			ServerErrorRemaining = serverErrorRemaining;
		}

		public int NoIntenetRemaining { get; private set; }

		public int ServerErrorRemaining { get; private set; }
	}

    public class BaseApiService {
        protected readonly IExceptionHandlerFacade ExceptionHandlerFacade;
        protected readonly IRequestNotifier _requestNotifier;
        private readonly IRequestSettings _requestSettings;
        private readonly IDevelopmentToolsSservice _devToolService;

        public static int AuthorizationCounter = 0;

        public BaseApiService(IExceptionHandlerFacade exceptionHandlerFacade, IRequestNotifier requestNotifier, IRequestSettings requestSettings, IDevelopmentToolsSservice devToolService, ApiRequestService apiRequestService) {
            ExceptionHandlerFacade = exceptionHandlerFacade;
            _requestNotifier = requestNotifier;
            _requestSettings = requestSettings;
            _devToolService = devToolService;
            RequestService = apiRequestService;
        }

        public ApiRequestService RequestService { get; private set; }

        /// <summary>
        /// Read through the development tools service on every access rather than cached, so that
        /// service decides which saver records requests.
        /// </summary>
        public IRequestSaver RequestSaver
        {
            get { return _devToolService.Saver; }
        }

        protected virtual async Task<TResponse> DoRequest<TRequest, TResponse>(ServiceAddress address,
            TRequest requestDto, CancellationToken token)
            where TResponse : class
        {
            // The innermost call asks TimeOut for this address each time the wrapped function is
            // invoked, so per-service and per-path timeout settings apply to it.
            var response = await FuncEx.Do(FuncEx.Make(
                                (TRequest r, ServiceAddress a) => RequestService.DoRequest<TResponse>(a, r, token, TimeOut(a)))                                
                            .Wrap(ExceptionHandlerFacade.LogRequestTime)
                            .Wrap(ExceptionHandlerFacade.ServerError)
                            .Wrap(ExceptionHandlerFacade.SesionExpired)
                            .Wrap(SinglePlayingHandler)
                            .Wrap(NoInternet)
                            .Wrap(ExceptionHandlerFacade.LogNoInternet)
                            .Wrap(ExceptionHandlerFacade.LogServerError)
                            .Apply(requestDto, address)).ConfigureAwait(false);

            // Notification and saving run only when the wrapped chain returns a response; an
            // exception escaping the chain skips both.
            await _requestNotifier.OnRequest(this, address, requestDto, response).ConfigureAwait(false);
            RequestSaver.SaveRequest(address.ServiceName, requestDto, response);
            return response;
        }

        protected RetryingParams RetryingParams(ServiceAddress address) {
            return _requestSettings.GetRetryingParams(address.ServiceName, address.RestPath);
        }

        protected TimeSpan TimeOut(ServiceAddress address) {
            return _requestSettings.GetRequestTimeout(address.ServiceName, address.RestPath);
        }

        /// <summary>
        /// Adapts ExceptionHandlerFacade.NoInternet, which takes a parameterless task factory, to
        /// the three-argument shape Wrap expects by capturing the request and address.
        /// </summary>
        private Task<TResponse> NoInternet<TRequest, TResponse>(Func<TRequest, ServiceAddress, Task<TResponse>> taskFactory, TRequest request, ServiceAddress addr) {
            return ExceptionHandlerFacade.NoInternet(() => taskFactory(request, addr));
        }

        /// <summary>
        /// Passes the runtime type of this service to the facade along with the task factory,
        /// request and address.
        /// </summary>
        private Task<TResponse> SinglePlayingHandler<TRequest, TResponse>(Func<TRequest, ServiceAddress, Task<TResponse>> taskFactory,  TRequest request, ServiceAddress addr) {
            return ExceptionHandlerFacade.HandleSinglePlaying<TRequest, TResponse>(taskFactory, request, addr, GetType());
        }

        protected Task<TResponse> DoRequest<TRequest, TResponse>(ServiceAddress address,
            TRequest requestDto) where TResponse : class {
            // A default CancellationToken never cancels, so the caller cannot cancel this call;
            // the per-address timeout still applies.
            return DoRequest<TRequest, TResponse>(address, requestDto, new CancellationToken ());
        }

        protected IRequestNotifier getNotifier() {
            return _requestNotifier;
        }
    }
}
