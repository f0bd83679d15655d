using System.Threading.Tasks;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Network.Api.Payment
{
    /// <summary>
    /// The payment API service.
    /// </summary>
    ///
    public class PaymentApiService : BaseApiService
    {
        /// <summary>
        /// The http method used for any http requests in this file.
        /// </summary>
        ///
        private const string HttpMethod = "POST";

        /// <summary>
        /// The name of service.
        /// </summary>
        ///
        protected const string ServiceName = "payment";

        /// <summary>
        /// The payment API service add impression to personal offer service address.
        /// </summary>
        ///
        private readonly ServiceAddress _addImpressionToPersonalOffer =
            new ServiceAddress(BaseUri, ServiceName, "addImpressionToPersonalOffer", HttpMethod);

        /// <summary>
        /// The payment API service cancel purchase service address.
        /// </summary>
        ///
        private readonly ServiceAddress _cancelPurchase = new ServiceAddress(BaseUri, ServiceName, "cancelPurchase", HttpMethod);

        /// <summary>
        /// The payment API service check subscriptions restore service address.
        /// </summary>
        ///
        private readonly ServiceAddress _checkSubscriptionsRestore = new ServiceAddress(BaseUri, ServiceName, "checkSubscriptionsRestore", HttpMethod);
        
        /// <summary>
        /// The payment API service collect continues purchase service address.
        /// </summary>
        ///
        private readonly ServiceAddress _collectContinuesPurchase = new ServiceAddress(BaseUri, ServiceName, "collectContinuesPurchase", HttpMethod);
        
        /// <summary>
        /// The payment API service create payment option service address.
        /// </summary>
        ///
        private readonly ServiceAddress _createPaymentOption = new ServiceAddress(BaseUri, ServiceName, "createPaymentOption", HttpMethod);

        /// <summary>
        /// The payment API service finish purchase service address.
        /// </summary>
        ///
        private readonly ServiceAddress _finishPurchase = new ServiceAddress(BaseUri, ServiceName, "finishPurchase", HttpMethod);

        /// <summary>
        /// The payment API service finish purchases service address.
        /// </summary>
        ///
        private readonly ServiceAddress _finishPurchases = new ServiceAddress(BaseUri, ServiceName, "finishPurchases", HttpMethod);
        
        /// <summary>
        /// The payment API service get continues purchase card service address.
        /// </summary>
        ///
        private readonly ServiceAddress _getContinuesPurchaseCard = new ServiceAddress(BaseUri, ServiceName, "getContinuesPurchaseCard", HttpMethod);
        
        /// <summary>
        /// The payment API service get subscription info service address.
        /// </summary>
        ///
        private readonly ServiceAddress _getSubscriptionInfo = new ServiceAddress(BaseUri, ServiceName, "getSubscriptionInfo", HttpMethod);
        
        /// <summary>
        /// The payment API service get user daily draw service address.
        /// </summary>
        ///
        private readonly ServiceAddress _getUserDailyDraw = new ServiceAddress(BaseUri, ServiceName, "getUserDailyDraw", HttpMethod);
        
        /// <summary>
        /// The payment API service get increase continues purchase goal service address.
        /// </summary>
        ///
        private readonly ServiceAddress _increaseContinuesPurchaseGoal = new ServiceAddress(BaseUri, ServiceName, "increaseContinuesPurchaseGoal", HttpMethod);
        
        /// <summary>
        /// The payment API service list payment pages service address.
        /// </summary>
        ///
        private readonly ServiceAddress _listPaymentPages =
            new ServiceAddress(BaseUri, ServiceName, "listPaymentPages", HttpMethod);

        /// <summary>
        /// The payment API service list payment pages extended service address.
        /// </summary>
        ///
        private readonly ServiceAddress _listPaymentPagesExtended =
            new ServiceAddress(BaseUri, ServiceName, "listPaymentPagesExtended", HttpMethod);

        /// <summary>
        /// The payment API service list personal offers service address.
        /// </summary>
        ///
        private readonly ServiceAddress _listPersonalOffers =
            new ServiceAddress(BaseUri, ServiceName, "listPersonalOffers", HttpMethod);

        /// <summary>
        /// The payment API service restore subscriptions.
        /// </summary>
        ///
        private readonly ServiceAddress _restoreSubscriptions =
            new ServiceAddress(BaseUri, ServiceName, "restoreSubscriptions", HttpMethod);

        /// <summary>
        /// The payment API service start purchase service address.
        /// </summary>
        ///
        private readonly ServiceAddress _startPurchase = new ServiceAddress(BaseUri, ServiceName, "startPurchase", HttpMethod);

        /// <summary>
        /// The payment API service track personal offer service address.
        /// </summary>
        ///
        private readonly ServiceAddress _trackPersonalOffer =
            new ServiceAddress(BaseUri, ServiceName, "trackPersonalOffer", HttpMethod);

        /// <summary>
        /// Initializes a new instance of the Solrivex.Network.Api.Payment.PaymentApiService class.
        /// </summary>
        public PaymentApiService(IExceptionHandlerFacade exceptionHandlerFacade, IRequestNotifier requestNotifier, IRequestSettings requestSettings,
            IDevelopmentToolsSservice devToolService, ApiRequestService apiRequestService)
            : base(exceptionHandlerFacade, requestNotifier, requestSettings, devToolService, apiRequestService)
        {
        }

        /// <summary>
        /// Gets the base URI of <c>payment</c> service.
        /// </summary>
        ///
        /// <value> The base URI. </value>
        private static string BaseUri => NetworkConfig.PaymentServiceUri;

        /// <summary>
        /// Adds the impression to personal offer described by request.
        /// </summary>
        /// <exception cref="NoInternetException"> Thrown when not connected to the network. </exception>
        /// <exception cref="ServerErrorException"> Thrown when the server unexpectedly sends response with error HTTP code. </exception>
        /// 
        /// <param name="request"> The request. </param>
        ///
        /// <returns> A Task&lt;PersonalOfferResponse&gt; </returns>
        public Task<PersonalOfferResponse> AddImpressionToPersonalOffer(PersonalOfferTrackRequest request)
        {
            // The field is copied into a local so that RetryingParams and Apply both receive the
            // same address.
            var address = _addImpressionToPersonalOffer;

            // Every public method builds the same pipeline. Make turns the lambda into a function
            // of a RetryingParams value and a ServiceAddress. Each Wrap adds one handler from
            // ExceptionHandlerFacade. Apply binds the arguments, and Do runs the result. Keep the
            // handler sequence identical in all methods so that every payment call retries and
            // logs the same way.
            return FuncEx.Make<PersonalOfferResponse, RetryingParams, ServiceAddress>(
                    (p, a) =>
                        base.DoRequest<PersonalOfferTrackRequest, PersonalOfferResponse>(a, request)
                )
				.Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
				.Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
				.Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
				.Wrap(ExceptionHandlerFacade.RetryWhenServerError)
				.Wrap(ExceptionHandlerFacade.LogFailedRequest)
				.Apply(RetryingParams(address), address)
				.Do();
        }

        /// <summary>
        /// Cancel purchase described by request.
        /// </summary>
        /// <exception cref="NoInternetException"> Thrown when not connected to the network. </exception>
        /// <exception cref="ServerErrorException"> Thrown when the server unexpectedly sends response with error HTTP code. </exception>
        /// 
        /// <param name="request"> The request. </param>
        ///
        /// <returns> A Task&lt;string&gt; </returns>
        public Task<string> CancelPurchase(CancelPurchaseRequest request)
        {
            // The address is read once and used both to build the retry settings and as the
            // request target.
            var address = _cancelPurchase;

            // The lambda ignores the RetryingParams argument p and sends to the address a that
            // Apply passes in. The request object is captured by the closure, so every retry sends
            // that same instance again.
            return FuncEx.Make<string, RetryingParams, ServiceAddress>(
                            (p, a) =>
                                base.DoRequest<CancelPurchaseRequest, string>(a, request)
                        )
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }
        
        /// <summary>
        /// Check subscriptions restore described by request.
        /// </summary>
        /// <exception cref="NoInternetException"> Thrown when not connected to the network. </exception>
        /// <exception cref="ServerErrorException"> Thrown when the server unexpectedly sends response with error HTTP code. </exception>
        /// 
        /// <param name="request"> The request. </param>
        ///
        /// <returns> A Task&lt; Solrivex.Network.Api.Payment.Dto.SubscriptionsByUserResponse &gt; </returns>
        public Task<SubscriptionsByUserResponse> CheckSubscriptionsRestore(RestoreSubscriptionsRequest request)
        {
            // The address is read into a local before the pipeline is built, so both uses of it
            // agree.
            var address = _checkSubscriptionsRestore;

            // The lambda's p parameter is unused. Only the address passed to Apply decides where
            // the request goes.
            return FuncEx.Make<SubscriptionsByUserResponse, RetryingParams, ServiceAddress>(
                            (p, a) =>
                                base.DoRequest<RestoreSubscriptionsRequest, SubscriptionsByUserResponse>(a, request)
                        )
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }
        
        /// <summary>
        /// Collect continues purchase.
        /// </summary>
        /// <exception cref="NoInternetException"> Thrown when not connected to the network. </exception>
        /// <exception cref="ServerErrorException"> Thrown when the server unexpectedly sends response with error HTTP code. </exception>
        /// 
        /// <param name="request"> The request. </param>
        ///
        /// <returns> A Task&lt; Solrivex.Network.Api.Payment.Dto.ContinuesPurchaseCollectResponse &gt; </returns>
        public Task<ContinuesPurchaseCollectResponse> CollectContinuesPurchase(BaseRequest request)
        {
            // The address is used both to build the retry settings and as the request target.
            var address = _collectContinuesPurchase;

            // The request type is BaseRequest, so this call carries no payload beyond what
            // BaseRequest holds.
            return FuncEx.Make<ContinuesPurchaseCollectResponse, RetryingParams, ServiceAddress>(
                            (p, a) =>
                                base.DoRequest<BaseRequest, ContinuesPurchaseCollectResponse>(a, request)
                        )
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }

        /// <summary>
        /// Create a new payment option described by request.
        /// </summary>
        /// <exception cref="NoInternetException"> Thrown when not connected to the network. </exception>
        /// <exception cref="ServerErrorException"> Thrown when the server unexpectedly sends response with error HTTP code. </exception>
        /// 
        /// <param name="request"> The request. </param>
        ///
        /// <returns> A Task&lt; Solrivex.Network.Api.Common.Dto.PaymentOptionDTO &gt; </returns>
        public Task<PaymentOptionDTO> CreatePaymentOption(CreatePaymentOptionRequest request)
        {
            // The local ensures that RetryingParams and Apply receive the same address.
            var address = _createPaymentOption;

            // The handler sequence is the same as in the other methods. Reorder it here only
            // together with all the others.
            return FuncEx.Make<PaymentOptionDTO, RetryingParams, ServiceAddress>(
                    (p, a) =>
                        base.DoRequest<CreatePaymentOptionRequest, PaymentOptionDTO>(a, request)
                )
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
				.Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
				.Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
				.Wrap(ExceptionHandlerFacade.RetryWhenServerError)
				.Wrap(ExceptionHandlerFacade.LogFailedRequest)
				.Apply(RetryingParams(address), address)
				.Do();
        }

        /// <summary>
        /// Finish purchase described by request.
        /// </summary>
        /// <exception cref="NoInternetException"> Thrown when not connected to the network. </exception>
        /// <exception cref="ServerErrorException"> Thrown when the server unexpectedly sends response with error HTTP code. </exception>
        /// 
        /// <param name="request"> The request. </param>
        ///
        /// <returns> A Task&lt; Solrivex.Network.Api.Payment.Dto.FinishedPurchaseDTO &gt; </returns>
        public Task<FinishedPurchaseDTO> FinishPurchase(FinishPurchaseRequest request)
        {
            // The address is held in a local so that the retry settings and the call target cannot
            // refer to different endpoints.
            var address = _finishPurchase;

            // The request instance is captured by the lambda. If a wrapper runs the request more
            // than once, the same finish request is sent each time.
            return FuncEx.Make<FinishedPurchaseDTO, RetryingParams, ServiceAddress>(
                            (p, a) =>
                                base.DoRequest<FinishPurchaseRequest, FinishedPurchaseDTO>(a, request)
                        )
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }

		/// <summary>
        /// Finish purchases.
        /// </summary>
        /// <exception cref="NoInternetException"> Thrown when not connected to the network. </exception>
        /// <exception cref="ServerErrorException"> Thrown when the server unexpectedly sends response with error HTTP code. </exception>
        /// 
        /// <param name="request"> The request. </param>
        ///
        /// <returns> A Task&lt; Solrivex.Network.Api.Payment.Dto.FinishPurchasesResponse &gt; </returns>
        public Task<FinishPurchasesResponse> FinishPurchases(FinishPurchasesRequest request)
        {
            // The address is kept in one local and passed both to RetryingParams and to Apply.
            var address = _finishPurchases;

            // The batch endpoint uses the same handler sequence as the single finish call, so both
            // are retried under the same rules.
            return FuncEx.Make<FinishPurchasesResponse, RetryingParams, ServiceAddress>(
                            (p, a) =>
                                base.DoRequest<FinishPurchasesRequest, FinishPurchasesResponse>(a, request)
                        )
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }
        
        /// <summary>
        /// Get continues purchase card.
        /// </summary>
        /// <exception cref="NoInternetException"> Thrown when not connected to the network. </exception>
        /// <exception cref="ServerErrorException"> Thrown when the server unexpectedly sends response with error HTTP code. </exception>
        /// 
        /// <param name="request"> The request. </param>
        ///
        /// <returns> A Task&lt; Solrivex.Network.Api.Payment.Dto.ContinuesPurchaseCardResponse &gt; </returns>
        public Task<ContinuesPurchaseCardResponse> GetContinuesPurchaseCard(BaseRequest request)
        {
            // The local address is passed to both RetryingParams and Apply.
            var address = _getContinuesPurchaseCard;

            // The same BaseRequest pipeline is used by GetSubscriptionInfo, GetUserDailyDraw and
            // IncreaseContinuesPurchaseGoal. Only the address and the response type differ.
            return FuncEx.Make<ContinuesPurchaseCardResponse, RetryingParams, ServiceAddress>(
                            (p, a) =>
                                base.DoRequest<BaseRequest, ContinuesPurchaseCardResponse>(a, request)
                        )
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }
        
        /// <summary>
        /// Get subscription info.
        /// </summary>
        /// <exception cref="NoInternetException"> Thrown when not connected to the network. </exception>
        /// <exception cref="ServerErrorException"> Thrown when the server unexpectedly sends response with error HTTP code. </exception>
        /// 
        /// <param name="request"> The request. </param>
        ///
        /// <returns> A Task&lt; Solrivex.Network.Api.Payment.Dto.SubscriptionInfoResponse &gt; </returns>
        public Task<SubscriptionInfoResponse> GetSubscriptionInfo(BaseRequest request)
        {
            // One address value serves both the retry settings and the request target.
            var address = _getSubscriptionInfo;

            // The lambda's p argument is unused. The request goes to the address given to Apply.
            return FuncEx.Make<SubscriptionInfoResponse, RetryingParams, ServiceAddress>(
                            (p, a) =>
                                base.DoRequest<BaseRequest, SubscriptionInfoResponse>(a, request)
                        )
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }
        
        /// <summary>
        /// Get user daily draw.
        /// </summary>
        /// <exception cref="NoInternetException"> Thrown when not connected to the network. </exception>
        /// <exception cref="ServerErrorException"> Thrown when the server unexpectedly sends response with error HTTP code. </exception>
        /// 
        /// <param name="request"> The request. </param>
        /// 
        /// <returns> A Task&lt; Solrivex.Network.Api.Payment.Dto.DailyDrawDTO &gt; </returns>
        public Task<DailyDrawDTO> GetUserDailyDraw(BaseRequest request)
        {
            // The address local is shared by RetryingParams and Apply.
            var address = _getUserDailyDraw;

            // The handler sequence is the same as in every other method of this service.
            return FuncEx.Make<DailyDrawDTO, RetryingParams, ServiceAddress>(
                            (p, a) =>
                                base.DoRequest<BaseRequest, DailyDrawDTO>(a, request)
                        )
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }
        
        /// <summary>
        /// Increase continues purchase goal.
        /// </summary>
        /// <exception cref="NoInternetException"> Thrown when not connected to the network. </exception>
        /// <exception cref="ServerErrorException"> Thrown when the server unexpectedly sends response with error HTTP code. </exception>
        /// 
        /// <param name="request"> The request. </param>
        ///
        /// <returns> A Task&lt; Solrivex.Network.Api.Payment.Dto.ContinuesPurchaseCardResponse &gt; </returns>
        public Task<ContinuesPurchaseCardResponse> IncreaseContinuesPurchaseGoal(BaseRequest request)
        {
            // The address is read once, so that the retry settings and the call use the same
            // endpoint.
            var address = _increaseContinuesPurchaseGoal;

            // This returns the same response type as GetContinuesPurchaseCard but targets a
            // different endpoint.
            return FuncEx.Make<ContinuesPurchaseCardResponse, RetryingParams, ServiceAddress>(
                            (p, a) =>
                                base.DoRequest<BaseRequest, ContinuesPurchaseCardResponse>(a, request)
                        )
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }
        
        /// <summary>
        /// List the payment pages requested by request.
        /// </summary>
        /// <exception cref="NoInternetException"> Thrown when not connected to the network. </exception>
        /// <exception cref="ServerErrorException"> Thrown when the server unexpectedly sends response with error HTTP code. </exception>
        /// 
        /// <param name="request"> The request. </param>
        ///
        /// <returns> A Task&lt; Solrivex.Network.Api.Payment.Dto.PaymentPageResponse &gt; </returns>
        public Task<PaymentPageResponse> ListPaymentPages(PaymentPageRequest request)
        {
            // The local keeps the retry settings and the target address in step.
            var address = _listPaymentPages;

            // This takes the same PaymentPageRequest as ListPaymentPagesExtended but posts to a
            // different endpoint and reads a different response type.
            return FuncEx.Make<PaymentPageResponse, RetryingParams, ServiceAddress>(
                            (p, a) =>
                                base.DoRequest<PaymentPageRequest, PaymentPageResponse>(a, request)
                        )
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }
        
        /// <summary>
        /// List the payment pages requested by request.
        /// </summary>
        /// <exception cref="NoInternetException"> Thrown when not connected to the network. </exception>
        /// <exception cref="ServerErrorException"> Thrown when the server unexpectedly sends response with error HTTP code. </exception>
        /// 
        /// <param name="request"> The request. </param>
        ///
        /// <returns> A Task&lt; Solrivex.Network.Api.Payment.Dto.ListPaymentPagesExtendedResponse &gt; </returns>
        public Task<ListPaymentPagesExtendedResponse> ListPaymentPagesExtended(PaymentPageRequest request)
        {
            // The address is used both for RetryingParams and as the call target.
            var address = _listPaymentPagesExtended;

            // Only the address and the response type differ from ListPaymentPages. The request is
            // forwarded unchanged.
            return FuncEx.Make<ListPaymentPagesExtendedResponse, RetryingParams, ServiceAddress>(
                            (p, a) =>
                                base.DoRequest<PaymentPageRequest, ListPaymentPagesExtendedResponse>(a, request)
                        )
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }
        
        /// <summary>
        /// List the personal offers requested by request.
        /// </summary>
        /// <exception cref="NoInternetException"> Thrown when not connected to the network. </exception>
        /// <exception cref="ServerErrorException"> Thrown when the server unexpectedly sends response with error HTTP code. </exception>
        /// 
        /// <param name="request"> The request. </param>
        ///
        /// <returns> A Task&lt; Solrivex.Network.Api.Payment.Dto.PersonalOfferResponse &gt; </returns>
        public Task<PersonalOfferResponse> ListPersonalOffers(PersonalOfferRequest request)
        {
            // One address value feeds both the retry settings and Apply.
            var address = _listPersonalOffers;

            // The request instance is captured by the lambda and is resent unchanged by any
            // retrying handler.
            return FuncEx.Make<PersonalOfferResponse, RetryingParams, ServiceAddress>(
                            (p, a) =>
                                base.DoRequest<PersonalOfferRequest, PersonalOfferResponse>(a, request)
                        )
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }

        /// <summary>
        ///     Restore subscriptions
        /// </summary>
        ///
        /// <param name="request">
        ///     Restore subscriptions request
        /// </param>
        ///
        /// <exception cref="NoInternetException">
        ///     Thrown when not connected to the network.
        /// </exception>
        /// <exception cref="ServerErrorException">
        ///     Thrown when the server unexpectedly sends response with error HTTP code.
        /// </exception>
        ///
        /// <returns>
        /// A Task&lt;string&gt;
        /// </returns>
        public Task<string> RestoreSubscriptions(RestoreSubscriptionsRequest request)
        {
            // One address value is used both for the retry settings and for the target.
            var address = _restoreSubscriptions;

            // This endpoint shares RestoreSubscriptionsRequest with CheckSubscriptionsRestore but
            // returns a plain string. That string is deserialized through the same DoRequest path.
            return FuncEx.Make<string, RetryingParams, ServiceAddress>(
                            (p, a) =>
                                base.DoRequest<RestoreSubscriptionsRequest, string>(a, request)
                        )
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }

        /// <summary>
        /// Start purchase described by request.
        /// </summary>
        /// <exception cref="NoInternetException"> Thrown when not connected to the network. </exception>
        /// <exception cref="ServerErrorException"> Thrown when the server unexpectedly sends response with error HTTP code. </exception>
        /// 
        /// <param name="request"> The request. </param>
        ///
        /// <returns> A Task&lt; Solrivex.Network.Api.Payment.Dto.PurchaseTransactionDTO &gt; </returns>
        public Task<PurchaseTransactionDTO> StartPurchase(StartPurchaseRequest request)
        {
            // The same address value drives both RetryingParams and the request target.
            var address = _startPurchase;

            // The wrapper sequence matches the other methods. Any handler that runs the lambda
            // again sends the same StartPurchaseRequest instance.
            return FuncEx.Make<PurchaseTransactionDTO, RetryingParams, ServiceAddress>(
                    (p, a) =>
                        base.DoRequest<StartPurchaseRequest, PurchaseTransactionDTO>(a, request)
                )
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
				.Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
				.Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
				.Wrap(ExceptionHandlerFacade.RetryWhenServerError)
				.Wrap(ExceptionHandlerFacade.LogFailedRequest)
				.Apply(RetryingParams(address), address)
				.Do();
        }

        /// <summary>
        /// Track personal offer described by request.
        /// </summary>
        /// <exception cref="NoInternetException"> Thrown when not connected to the network. </exception>
        /// <exception cref="ServerErrorException"> Thrown when the server unexpectedly sends response with error HTTP code. </exception>
        /// 
        /// <param name="request"> The request. </param>
        ///
        /// <returns> A Task&lt;PersonalOfferResponse&gt; </returns>
        public Task<PersonalOfferResponse> TrackPersonalOffer(PersonalOfferTrackRequest request)
        {
            // The address local is passed to both RetryingParams and Apply.
            var address = _trackPersonalOffer;

            // This shares PersonalOfferTrackRequest and PersonalOfferResponse with
            // AddImpressionToPersonalOffer. Only the endpoint differs.
            return FuncEx.Make<PersonalOfferResponse, RetryingParams, ServiceAddress>(
                            (p, a) =>
                                base.DoRequest<PersonalOfferTrackRequest, PersonalOfferResponse>(a, request)
                        )
                .Wrap(ExceptionHandlerFacade.TryGetBatchedResponse)
                .Wrap(ExceptionHandlerFacade.RetryWhenNoInternet)
                .Wrap(ExceptionHandlerFacade.RetryWhenNetworkStreamObjectDisposed)
                .Wrap(ExceptionHandlerFacade.RetryWhenServerError)
                .Wrap(ExceptionHandlerFacade.LogFailedRequest)
                .Apply(RetryingParams(address), address)
                .Do();
        }
    }
}
