using System.Collections.Generic;
using Solrivex.Machines.Slots.Config;
using Pulse;
using Pulse.Json;
using reelengine.pcl;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    /// <summary>
    /// Builds the game configuration from "default_config.json", with "game_config.json" overriding
    /// it key by key when present.
    /// </summary>
    public class GameConfigProvider : GameComponentProvider, IGameConfigProvider
    {
        public GameConfigProvider(ServiceContainer c, ISlotContentManagerProvider contentManagerProvider) : base(c)
        {
            var container = c;
            var contentManager = contentManagerProvider.GetConfigContentManager();
            var defaultConfigStream = contentManager.OpenStream("default_config.json");
            var gameConfigStream = contentManager.OpenStream("game_config.json");

            var jsonReader = new JsonReader();
            var defaultRawConfig = jsonReader.Read(defaultConfigStream);

            // A new reader is used for the second stream rather than reusing the first.
            jsonReader = new JsonReader();
            if (gameConfigStream != null)
            {
                var overrideRawConfig = jsonReader.Read(gameConfigStream);
                // Merging happens only when both files parse to JSON objects; otherwise the
                // defaults are used unchanged and the override is ignored.
                if (overrideRawConfig is Dictionary<string, object> overrideRawConfigDictionary &&
                    defaultRawConfig is Dictionary<string, object> defaultRawConfigDictionary)
                {
                    // Override values are written into the default dictionary, so defaultRawConfig
                    // becomes the merged result passed to GameConfig.
                    MergeConfigs(overrideRawConfigDictionary, defaultRawConfigDictionary);
                    if (overrideRawConfigDictionary.ContainsKey("namedSpinConfigs"))
                    {
                        // Each named spin config is then filled in from the merged defaults, so a
                        // named config states only what differs from the base.
                        MergeNamedConfigs(overrideRawConfigDictionary["namedSpinConfigs"] as Dictionary<string, object>,
                            defaultRawConfigDictionary);
                    }
                }
            }

            var platformHeight = container.GetService<ISlotGame>().Game.Platform.GameView.CurrentDisplayMode.Height;
            GameConfig = new Config.GameConfig(container, defaultRawConfig, platformHeight);

            DefaultRawConfig = defaultRawConfig;
        }

        protected object DefaultRawConfig { get; }

        public IGameConfig GameConfig { get; private set; }

        /// <summary>
        /// Non-dictionary entries under "namedSpinConfigs" are skipped.
        /// </summary>
        private static void MergeNamedConfigs(Dictionary<string, object> from, Dictionary<string, object> to)
        {
            foreach (var namedConfigName in from.Keys)
            {
                if (!(from[namedConfigName] is Dictionary<string, object> namedConfigDictioanry))
                {
                    continue;
                }
                MergeNamedConfigsReversed(namedConfigDictioanry, to);
            }
        }

        /// <summary>
        /// Copies missing scalar values from defaultConfig into freeSpins, recursing where both
        /// hold objects. Existing values in freeSpins always win. A default object that is absent
        /// from freeSpins is not copied.
        /// </summary>
        private static void MergeNamedConfigsReversed(Dictionary<string, object> freeSpins, Dictionary<string, object> defaultConfig)
        {
            foreach (var s in defaultConfig.Keys)
            {
                if (freeSpins.ContainsKey(s) && defaultConfig[s] is Dictionary<string, object> &&
                    freeSpins[s] is Dictionary<string, object>)
                {
                    MergeNamedConfigsReversed(freeSpins[s] as Dictionary<string, object>,
                        defaultConfig[s] as Dictionary<string, object>);
                    continue;
                }

                if (!freeSpins.ContainsKey(s) && !(defaultConfig[s] is Dictionary<string, object>))
                    freeSpins[s] = defaultConfig[s];
            }
        }

        /// <summary>
        /// Deep merge: nested objects present on both sides are merged recursively; any other value
        /// from "from", arrays included, replaces the value in "to".
        /// </summary>
        private static void MergeConfigs(Dictionary<string, object> from, Dictionary<string, object> to)
        {
            foreach (var key in from.Keys)
            {
                if (to.ContainsKey(key) && to[key] is Dictionary<string, object> &&
                    from[key] is Dictionary<string, object>)
                {
                    MergeConfigs(from[key] as Dictionary<string, object>, to[key] as Dictionary<string, object>);
                    continue;
                }

                to[key] = from[key];
            }
        }
    }
}
