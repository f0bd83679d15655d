/*
 * Builds the character animation setup for the coin_mobile.scene character and decides, for each
 * spin response, which coin animation a "MultipliedWin" request picks. The configuration is
 * created lazily on the first read of CharacterInitializeProvider. Four of its six actions carry a
 * condition method that reads the game state machine's current response each time it is invoked.
 * Those four conditions split on the free spins name ("freeSpins0" or "freeSpins1") and on whether
 * BigWinName is empty, so for any one response at most one of them is true.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.CharacterController;
using Solrivex.Machines.Slots.GameComponentsProviders.CharacterController.CharacterActions;
using Pulse;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game48
{
    class Game48CharacterAnimationConfigProvider : GameComponentProvider, ICharacterAnimationConfigProvider
    {
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        private CharacterInitializeProvider _characterInitializeProvider;
        /// <summary>
        /// Built once and then cached by the null-coalescing assignment, so the condition delegates
        /// below stay bound to this instance for its lifetime. The "coin2" and "coin3" entries have
        /// no condition and are reached through the "expandingWild" and "frozenWild" action names
        /// instead of "MultipliedWin".
        /// </summary>
        public CharacterInitializeProvider CharacterInitializeProvider => (_characterInitializeProvider = _characterInitializeProvider
                   ?? new CharacterInitializeProvider(
                       Container,
                       new Dictionary<string, List<CharacterAnyAction>>
                       {
                           {
                               @"coin_mobile.scene",
                               new List<CharacterAnyAction>
                               {
                                   new CharacterAnyAction(CharacterActionTypes.Custom, new List<string> { "default", "coin0" }, condition: BigWinX2FreeSpinsCondition, customActionNames: new List<string> { "MultipliedWin" }),
                                   new CharacterAnyAction(CharacterActionTypes.Custom, new List<string> { "default", "coin0simple" }, condition: X2FreeSpinsCondition, customActionNames: new List<string> { "MultipliedWin" }),
                                   new CharacterAnyAction(CharacterActionTypes.Custom, new List<string> { "default", "coin1" }, condition: BigWinX3FreeSpinsCondition, customActionNames: new List<string> { "MultipliedWin" }),
                                   new CharacterAnyAction(CharacterActionTypes.Custom, new List<string> { "default", "coin1simple" }, condition: X3FreeSpinsCondition, customActionNames: new List<string> { "MultipliedWin" }),
                                   new CharacterAnyAction(CharacterActionTypes.Custom, new List<string> { "default", "coin2" }, customActionNames: new List<string> { "expandingWild" }),
                                   new CharacterAnyAction(CharacterActionTypes.Custom, new List<string> { "default", "coin3" }, customActionNames: new List<string> { "frozenWild" }),
                               }
                           }
                       },
                       false,
                       @"sceneCharacters_mobile.scene",
                       true));

        public Game48CharacterAnimationConfigProvider(ServiceContainer container) : base(container)
        {
            // Resolved in the constructor because every condition method dereferences it on each
            // call.
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
        }

        /// <summary>
        /// Selects "coin0simple" for free spins named "freeSpins0" with no big win name. A null
        /// FreeSpinsInfo short-circuits to false before the name is read.
        /// </summary>
        private bool X2FreeSpinsCondition()
        {
            return _gameStateMachine.CurrentResponse.FreeSpinsInfo != null
                   && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == @"freeSpins0"
                   && string.IsNullOrEmpty(_gameStateMachine.CurrentResponse.BigWinName);
        }

        /// <summary>
        /// The same test as X2FreeSpinsCondition but for "freeSpins1", selecting "coin1simple".
        /// </summary>
        private bool X3FreeSpinsCondition()
        {
            return _gameStateMachine.CurrentResponse.FreeSpinsInfo != null
                   && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == @"freeSpins1"
                   && string.IsNullOrEmpty(_gameStateMachine.CurrentResponse.BigWinName);
        }

        /// <summary>
        /// Counterpart of X2FreeSpinsCondition that requires a non-empty BigWinName and selects
        /// "coin0". For example, a "freeSpins0" response with a big win name set makes this true
        /// and X2FreeSpinsCondition false.
        /// </summary>
        private bool BigWinX2FreeSpinsCondition()
        {
            return _gameStateMachine.CurrentResponse.FreeSpinsInfo != null
                   && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == @"freeSpins0"
                   && !string.IsNullOrEmpty(_gameStateMachine.CurrentResponse.BigWinName);
        }

        /// <summary>
        /// Big-win counterpart for "freeSpins1", selecting "coin1".
        /// </summary>
        private bool BigWinX3FreeSpinsCondition()
        {
            return _gameStateMachine.CurrentResponse.FreeSpinsInfo != null
                   && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == @"freeSpins1"
                   && !string.IsNullOrEmpty(_gameStateMachine.CurrentResponse.BigWinName);
        }
    }
}
