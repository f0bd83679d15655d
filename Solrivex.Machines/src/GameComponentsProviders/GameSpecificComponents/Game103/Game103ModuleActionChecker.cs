/*
 * Decides whether the module may spin, stop, or show win lines. It compares the state machine's
 * current spin response with the module's configured spin conditions. The free-spin state, name
 * and parameter choose which spin mode applies, while stopping depends only on the slot engine.
 */
using System;
using System.Linq;
using Pulse;
using ReelEngine;
using reelengine.pcl;
using reelengine.pcl.DefaultGame.GameComponents;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.NetAPI;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game103
{
    public class Game103ModuleActionChecker : IModuleActionChecker
    {
        private readonly ModuleSpinConditions _spinConditions;
        private readonly ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly ISlotGameEngine _gameEngine;

        public Game103ModuleActionChecker(ServiceContainer container)
        {
            _spinConditions = container.GetService<ISlotGameModule>().ModuleSpinConditions;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _gameEngine = container.GetService<ISlotGameEngineProvider>().GameEngine;
        }

        /// <summary>
        /// The two cases cannot both hold. In an active free-spin round (IsFreeSpins, event not
        /// "finished"), the FreeSpins mode must be enabled and the name and parameter must match
        /// the configured lists; a null list matches anything and a missing parameter is compared
        /// as 0. Otherwise the RegularSpins mode must be enabled. Example: for round "hot2" with
        /// event "added", FreeSpinTypes {"hot2"}, a null parameter list and FreeSpins enabled, the
        /// result is true.
        /// </summary>
        public bool IsSpinAllowed
        {
            get
            {
                return
                    (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished" && _spinConditions.SpinModes.Contains(ModuleSpinMode.FreeSpins) && 
                        (_spinConditions.FreeSpinTypes == null || 
                        _spinConditions.FreeSpinTypes.Contains(_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name)) && 
                    (_spinConditions.FreeSpinParameterValues == null || _spinConditions.FreeSpinParameterValues.Contains(_gameStateMachine.CurrentResponse.FreeSpinsInfo.Parameter ?? 0)))
                    || (!(_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished") && _spinConditions.SpinModes.Contains(ModuleSpinMode.RegularSpins));
            }
        }

        public bool IsStopAllowed
        {
            get { return !_gameEngine.IsSlotStoped; }
        }

        /// <summary>
        /// Unlike IsSpinAllowed, a finished free-spin response still counts as free spins here. Win
        /// lines are blocked for the "started" event, and a finished round with only RegularSpins
        /// enabled gives false.
        /// </summary>
        public bool IsWinLinesAllowed
        {
            get
            {
                return (!_gameStateMachine.CurrentResponse.IsFreeSpins && _spinConditions.SpinModes.Contains(ModuleSpinMode.RegularSpins))
                   || (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started" && _spinConditions.SpinModes.Contains(ModuleSpinMode.FreeSpins));
            }
        }
    }
}
