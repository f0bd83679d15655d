/*
 * Carries one quest snapshot: its type, step type, the count of items to collect, the count
 * already collected and the step number, all set once in the constructor.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.Quest
{
    public class QuestInfoGroup
    {
        public string Type { get; }
        public int QuestStepType { get; }
        public int ItemsToCollect { get; }
        public int ItemsToAlreadyCollected { get; }
        public int StepNumber { get; }

        public QuestInfoGroup(string type, int questStepType, int itemsToCollect,
            int itemsToAlreadyCollected, int stepNumber)
        {
            Type = type;
            QuestStepType = questStepType;
            ItemsToCollect = itemsToCollect;
            ItemsToAlreadyCollected = itemsToAlreadyCollected;
            StepNumber = stepNumber;
        }
    }
}
