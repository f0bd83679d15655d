/*
 * Binds the flow action id "words_end_promotion" to running WordsEndOperation through the generic
 * base.
 */
using Solrivex.Common.Flows;
using Solrivex.FeaturePlugins.Words.UI;

namespace Solrivex.FeaturePlugins.Words.Actions
{
    [FlowAction("words_end_promotion")]
    public class WordsEndAction : OperationAction<WordsEndOperation>
    {
    }
}
