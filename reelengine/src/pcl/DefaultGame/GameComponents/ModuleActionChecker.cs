/*
 * Answers whether a module may spin, stop or show win lines right now by comparing the state
 * machine's current response against the module's ModuleSpinConditions. The conditions, the state
 * machine and the engine are fetched from the service container once, at construction. Every
 * property re-reads the current response on each call.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.NetAPI;

namespace reelengine.pcl.DefaultGame.GameComponents
{
    /// <summary>
    /// Describes in which spin modes a module acts, optionally narrowed to particular free spin
    /// names and parameter values.
    /// </summary>
    public class ModuleSpinConditions
    {
        public List<ModuleSpinMode> SpinModes { get; set; }
        public List<string> FreeSpinTypes { get; set; } // null = all, Fill if FreeSpin not all
        public List<int> FreeSpinParameterValues { get; set; } // null = all, Fill if FreeSpin not all
    }

    public class ModuleActionChecker : IModuleActionChecker
    {
        private readonly ModuleSpinConditions _spinConditions;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly ISlotGameEngine _gameEngine;

        public ModuleActionChecker(ServiceContainer container)
        {
            _spinConditions = container.GetService<ISlotGameModule>().ModuleSpinConditions;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _gameEngine = container.GetService<ISlotGameEngineProvider>().GameEngine;
        }

        public bool IsSpinAllowed 
        { 
            get
            {
                // Because && binds tighter than ||, this is two alternatives. The regular branch
                // applies when no free spins run, or their event is "finished", and RegularSpins
                // is enabled. The free spin branch covers unfinished free spins and also has to
                // pass the name and parameter filters. A null Parameter is matched as 0, so with
                // FreeSpinParameterValues of [0] it passes.
                return (!_gameStateMachine.CurrentResponse.IsFreeSpins || 
                        _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished") && 
                       _spinConditions.SpinModes.Contains(ModuleSpinMode.RegularSpins) ||
                       (_gameStateMachine.CurrentResponse.IsFreeSpins && 
                        _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished" && 
                        _spinConditions.SpinModes.Contains(ModuleSpinMode.FreeSpins) && 
                        (_spinConditions.FreeSpinTypes == null || _spinConditions.FreeSpinTypes.Contains(_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name)) &&
                        (_spinConditions.FreeSpinParameterValues == null || _spinConditions.FreeSpinParameterValues.Contains(_gameStateMachine.CurrentResponse.FreeSpinsInfo.Parameter ?? 0)));
            }
        }
        
        public bool IsStopAllowed 
        { 
            get
            {
                return !_gameEngine.IsSlotStoped;
            }
        }
        
        public bool IsWinLinesAllowed
        { 
            get
            {
                // Unlike IsSpinAllowed, the regular branch here needs no free spins at all. The
                // free spin branch rejects only the "started" event, so a "finished" free spin
                // round is judged by the free spin filters.
                return !_gameStateMachine.CurrentResponse.IsFreeSpins &&
                       _spinConditions.SpinModes.Contains(ModuleSpinMode.RegularSpins) ||
                       (_gameStateMachine.CurrentResponse.IsFreeSpins && 
                        _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started" && 
                        _spinConditions.SpinModes.Contains(ModuleSpinMode.FreeSpins) &&
                        (_spinConditions.FreeSpinTypes == null || _spinConditions.FreeSpinTypes.Contains(_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name)) &&
                        (_spinConditions.FreeSpinParameterValues == null || _spinConditions.FreeSpinParameterValues.Contains(_gameStateMachine.CurrentResponse.FreeSpinsInfo.Parameter ?? 0)));
            }
        }
    }
}
