/*
 * Game 153 progress panel. It switches to a named free-spins panel, sets the prize for a step,
 * restores progress from quest info, wins the current prize, and updates progress with a
 * completion flag.
 */
using Pulse.Actions;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.Quest;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game153.Progress
{
    public interface IGame153ProgressComponent
    {
        AbstractAction SwitchToFreeSpinsPanel(string freeSpinsName);
        AbstractAction SetStepPrize(int currentStep);

        AbstractAction RecoveryProgress(QuestInfoGroup currentQuestInfo);

        AbstractAction WinCurrentPrize();
        
        AbstractAction UpdateProgress(QuestInfoGroup currentQuestInfo, bool isQuestCompleted);
    }
}
