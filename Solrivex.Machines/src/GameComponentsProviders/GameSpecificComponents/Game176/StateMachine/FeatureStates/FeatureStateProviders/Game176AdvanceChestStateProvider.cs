/*
 * Builds the action that plays the advance chest once all collapse rounds are done. It reads the
 * next quest info from the current spin response's special symbol groups. It finds the activation
 * group from the previous round, then sequences the advance wild's fly, its removal, and the quest
 * map activation.
 */
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.QuestMap;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.StateMachine.FeatureStates.FeatureStateProviders.Interfaces;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Wilds;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Wilds.Panel.SpecialWilds;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.StateMachine.FeatureStates.FeatureStateProviders
{
	public class Game176AdvanceChestStateProvider : IGame176AdvanceChestStateProvider
	{
		#region Fields

		private readonly IGame176AdvanceWild _advanceWild;
		private readonly Game176QuestMapController _questMapController;
		private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
		private readonly IGame176WildFlyActionProvider _wildFlyActionProvider;

		#endregion Fields

		#region Constructor

		public Game176AdvanceChestStateProvider(ServiceContainer serviceContainer)
		{
			_advanceWild = serviceContainer.GetService<IGame176AdvanceWild>();
			_wildFlyActionProvider = serviceContainer.GetService<IGame176WildFlyActionProvider>();
			_questMapController = serviceContainer.GetService<Game176QuestMapController>();
			_gameStateMachine = serviceContainer.GetService<IGameStateMachineProvider>().GameStateMachine;
		}

		#endregion Constructor

		#region Public Methods

		/// <summary>
		/// Returns null when there is no current response or no "NextQuestInfoGroup" group.
		/// Otherwise it builds the info from the group's first position and CollectCount, and
		/// .Value throws if CollectCount is null.
		/// </summary>
		private Game176QuestInfo GetNextQuestInfo()
		{
			var response = _gameStateMachine.CurrentResponse;
			var groupToUse = response?.SpecialSymbolGroups.FirstOrDefault(group => group.Type == "NextQuestInfoGroup");
			return groupToUse == null
				? null
				: new Game176QuestInfo(groupToUse.FirstPosition, groupToUse.CollectCount.Value);
		}

		public AbstractAction OnFeature(InternalCollapsingSpecGroup collapsingSpecGroup)
		{
			// Acts only once the collapsing counter equals the number of groups. Before that it
			// returns a zero-length empty action, so callers can sequence the result
			// unconditionally.
			if (collapsingSpecGroup.CollapsingCounter != collapsingSpecGroup.Groups.Count)
			{
				return new EmptyIntervalAction(0);
			}
			var specGroup = Game176CollapseRoundHelper.GetSpecGroupFromPreviousRound(collapsingSpecGroup, "AdvanceChestActivated");
			var nextQuestInfo = GetNextQuestInfo();
			if (specGroup == null || nextQuestInfo == null)
			{
				return new EmptyIntervalAction(0);
			}
			// A step of 0 becomes 30 before the map is activated, and any other step passes
			// through unchanged.
			if (nextQuestInfo.Step == 0)
			{
				nextQuestInfo.Step = 30;
			}
			// Destroy is passed as a delegate rather than called, so it does not run while the
			// sequence is built. The wild flies first and the quest map activates last.
			return new SequenceAction(
				_wildFlyActionProvider.ActivateAdvanceWild(),
				new LazyAction(_advanceWild.Destroy),
				_questMapController.Activate(nextQuestInfo)
				);
		}

		#endregion Public Methods
	}
}
