/*
 * A toast that shows the piggy bank full tooltip through the inherited top buttons controller. It
 * ignores the toasts view argument.
 */
using Solrivex.Features.Common;
using Solrivex.Features.Toasts;
using Pulse.Scene;

namespace Solrivex.Features.PiggyBank.Toasts {
    public class PiggyFullToast : PiggyToastBase
    {
        public PiggyFullToast(ITopButtonsController topButtonsController) : base(topButtonsController)
        {
        }

        protected override void ShowToast(ToastsView view)
        {
            TopButtonsController.PiggyBankFullTooltip();
        }
    }
}
