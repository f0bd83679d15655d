/*
 * Map feature whose step update first runs the interpolated progress update and then the base step
 * handling.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.MapComponent;
using Pulse;
using Pulse.Content;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game153
{
    public class Game153MapFeatureComponent: MapFeatureComponent
    {
        public Game153MapFeatureComponent(ServiceContainer container, IHierarchicContentManager mapContentManager) : base(container, mapContentManager)
        {
        }

        protected override void UpdateCurrentStep(int step)
        {
            // This must run before the base update.
            UpdateStepProgressWithInterpolation(step);
           base.UpdateCurrentStep(step);
        }
    }
}
