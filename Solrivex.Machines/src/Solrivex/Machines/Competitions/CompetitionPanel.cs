/*
 * Wraps the shared challenges view for a scene node, checks through Game.Marshal whether the
 * "solrivex_challenge_empty" state is active, and raises Updated after each base Update so
 * listeners see the refreshed view.
 */
using Solrivex.Common.Util;
using Solrivex.Features.Competitions.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Machines.Competitions
{
    public class CompetitionPanel : collaborationChallengesViewBase
    {
        public CompetitionPanel(Node root) : base(root)
        {
        }

        public bool IsSolrivexChallengeStatesEmpty()
        {
            // Update states may be called after destruction of the node. Wait for deferrals to exit.
            bool res = false;
            // The result is read right after Marshal returns, so it keeps its false default unless
            // the lambda has already assigned it by then.
            Game.Marshal(
                () => { res = SolrivexChallengeStates.AnyActiveState("solrivex_challenge_empty"); });
            return res;
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);
            Updated();
        }

        /// <summary>
        /// Starts as an empty delegate so Update can invoke it without a null check.
        /// </summary>
        public event System.Action Updated = () => { };
    }
}
