/*
 * Runs a toast's timed lifecycle: enable the close buttons, show, wait for the delay or a close
 * click, disable the buttons, hide. Subclasses supply ShowToast and HideToast and may change the
 * buttons or the delay. Toast runs its show callback before this sequence starts. Click handlers
 * are attached for the wait and detached when the using block ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Shared.Utils;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.Features.Toasts
{
    public abstract class TemporaryToast : ToastBase
    {
        protected abstract void ShowToast(ToastsView view);
        protected abstract void HideToast(ToastsView view);

        public override async Task Show(ToastsView view, ToastConfig config)
        {
            // GetCloseButtons is called three times per show, so an override should yield the same
            // buttons each time.
            foreach (var button in GetCloseButtons(view)) EnableCloseButton(button);

            ShowToast(view);

            // A fresh completion source is made on each show, so a click from an earlier show
            // cannot end a later one.
            var taskCompletion = new TaskCompletionSource<bool>();

            using (WireHandlerIfNeeded(view, taskCompletion))
            {
                // With the 2000 ms default, a click at 500 ms ends the wait early; otherwise the
                // delay ends it. TrySetResult lets repeated clicks pass without error.
                await Task.WhenAny(Task.Delay(GetDelay(config)), taskCompletion.Task).ConfigureAwait(false);
                foreach (var button in GetCloseButtons(view).Where(NeedToHideCloseButton))
                    DisableCloseButton(button);
                HideToast(view);
            }
        }

        /// <summary>
        /// Subclasses can return false to leave a button visible after the toast hides.
        /// </summary>
        protected virtual bool NeedToHideCloseButton(ButtonNode arg)
        {
            return true;
        }

        protected virtual void EnableCloseButton(ButtonNode button)
        {
            button.StateMachine.SendEvent(new ParamEvent<string>("up"));
            button.IsTouchable = true;
            button.Hidden = false;
        }

        protected virtual void DisableCloseButton(ButtonNode button)
        {
            button.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            button.IsTouchable = false;
            button.Hidden = true;
        }

        private IDisposable WireHandlerIfNeeded(ToastsView view, TaskCompletionSource<bool> taskCompletion)
        {
            var buttonsEnumerable = GetCloseButtons(view);
            if (buttonsEnumerable != null)
            {
                // The buttons are copied to a list so the dispose step unsubscribes exactly the
                // ones that were subscribed.
                var buttons = buttonsEnumerable.ToList();
                // One shared delegate instance lets the same reference be removed later.
                Action handler = () => OnCloseClick(taskCompletion);
                foreach (var button in buttons)
                    if (button != null)
                        button.Clicked += handler;

                return new DisposeAction(() =>
                {
                    foreach (var button in buttons)
                        if (button != null)
                            button.Clicked -= handler;
                });
            }

            return new DisposeAction(() => { });
        }

        private void OnCloseClick(TaskCompletionSource<bool> taskCompletion)
        {
            taskCompletion.TrySetResult(true);
        }

        protected virtual IEnumerable<ButtonNode> GetCloseButtons(ToastsView view)
        {
            yield return view.ClickDetectBtn;
            yield return view.CloseBtn;
        }

        protected virtual int GetDelay(ToastConfig config)
        {
            return config.Delay;
        }
    }

    public abstract class Toast : TemporaryToast
    {
        public Action OnShow { get; private set; }
        public Action OnHide { get; private set; }

        protected Toast(Action onShow, Action onHide)
        {
            OnShow = onShow;
            OnHide = onHide;
        }

        public override async Task Show(ToastsView view, ToastConfig config)
        {
            OnShow();

            await base.Show(view, config).ConfigureAwait(false);
        }
    }
}
