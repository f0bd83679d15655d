/*
 * Loads the collapse game's configuration from two JSON files provided by the config content
 * manager. default_config.json is parsed as the base. When game_config.json can be opened, its
 * values are merged over the base in place. The merged tree and the current display mode height
 * together build the CollapsingGameConfig returned by GameConfig. The raw merged tree stays
 * available to subclasses through DefaultRawConfig.
 */
using System.Collections.Generic;
using Pulse;
using Pulse.Json;
using Pulse.Content;
using Solrivex.Machines.Slots.Config;
using ReelEngine.GameConfig;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.CollapseGameComponentProviders
{
    /// <summary>
    /// Works same as <see cref="ReelEngine.DefaultGame.GameComponentsProviders.GameConfigProvider"/>, but with pur<see cref="CollapsingGameConfig"/>
    /// </summary>
    internal class CollapsingGameConfigProvider : GameComponentProvider, IGameConfigProvider
    {
        private readonly CollapsingGameConfig _gameConfig;

        /// <summary>
        /// Holds the merged raw JSON object rather than the typed config, so derived providers can
        /// read extra sections from it after the base constructor has run.
        /// </summary>
        protected object DefaultRawConfig { get; }

        public CollapsingGameConfigProvider(ServiceContainer c, ISlotContentManagerProvider contentManagerProvider) : base(c)
        {
            var configContentManager = contentManagerProvider.GetConfigContentManager();

            // Only the game stream is null-checked below, so a missing game_config.json just skips
            // the merge and leaves the defaults as they are.
            var defaultConfigStream = configContentManager.OpenStream("default_config.json");
            var gameConfigStream = configContentManager.OpenStream("game_config.json");

            var defaultConfigReader = new JsonReader();
            var defaultConfig = defaultConfigReader.Read(defaultConfigStream);

            var gameConfigReader = new JsonReader();
            if(gameConfigStream != null)
            {
                var gameConfig = gameConfigReader.Read(gameConfigStream);
                // Values from game_config.json overwrite the defaults. The result lives in
                // defaultConfig, which is the object used for the rest of the constructor. Both
                // roots are expected to be JSON objects.
                MergeConfigs(gameConfig as Dictionary<string, object>, defaultConfig as Dictionary<string, object>);
            }

            var game = c.GetService<reelengine.pcl.ISlotGame>().Game;
            // The display mode height is read once, here, and passed to CollapsingGameConfig as
            // its mode selector.
            var gameModeSelector = game.Platform.GameView.CurrentDisplayMode.Height;

            _gameConfig = new CollapsingGameConfig(c, defaultConfig, gameModeSelector);
            DefaultRawConfig = defaultConfig;
        }

        public IGameConfig GameConfig
        {
            get { return _gameConfig; }
        }

        /// <summary>
        /// Performs a recursive in-place merge. When a key holds a Dictionary&lt;string, object&gt;
        /// on both sides, the two are merged key by key. Any other value from from replaces the one
        /// in to or is added to it; this includes lists, scalars, and an object replacing a
        /// non-object. Example: merging from {a:{x:1}, b:2} into {a:{x:0,y:5}, b:{c:1}} yields
        /// {a:{x:1,y:5}, b:2}.
        /// </summary>
        private static void MergeConfigs(Dictionary<string, object> from, Dictionary<string, object> to)
        {
            foreach (var key in from.Keys)
            {
                // Если одноименный элемент в from и to - словари с
                // ключами. мержим дальше
                if (to.ContainsKey(key) && (to[key] is Dictionary<string, object>) && (from[key] is Dictionary<string, object>))
                {
                    MergeConfigs(
                        from[key] as Dictionary<string, object>,
                        to[key] as Dictionary<string, object>
                    );
                }
                // В любом другом случае - просто заменяем объект значением из from
                else
                    to[key] = from[key];
            }
        }
    }
}
