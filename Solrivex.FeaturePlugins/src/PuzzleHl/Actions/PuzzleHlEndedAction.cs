/*
 * Binds the end-popup flow key to a class with no members, so its behavior comes from
 * OperationAction.
 */
using Solrivex.Common.Flows;
using Solrivex.FeaturePlugins.PuzzleHl.Services;
using Solrivex.FeaturePlugins.PuzzleHl.UI;

namespace Solrivex.FeaturePlugins.PuzzleHl.Actions
{
    [FlowAction("puzzle_hl.end_popup")]
    public class PuzzleHlEndedAction : OperationAction<PuzzleHlEndedPopupOperation>
    {
    }
}
