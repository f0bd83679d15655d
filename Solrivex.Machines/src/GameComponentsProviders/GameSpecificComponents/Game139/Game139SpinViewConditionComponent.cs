/*
 * Decides from the current and previous spin responses whether the stop and spin controls are in
 * their disabled state during free spins. Both checks exclude free spins named "freeRespin". The
 * stop check also treats the spin right after a freeRespin response as not disabled.
 */
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game139
{
    public class Game139SpinViewConditionComponent : ISpinViewConditionComponent
    {
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ServiceContainer _container;

        public Game139SpinViewConditionComponent(ServiceContainer container)
        {
            _container = container;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
        }

        public bool IsStopDisState()
        {
            var currentResponse = _gameStateMachine.CurrentResponse;
            var prevResponse = _gameStateMachine.PreviousResponse;

            // Example: a previous "freeRespin" response followed by a current free spin of another
            // name returns false.
            return currentResponse.IsFreeSpins && currentResponse.FreeSpinsInfo.Name != "freeRespin" &&
                   currentResponse.FreeSpinsInfo.Event != "started" &&
                   (prevResponse == null || !prevResponse.IsFreeSpins ||
                    prevResponse.FreeSpinsInfo.Name != "freeRespin");
        }

        public bool IsSpinDisState()
        {
            var currentResponse = _gameStateMachine.CurrentResponse;
            var prevResponse = _gameStateMachine.PreviousResponse;

            // The spin check stays true through every free spin except the one whose event is
            // "finished".
            return currentResponse.IsFreeSpins && currentResponse.FreeSpinsInfo.Name != "freeRespin" &&
                   currentResponse.FreeSpinsInfo.Event != "finished";
        }
    }
}
