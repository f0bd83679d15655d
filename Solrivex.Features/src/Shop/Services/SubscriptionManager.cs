/*
 * Holds the client's subscription state: the server's subscription info and the subscriptions
 * payment page. Refresh always loads the info and loads the payment page when asked to or when
 * none is cached, then stores both through Initialize. Initialized, HasSubscription and
 * GetSubscriptionOption read that cached state. PurchaseSubscription stops with a popup and a
 * Failed status when the platform cannot buy subscriptions, or when an existing subscription
 * belongs to another platform. Otherwise it runs the payment inside a spinner, a failure-popup
 * override and an analytics scope.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Facebook.Common;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.PaymentSituations.Services;
using Solrivex.Features.Shop.UI;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Shared.Utils;
using Solrivex.Common.Payments;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Features.Shop.Services
{
    public class SubscriptionManager : ISubscriptionManager
    {
        private readonly IClientProperties _clientProperties;
        private readonly IPaymentPageService _paymentPageService;
        private readonly ITransactionManager _transactionManager;
        private readonly IFbLogger _fbLogger;
        private readonly IPaymentService _paymentService;
        private readonly IPaymentSituationsFacade _paymentSituationsFacade;
        private readonly IAnalyticsService _analytics;
        private readonly IDeviceInfoProvider _deviceInfoProvider;

        public SubscriptionManager(IClientProperties clientProperties,
                                    IPaymentPageService paymentPageService,
                                    ITransactionManager transactionManager,
                                    IFbLogger fbLogger,
                                    IPaymentService paymentService,
                                    IPaymentSituationsFacade paymentSituationsFacade,
                                    IAnalyticsService analytics,
                                    IDeviceInfoProvider deviceInfoProvider)
        {
            _clientProperties = clientProperties;
            _paymentPageService = paymentPageService;
            _transactionManager = transactionManager;
            _fbLogger = fbLogger;
            _paymentService = paymentService;
            _paymentSituationsFacade = paymentSituationsFacade;
            _analytics = analytics;
            _deviceInfoProvider = deviceInfoProvider;
        }

        /// <summary>
        /// The feature counts as on unless the client property turns it off.
        /// </summary>
        public bool Enabled => _clientProperties.Get("features.subscriptions.enabled", true);

        /// <summary>
        /// Info.Subscriptions is not part of this check, so HasSubscription tests it separately.
        /// </summary>
        public bool Initialized => Enabled && Info != null && Info.BenefitConfig != null &&
                                   Info.BenefitConfig.Configs != null && PaymentPage != null;

        public bool SupportsDowngrade => _clientProperties.Get("subscriptions.downgradeSupported", false);

        public SubscriptionInfoResponse Info { get; private set; }

        public bool HasSubscription(SubscriptionType type)
        {
            if (!Initialized || Info.Subscriptions == null)
            {
                return false;
            }

            // Checks the given type's integer value and every higher one up to the member count
            // minus one. With three members, a type valued 1 checks 1 and 2, so a higher purchased
            // type also counts.
            for (var i = (int)type; i < Enum.GetValues(typeof(SubscriptionType)).Length; i++)
            {
                if (Info.SubscriptionPurchased((SubscriptionType)i))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A null pp leaves the cached PaymentPage as it is. A Maybe without a value clears it,
        /// which makes Initialized false.
        /// </summary>
        public void Initialize(SubscriptionInfoResponse res, Maybe<PaymentPageResponse> pp = null)
        {
            Info = res;
            if (pp != null)
            {
                PaymentPage = pp.HasValue ? pp.Value.GetPaymentPageByType(PpType.Subscriptions) : null;
            }
        }

        /// <summary>
        /// Set only through Initialize.
        /// </summary>
        private PaymentPageDTO PaymentPage { get; set; }

        /// <summary>
        /// Returns the first option whose "subscription_type" extra parameter equals the type's
        /// description, or null when there is no payment page, no options list or no match.
        /// </summary>
        public PaymentOptionDTO GetSubscriptionOption(SubscriptionType subscriptionType)
        {
            if (PaymentPage == null || PaymentPage.PaymentOptions == null)
            {
                return null;
            }

            return PaymentPage.PaymentOptions.FirstOrDefault(paymentOption =>
                                                             paymentOption.TryGetExtraParam<string>("subscription_type",
                                                                                                    string
                                                                                                    .Empty) ==
                                                             subscriptionType.GetDescription());
        }

        public async Task Refresh(bool refreshPaymentOptions)
        {
            // Catching PaymentPageMissingException skips Initialize, so the earlier Info and
            // PaymentPage stay in place. Any other exception reaches the caller.
            try
            {
                //Always load subscription info
                var subscriptionTask = _paymentPageService.GetSubscriptionInfo();
                // The subscription task has already started, so the two requests run at the same
                // time and WhenAll waits for both before their results are read.
                if (refreshPaymentOptions || PaymentPage == null)
                {
                    var paymentPageTask = _paymentPageService.ListPaymentPagesByTypes(
                                                                    new List<string> { PpType.Subscriptions.GetDescription() });

                    await Task.WhenAll(subscriptionTask, paymentPageTask).ConfigureAwait(false);
                    Initialize(await subscriptionTask, await paymentPageTask);
                }
                else
                {
                    // Passing null keeps the cached payment page.
                    Initialize(await subscriptionTask, null);
                }
            }
            catch (PaymentPageMissingException)
            {
            }
        }

        /// <summary>
        /// Both early exits report Failed without starting a payment, after their popup operation
        /// completes.
        /// </summary>
        public async Task<PaymentStatus> PurchaseSubscription(PaymentOptionDTO paymentOption, IOperationContext operationContext)
        {
            if (!_transactionManager.SupportSubscriptions)
            {
                await operationContext.StartChildOperation<PlatformDoesNotSupportSubscriptionsOperation>().ConfigureAwait(false);
                return PaymentStatus.Failed;
            }

            //If we already have subscription of a different platform, display warning to the user
            var deviceInfo = await _deviceInfoProvider.GetDeviceInfo().ConfigureAwait(false);
            // Expects Info to be loaded. Any existing subscription whose platform differs from
            // this device's platform blocks the purchase.
            if (Info.Subscriptions != null && Info.Subscriptions.Any(sub => sub.Platform != deviceInfo.Platform))
            {
                await operationContext.StartChildOperation<PlatformWarningPopupOperation>().ConfigureAwait(false);
                return PaymentStatus.Failed;
            }

            // The spinner, the override that makes a finish-transaction error show the
            // purchase-failed popup, and the analytics object last only for the Purchase call, and
            // are disposed in reverse order when it returns or throws.
            using (operationContext.ViewContext.SpinningSection())
            using (_paymentSituationsFacade.OverrideFinishServerTransactionError(() =>
                DisplaySubscriptionPurchaseFailed(operationContext)))
            using (new SubscriptionPaymentAnalytics(paymentOption, _paymentService, _analytics, _fbLogger))
            {
                return await _paymentService.Purchase(paymentOption, PaymentSource.PaymentPage, paymentOption.Id)
                                                 .ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Also used as the error override callback in PurchaseSubscription.
        /// </summary>
        public Task DisplaySubscriptionPurchaseFailed(IOperationContext context)
        {
            return context.StartChildOperation<SubscriptionPurchaseFailedPopupOperation>();
        }
    }
}
