/*
 * Supplies a fixed map setup: 50 steps of 0.02, one step per page, a progress bar, a format and
 * active state for step elements, and the quest API from the service container. Every value is set
 * once in the constructor and exposed read-only, and RegisterMachineListener builds listeners on
 * demand.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game166
{
    using System.Collections.Generic;
    using Pulse;
    using ExtendedComponents.MapComponent;
    using ExtendedComponents.Quest;
    using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game166.Api;

    public class Game166MapConfiguration : IMapConfiguration
    {
        private readonly ServiceContainer _container;

        public Game166MapConfiguration(ServiceContainer container)
        {
            _container = container;
        
            // Resolved once here, so QuestInfoApiProvider returns this same instance for the
            // configuration's whole lifetime.
            QuestInfoApiProvider = container.GetService<IGame166Api>();
        
            MapStep = 0.02f;
            MapEndPos = 50.0f;
            // Fifty entries of 1, one per step, matching StepCount 50 and MapEndPos 50.0.
            MapStepsOnPages = new List<int>{1,1,1,1,1,1,1,1,1,1,
                                            1,1,1,1,1,1,1,1,1,1,
                                            1,1,1,1,1,1,1,1,1,1,
                                            1,1,1,1,1,1,1,1,1,1,
                                            1,1,1,1,1,1,1,1,1,1};
            StepCount = 50;
            MapButtonId = "maps_btn";
            HasProgressBar = true;
            // Composite format string: formatting it with step 3 gives "item_3".
            StepNameFormat = "item_{0}";
            StepActiveState = "anim";
        }

        public float MapStep { get; }
        public float MapEndPos { get; }
        public List<int> MapStepsOnPages { get; }
        public int StepCount { get; }
        public string MapButtonId { get; }
        public bool HasProgressBar { get; }
        public string StepNameFormat { get; }
        public string StepActiveState { get; }
        public IQuestInfoApi QuestInfoApiProvider { get; }
        public string MapHolder => string.Empty;

        /// <summary>
        /// Each call creates a new listener that shares the container held by this configuration.
        /// </summary>
        public MapMachineListener RegisterMachineListener(IMapFeatureComponent mapFeatureComponent)
        {
            return new MapMachineListener(_container, mapFeatureComponent);
        }
    }
}
