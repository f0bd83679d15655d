using System.Threading.Tasks;
using Solrivex.Common;
using Solrivex.Common.Operations;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Features.Shop.Services
{
    /// <summary>
    /// Manages user subscriptions
    /// </summary>
    public interface ISubscriptionManager
    {
        /// <summary>
        /// True if the feature is enabled
        /// </summary>
        bool Enabled { get; }

        /// <summary>
        /// The subscription info is up to date
        /// </summary>
        bool Initialized { get; }

        /// <summary>
        /// True if the platform supports downgrade
        /// </summary>
        bool SupportsDowngrade { get; }

        /// <summary>
        /// User's subscription info
        /// </summary>
        SubscriptionInfoResponse Info { get; }

        /// <summary>
        /// User has subscription of the specified type
        /// </summary>
        bool HasSubscription(SubscriptionType type);

        /// <summary>
        /// Get a payment option for the specified subscription type
        /// </summary>
        PaymentOptionDTO GetSubscriptionOption(SubscriptionType subscriptionType);

        /// <summary>
        /// Refresh subscription data
        /// </summary>
        /// <param name="refreshPaymentOptions">True to refresh payment options</param>
        Task Refresh(bool refreshPaymentOptions);

        /// <summary>
        /// Purchase a subscription
        /// </summary>
        Task<PaymentStatus> PurchaseSubscription(PaymentOptionDTO paymentOption, IOperationContext operationContext);
    }
}
