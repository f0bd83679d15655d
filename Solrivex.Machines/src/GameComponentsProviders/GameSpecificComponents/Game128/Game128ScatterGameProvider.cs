/*
 * Extends the scatter game provider so that each bonus update rewrites the current spin response's
 * special symbol groups and starts the main character's recovery. Groups the character controller
 * reports for the response are removed and the bonus result's groups are appended. Then the
 * controller's character and perk recovery actions are started as one sequence before the base
 * handler runs. The state machine, controller and game node come from the service container at
 * construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Pulse;
using Pulse.Actions;
using ReelEngine;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using reelengine.pcl;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game128 
{
    internal class Game128ScatterGameProvider : ScatterGameProvider
    {
        private Game128MainCharController _mainCharController;
        protected readonly GameStateMachine<ReelEngine.NetAPI.ISpinResponse> _gameStateMachine;
        private ActionActivator _activator;
        private Node _gameNode;

        public Game128ScatterGameProvider(ServiceContainer container,
            List<string> gameTypes = null,
            List<string> externalScenesIds = null,
            List<string> freeSpinTypes = null,
            string scatterContentManagerId = "slot",
            bool hideSlot = true,
            bool hideHud = true,
            Dictionary<string, string> gameTypeToBonusId = null) : base(container, gameTypes, externalScenesIds,
            freeSpinTypes, scatterContentManagerId, hideSlot, hideHud, gameTypeToBonusId)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _mainCharController = container.GetService<Game128MainCharController>();
            _gameNode = container.GetService<ISlotGame>().GameNode;
        }

        private void UpdateSpecGroups()
        {
            // Creating the list here gives the Add calls below a target when the response carried
            // no groups.
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null)
                _gameStateMachine.CurrentResponse.SpecialSymbolGroups = new List<ReelEngine.NetAPI.SpecialSymbolGroup>();
            
            // Both queries are copied with ToList, so the removals below work on fixed snapshots.
            var specGroups = _mainCharController.GetSpecGroups(_gameStateMachine.CurrentResponse).ToList();
            var percGroups = _mainCharController.GetPercGroups(_gameStateMachine.CurrentResponse).ToList();
            var allUsedGroups = new List<ReelEngine.NetAPI.SpecialSymbolGroup>();
            allUsedGroups.AddRange(percGroups);
            allUsedGroups.AddRange(specGroups);
            
            if (allUsedGroups.Any())
            {
                foreach (var specGroup in allUsedGroups)
                {
                    // Each Remove call drops at most one matching entry, and groups not found in
                    // the list are skipped.
                    _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Remove(specGroup);
                }
            }
            // These are appended after the removals, so the response ends with its remaining
            // groups followed by those from the bonus result.
            var specGroupsFromBonus = BonusGame.BonusResponse.result.SpecGroups;
            foreach (var specGroup in specGroupsFromBonus)
            {
                _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Add(specGroup);
            }
        }

        protected override Task OnBonusUpdated()
        {
            UpdateSpecGroups();
            // A new activator is built on each update and replaces the one held before.
            _activator = new ActionActivator(_gameNode.Game);
            var actions = new List<AbstractAction>();
            actions.Add(_mainCharController.CharRecoveryAction());
            actions.Add(_mainCharController.PerkRecoveryAction());
            // Character recovery is listed before perk recovery inside the single sequence.
            _activator.Action = new SequenceAction(actions);
            _activator.Start();
            // Start is not awaited, so the base handler's task is returned while the actions run.
            return base.OnBonusUpdated();
        }
    }
}
