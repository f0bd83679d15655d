/*
 * Holds a single position, fixed at construction.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.Quest
{
    public class QuestCollection
    {
        public int Position { get; }

        public QuestCollection(int position)
        {
            Position = position;
        }
    }
}
