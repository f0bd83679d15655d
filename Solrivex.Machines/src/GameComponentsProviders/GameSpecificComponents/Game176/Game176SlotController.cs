/*
 * Hooks the quest map into the slot's game state machine. Entering Init loads the map, then
 * restores quest progress from a "QuestInfoGroup" special symbol group in the current response.
 * Entering the end of free spins or the end of a bonus runs the state's existing enter action with
 * a map update after it. Game176QuestInfo carries the prize and step that recovery receives.
 */
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.CollapseMeter;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.QuestMap;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.StateMachine.FeatureStates;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176
{
    /// <summary>
    /// Mutable pair of prize and step handed to RecoverProgress.
    /// </summary>
    public class Game176QuestInfo
    {
        public int Prize;
        public int Step;
        
        public Game176QuestInfo(int prize, int step)
        {
            Prize = prize;
            Step = step;
        }
    }

    internal class Game176SlotController : ExtendedSlotGameComponentProvider
    {
        private readonly Game176CollapseMeterController _collapseMeterController;
        private readonly Game176QuestMapController _questMapController;
        private readonly Game176StateMachineFeatureStatesProviderController _featureStatesProviderController;

        public Game176SlotController(ServiceContainer container) : base(container)
        {
            _collapseMeterController = container.GetService<Game176CollapseMeterController>();
            _questMapController = container.GetService<Game176QuestMapController>();
            _featureStatesProviderController = container.GetService<Game176StateMachineFeatureStatesProviderController>();
            
            // Each controller instance adds another Init handler and wraps both EnterActions
            // again, so a second instance would make every hook run twice.
            InitSubscriptions();
        }

        private void InitSubscriptions()
        {
            GameStateMachine.Init.Entered += () =>
            {
                // The map is loaded before progress is recovered, within the same handler.
                _questMapController.LoadMap();
                _questMapController.RecoverProgress(GetQuestRecoveryStep());
            };
            
            // Wrapping instead of assigning keeps the state's existing EnterAction and adds
            // UpdateAfterPrizeUsed after it in a sequence.
            GameStateMachine.EndFreeSpins.EnterAction = new SequenceAction(GameStateMachine.EndFreeSpins.EnterAction, new FuncIntervalAction(_questMapController.UpdateAfterPrizeUsed));
            GameStateMachine.EndBonus.EnterAction = new SequenceAction(GameStateMachine.EndBonus.EnterAction, new FuncIntervalAction(_questMapController.UpdateAfterPrizeUsed));
        }

        private Game176QuestInfo GetQuestRecoveryStep()
        {
            // Only the first group of type "QuestInfoGroup" is used; its FirstPosition becomes the
            // prize and its CollectCount the step, so FirstPosition 4 and CollectCount 2 give
            // Prize 4, Step 2.
            if (GameStateMachine.CurrentResponse.SpecialSymbolGroups != null && GameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "QuestInfoGroup"))
            {
                var questGroup = GameStateMachine.CurrentResponse.SpecialSymbolGroups.First(g => g.Type == "QuestInfoGroup");
                return new Game176QuestInfo(questGroup.FirstPosition, questGroup.CollectCount.Value);
            }
            else
            {
                // A null group list, or a list with no matching group, recovers from prize 0, step
                // 0.
                return new Game176QuestInfo(0, 0);
            }
            
        }
    }
}
