/*
 * Wraps caller-supplied show and hide callbacks as a timed toast with no close buttons, so only
 * its delay ends it. Toasts that share a name can displace each other.
 */
using System;
using System.Collections.Generic;
using Pulse.Scene;

namespace Solrivex.Features.Toasts
{
    public class ActionToast : TemporaryToast, IDisplaceSupport
    {
        private readonly Action<ToastsView> _showAction;
        private readonly Action<ToastsView> _hideAction;
        /// <summary>
        /// Zero means the configured delay is used; any other value, for example 3000, replaces it.
        /// </summary>
        private readonly int _msDelay;

        public string ToastName { get; }

        public ActionToast(Action<ToastsView> showAction, Action<ToastsView> hideAction, int msDelay = 0,
            string toastName = null)
        {
            ToastName = toastName;
            _showAction = showAction;
            _hideAction = hideAction;
            _msDelay = msDelay;
        }

        protected override int GetDelay(ToastConfig config)
        {
            return _msDelay != 0 ? _msDelay : base.GetDelay(config);
        }

        protected override void ShowToast(ToastsView view)
        {
            _showAction(view);
        }

        protected override void HideToast(ToastsView view)
        {
            _hideAction(view);
        }

        protected override IEnumerable<ButtonNode> GetCloseButtons(ToastsView view)
        {
            return new ButtonNode[] {};
        }

        public bool CanBeDisplaced(IDisplaceSupport toast)
        {
            // Matching is by name equality, so two unnamed toasts (both null) also count as the
            // same.
            return toast is ActionToast && ((ActionToast) toast).ToastName == ToastName;
        }
    }
}
