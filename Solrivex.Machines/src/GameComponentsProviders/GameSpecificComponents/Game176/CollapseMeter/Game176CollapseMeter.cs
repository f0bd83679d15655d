/*
 * Drives the collapse meter's display states. Setting State switches the root node's state
 * machine, and setting Step switches the child node that matches the current State. State must
 * therefore be set before Step. When State is none of the three known names, Step is only stored.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.CollapseMeter.Resources;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Constants;
using Pulse;
using Pulse.Fsm;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.CollapseMeter
{
    internal class Game176CollapseMeter : IGame176CollapseMeter
    {
        private readonly IGame176CollapseMeterResources _resources;
        
        private string _state;

        public int Step
        {
            get => _step;
            set
            {
                switch (State)
                {
                    case "multiplier_count_fg":
                        _resources.Multiplier.StateMachine.SwitchToState(Game176CollapseMeterStates.StepState(value));
                        break;
                    case "multiplier_count_fg2":
                        _resources.Multiplier2.StateMachine.SwitchToState(Game176CollapseMeterStates.StepState(value));
                        break;
                    case "fs_count":
                        // Steps below 3 show a step state and 3 or more show an anticipation
                        // state: value 2 gives StepState(2), and value 3 gives
                        // AnticipationState(3).
                        _resources.FreeSpins.StateMachine.SwitchToState(value < MinStepsForAnticipation ?
                            Game176CollapseMeterStates.StepState(value) : Game176CollapseMeterStates.AnticipationState(value));
                        break;
                }

                _step = value;
            }
        }

        public string State
        {
            get => _state;
            set
            {
                // The node is switched before the field is stored, so _state changes only after
                // SwitchToState returns.
                _resources.Root.StateMachine.SwitchToState(value);
                _state = value;
            }
        }

        public Node Root => _resources.Root;
        
        private int _step = 0;
        private const int MinStepsForAnticipation = 3;

        public Game176CollapseMeter(ServiceContainer serviceContainer)
        {
            _resources = serviceContainer.GetService<IGame176CollapseMeterResources>();
        }
    }
}
