/*
 * A toast that shows the piggy bank new-balance tooltip with the balance captured at construction.
 * It goes through the top buttons controller, not the toasts view.
 */
using Solrivex.Features.Common;
using Solrivex.Features.Toasts;
using Pulse.Scene;

namespace Solrivex.Features.PiggyBank.Toasts
{
    public class PiggyBalanceToast : PiggyToastBase
    {
        private readonly double _newBalance;

        public PiggyBalanceToast(ITopButtonsController topButtonsController, double newBalance) : base(topButtonsController)
        {
            _newBalance = newBalance;
        }

        protected override void ShowToast(ToastsView view)
        {
            TopButtonsController.PiggyBankNewBalanceTooltip(_newBalance);
        }
    }
}
