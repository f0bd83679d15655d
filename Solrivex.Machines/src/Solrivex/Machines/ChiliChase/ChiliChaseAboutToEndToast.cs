/*
 * A toast that warns that Chili Chase is about to end. It is shown and hidden through the Chili
 * Chase panel instead of the toasts view, stays up for a duration fixed at construction, and is
 * closed by the panel's OK button.
 */
using System.Collections.Generic;
using Solrivex.Features.Toasts;
using Pulse.Scene;

namespace Solrivex.Machines.ChiliChase
{
    public class ChiliChaseAboutToEndToast : TemporaryToast, IDisplaceSupport
    {
        private readonly ChiliChasePanel _panel;
        private readonly int _duration;
        public ChiliChaseAboutToEndToast(ChiliChasePanel panel, int duration)
        {
            _panel = panel;
            _duration = duration;
        }

        protected override void ShowToast(Features.Toasts.ToastsView view)
        {
            _panel.chiliToast_show();
        }

        protected override void HideToast(Features.Toasts.ToastsView view)
        {
            _panel.chiliToast_hide();
        }

        /// <summary>
        /// The delay ignores the config and always uses the duration passed to the constructor.
        /// </summary>
        protected override int GetDelay(ToastConfig config)
        {
            return _duration;
        }

        protected override IEnumerable<ButtonNode> GetCloseButtons(Features.Toasts.ToastsView view)
        {
            yield return _panel.OkBtn;
        }

        /// <summary>
        /// Displacement is allowed only when the other toast is also a ChiliChaseAboutToEndToast.
        /// </summary>
        public bool CanBeDisplaced(IDisplaceSupport toast)
        {
            return toast is ChiliChaseAboutToEndToast;
        }
    }
}
