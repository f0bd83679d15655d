/*
 * Game166 quest progress panel: step prizes, recovery and updates from a QuestInfoGroup, and a
 * switch to a named free-spins panel, each returned as an action.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.Quest;
using Pulse.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game166.Progress
{
	public interface IGame166ProgressComponent
	{
		AbstractAction SwitchToFreeSpinsPanel(string freeSpinsName);

		AbstractAction SetStepPrize(int currentStep);
		AbstractAction RecoveryProgress(QuestInfoGroup currentQuestInfo);
		AbstractAction WinCurrentPrize();
		AbstractAction UpdateProgress(QuestInfoGroup currentQuestInfo, bool isQuestCompleted);
	}
}
