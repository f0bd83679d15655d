/*
 * Extends the shared piggy bank controller without adding any state of its own. After the base
 * setup runs, it passes the continuous-purchase multipliers from the piggy bank data to the
 * repeat-purchase view as percentages.
 */
using Autofac;
using Facebook.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Payments;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.ContinuesPurchase.Services;
using Solrivex.Features.PiggyBank.ClientEvents;
using Solrivex.Features.PiggyBank.Services;
using Solrivex.Features.Triggers.Services;
using Solrivex.Features.Vip.Services;
using Solrivex.Network.Api.Bonus.Dto;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using Solrivex.Common;

namespace Solrivex.Features.PiggyBank.UI
{
    /// <summary>
    /// Controller for the repeat-purchase popup, which also fills in the current and next bonus
    /// percentages.
    /// </summary>
    public class PiggyBankPurchaseContinueController : PiggyBankController
    {
        /// <summary>
        /// Every dependency is handed unchanged to the base controller in the same order; this
        /// class keeps no fields of its own.
        /// </summary>
        public PiggyBankPurchaseContinueController(Node view, PiggyBankOperation operation, IPiggyBankManager piggyBankManager,
            IFbLogger fbLogger, IPaymentService paymentService, IAnalyticsService analyticsService, IPaymentSituationsFacade paymentSituationsFacade,
            IBalanceUpdater balanceUpdater, IPiggyBankClientEvents piggyBankClientEvents, IClientProperties clientProperties,
            IPriceFormatter priceFormatter, IPredictableTriggerHandler triggerHandler, IVipManager vipManager, ILifetimeScope lifetimeScope)
            : base(view, operation, piggyBankManager, fbLogger, paymentService, analyticsService, paymentSituationsFacade, balanceUpdater,
                piggyBankClientEvents, clientProperties, priceFormatter, triggerHandler, vipManager, lifetimeScope)
        {
        }

        /// <summary>
        /// Receives the same piggy bank data as the base setup and reads only its
        /// continuous-purchase multipliers.
        /// </summary>
        protected override void SetupInner(PiggyBankInfoDTO piggyBank)
        {
            // Calling the base first means the percent values are applied after the shared setup,
            // so the base work runs for every view type.
            base.SetupInner(piggyBank);

            // Other view types get only the base setup.
            if (!(View is PiggyBankPurchaseContinueView view)) return;
            // Multipliers become bonus percentages. For example, 1.25 gives 25 and 1.5 gives 50. A
            // null PiggyBankContinuousPurchase would throw here.
            view.SetPercentValues((piggyBank.PiggyBankContinuousPurchase.CurrentMultiplier - 1) * 100,
                (piggyBank.PiggyBankContinuousPurchase.NextMultiplier - 1) * 100);
        }
    }
}
