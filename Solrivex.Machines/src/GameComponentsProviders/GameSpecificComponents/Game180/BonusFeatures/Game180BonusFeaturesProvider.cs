/*
 * Turns the current spin response's "BonusActivated" groups into one sequential action. Each
 * group's feature is paired with the group just before it. During free spins, the total multiplier
 * panel is refreshed after every feature.
 */
using System.Collections.Generic;
using System.Linq;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.BonusFeatures
{
    public class Game180BonusFeaturesProvider
    {
        private readonly ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly IGame180FeatureProvider _featureProvider;
        private readonly Game180TotalMultPanel _totalMultPanel;

        public Game180BonusFeaturesProvider(ServiceContainer serviceContainer)
        {
            _gameStateMachine = serviceContainer.GetService<IGameStateMachineProvider>().GameStateMachine;
            _featureProvider = serviceContainer.GetService<IGame180FeatureProvider>();
            _totalMultPanel = serviceContainer.GetService<Game180TotalMultPanel>();
        }
        
        /// <summary>
        /// A missing response or group list gives an empty list. The list is rebuilt on every read.
        /// </summary>
        private List<SpecialSymbolGroup> BonusActivatedGroups => _gameStateMachine.CurrentResponse?.SpecialSymbolGroups
                                                                     ?.Where(specialSymbolGroup => specialSymbolGroup.Type == "BonusActivated")
                                                                     ?.ToList() 
                                                                 ?? new List<SpecialSymbolGroup>();

        public AbstractAction ActivateBonus()
        {
            var bonusActivatedGroups = BonusActivatedGroups;
            
            // With no activated groups there is nothing to chain, so a no-op action is returned.
            if (bonusActivatedGroups.Count == 0)
                return new EmptyIntervalAction();
            
            // Zipping with the list shifted right by a leading null pairs each group with its
            // predecessor. Example: [A,B,C] against [null,A,B,C] gives (A,null), (B,A), (C,B); the
            // trailing C of the second list is dropped.
            var features = bonusActivatedGroups.Zip(bonusActivatedGroups.Prepend(null), CreateFeatureAction).ToList();

            return new SequenceAction(features);
        }

        private AbstractAction CreateFeatureAction(SpecialSymbolGroup current, SpecialSymbolGroup previous)
        {
            // The response is known to be non-null here, because ActivateBonus only gets this far
            // when groups were found in it.
            var totalMultAction = _gameStateMachine.CurrentResponse.IsFreeSpins
                ? new FuncIntervalAction(_totalMultPanel.Update)
                : (AbstractAction)new EmptyIntervalAction();

            return new SequenceAction(_featureProvider.CreateFeatureAction(current, previous), totalMultAction);
        }
    }
}
