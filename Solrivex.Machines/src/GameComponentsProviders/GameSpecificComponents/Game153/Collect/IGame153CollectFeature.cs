/*
 * Game 153 collect feature. It switches the progress panel by collect type, with a recovery flag.
 * It builds collect actions from quest collections, plays the collect animation, and moves
 * replaced coins or free spins.
 */
using System.Collections.Generic;
using Pulse.Actions;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.Quest;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game153.Api;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game153.Collect
{
    public interface IGame153CollectFeature
    {
        /// <summary>
        /// The collect type is the nested enum Game153CollectType on the Game153CollectFeature
        /// class, not a standalone type.
        /// </summary>
        AbstractAction ChangeProgressPanelState(Game153CollectFeature.Game153CollectType collectType, bool recovery);
        AbstractAction CollectProgress(IEnumerable<QuestCollection> collections);
        AbstractAction CollectAnim();
        AbstractAction CollectIconAnimation(IEnumerable<QuestCollection> collections);
        AbstractAction CollectCoins(Game153ReplaceSymbol replaceSymbols);
        AbstractAction CollectCoinsFromHolderToHud(Game153ReplaceSymbol replaceSymbols);
        AbstractAction CollectFreeSpins(Game153ReplaceSymbol replaceSymbols);
    }
}
