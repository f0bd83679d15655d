/*
 * A toast that shows the piggy bank almost-full tooltip through the inherited top buttons
 * controller. It ignores the toasts view.
 */
using Solrivex.Features.Common;
using Solrivex.Features.Toasts;
using Pulse.Scene;

namespace Solrivex.Features.PiggyBank.Toasts
{
    public class PiggyAlmostFullToast : PiggyToastBase
    {
        public PiggyAlmostFullToast(ITopButtonsController topButtonsController) : base(topButtonsController)
        {
        }

        protected override void ShowToast(ToastsView view)
        {
            TopButtonsController.PiggyBankAlmostFullTooltip();
        }
    }
}
