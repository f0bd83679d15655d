/*
 * Game 147 top panel with two parts, a word panel and a dictionary. Each part has load, load-next
 * and open-letter actions that take the currently open positions. Letter locations come back as
 * scene nodes, and the win tier and collect progress can be loaded with a recovery flag.
 */
using System.Collections.Generic;
using Pulse.Actions;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game147.TopPanel
{
    public interface IGame147TopPanel
    {
        AbstractAction LoadPanel(string word, List<int?> indexOpenWords);

        AbstractAction LoadNextPanel(string nextWord);

        AbstractAction OpenLetter(string openLetter, List<int?> index, string text, List<int?> indexOpenWords);

        AbstractAction ChangePanelState(string fsName);

        AbstractAction LoadDictionary(string dictionary, List<int?> openPos);

        AbstractAction LoadNextDictionary(string dictionary);

        AbstractAction OpenLetterInDictionary(string dictionary, int index, List<int?> openPos);

        /// <summary>
        /// Receives the win tier together with required and remaining collect counts as ints and
        /// the collected amount as a double. The recovery flag separates restoring saved progress
        /// from live play.
        /// </summary>
        AbstractAction LoadCurrentPresentAndProgress(
            Game147CurrentWinType winType,
            int requiredCollectCount,
            int remainingCollectCount,
            double collectCount,
            bool recovery);

        /// <summary>
        /// Returns the node for a letter in the dictionary, while GetTopPanelLetterLocation works
        /// by a nullable index, so a caller can pass no index.
        /// </summary>
        Node GetDictionaryLetterLocation(char letter);

        Node GetTopPanelLetterLocation(int? index);

        AbstractAction CollectWordCompleted();
    }
}
