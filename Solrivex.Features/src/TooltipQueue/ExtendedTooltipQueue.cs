/*
 * Queues tooltips and shows them one at a time through registered views. ShowTooltip finds a
 * registered view that lists the type, wraps that view's show, hide and after-hide calls in a
 * container, and queues it. Entries with a trigger wait until FireTrigger clears it.
 * StartNextTooltip starts the first triggerless entry once nothing is showing, and a display timer
 * then hides it; if the container has an exit, a second timer waits out the hide before AfterHide
 * and the next start. _syncViewsObject is taken alone or inside _syncObject, never the other way
 * round.
 */
using Pulse;
using Pulse.Fsm;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Features.TooltipQueue
{
    public class ExtendedTooltipQueue : IExtendedTooltipQueue, IDisposable
    {
        private GameTimer _tooltipTimer;
        private GameTimer _delayTimer;

        private readonly HashSet<ITooltipView> _views = new HashSet<ITooltipView>();
        private readonly List<ExtendedTooltipContainer> _queue = new List<ExtendedTooltipContainer>();
        private readonly object _syncObject = new object();
        private readonly object _syncViewsObject = new object();
        /// <summary>
        /// True from the hiding of a tooltip that has an exit until its hide delay elapses;
        /// StartNextTooltip starts nothing while it is set.
        /// </summary>
        private bool _isHiding;

        public ExtendedTooltipQueue()
        {
            _delayTimer = new GameTimer(0, GameTimer.TimerMode.OnlyOnce);
            _delayTimer.Stop();
            _tooltipTimer = new GameTimer(0, GameTimer.TimerMode.OnlyOnce);
            _tooltipTimer.Stop();
        }

        /// <summary>
        /// Runs with the queue lock held. A null container, meaning no triggerless entry, leaves
        /// the display timer stopped; otherwise the timer is rebuilt with the container's Duration,
        /// and its elapse hides the entry.
        /// </summary>
        private void StartTooltip(ExtendedTooltipContainer container)
        {
            if (container == null) return;

            container.Start();
            _tooltipTimer.Stop();
            _tooltipTimer.Elapsed -= TooltipTimerOnElapsed;
            _tooltipTimer = new GameTimer(container.Duration, GameTimer.TimerMode.OnlyOnce);
            _tooltipTimer.Elapsed += TooltipTimerOnElapsed;
        }

        /// <summary>
        /// Ends the display of the first started entry, whether the timer fired or HideTooltips
        /// called it directly. With HasExit, _isHiding is set and the delay timer runs for
        /// HideDuration before DelayTimerOnElapsed finishes the entry. Without an exit, or with no
        /// started entry at all, the next tooltip is tried at once.
        /// </summary>
        private void TooltipTimerOnElapsed()
        {
            _tooltipTimer.Stop();
            ExtendedTooltipContainer current;
            lock (_syncObject)
            {
                current = _queue.FirstOrDefault(x => x.IsStarted);
                _isHiding = current?.HasExit ?? false;
            }

            current?.Hide();

            if (current?.HasExit ?? false)
            {
                _delayTimer.Stop();
                _delayTimer.Elapsed -= DelayTimerOnElapsed;
                _delayTimer = new GameTimer(current.HideDuration, GameTimer.TimerMode.OnlyOnce);
                _delayTimer.Elapsed += DelayTimerOnElapsed;
            }
            else
            {
                StartNextTooltip();
            }
        }

        private void DelayTimerOnElapsed()
        {
            _delayTimer.Stop();
            ExtendedTooltipContainer current;

            lock (_syncObject)
            {
                // First, not FirstOrDefault: the hiding entry stays queued, as StartNextTooltip
                // waits while the hide delay runs.
                current = _queue.First(x => x.IsStarted);
                _isHiding = false;
            }
            current.AfterHide();
            StartNextTooltip();
        }

        /// <summary>
        /// Removes and disposes at most one finished entry per call, then starts the first entry
        /// whose Trigger is null or empty. Example: with the queue [A finished, B with trigger "t",
        /// C with none] and nothing showing, A is dropped, B is skipped and C starts; B waits for
        /// FireTrigger("t").
        /// </summary>
        private void StartNextTooltip()
        {
            lock (_syncObject)
            {
                // Does nothing while a started tooltip is still showing or in its hide delay.
                if (_isHiding || _queue.Count == 0 || _queue.Any(x => x.IsStarted && !x.IsFinished)) return;

                for (int i = 0; i < _queue.Count; i++)
                {
                    if (!_queue[i].IsFinished) continue;
                    _queue[i].Dispose();
                    _queue.RemoveAt(i);
                    break;
                }

                ExtendedTooltipContainer current = null;
                for (int i = 0; i < _queue.Count; i++)
                {
                    if (!string.IsNullOrEmpty(_queue[i].Trigger)) continue;
                    current = _queue[i];
                    break;
                }
                

                StartTooltip(current);
            }
        }

        /// <summary>
        /// Stops and detaches both timers, force-hides and disposes every queued container, then
        /// forgets all views; the two locks are taken one after the other.
        /// </summary>
        public void Dispose()
        {
            lock (_syncObject)
            {
                _tooltipTimer.Stop();
                _delayTimer.Stop();
                _tooltipTimer.Elapsed -= TooltipTimerOnElapsed;
                _delayTimer.Elapsed -= DelayTimerOnElapsed;

                foreach (ExtendedTooltipContainer container in _queue)
                {
                    container.Hide(true);
                    container.Dispose();
                }

                _queue.Clear();
            }

            lock (_syncViewsObject)
            {
                _views.Clear();
            }
        }

        /// <summary>
        /// A type already queued, started or waiting, is ignored, so each type appears at most
        /// once. If no view lists the type, or that view gives no hide state, nothing is queued.
        /// Only a triggerless entry prompts a start, and the start does nothing while another
        /// tooltip is active.
        /// </summary>
        public void ShowTooltip(string tooltipType, float duration, object tooltipParams = null, string trigger = null)
        {
            lock (_syncObject)
            {
                if (_queue.Any(x => x.TooltipType == tooltipType))
                {
                    return;
                }

                var container = GetSubscriberInternal(tooltipType, tooltipParams);
                if (container == null) return;

                container.Duration = duration;
                container.Trigger = trigger;
                _queue.Add(container);
            }

            if(string.IsNullOrEmpty(trigger)) StartNextTooltip();
        }

        /// <summary>
        /// Runs inside the queue lock. When several views list the type, HashSet iteration order
        /// decides which one is used.
        /// </summary>
        private ExtendedTooltipContainer GetSubscriberInternal(string tooltipType, object tooltipParams)
        {
            lock (_syncViewsObject)
            {
                foreach (ITooltipView subscriber in _views)
                {
                    if (subscriber.TooltipTypes.Contains(tooltipType))
                    {
                        return ShowToolTipInInternal(subscriber, tooltipType, tooltipParams);
                    }
                }
            }

            return null;
        }

        public void HideTooltip(string tooltipType)
        {
            var tooltipTypes = new HashSet<string>();
            tooltipTypes.Add(tooltipType);
            HideTooltips(tooltipTypes);
        }

        /// <summary>
        /// Clears the trigger on every entry waiting for it, so those entries can start. A start is
        /// tried only if at least one entry matched and no queued entry is started. A null trigger
        /// matches entries that already have none.
        /// </summary>
        public void FireTrigger(string trigger)
        {
            bool needStart = false;
            lock (_syncObject)
            {
                if (_queue.Count == 0) return;

                foreach (ExtendedTooltipContainer container in _queue.Where(x => x.Trigger == trigger))
                {
                    container.Trigger = null;
                    needStart = true;
                }
                needStart = needStart && _queue.All(x => !x.IsStarted);
            }

            if(needStart) StartNextTooltip();
        }

        /// <summary>
        /// Waiting entries of the given types leave the queue without being shown. If a matching
        /// entry is already started, both timers stop and TooltipTimerOnElapsed runs at once
        /// outside the lock; it acts on the first started entry in the queue.
        /// </summary>
        public void HideTooltips(HashSet<string> tooltipTypes)
        {
            bool needStop = false;
            lock (_syncObject)
            {
                if (_queue.Count == 0) return;

                for (int i = 0; i < _queue.Count; i++)
                {
                    if (tooltipTypes.Contains(_queue[i].TooltipType))
                    {
                        if (!_queue[i].IsStarted)
                        {
                            _queue.RemoveAt(i);
                            // Steps back so the entry that shifted into index i is checked too.
                            i--;
                            continue;
                        }
                        else
                        {
                            needStop = true;
                        }
                    }
                }
            }

            if (needStop)
            {
                _tooltipTimer.Stop();
                _delayTimer.Stop();
                TooltipTimerOnElapsed();
            }
        }

        /// <summary>
        /// A view with no hide state for the type yields no container. The callbacks capture the
        /// view, type and params, which binds the container to this view.
        /// </summary>
        private ExtendedTooltipContainer ShowToolTipInInternal(ITooltipView view, string tooltipType, object tooltipParams)
        {
            AbstractState hideState = view.GetHideState(tooltipType);
            if (hideState == null) return null;

            ExtendedTooltipContainer container = new ExtendedTooltipContainer(tooltipType, hideState, 
                () => { view.ShowTooltip(tooltipType, tooltipParams); }, 
                () => { view.HideTooltip(tooltipType); },
                () => AfterHide(view));
            return container;
        }

        private void AfterHide(ITooltipView view)
        {
            view.AfterHide();
        }

        public void RegisterView(ITooltipView view)
        {
            lock (_syncViewsObject)
            {
                _views.Add(view);
            }
        }

        /// <summary>
        /// The view is removed first, so ShowTooltip can no longer pick it; its tooltips are then
        /// hidden or dropped.
        /// </summary>
        public void UnregisterView(ITooltipView view)
        {
            lock (_syncViewsObject)
            {
                _views.Remove(view);
            }

            HideTooltips(view.TooltipTypes);
        }
    }
}
