/*
 * Decides whether the main module may spin, stop or show win lines, and free spins allow all
 * three. Outside free spins, a spin needs enough bet, the feature enabled, an undamaged card and
 * no ModuleIsOpen group in the current response. Entering the end-of-free-spins popup clears the
 * response's module reel states and special symbol groups.
 */
using System.Linq;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.DefaultGame.GameComponents;
using reelengine.pcl.src.GameComponents;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game90
{
    public class Game90MainModuleActionChecker : IModuleActionChecker
    {
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ModuleSpinConditions _spinConditions;

        public Game90MainModuleActionChecker(ServiceContainer container)
        {
            _gameStateMachine = container.GetService<ReelEngine.GameComponentsProviders.IGameStateMachineProvider>()
                .GameStateMachine;
            _spinConditions = container.GetService<ISlotGameModule>().ModuleSpinConditions;

            // Subscribing in the constructor ties the clearing to every entry of
            // EndFreeSpinsPopup.
            _gameStateMachine.EndFreeSpinsPopup.Entered += EndFreeSpinsPopup_Entered;
        }

        /// <summary>
        /// &amp;&amp; binds tighter than ||, so free spins alone allow a spin; with IsFreeSpins
        /// false, enough bet, the feature on and the card fine, a single ModuleIsOpen group still
        /// gives false.
        /// </summary>
        public virtual bool IsSpinAllowed =>
            this._gameStateMachine.CurrentResponse.IsFreeSpins ||
            this._spinConditions.IsBetEnough() &&
            this._spinConditions.IsFeatureEnabled() && !this.
                _spinConditions.IsCardDamaged() && !_gameStateMachine
                    .CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "ModuleIsOpen");

        public virtual bool IsStopAllowed => _gameStateMachine.CurrentResponse.IsFreeSpins;

        public virtual bool IsWinLinesAllowed => _gameStateMachine.CurrentResponse.IsFreeSpins;

        private void EndFreeSpinsPopup_Entered()
        {
            // The cast gives null for other response types, and the null-conditional calls then
            // skip the clearing; clearing the groups removes any ModuleIsOpen entry that
            // IsSpinAllowed reads.
            var currentResponse = _gameStateMachine.CurrentResponse as ModularSpinResponse;
            currentResponse?.ModuleReelStates?.Clear();
            currentResponse?.SpecialSymbolGroups?.Clear();
        }
    }
}
