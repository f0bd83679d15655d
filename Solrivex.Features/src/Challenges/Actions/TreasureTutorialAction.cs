/*
 * Handles "challenges.treasureTutorial", the next action that ChallengeActionBase always names, by
 * awaiting the treasure box's attempt to show its tutorial with the current flow context.
 */
using Solrivex.Common.Flows;
using Solrivex.Features.Challenges.TreasureBox;

namespace Solrivex.Features.Challenges.Actions
{
    /// <summary>
    /// Tries to display treasure tutorial
    /// </summary>
    [FlowAction("challenges.treasureTutorial")]
    public class TreasureTutorialAction : IFlowAction
    {
        private readonly ITreasureBox _treasureBox;

        public TreasureTutorialAction(ITreasureBox treasureBox)
        {
            _treasureBox = treasureBox;
        }

        public async System.Threading.Tasks.Task Execute(IExecutionEnvironment environment)
        {
            await _treasureBox.TryDisplayTreasureTutorial(environment.Context).ConfigureAwait(false);
        }
    }
}
