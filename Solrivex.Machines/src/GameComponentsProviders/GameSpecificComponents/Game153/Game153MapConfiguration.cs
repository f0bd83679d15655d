/*
 * Supplies fixed layout values for a 30-step quest map and gives the map feature the game's quest
 * API from the service container. IGame153Api must be registered before construction, because it
 * is read once in the constructor. The container is kept so each RegisterMachineListener call can
 * build a new listener bound to the given map component.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.MapComponent;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.Quest;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game153.Api;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game153
{
    public class Game153MapConfiguration : IMapConfiguration
    {
        private readonly ServiceContainer _container;
        public float MapStep { get; }
        public float MapEndPos { get; }
        public List<int> MapStepsOnPages { get; }
        public int StepCount { get; }
        public string MapButtonId { get; }
        public bool HasProgressBar { get; }
        public string StepNameFormat { get; }
        public string StepActiveState { get; }
        public IQuestInfoApi QuestInfoApiProvider { get; }
        /// <summary>
        /// Every read returns an empty string.
        /// </summary>
        public string MapHolder =>  string.Empty;

        public Game153MapConfiguration(ServiceContainer container)
        {
            _container = container;
            QuestInfoApiProvider = container.GetService<IGame153Api>();
            // This is roughly one thirtieth, so 30 steps of 0.03333 add up to about 0.9999.
            MapStep = 0.03333f;
            MapEndPos = 30f;
            // There are thirty entries of 1, one for each of the 30 steps.
            MapStepsOnPages = new List<int>
            {
                1, 1, 1, 1, 1,
                1, 1, 1, 1, 1,
                1, 1, 1, 1, 1,
                1, 1, 1, 1, 1,
                1, 1, 1, 1, 1,
                1, 1, 1, 1, 1
            };
            StepCount = 30;
            MapButtonId = "button_map";
            HasProgressBar = true;
            // Formatted with the step index, so index 5 gives "item_5".
            StepNameFormat = "item_{0}";
            StepActiveState = "anim";
        }

        public MapMachineListener RegisterMachineListener(IMapFeatureComponent mapFeatureComponent)
        {
            return new MapMachineListener(_container, mapFeatureComponent);
        }
    }
}
