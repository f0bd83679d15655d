/*
 * Runs the inherited strategy chain only when the animation holds non-empty win-line actions.
 * Otherwise the input is returned unchanged and none of the strategies see it.
 */
using Pulse.Actions;
namespace Solrivex.Machines.Slots.GameComponentsProviders.AnimationStrategies.StrategiesImplimentation
{
    public class ComplexWinLineAnimaitionWithCheckStategy : ComplexLineAnimAnimationStrategy
    {
        public override AbstractAction ApplyStrategy(AbstractAction animation)
        {
            if (animation.ContainWinLines())
            {
                foreach (var strategy in _strategies)
                {
                    animation = strategy.ApplyStrategy(animation);
                }
                return animation;
            }
            return animation;
        }
    }
}
