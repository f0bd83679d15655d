/*
 * Queues toasts and shows them one at a time on a registered ToastsView, driven by a repeating
 * GameTimer. RegisterAsync builds the view on a background task and resumes the timer. On each
 * tick, one toast is taken from the queue only when nothing is showing, the view task has finished
 * successfully and a view exists. A new toast that supports displacement removes the queued toasts
 * it can displace and completes the awaitable ones with false. In portrait, the toast holder is
 * rotated and scaled for the show and then restored. Separate locks guard the queue, the
 * suspension flag and the view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.Toasts
{
    public class ToastShower : IToastShower, IToastShowerRegistrator, IDisposable
    {
        /// <summary>
        /// This queue is replaced as a whole when displaced toasts are filtered out, so read and
        /// write it only under _queueLock.
        /// </summary>
        private Queue<ToastBase> _toastQueue = new Queue<ToastBase>();
        private readonly object _queueLock = new object();

        private ToastsView _toastView;
        private GameTimer _timer;
        /// <summary>
        /// Starts as true, so the timer does not run until a view has been registered.
        /// </summary>
        private bool _suspended = true;
        private readonly object _syncLock = new object();
        private readonly object _viewSync = new object();
        private Task _initializer;
        private readonly IOrientationConfiguration _orientationConfiguration;
        private bool _isRotated = false;
        private Vector2D _savedScale;
        private Vector2D _savedOrigin;
        private Vector2D _savedPosition;
        private float _savedAngle;
        private readonly ToastConfig _config;

        public ToastShower(IOrientationConfiguration orientationConfiguration)
        {
            _orientationConfiguration = orientationConfiguration;
            _config = new ToastConfig();
            _timer = new GameTimer(1000, 500);
            _timer.Elapsed += OnTimerElapsed;
        }

        /// <summary>
        /// The setter starts or stops the timer only when the value actually changes, so setting
        /// the same value twice does nothing to the timer.
        /// </summary>
        private bool Suspended
        {
            get
            {
                lock (_syncLock)
                {
                    return _suspended;
                }
            }

            set
            {
                lock (_syncLock)
                {
                    if (value != _suspended)
                    {
                        if (!value)
                        {
                            _timer.Start();
                        }
                        else
                        {
                            _timer.Stop();
                        }
                    }

                    _suspended = value;
                }
            }
        }

        /// <summary>
        /// If the toast now showing reports that it can be displaced by the new toast, the new
        /// toast is dropped and, if it is awaitable, completed with false. Otherwise, queued toasts
        /// that report CanBeDisplaced for the new toast are removed before it is added. For
        /// example, with queue [A displaceable, B without IDisplaceSupport] and a new toast C, the
        /// queue becomes [B, C] and A is completed with false if it is awaitable.
        /// </summary>
        public void QueryToast(ToastBase toast)
        {
            lock (_queueLock)
            {
                var displace = toast as IDisplaceSupport;
                if (displace != null)
                {
                    var current = CurrentToast;
                    if (current is IDisplaceSupport && ((IDisplaceSupport)current).CanBeDisplaced(displace))
                    {
                        (toast as AwaitableToast)?.Complete(false);
                        return;
                    }

                    // filtered is a lazy query over an array copy, so it still works after
                    // _toastQueue is replaced below.
                    var filtered = _toastQueue.ToArray().Where(oldToast => !(oldToast is IDisplaceSupport) || !((IDisplaceSupport)oldToast).CanBeDisplaced(displace));
                    _toastQueue.ToList().Where(t => !filtered.Contains(t)).OfType<AwaitableToast>().DoForEach(t => t.Complete(false));
                    _toastQueue = new Queue<ToastBase>(filtered);
                }
                _toastQueue.Enqueue(toast);
            }
        }

        /// <summary>
        /// The early return keeps at most one toast on screen at a time; any later tick picks up
        /// the next toast once IsShowing is cleared.
        /// </summary>
        private async void OnTimerElapsed()
        {
            if (IsShowing || Suspended)
                return;

            ToastsView activePanel;
            ToastBase toast;

            lock (_queueLock)
            {
                if (_toastQueue.Count == 0)
                    return;

                // If the view is not ready yet, the toast stays queued and is tried again on a
                // later tick.
                if (!ViewInitialized())
                    return;

                activePanel = GetTopPanel();

                // With no view, the timer is stopped until a new registration sets Suspended back
                // to false.
                if (activePanel == null)
                {
                    Suspended = true;
                    return;
                }

                toast = _toastQueue.Dequeue();
            }

            await ShowToast(activePanel, toast).ConfigureAwait(false);
        }

        private async Task ShowToast(ToastsView topPanel, ToastBase toast)
        {
            IsShowing = true;
            CurrentToast = toast;
            try
            {
                if (_orientationConfiguration.IsPortrait)
                {
                    _isRotated = true;
                    _savedAngle = topPanel.ToastsHolder.TransformModel.Angle;
                    _savedOrigin = topPanel.ToastsHolder.TransformModel.Origin;
                    _savedPosition = topPanel.ToastsHolder.TransformModel.Position;
                    _savedScale = topPanel.ToastsHolder.TransformModel.Scale;

                    topPanel.ToastsHolder.TransformModel.Angle = -90f;
                    // Origin and position are derived from the panel size. For a 1000×600 panel,
                    // the origin is (500, 300) and the position is (300, 300), which is 200 left
                    // of centre.
                    topPanel.ToastsHolder.TransformModel.Origin = new Vector2D(topPanel.BoundingRect.Width/2, topPanel.BoundingRect.Height/2);
                    topPanel.ToastsHolder.TransformModel.Position = new Vector2D(topPanel.BoundingRect.Width/2 - 200, topPanel.BoundingRect.Height/2);
                    // Shrinks the holder to 80% of its current scale; the saved scale restores it
                    // afterwards.
                    topPanel.ToastsHolder.TransformModel.Scale = new Vector2D(topPanel.ToastsHolder.TransformModel.Scale.X * 0.8f, topPanel.ToastsHolder.TransformModel.Scale.Y * 0.8f);
                }

                await toast.Show(topPanel, _config).ConfigureAwait(false);

                if (_orientationConfiguration.IsPortrait)
                {
                    await Task.Delay(100);
                }
            }
            finally
            {
                // This checks _isRotated rather than re-reading IsPortrait, so the restore matches
                // what was applied even if the orientation changed during the show.
                if (_isRotated)
                {
                    topPanel.ToastsHolder.TransformModel.Angle = _savedAngle;
                    topPanel.ToastsHolder.TransformModel.Origin = _savedOrigin;
                    topPanel.ToastsHolder.TransformModel.Position = _savedPosition;
                    topPanel.ToastsHolder.TransformModel.Scale = _savedScale;
                    _isRotated = false;
                }

                // IsShowing is cleared in the finally block, so a faulted Show does not leave it
                // set and later ticks still show toasts.
                CurrentToast = null;
                IsShowing = false;
            }
        }

        private bool IsShowing { get; set; }
        private ToastBase CurrentToast { get; set; }

        #region registrator/unregistrator services

        /// <summary>
        /// True only when the initializer task has finished without being cancelled or faulting.
        /// </summary>
        private bool ViewInitialized()
        {
            var initializer = GetInitializer();
            return initializer != null && initializer.IsCompleted && !initializer.IsCanceled && !initializer.IsFaulted;
        }

        private Task GetInitializer()
        {
            Task initializer = null;
            lock (_viewSync)
            {
                initializer = _initializer;
            }
            return initializer;
        }

        private ToastsView GetTopPanel()
        {
            lock (_viewSync)
            {
                return _toastView;
            }
        }

        /// <summary>
        /// Unregister first blocks until any earlier initializer has finished and clears the old
        /// view. The view factory then runs on a new task, which stores the view and resumes the
        /// timer.
        /// </summary>
        public void RegisterAsync(Func<ToastsView> toastViewInitializer)
        {
            Unregister();

            _initializer = new TaskFactory().StartNew(() =>
            {
                var tw = toastViewInitializer();
                lock (_viewSync)
                {
                    _toastView = tw;
                    Suspended = false;
                }
            });
        }

        /// <summary>
        /// The continuation runs whatever state the initializer finished in, and Wait blocks the
        /// caller until the view is cleared. Suspended is left as it is, but ViewInitialized then
        /// returns false, so ticks leave queued toasts in place until the next registration.
        /// </summary>
        public void Unregister()
        {
            var initializer = GetInitializer();

            if (initializer == null)
                return;

            initializer.ContinueWith(t =>
            {
                lock (_viewSync)
                {
                    _toastView = null;
                    _initializer = null;
                }
            }).Wait();
        }

        /// <summary>
        /// Unsubscribes before stopping the timer, so no later tick reaches the handler.
        /// </summary>
        public void Dispose()
        {
            _timer.Elapsed -= OnTimerElapsed;
            _timer.Stop();
            _timer = null;
        }

        #endregion
    }
}
