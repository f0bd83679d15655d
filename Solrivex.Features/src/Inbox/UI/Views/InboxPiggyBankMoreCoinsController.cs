/*
 * Inbox piggy bank controller for the sale variant. The coin amount comes from the active
 * promotion rather than the payment option. After the base fill sequence, it writes the
 * promotion's bonus percentage into the sale label.
 */
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common.Intercom;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Util;
using Solrivex.Features.Inbox.UI.Controllers;
using Solrivex.Features.PiggyBank.Services;
using Solrivex.Network.Api.Bonus.Dto;

namespace Solrivex.Features.Inbox.UI.Views
{
    public class InboxPiggyBankMoreCoinsController : InboxPiggyBankController
    {
        public InboxPiggyBankMoreCoinsController(InboxPopupController parentController,
            IInboxPiggyBankView view,
            IPiggyBankManager piggyBankManager,
            IPriceFormatter priceFormatter,
            IIntercom intercom,
            ILifetimeScope lifetimeScope) : base(parentController, view, piggyBankManager, priceFormatter, intercom,
            lifetimeScope)
        {
        }

        public override async Task FillData()
        {
            await base.FillData().ConfigureAwait(false);
            // Runs after the whole base sequence, so the sale text is set last.
            FillPercent();
        }

        protected override double GetCoinsAmount(PiggyBankInfoDTO piggyBank)
        {
            // Uses the active promotion's final value, 0 when absent or when there is no
            // active promotion.
            return piggyBank.GetActivePromotion()?.FinalValue ?? 0;
        }

        private void FillPercent()
        {
            // The cast yields null for other view types, and the percentage is then skipped.
            var view = View as InboxPiggyBankMoreCoinsView;
            var promotion = _piggyBankManager.PiggyBank?.GetActivePromotion();

            if (promotion != null && view != null)
            {
                // A multiplier of 1.5 shows 50; a missing multiplier counts as 0 and shows -100.
                var multiplier = (promotion.Multiplier.GetValueOrDefault() - 1) * 100;

                view.SaleTxt.Text = NumberFormatter.Format(multiplier, 2);
            }
        }
    }
}
