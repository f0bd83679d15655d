/*
 * A map feature component whose step updates start an interpolated progress update for the new
 * step before the base step handling runs.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game166
{
    using Pulse;
    using Pulse.Content;
    using ExtendedComponents.MapComponent;
    
    public class Game166MapFeatureComponent : MapFeatureComponent
    {
        public Game166MapFeatureComponent(ServiceContainer container, IHierarchicContentManager mapContentManager) : 
            base(container, mapContentManager)
        {}

        protected override void UpdateCurrentStep(int step)
        {
            UpdateStepProgressWithInterpolation(step);
            base.UpdateCurrentStep(step);
        }
    }
}
