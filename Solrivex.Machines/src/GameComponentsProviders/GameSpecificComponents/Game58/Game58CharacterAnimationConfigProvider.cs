/*
 * Supplies a character configuration, built once on first access, for the "coin_mobile.scene"
 * character. It defines a single custom "MultiplyWin" action over the "default" and "anim" states.
 * The action is gated by FreeSpinsCondition, which holds only while the current response's free
 * spins name is "regular". The remaining constructor arguments are passed to
 * CharacterInitializeProvider as they stand.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.CharacterController;
using Solrivex.Machines.Slots.GameComponentsProviders.CharacterController.CharacterActions;
using ReelEngine.NetAPI;
using Pulse;
using ReelEngine.GameStateMachine;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game58
{
    internal class Game58CharacterAnimationConfigProvider : GameComponentProvider, ICharacterAnimationConfigProvider
    {
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        private CharacterInitializeProvider _characterInitializeProvider;
        /// <summary>
        /// Built on first access and reused; the dictionary maps the scene file to its list of
        /// character actions.
        /// </summary>
        public CharacterInitializeProvider CharacterInitializeProvider => _characterInitializeProvider ?? (_characterInitializeProvider = new CharacterInitializeProvider(Container, new Dictionary<string, List<CharacterAnyAction>>
        {
            {
                @"coin_mobile.scene", new List<CharacterAnyAction>
                        {
                            new CharacterAnyAction(
                                CharacterActionTypes.Custom,
                                new List<string> {"default", "anim"},
                                customActionNames: new List<string> {"MultiplyWin"},
                                condition: FreeSpinsCondition
                            ),
                        }
            }
        }, false, "sceneCharacters_mobile.scene", true));

        public Game58CharacterAnimationConfigProvider(ServiceContainer container) : base(container)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
        }

        /// <summary>
        /// A base game response with no free spins info yields false, as does any group other than
        /// "regular".
        /// </summary>
        private bool FreeSpinsCondition()
        {
            return _gameStateMachine.CurrentResponse.FreeSpinsInfo != null &&
                   _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "regular";
        }
    }
}
