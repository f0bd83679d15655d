using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.Quest;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game190
{
    /// <summary>
    /// The slot API of this game: the quest progress of the current spin.
    /// </summary>
    public interface IGame190SlotAPI : ISlotApiProvider, IQuestInfoApi
    {
    }
}
