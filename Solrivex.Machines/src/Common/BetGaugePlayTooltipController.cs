/*
 * Runs a one-at-a-time, priority-based display for bet gauge tooltips. ShowTooltip checks an
 * incoming tooltip against the one on screen and the pending queue, queues it, then starts a
 * display loop. The loop is guarded by _isShowing under _queueLock. It picks the highest-priority
 * queued tooltip, empties the queue, and shows that tooltip until its StopTime passes, then
 * repeats with whatever arrived meanwhile. A new tooltip of equal or higher priority cuts the
 * current one short by moving its StopTime to now, and Hide is skipped when the next tooltip has
 * the same Type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Pulse;
using ReelEngine.DefaultGame.GameComponentsProviders;

namespace Solrivex.Machines.Slots.Common
{
    /// <summary>
    /// The shower calls Show once per display and may skip Hide when the next tooltip shares Type.
    /// It also overwrites StopTime: first to now plus MsDuration when the tooltip appears, then to
    /// now if a newer tooltip ends it early.
    /// </summary>
    public class BetGaugeTooltip
    {
        public Action Show { get; private set; }
        public string Type { get; private set; }
        public long Priority { get; private set; }
        public int MsDuration { get; private set; }
        public Action Hide { get; set; }
        public DateTime StopTime { get; set; }
       
        public BetGaugeTooltip(Action show, Action hide, string type, int msDuration, long priority)
        {
            Show = show;
            Hide = hide;
            Type = type;
            MsDuration = msDuration;
            Priority = priority;
        }
    }
    public class BetGaugeShower : GameComponentProvider
    {
        public bool IsQueueEmpty => _tooltipQueue.Count == 0;
        public BetGaugeTooltip CurrentTooltip { get; set; }
        private List<BetGaugeTooltip> _tooltipQueue = new List<BetGaugeTooltip>();
        private readonly object _queueLock = new object();
        private bool _isShowing;

        public BetGaugeShower(ServiceContainer container) : base(container)
        {
        }

        public void ShowTooltip(BetGaugeTooltip tooltip)
        {
            lock (_queueLock)
            {
                // A tooltip of lower priority than the one on screen is dropped, not queued. Equal
                // or higher priority pulls the current StopTime to now, which ends that display at
                // the next 50 ms poll.
                if (CurrentTooltip != null)
                {
                    if (tooltip.Priority >= CurrentTooltip.Priority)
                    {
                        CurrentTooltip.StopTime = DateTime.Now;
                    }
                    else
                    {
                        return;
                    }
                }
                // It is also dropped if a pending tooltip outranks it; ties are kept, and
                // GetTooltipWithHighestPriority then prefers the later one.
                var high = GetTooltipWithHighestPriority();
                if (high != null)
                {
                    if (tooltip.Priority < high.Priority)
                    {
                        return;
                    }
                }
                _tooltipQueue.Add(tooltip);
            }

            // The task is not awaited, so the call returns at once. If a loop is already running,
            // the new call exits immediately and the running loop picks up the queued item.
            TryShowTooltip();
        }

        private async Task TryShowTooltip()
        {
            try
            {
                BetGaugeTooltip tooltip;
                // The flag is set while a tooltip is shown; a throw while showing clears it below.
                lock (_queueLock)
                {
                    if (_isShowing)
                    {
                        return;
                    }

                    tooltip = GetTooltipWithHighestPriority();
                    CurrentTooltip = tooltip;
                    // Everything else pending is discarded here, so only the winner of each pick
                    // survives.
                    _tooltipQueue.Clear();
                    _isShowing = tooltip != null;
                }

                while (tooltip != null)
                {
                    await ShowTooltipInternal(tooltip).ConfigureAwait(false);
                    lock(_queueLock)
                    {
                        var nextTooltip = GetTooltipWithHighestPriority();
                        _tooltipQueue.Clear();
                        // Hide runs only when nothing follows or the type changes, so consecutive
                        // tooltips of one Type stay up with no hide between them.
                        if (nextTooltip == null || nextTooltip.Type != tooltip.Type)
                        {
                            tooltip.Hide?.Invoke();
                        }
                        tooltip = nextTooltip;
                        CurrentTooltip = tooltip; 
                        // When nothing comes next, the flag is cleared under the lock, so the
                        // following ShowTooltip call can start a fresh loop.
                        _isShowing = tooltip != null;
                    }
                    await Task.Delay(50).ConfigureAwait(false);
                }
            }
            catch
            {
                lock (_queueLock)
                {
                    _isShowing = false;
                }
                throw;
            }
        }

        /// <summary>
        /// Returns null for an empty queue. The &gt;= comparison makes the last of equal-priority
        /// items win: priorities 3, 5, 5 return the second 5.
        /// </summary>
        private BetGaugeTooltip GetTooltipWithHighestPriority()
        {
            BetGaugeTooltip high = _tooltipQueue.FirstOrDefault();
            foreach (var t in _tooltipQueue)
            {
                if (t.Priority >= high.Priority)
                {
                    high = t;
                }
            }

            return high;
        }

        private async Task ShowTooltipInternal(BetGaugeTooltip tooltip)
        {
            CurrentTooltip = tooltip;
            
            try
            {
                tooltip.StopTime = DateTime.Now.AddMilliseconds(tooltip.MsDuration);
                tooltip.Show();

                // StopTime is polled every 50 ms rather than awaited once, so ShowTooltip can
                // shorten the display by changing it mid-wait. A MsDuration of zero or less ends
                // the display at the first check.
                while (DateTime.Now < tooltip.StopTime)
                {
                    await Task.Delay(50).ConfigureAwait(false);
                }       
            }
            finally
            {
                // Between shows, ShowTooltip sees no current tooltip and compares only against the
                // queue.
                CurrentTooltip = null;
            }
        }

        protected override void Deinitialize()
        {
            // Only pending tooltips are dropped; a loop already running finishes its current
            // tooltip, then finds the queue empty.
            _tooltipQueue.Clear();
            base.Deinitialize();
        }
    }
}
