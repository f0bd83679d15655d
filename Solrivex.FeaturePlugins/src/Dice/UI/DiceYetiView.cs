/*
 * View for the yeti on the dice main page, holding animation count settings and a helper that
 * moves its Modes state machine to a named state.
 */
namespace Solrivex.FeaturePlugins.Dice.UI
{
    using System.Collections.Generic;
    using System.Threading.Tasks;

    using Solrivex.Common.Util;
    using Solrivex.FeaturePlugins.Dice.BaseViews;

    using Pulse.Scene;

    public class DiceYetiView : DiceYetimainPageYetiViewBase
    {
        public readonly List<int> IdleAnimationsCounts = new List<int> {3, 3, 3, 4, 3};

        public readonly int OrdinaryIdleAnimationsCount = 2;

        public DiceYetiView(Node root)
            : base(root)
        {
        }

        public async Task RunModesAnimation(string modesAnimationName)
        {
            // When already in that state it returns without sending the event again, so repeated
            // calls do not restart the animation.
            if (this.Modes.StateIn(modesAnimationName))
            {
                return;
            }

            await this.Modes.SendEventAndWait(modesAnimationName);
        }
    }
}
