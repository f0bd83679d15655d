/*
 * Builds the game config for one module. It reads default_config.json and game_config.json from
 * the config content manager and overlays the game file onto the default tree. It then
 * deserializes the merged result and wraps the entry for moduleId in a GameModuleConfig.
 */
using Pulse;
using ReelEngine.GameConfig;
using Pulse.Json;
using System.Collections.Generic;
using Solrivex.Machines.Slots.Common;
using ReelEngine.DefaultGame.GameComponentsProviders;
using Solrivex.Machines.Slots.Config;
using ReelEngine.GameComponentsProviders;
using ConfigDto = Solrivex.Machines.Slots.Config.ConfigDto;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
	public class GameModuleConfigProvider : GameComponentProvider, IGameConfigProvider
	{
		public GameModuleConfigProvider(ServiceContainer c, ISlotContentManagerProvider contentManagerProvider, string moduleId)
			: base(c)
		{
			var manager = contentManagerProvider.GetConfigContentManager();
			var defaultJsonStream = manager.OpenStream("default_config.json");
			var gameJsonStream = manager.OpenStream("game_config.json");

			var defaultJsonReader = new JsonReader();
			var defaultJson = defaultJsonReader.Read(defaultJsonStream);

			var gameJsonReader = new JsonReader();

			// If there is no game file, the defaults are used unchanged.
			if (gameJsonStream != null)
			{
				var gameJson = gameJsonReader.Read(gameJsonStream);
				MergeConfigs(gameJson as Dictionary<string, object>, defaultJson as Dictionary<string, object>);
			}

			var configDto = JsonDeserializer.Deserialize<ConfigDto.Config>(defaultJson);

			GameConfig = new GameModuleConfig(c, configDto.moduleConfigs[moduleId], 1136);
		}

		public IGameConfig GameConfig { get; private set; }

		/// <summary>
		/// Recursively overlays from onto to, in place. Nested objects present in both are merged;
		/// any other value from from replaces or adds, and arrays are replaced whole. For example,
		/// {a:{x:2},b:3} onto {a:{x:1,y:1}} gives {a:{x:2,y:1},b:3}.
		/// </summary>
		private static void MergeConfigs(Dictionary<string, object> from, Dictionary<string, object> to)
		{
			var keys = from.Keys;
			foreach (var key in keys)
			{
				if (to.ContainsKey(key) && to[key] is Dictionary<string, object> && from[key] is Dictionary<string, object>)
				{
					MergeConfigs(from[key] as Dictionary<string, object>, to[key] as Dictionary<string, object>);
				}
				else
				{
					to[key] = from[key];
				}
			}
		}
	}
}
