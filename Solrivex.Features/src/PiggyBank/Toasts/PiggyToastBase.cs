/*
 * Piggy bank toasts that rely on the top buttons controller instead of the toasts view. Showing
 * draws nothing here, hiding asks the controller to hide its piggy tooltip, and the controller
 * supplies the close buttons.
 */
using Solrivex.Common.Controllers;
using Solrivex.Features.Common;
using Solrivex.Features.Toasts;
using System.Collections.Generic;
using Pulse.Scene;

namespace Solrivex.Features.PiggyBank.Toasts
{
    /// <summary>
    /// Piggy toasts shown as top-button tooltips for 4000 ms, ignoring the toast config.
    /// </summary>
    public abstract class PiggyToastBase : TemporaryToast
    {
        protected readonly ITopButtonsController TopButtonsController;

        protected PiggyToastBase(ITopButtonsController topButtonsController)
        {
            TopButtonsController = topButtonsController;
        }

        protected override int GetDelay(ToastConfig config)
        {
            return 4000;
        }

        protected override IEnumerable<ButtonNode> GetCloseButtons(ToastsView view)
        {
            // The close buttons come from the top buttons controller, not from the toasts view
            // that is passed in.
            return TopButtonsController.PiggyToastCloseButtons;
        }

        /// <summary>
        /// Left empty, so this class draws nothing on the toasts view when the toast is shown.
        /// </summary>
        protected override void ShowToast(ToastsView view)
        {
        }

        protected override void HideToast(ToastsView view)
        {
            TopButtonsController.PiggyHideTooltip();
        }

        /// <summary>
        /// Close buttons are never hidden.
        /// </summary>
        protected override bool NeedToHideCloseButton(ButtonNode arg)
        {
            return false;
        }
    }
}
