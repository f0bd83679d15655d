/*
 * Shows one jackpot popup per jackpot group in a spin response, in response order.
 * BuildPopupAction loads a queue with the groups whose Type equals JackPotMarker. GetJackpotGroup
 * reads the head of that queue, and OnPopupShowed removes the head, so the next build moves to the
 * next group. The stop, end-collapse and short-win-lines hooks return zero-length actions, so
 * those triggers show nothing; popups are built through BuildManualPopupAction instead.
 */
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.NetAPI;
using System.Collections.Generic;
using System.Linq;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.Jackpot
{
    internal class SelectiveMultiJackpotPopupController : SelectiveJackpotPopupController
    {
        /// <summary>
        /// Pending jackpot groups for the current response. It stays null until the first
        /// BuildPopupAction call.
        /// </summary>
        private Queue<SpecialSymbolGroup> _jackpotSpecialSymbolGroups;

        public SelectiveMultiJackpotPopupController(JackPotWinPopupView view, ServiceContainer container,
            bool stopBackgroundSound, bool useTextAnimation, int? winPositionsSymbolId, string soundName,
            bool updateJackpotAtClose, List<string> winPositionsToRemove = null, List<string> shortWinLineGroups = null,
            bool animateWinLines = false) : base(view, container, stopBackgroundSound, useTextAnimation,
            winPositionsSymbolId, soundName, updateJackpotAtClose, winPositionsToRemove, shortWinLineGroups,
            animateWinLines)
        {
        }

        /// <summary>
        /// Requires a prior BuildPopupAction and a non-empty queue, because Queue.Peek throws
        /// InvalidOperationException when the queue is empty.
        /// </summary>
        public override SpecialSymbolGroup GetJackpotGroup(ISpinResponse response)
        {
            return _jackpotSpecialSymbolGroups.Peek();
        }


        /// <summary>
        /// Stores the built action in the inherited _jpAction field before returning it.
        /// </summary>
        public AbstractAction BuildManualPopupAction(ISpinResponse response)
        {
            _jpAction = BuildPopupAction(response);

            return _jpAction;
        }

        protected override AbstractAction BuildPopupAction(ISpinResponse response)
        {
            // Reloads only when nothing is pending, so groups left over from the same response are
            // kept. With two jackpot groups, the first build loads 2 and the first show leaves 1,
            // and the second build reuses that 1 rather than reloading both.
            if (_jackpotSpecialSymbolGroups == null || _jackpotSpecialSymbolGroups.Count == 0)
            {
                _jackpotSpecialSymbolGroups =
                    new Queue<SpecialSymbolGroup>(response.SpecialSymbolGroups.Where(group => group.Type == JackPotMarker));
            }

            return base.BuildPopupAction(response);
        }

        protected override void OnPopupShowed(ISpinResponse response)
        {
            base.OnPopupShowed(response);
            // Dequeues after the base handling, so GetJackpotGroup still returns the group just
            // shown while the base runs.
            _jackpotSpecialSymbolGroups.Dequeue();
        }

        /// <summary>
        /// Zero-duration action: stopping the reels triggers no popup.
        /// </summary>
        protected override AbstractAction BuildOnStopPopupAction(ISpinResponse response)
        {
            return new EmptyIntervalAction(0);
        }

        protected override AbstractAction BuildOnEndCollapsePopupAction(ISpinResponse response)
        {
            return new EmptyIntervalAction(0);
        }

        protected override AbstractAction BuildOnShortWinLinesPopupAction(ISpinResponse response)
        {
            return new EmptyIntervalAction(0);
        }
    }
}
