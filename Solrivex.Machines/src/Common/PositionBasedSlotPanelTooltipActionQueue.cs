/*
 * Shows slot panel tooltips one at a time, ordered by where each source's feature sits in the
 * indicator layout. QueueTooltip adds tooltips under _queueLock, and a GameTimer started in the
 * constructor polls the queue. When no tooltip holds the slot, the timer handler removes the one
 * with the smallest slot position and runs its Show on the thread pool. It then schedules the
 * slot's release after MsAcquire and the tooltip's Hide after MsDuration.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Features.IndicatorsPositions.Services;
using Pulse;
using ReelEngine.DefaultGame.GameComponentsProviders;

namespace Solrivex.Machines.Slots.Common
{
    public class PositionBasedSlotPanelTooltipActionQueue : GameComponentProvider
    {
        private readonly IIndicatorsPositionsManager _indicatorPositionManager;
        private readonly bool _isHrr;
        private SlotPanelActionTooltip _currentTooltip;
        private List<SlotPanelActionTooltip> _tooltipQueue = new List<SlotPanelActionTooltip>();
        private readonly object _queueLock = new object();
        private GameTimer _timer = new GameTimer(200, 200);

        public PositionBasedSlotPanelTooltipActionQueue(ServiceContainer container) : base(container)
        {
            _timer.Elapsed += OnTimerElapsed;
            _timer.Start();

            var lobbyFacade = container.GetService<LobbyFacade>();
            _indicatorPositionManager = lobbyFacade.Resolve<IIndicatorsPositionsManager>();
            // Position lookups use the high roller layout when the current machine is a high
            // roller game.
            _isHrr = lobbyFacade.Resolve<ILobbyArenaHolder>().IsHighRollerGame(lobbyFacade.GameOperation.MachineInfo.Id);
        }

        private async void OnTimerElapsed()
        {
            // The slot is held only for MsAcquire, not MsDuration. With MsAcquire 1000 and
            // MsDuration 3000, the next tooltip may appear after about one second while this one
            // hides at about three.
            if (_currentTooltip == null && TryGetTopPriorityTooltip(out var tooltip) && tooltip != null)
            { 
                _currentTooltip = tooltip;
                Task.Run(tooltip.Show);

                
                GameTimer.Wait(tooltip.MsAcquire, CancellationToken.None).ContinueWith(t => _currentTooltip = null);
                GameTimer.Wait(tooltip.MsDuration, CancellationToken.None).ContinueWith(t => Task.Run(tooltip.Hide));
            }               
        }

        public void QueueTooltip(SlotPanelActionTooltip tooltip)
        {
            lock (_queueLock)
                _tooltipQueue.Add(tooltip);
        }

        private bool TryGetTopPriorityTooltip(out SlotPanelActionTooltip tooltip)
        {
            lock (_queueLock)
            {
                // Получить первый элемент с наивысшим приоритетом
                tooltip = _tooltipQueue.OrderBy(
                                        t => _indicatorPositionManager.GetSlotPosition(t.Source.FeatureName, _isHrr))                                                    
                                       .FirstOrDefault();

                // Удалить его из очереди
                if (tooltip != null)
                    _tooltipQueue.Remove(tooltip);
            }
            return tooltip != null;
        }

        protected override void Deinitialize()
        {
            _tooltipQueue.Clear();
            _timer.Elapsed -= OnTimerElapsed;
            base.Deinitialize();
        }
    }
}
