/*
 * Prunes the current response when the rebuy-free-spins popup is entered. The constructor chains a
 * step after the popup's existing enter action, followed by a 20-unit pause. That step removes
 * every free-spin group named by the marker and clears the special symbol groups. It does this
 * only for a "started" response carrying rebuy info, or on every entry when
 * alwaysRefreshAfterRebuy is set. The response object is changed in place, so later readers of
 * CurrentResponse see the pruned groups.
 */
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System.Linq;
using ReelEngine.Actions.Infra;
using Pulse.Actions;
using Pulse.Actions.Interval;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game94
{
	public class Game94RebuyFreeSpinsCleaner
	{
        private Pulse.ServiceContainer _container;
        protected string _fsMarker;
        protected bool _alwaysRefreshAfterRebuy;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        public Game94RebuyFreeSpinsCleaner(Pulse.ServiceContainer container, string fsMarker, bool alwaysRefreshAfterRebuy = false)
        {
            _alwaysRefreshAfterRebuy = alwaysRefreshAfterRebuy;
            _fsMarker = fsMarker;
            _container = container;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _gameStateMachine.ReBuyFreeSpinsPopup.EnterAction = new SequenceAction(
                _gameStateMachine.ReBuyFreeSpinsPopup.EnterAction,
                new LazyAction(()=> new FuncIntervalAction(ResetFsGroupsAfterRebuy, true)),
                new EmptyIntervalAction(20));
        }

        protected virtual void ResetFsGroupsAfterRebuy()
        {
            var response = _gameStateMachine.CurrentResponse;
            // The null checks belong to the second operand, so setting _alwaysRefreshAfterRebuy
            // bypasses them as well as the "started" event check.
            if (_alwaysRefreshAfterRebuy || (response.FreeSpinsInfo != null && response.FreeSpinReBuyInfo != null &&
                response.FreeSpinsInfo.FreeSpinGroups != null && response.FreeSpinsInfo.Event == "started"))
            {
                var containsRefreshGroup = response.FreeSpinsInfo.FreeSpinGroups.Any(arg => arg.Name == _fsMarker);
                // Without a group matching the marker, the response is left untouched.
                if (containsRefreshGroup)
                {
                    // The filtered list replaces the original, so every group with the marker name
                    // is dropped, not just the first.
                    response.FreeSpinsInfo.FreeSpinGroups = response.FreeSpinsInfo.FreeSpinGroups
                        .Where(arg => arg.Name != _fsMarker).ToList();

                    // Special symbol groups are cleared only when marker groups were removed. The
                    // null-conditional call leaves a null list as it is.
                    response.SpecialSymbolGroups?.Clear(); 
                }
            }
        }
    }
}
