using System.Collections.Generic;
using Pulse;
using Pulse.Json;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.CollapseGameComponentProviders
{
    /// <summary>
    /// Works as <see cref="CollapsingGameConfigProvider"/>, and also reads
    /// a <see cref="BaseSlotFeatureConfig"/> from the merged raw config.
    /// If the config contains the feature section:
    /// <code>
    /// {
    ///     "slotFeatureConfiguration" : {
    ///         ... some something
    ///     }
    /// }
    /// </code>
    /// it is deserialized and registered as a service.
    /// </summary>
    /// <typeparam name="T">Some T for any BaseSlotFeatureConfig that must be checked</typeparam>
    internal class CollapsingGameConfigWithExtensionProvider<T> : CollapsingGameConfigProvider where T : BaseSlotFeatureConfig
    {
        /// <summary>
        /// Set only when the merged config has the feature section; otherwise it stays null and no
        /// service is registered.
        /// </summary>
        public T SlotFeatureConfig { get; }

        public CollapsingGameConfigWithExtensionProvider(ServiceContainer c,
            ReelEngine.DefaultGame.GameComponentsProviders.ISlotContentManagerProvider contentManagerProvider) : base(c, contentManagerProvider)
        {
            // The lookup uses the merged config, so a game-specific section overrides the default
            // one.
            if (DefaultRawConfig is Dictionary<string, object> rawDic && rawDic.ContainsKey("slotFeatureConfiguration"))
            {
                var raw = rawDic["slotFeatureConfiguration"];
                var slotFeatureConfigObject = JsonDeserializer.Deserialize<T>(raw);
                SlotFeatureConfig = slotFeatureConfigObject;
                // The factory returns the already deserialized instance instead of deserializing
                // again.
                c.AddService<T>(s => SlotFeatureConfig);
            }
        }
    }
}
