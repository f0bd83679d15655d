/*
 * Exposes the authorization service's sixteen remote endpoints as methods that return tasks; each
 * sends one request object by POST and yields the typed response. Each method follows one path: it
 * builds retry parameters for its endpoint address, makes a delegate that forwards the captured
 * request to DoRequest at whatever address it receives, binds that delegate to the parameters and
 * address with FuncEx.Apply, and runs it with FuncEx.Do. Authorize and AuthorizeByKey send the
 * bare delegate. Every other method first passes it through WithErrorHandling, which layers the
 * exception handler's batched-response, retry and logging wrappers around it.
 */
using System;
using System.Threading.Tasks;

using Solrivex.Network.Api.Authorization.Dto;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Network.Api.Authorization
{
    /// <summary>
    /// All request plumbing (DoRequest, RetryingParams, ExceptionHandlerFacade) comes from
    /// BaseApiService; this class only supplies endpoint addresses and the per-endpoint types of
    /// request and response.
    /// </summary>
    public class AuthorizationApiService : BaseApiService
    {
        #region Constants

        /// <summary>
        /// Shared by all sixteen addresses below, so changing it changes the verb for every
        /// endpoint at once.
        /// </summary>
        private const string HttpMethod = "POST";

        /// <summary>
        /// Protected rather than private, so a derived class can build further addresses under the
        /// same service segment.
        /// </summary>
        protected const string ServiceName = "authorization";

        /// <summary>
        /// Each address combines the base URI, the service name, an endpoint name and the verb.
        /// These are instance field initializers, so C# runs them before the base constructor, and
        /// BaseUri is read once for every new instance. A new endpoint needs a field here plus a
        /// method below.
        /// </summary>
        private readonly ServiceAddress _authorize = new ServiceAddress(BaseUri, ServiceName, "authorize", HttpMethod);
        private readonly ServiceAddress _authorizeByKey = new ServiceAddress(BaseUri, ServiceName, "authorizeByKey", HttpMethod);
        private readonly ServiceAddress _changePolicyContentState = new ServiceAddress(BaseUri, ServiceName, "changePolicyContentState", HttpMethod);
        private readonly ServiceAddress _deleteUser = new ServiceAddress(BaseUri, ServiceName, "deleteUser", HttpMethod);
        private readonly ServiceAddress _getClientProperties = new ServiceAddress(BaseUri, ServiceName, "getClientProperties", HttpMethod);
        private readonly ServiceAddress _getPolicyContentState = new ServiceAddress(BaseUri, ServiceName, "getPolicyContentState", HttpMethod);
        private readonly ServiceAddress _getSpecialClientConfigProperties = new ServiceAddress(BaseUri, ServiceName, "getSpecialClientConfigProperties", HttpMethod);
        private readonly ServiceAddress _lightWeightAuthorize = new ServiceAddress(BaseUri, ServiceName, "lightWeightAuthorize", HttpMethod);
        private readonly ServiceAddress _logoutFromFB = new ServiceAddress(BaseUri, ServiceName, "logoutFromFB", HttpMethod);
        private readonly ServiceAddress _saveClientProperties = new ServiceAddress(BaseUri, ServiceName, "saveClientProperties", HttpMethod);
        private readonly ServiceAddress _sawPolicyContentState = new ServiceAddress(BaseUri, ServiceName, "sawPolicyContentState", HttpMethod);
        private readonly ServiceAddress _slotAuthorize = new ServiceAddress(BaseUri, ServiceName, "slotAuthorize", HttpMethod);
        private readonly ServiceAddress _trackAdvertiser = new ServiceAddress(BaseUri, ServiceName, "trackAdvertiser", HttpMethod);
        private readonly ServiceAddress _trackAuxAttribution = new ServiceAddress(BaseUri, ServiceName, "trackAuxAttribution", HttpMethod);
        private readonly ServiceAddress _trackInstallSource = new ServiceAddress(BaseUri, ServiceName, "trackInstallSource", HttpMethod);
        private readonly ServiceAddress _updateSocialAuthorization = new ServiceAddress(BaseUri, ServiceName, "updateSocialAuthorization", HttpMethod);

        #endregion

        #region Constructors

        /// <summary>
        /// Passes every dependency straight to the base class and adds no state. The addresses
        /// above are already built by the time this runs.
        /// </summary>
        public AuthorizationApiService(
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
            apiRequestService)
        { }

        #endregion

        #region API Methods

        /// <summary>
        /// Reads NetworkConfig each time the getter is called. The field initializers call it
        /// during construction, so each instance's addresses get the URI that was configured when
        /// that instance was created.
        /// </summary>
        private static string BaseUri
        {
            get { return NetworkConfig.AuthorizationServiceUri; }
        }

        /// <summary>
        /// One of only two methods sent without WithErrorHandling. Its failures reach the caller
        /// without the batched-response, retry or logging wrappers the other endpoints get.
        /// </summary>
        public Task<AuthorizationInfoDTO> Authorize(AuthorizeRequest request)
        {
            // Built from the same address the call is later applied to, so retry settings and
            // target stay paired. Copying a method to add an endpoint means changing both
            // references together.
            var p = RetryingParams(_authorize);
            // The lambda ignores the retry parameters it receives and uses only the address
            // argument. The request is captured by the closure, so if a wrapper runs the delegate
            // again it resends the same request object.
            var call = FuncEx.Make<AuthorizationInfoDTO, RetryingParams, ServiceAddress>((retrying, address) => DoRequest<AuthorizeRequest, AuthorizationInfoDTO>(address, request));
            // Apply binds the parameters and address to the delegate, and Do runs the result to
            // produce the returned task.
            return FuncEx.Do<AuthorizationInfoDTO>(FuncEx.Apply<AuthorizationInfoDTO, RetryingParams, ServiceAddress>(call, p, _authorize));
        }

        /// <summary>
        /// Same unwrapped path as Authorize, but it posts an AuthorizeByKeyRequest to the
        /// authorizeByKey endpoint.
        /// </summary>
        public Task<AuthorizationInfoDTO> AuthorizeByKey(AuthorizeByKeyRequest request)
        {
            var p = RetryingParams(_authorizeByKey);
            var call = FuncEx.Make<AuthorizationInfoDTO, RetryingParams, ServiceAddress>((retrying, address) => DoRequest<AuthorizeByKeyRequest, AuthorizationInfoDTO>(address, request));
            return FuncEx.Do<AuthorizationInfoDTO>(FuncEx.Apply<AuthorizationInfoDTO, RetryingParams, ServiceAddress>(call, p, _authorizeByKey));
        }

        /// <summary>
        /// Endpoints whose reply is just a string, such as this one, still use DoRequest's typed
        /// path with string as the response type.
        /// </summary>
        public Task<string> ChangePolicyContentState(ChangePolicyContentStateRequest request)
        {
            var p = RetryingParams(_changePolicyContentState);
            var call = FuncEx.Make<string, RetryingParams, ServiceAddress>((retrying, address) => DoRequest<ChangePolicyContentStateRequest, string>(address, request));
            // Unlike the two authorize methods, the delegate is wrapped before binding, so the
            // error handlers run around every attempt made through Apply.
            return FuncEx.Do<string>(FuncEx.Apply<string, RetryingParams, ServiceAddress>(WithErrorHandling<string>(call), p, _changePolicyContentState));
        }

        /// <summary>
        /// Takes only the BaseRequest fields, with no endpoint-specific payload.
        /// GetClientProperties, GetSpecialClientConfigProperties and LogoutFromFB below share this
        /// shape.
        /// </summary>
        public Task<string> DeleteUser(BaseRequest request)
        {
            var p = RetryingParams(_deleteUser);
            var call = FuncEx.Make<string, RetryingParams, ServiceAddress>((retrying, address) => DoRequest<BaseRequest, string>(address, request));
            return FuncEx.Do<string>(FuncEx.Apply<string, RetryingParams, ServiceAddress>(WithErrorHandling<string>(call), p, _deleteUser));
        }

        public Task<ClientPropertiesResponse> GetClientProperties(BaseRequest request)
        {
            var p = RetryingParams(_getClientProperties);
            var call = FuncEx.Make<ClientPropertiesResponse, RetryingParams, ServiceAddress>((retrying, address) => DoRequest<BaseRequest, ClientPropertiesResponse>(address, request));
            return FuncEx.Do<ClientPropertiesResponse>(FuncEx.Apply<ClientPropertiesResponse, RetryingParams, ServiceAddress>(WithErrorHandling<ClientPropertiesResponse>(call), p, _getClientProperties));
        }

        /// <summary>
        /// Reads the policy content state that ChangePolicyContentState and SawPolicyContentState
        /// update through their own endpoints.
        /// </summary>
        public Task<GetPolicyContentStateResponse> GetPolicyContentState(GetPolicyContentStateRequest request)
        {
            var p = RetryingParams(_getPolicyContentState);
            var call = FuncEx.Make<GetPolicyContentStateResponse, RetryingParams, ServiceAddress>((retrying, address) => DoRequest<GetPolicyContentStateRequest, GetPolicyContentStateResponse>(address, request));
            return FuncEx.Do<GetPolicyContentStateResponse>(FuncEx.Apply<GetPolicyContentStateResponse, RetryingParams, ServiceAddress>(WithErrorHandling<GetPolicyContentStateResponse>(call), p, _getPolicyContentState));
        }

        public Task<ClientConfigResponse> GetSpecialClientConfigProperties(BaseRequest request)
        {
            var p = RetryingParams(_getSpecialClientConfigProperties);
            var call = FuncEx.Make<ClientConfigResponse, RetryingParams, ServiceAddress>((retrying, address) => DoRequest<BaseRequest, ClientConfigResponse>(address, request));
            return FuncEx.Do<ClientConfigResponse>(FuncEx.Apply<ClientConfigResponse, RetryingParams, ServiceAddress>(WithErrorHandling<ClientConfigResponse>(call), p, _getSpecialClientConfigProperties));
        }

        /// <summary>
        /// Accepts the same AuthorizeRequest as Authorize but goes to a separate endpoint, returns
        /// a different response type and is wrapped in the error handlers.
        /// </summary>
        public Task<LightWeightSlotAuthorizationResponse> LightWeightAuthorize(AuthorizeRequest request)
        {
            var p = RetryingParams(_lightWeightAuthorize);
            var call = FuncEx.Make<LightWeightSlotAuthorizationResponse, RetryingParams, ServiceAddress>((retrying, address) => DoRequest<AuthorizeRequest, LightWeightSlotAuthorizationResponse>(address, request));
            return FuncEx.Do<LightWeightSlotAuthorizationResponse>(FuncEx.Apply<LightWeightSlotAuthorizationResponse, RetryingParams, ServiceAddress>(WithErrorHandling<LightWeightSlotAuthorizationResponse>(call), p, _lightWeightAuthorize));
        }

        public Task<string> LogoutFromFB(BaseRequest request)
        {
            var p = RetryingParams(_logoutFromFB);
            var call = FuncEx.Make<string, RetryingParams, ServiceAddress>((retrying, address) => DoRequest<BaseRequest, string>(address, request));
            return FuncEx.Do<string>(FuncEx.Apply<string, RetryingParams, ServiceAddress>(WithErrorHandling<string>(call), p, _logoutFromFB));
        }

        public Task<string> SaveClientProperties(SaveClientPropertiesRequest request)
        {
            var p = RetryingParams(_saveClientProperties);
            var call = FuncEx.Make<string, RetryingParams, ServiceAddress>((retrying, address) => DoRequest<SaveClientPropertiesRequest, string>(address, request));
            return FuncEx.Do<string>(FuncEx.Apply<string, RetryingParams, ServiceAddress>(WithErrorHandling<string>(call), p, _saveClientProperties));
        }
        
        public Task<string> SawPolicyContentState(SawPolicyContentRequest request)
        {
            var p = RetryingParams(_sawPolicyContentState);
            var call = FuncEx.Make<string, RetryingParams, ServiceAddress>((retrying, address) => DoRequest<SawPolicyContentRequest, string>(address, request));
            return FuncEx.Do<string>(FuncEx.Apply<string, RetryingParams, ServiceAddress>(WithErrorHandling<string>(call), p, _sawPolicyContentState));
        }

        /// <summary>
        /// Uses its own request type, SlotAuthorizeRequest, and is wrapped in the error handlers
        /// like the other endpoints.
        /// </summary>
        public Task<SlotAuthorizationResponse> SlotAuthorize(SlotAuthorizeRequest request)
        {
            var p = RetryingParams(_slotAuthorize);
            var call = FuncEx.Make<SlotAuthorizationResponse, RetryingParams, ServiceAddress>((retrying, address) => DoRequest<SlotAuthorizeRequest, SlotAuthorizationResponse>(address, request));
            return FuncEx.Do<SlotAuthorizationResponse>(FuncEx.Apply<SlotAuthorizationResponse, RetryingParams, ServiceAddress>(WithErrorHandling<SlotAuthorizationResponse>(call), p, _slotAuthorize));
        }

        /// <summary>
        /// The three track methods differ only in request type and address, and each returns the
        /// server's string reply.
        /// </summary>
        public Task<string> TrackAdvertiser(TrackAdvertiserRequest request)
        {
            var p = RetryingParams(_trackAdvertiser);
            var call = FuncEx.Make<string, RetryingParams, ServiceAddress>((retrying, address) => DoRequest<TrackAdvertiserRequest, string>(address, request));
            return FuncEx.Do<string>(FuncEx.Apply<string, RetryingParams, ServiceAddress>(WithErrorHandling<string>(call), p, _trackAdvertiser));
        }

        public Task<string> TrackAuxAttribution(TrackAuxAttributionRequest request)
        {
            var p = RetryingParams(_trackAuxAttribution);
            var call = FuncEx.Make<string, RetryingParams, ServiceAddress>((retrying, address) => DoRequest<TrackAuxAttributionRequest, string>(address, request));
            return FuncEx.Do<string>(FuncEx.Apply<string, RetryingParams, ServiceAddress>(WithErrorHandling<string>(call), p, _trackAuxAttribution));
        }

        public Task<string> TrackInstallSource(TrackInstallationRequest request)
        {
            var p = RetryingParams(_trackInstallSource);
            var call = FuncEx.Make<string, RetryingParams, ServiceAddress>((retrying, address) => DoRequest<TrackInstallationRequest, string>(address, request));
            return FuncEx.Do<string>(FuncEx.Apply<string, RetryingParams, ServiceAddress>(WithErrorHandling<string>(call), p, _trackInstallSource));
        }

        /// <summary>
        /// Last endpoint method. Like the others after the two authorize calls, it is wrapped in
        /// the error handlers and returns the raw string response.
        /// </summary>
        public Task<string> UpdateSocialAuthorization(UpdateSocialAuthorizationRequest request)
        {
            var p = RetryingParams(_updateSocialAuthorization);
            var call = FuncEx.Make<string, RetryingParams, ServiceAddress>((retrying, address) => DoRequest<UpdateSocialAuthorizationRequest, string>(address, request));
            return FuncEx.Do<string>(FuncEx.Apply<string, RetryingParams, ServiceAddress>(WithErrorHandling<string>(call), p, _updateSocialAuthorization));
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Restricts T to reference types, which every response type used here satisfies, including
        /// string. It returns a delegate with the same signature as its input, so a caller can pass
        /// the result to FuncEx.Apply as if it were the unwrapped call.
        /// </summary>
        private Func<RetryingParams, ServiceAddress, Task<T>> WithErrorHandling<T>(Func<RetryingParams, ServiceAddress, Task<T>> call) where T : class
        {
            // Each wrapper is built on the result of the line before, so the order of these lines
            // sets the nesting. Reordering them changes which handler sees the outcome of which
            // other handler.
            var batched = FuncEx.Wrap<T, RetryingParams, ServiceAddress>(call, ExceptionHandlerFacade.TryGetBatchedResponse<T>);
            var noInternet = FuncEx.Wrap<T, RetryingParams, ServiceAddress>(batched, ExceptionHandlerFacade.RetryWhenNoInternet<T>);
            var streamDisposed = FuncEx.Wrap<T, RetryingParams, ServiceAddress>(noInternet, ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed<T>);
            var serverError = FuncEx.Wrap<T, RetryingParams, ServiceAddress>(streamDisposed, ExceptionHandlerFacade.RetryWhenServerError<T>);
            // The logging handler is applied last, so it wraps all the retry layers and the
            // batched-response layer beneath it.
            return FuncEx.Wrap<T, RetryingParams, ServiceAddress>(serverError, ExceptionHandlerFacade.LogFailedRequest<T>);
        }

        #endregion
    }
}
