/*
 * Builds the simulator's shop with one product, coins_1, on a BillingService. A single
 * BillingServiceFacade over a PaymentActivity is shared by the transaction manager and the product
 * store. Initialize on the manager has to run before the store will price anything, as the last
 * test shows. Purchases never succeed. By default StartTransaction throws PurchaseException, and
 * setting PurchaseAnswer to UserCancelled makes it throw UserCanceledException. Through
 * TestPaymentService the purchase reports Failed and shows the store-error situation. Each test is
 * given 10 seconds.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using InAppBilling.Android;
using SlotSimulator.Android;
using SlotTestEngine;
using SlotTestEngine.stubs;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Tests.Lobby;
using Xunit;

namespace Solrivex.Tests.SlotSimulatorAndroid
{
    // The simulator's purchase flow as its bootstrapper joins it: product store and transaction
    // manager over one billing facade, on the InAppBilling stand-in, which pays nothing.
    public class SimulatorBillingTests
    {
        class PaymentActivity : Activity, IPaymentActivity
        {
            /// <summary>
            /// Starting with an empty delegate means the event always has a handler.
            /// </summary>
            public event Action<int, Result, Intent> HandleActivityResult = delegate { };

            public Activity AndroidActivity => this;
        }

        static (AndroidTransactionManager Manager, AndroidProdustStore Store, BillingService Billing) Shop()
        {
            var billing = new BillingService(Application.Context);
            // 1,990,000 micros / 1,000,000 = 1.99. The price test checks this amount to 2 decimal
            // places.
            billing.Products.Add(new SkuDetail { Sku = "coins_1", Type = "inapp", Price = "$1.99", PriceAmountMicros = 1990000, PriceCurrencyCode = "USD" });
            var facade = new BillingServiceFacade(new PaymentActivity(), billing);
            // The manager and the store share one facade, so connecting through the manager also
            // serves the store.
            return (new AndroidTransactionManager(facade), new AndroidProdustStore(facade), billing);
        }

        [Fact(Timeout = 10000)]
        public async Task A_known_product_is_priced_and_its_purchase_is_answered_unpaid()
        {
            var shop = Shop();
            await shop.Manager.Initialize();

            var product = await shop.Store.GetProductAsync("coins_1");

            Assert.Equal("coins_1", product.ProductId);
            Assert.Equal("USD", product.LocalCurrencyCode);
            Assert.Equal(1.99, product.LocalCurrencyAmount, 2);
            await Assert.ThrowsAsync<PurchaseException>(() => shop.Manager.StartTransaction(product, false));
        }

        /// <summary>
        /// A purchase through the simulator's payment service (018) on this shop: the store never
        /// starts the transaction, so the purchase fails after the store-error situation.
        /// </summary>
        [Fact(Timeout = 10000)]
        public async Task A_purchase_the_store_leaves_unpaid_fails_through_the_simulators_payment_service()
        {
            var shop = Shop();
            await shop.Manager.Initialize();
            // shown records the names of the calls made on situations, and Answers sets what a
            // named call returns. Here StartPaymentTransactionError answers true.
            var situations = HighRollerTooltipActionTests.Recorder<IPaymentSituationsFacade>.Create(out var shown);
            shown.Answers[nameof(IPaymentSituationsFacade.StartPaymentTransactionError)] = _ => Task.FromResult(true);
            // The analytics and technical-data recorders are created but their logs are never
            // read.
            var payments = new TestPaymentService(shop.Manager, shop.Store, situations, null,
                HighRollerTooltipActionTests.Recorder<IAnalyticsService>.Create(out _), HighRollerTooltipActionTests.Recorder<IPredefinedTechnicalData>.Create(out _));

            Assert.Equal(PaymentStatus.Failed, await payments.Purchase(PaymentSource.PaymentPage, "coins_1"));
            Assert.Contains(nameof(IPaymentSituationsFacade.StartPaymentTransactionError), shown.Calls);
        }

        [Fact(Timeout = 10000)]
        public async Task A_cancelled_purchase_raises_user_cancelled()
        {
            var shop = Shop();
            await shop.Manager.Initialize();
            // The answer is set before the product is fetched, so only the purchase is affected.
            shop.Billing.PurchaseAnswer = BillingResponseCodes.UserCancelled;

            var product = await shop.Store.GetProductAsync("coins_1");

            await Assert.ThrowsAsync<UserCanceledException>(() => shop.Manager.StartTransaction(product, false));
        }

        [Fact(Timeout = 10000)]
        public async Task A_product_the_store_does_not_know_or_a_store_not_connected_is_refused()
        {
            var shop = Shop();

            // Before Initialize even a known product is refused. After it, the unknown gems_5 is
            // refused with the same exception.
            await Assert.ThrowsAsync<ProductRequestException>(() => shop.Store.GetProductAsync("coins_1"));
            await shop.Manager.Initialize();
            await Assert.ThrowsAsync<ProductRequestException>(() => shop.Store.GetProductAsync("gems_5"));
        }
    }
}
