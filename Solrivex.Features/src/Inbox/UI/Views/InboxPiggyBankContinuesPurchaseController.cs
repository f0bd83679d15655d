/*
 * Inbox piggy bank controller for the continuous-purchase variant. It runs the base fill sequence
 * and then writes bonus percentages derived from the current and next multipliers of the piggy
 * bank's continuous purchase. When no meaningful next multiplier exists, it switches the view to
 * its final mode and shows the current bonus there.
 */
using System;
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
    public class InboxPiggyBankContinuesPurchaseController : InboxPiggyBankController
    {
        public InboxPiggyBankContinuesPurchaseController(InboxPopupController parentController,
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
            // FillPercent runs only after the whole base sequence, including price setup, has
            // completed.
            await base.FillData().ConfigureAwait(false);
            FillPercent();
        }

        protected override double GetCoinsAmount(PiggyBankInfoDTO piggyBank)
        {
            // Same coin amount as the base controller: the payment option's end value.
            return piggyBank.PaymentOption.EndValue;
        }

        private void FillPercent()
        {
            // View is typed as the interface; any other view type yields null here and nothing is
            // filled.
            var view = View as InboxPiggyBankContinuesPurchaseView;
            var purchase = _piggyBankManager.PiggyBank?.PiggyBankContinuousPurchase;

            if (purchase != null && view != null)
            {
                // A multiplier becomes a percentage bonus: 1.25 gives 25. A missing value counts
                // as 0, giving -100.
                var currentMultiplier = (purchase.CurrentMultiplier.GetValueOrDefault() - 1) * 100;
                var nextMultiplier = (purchase.NextMultiplier.GetValueOrDefault() - 1) * 100;

                // A null next multiplier, or one within 0.01 of zero, selects final mode with the
                // current bonus in MoreTxt; otherwise the current bonus goes to CurrentMoreTxt.
                if (Math.Abs(purchase.NextMultiplier ?? 0.0) < 0.01)
                {
                    view.Modes_Modes_final();
                    view.MoreTxt.Text = NumberFormatter.Format(currentMultiplier, 2);
                }
                else
                {
                    view.CurrentMoreTxt.Text = NumberFormatter.Format(currentMultiplier, 2);
                }

                // Written in both branches; with a null next multiplier this shows -100.
                view.NextMoreTxt.Text = NumberFormatter.Format(nextMultiplier, 2);
            }
        }
    }
}
