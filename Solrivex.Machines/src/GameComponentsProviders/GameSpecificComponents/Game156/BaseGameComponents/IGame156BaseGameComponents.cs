/*
 * Game 156 base-game quest progress. Collections are fed in asynchronously, and actions restore,
 * update and reset the progress.
 */
using System.Collections.Generic;
using Pulse.Actions;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.Quest;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game156.BaseGameComponents
{
    public interface IGame156BaseGameComponents
    {
        /// <summary>
        /// Returns void rather than an action, so the collection starts on its own instead of
        /// joining the caller's action sequence.
        /// </summary>
        void CollectBaseGameProgressAsync(IEnumerable<QuestCollection> collections);
        
        AbstractAction RecoveryProgress(QuestInfoGroup currentQuestInfo);
        
        AbstractAction UpdateProgress(QuestInfoGroup step, bool finished);
        
        AbstractAction ResetProgress();
    }
}
