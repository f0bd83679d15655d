/*
 * Answers two questions about the spin view from the state machine's current and previous spin
 * responses. Both treat a free-spins round as qualifying unless it is the respin round named in
 * the constructor. That respin round qualifies only while one of its free-spin groups has a name
 * from the allowed list. The stop check also excludes the "started" event and a previous response
 * that sat in a non-qualifying respin round. The spin check excludes the "finished" event instead.
 */
using System.Linq;
using Pulse;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144.ComponentOverrides
{
    public class Game144SpinViewConditionComponent : ISpinViewConditionComponent
    {
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ServiceContainer _container;

        private readonly string _respinName;
        private readonly string[] _allowedFreeSpinsWithRespins;

        public Game144SpinViewConditionComponent(ServiceContainer container, string respinName, string[] allowedFreeSpinsWithRespins)
        {
            _container = container;
            _respinName = respinName;
            _allowedFreeSpinsWithRespins = allowedFreeSpinsWithRespins;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
        }

        public virtual bool IsStopDisState()
        {
            var current = _gameStateMachine.CurrentResponse;
            var previous = _gameStateMachine.PreviousResponse;

            // The null-conditional gives false when there is no current response. The return
            // statement below still reads current directly.
            bool currentIsRespinsCurrentMoment =
                current?.IsFreeSpins == true &&
                current.FreeSpinsInfo.FreeSpinGroups.Any(arg => _allowedFreeSpinsWithRespins.Contains(arg.Name));

            bool previousIsRespinsCurrentMoment =
                previous?.IsFreeSpins == true &&
                previous.FreeSpinsInfo.FreeSpinGroups.Any(arg => _allowedFreeSpinsWithRespins.Contains(arg.Name));

            // For example, with respinName "respins": if current is "respins" with an allowed
            // group, its event is not "started", and previous was a regular spin, the result is
            // true. If previous was "respins" without an allowed group, the result is false.
            return current.IsFreeSpins &&
            (current.FreeSpinsInfo.Name != _respinName || current.FreeSpinsInfo.Name == _respinName && currentIsRespinsCurrentMoment) &&
            current.FreeSpinsInfo.Event != "started" &&

            (previous == null || !previous.IsFreeSpins || previous.FreeSpinsInfo.Name != _respinName || previous.FreeSpinsInfo.Name == _respinName && previousIsRespinsCurrentMoment);
        }

        public bool IsSpinDisState()
        {
            var current = _gameStateMachine.CurrentResponse;
            
            // The ternary reads FreeSpinsInfo only during free spins. current itself is not
            // null-checked here.
            bool currentIsRespinsCurrentMoment = current.IsFreeSpins ? current.FreeSpinsInfo.FreeSpinGroups.Any(arg => _allowedFreeSpinsWithRespins.Contains(arg.Name)) : false;
            
            return current.IsFreeSpins &&
                (current.FreeSpinsInfo.Name != _respinName || current.FreeSpinsInfo.Name == _respinName && currentIsRespinsCurrentMoment) &&
                current.FreeSpinsInfo.Event != "finished";
        }
    }
}
