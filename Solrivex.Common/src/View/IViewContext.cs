/*
 * Shows and hides views with optional animation factories, spinner and fogging control, lazy
 * hiding, animations and temporary hiding, and is disposable.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Common.View.Animations;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.Common.View
{
    public interface IViewContext : IDisposable
    {
        Node Root { get; }

        /// <summary>
        /// Each Show and Hide has a second form taking an IAnimationFactory; the first Hide names
        /// its flag lazy and the second lazyHide, so named arguments must match the overload.
        /// </summary>
        Task Show(Node view, bool manualSpinner = false, bool manualFogging = false);
        Task Show(Node view, IAnimationFactory noAnimationAnimationFactory, bool manualSpinner = false, bool manualFogging = false);
		Task Hide(Node view, bool lazy = false, bool manualSpinner = false);
		Task Hide(Node view, IAnimationFactory animationFactory, bool lazyHide = false, bool manualSpinner = false);
		IAnimationFactory AnimationFactory { get; set; }

        void ShowSpinner();
        void HideSpinner();
        void ShowFogging();
        void HideFogging();
        /// <summary>
        /// SpinningSection returns an IDisposable; delayMs defaults to 0 when omitted.
        /// </summary>
        IDisposable SpinningSection(int delayMs = 0);

        Task StartAnimation(IAnimation animation);

        void ReplaceBlockingTouchHandler(Action<Node, AbstractTouchEvent> handler);
        Task HideLazy();
        void ResetLazyHidden();
        /// <summary>
        /// Services.IAsyncDisposable selects the Solrivex.Common.Services type, not
        /// System.IAsyncDisposable, which the using System directive would also bring in.
        /// </summary>
        Task<Services.IAsyncDisposable> TemporaryHide(Node view);
    }
}
