/*
 * Pulls an optional feature section out of the base provider's raw configuration and deserializes
 * it into the feature type T. It exposes the result as SlotFeatureConfig and registers it in the
 * service container so other components can resolve T. BaseSlotFeatureConfig is the abstract root
 * that every T must derive from.
 */
#region using directives

using System.Collections.Generic;


using Pulse;

using ReelEngine;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameConfig;

#endregion

namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents
{
    using Pulse.Json;

    public abstract class BaseSlotFeatureConfig
    {
        protected BaseSlotFeatureConfig()
        {
        }
    }

    internal class ExtendedGameConfigProvider<T> : GameConfigProvider where T : BaseSlotFeatureConfig
    {
        #region Properties

        public T SlotFeatureConfig { get; }

        #endregion

        #region Constructors and Destructors

        public ExtendedGameConfigProvider(ServiceContainer c, ISlotContentManagerProvider contentManagerProvider)
            : base(c, contentManagerProvider)
        {

            // If the raw config is not a string-keyed dictionary or has no such entry,
            // SlotFeatureConfig stays null and no T service is added.
            if (DefaultRawConfig is Dictionary<string, object> configSource)
            {
                if (configSource.ContainsKey("slotFeatureConfiguration"))
                {
                    var fileFeatureConfig = configSource["slotFeatureConfiguration"];
                    var railConfig = JsonDeserializer.Deserialize<T>(fileFeatureConfig);
                    this.SlotFeatureConfig = railConfig;
                    c.AddService<T>(container => this.SlotFeatureConfig);
                }
            }

        }
        #endregion
    }
}
