/*
 * Combines tile scroll plugins, resolved from an Autofac lifetime scope, into one content source.
 * Each plugin supplies an icon factory for building the tile model. The first plugin that returns
 * a view creates the node for an icon. The config's plugin order decides both the factory order
 * and which plugin wins view creation. Each plugin's update request is relayed through this
 * class's own event until Dispose unsubscribes from the plugins and disposes those that implement
 * IDisposable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autofac;
using Solrivex.Common.Util;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.FeaturePlugins.HotReels.UI;
using Solrivex.Lobby.Lobby.GameIconsScroll;
using Pulse.Scene;

namespace Solrivex.Lobby.Lobby.Carousel
{
    public class PluginScrollContent : ITileScrollContent, IDisposable
	{
		/// <summary>
		/// Starts with a no-op handler so raising the event works with no outside subscribers.
		/// </summary>
		public event Action<TileScrollPluginUpdateParameters> UpdateNeeded = _ => { };

		private readonly ITileModelBuilder _tileModelBuilder;
		private readonly List<ITileScrollPlugin> _plugins;

		/// <summary>
		/// Resolves one plugin of each type the config lists, in that order, and forwards their
		/// update requests. In the high roller room the Hot Reels plugin is told so.
		/// </summary>
		public PluginScrollContent(ITileModelBuilder tileModelBuilder, TileScrollPluginConfig config, ILifetimeScope lifetimeScope, bool fromHighRoller = false)
		{
			_tileModelBuilder = tileModelBuilder;
			// A type the scope cannot resolve makes Autofac throw. A resolved object that is not
			// an ITileScrollPlugin fails the cast.
			_plugins = config.PluginTypes.Select(type => (ITileScrollPlugin)lifetimeScope.Resolve(type)).ToList();
			_plugins.DoForEach(SubscribeToPlugin);
			// Runs after resolution because it searches the resolved list.
			FillIsHighrollerRoom(fromHighRoller);
		}

		private void OnUpdateNeeded(TileScrollPluginUpdateParameters parameters)
		{
			UpdateNeeded?.Invoke(parameters);
		}

        public TileModel CreateTileModel(bool isFavoriteGames)
        {
            // Each call asks every plugin for a fresh factory, in config order.
            return _tileModelBuilder.CreateTileModel(InitFactories(), isFavoriteGames);
        }

		private List<ITileIconFactory> InitFactories() =>
            (from plugin in _plugins select plugin.CreateIconFactory()).ToList();

		/// <summary>
		/// Returns false without asking any plugin when the models differ. All stops at the first
		/// plugin that returns false, so later plugins are not asked.
		/// </summary>
		public bool UpdateIfCan(TileModel newModel, List<BaseNode> currentViews, TileModel currentModel) =>
            newModel.Equals(currentModel) && 
            _plugins.All(plugin => plugin.UpdateIfCan(newModel, currentViews));

		public Node CreateViewForIcon(TileIconBase icon, TilePage page)
		{
			foreach (ITileScrollPlugin plugin in _plugins)
			{
				// The first non-null node wins. When no plugin returns one, the result is null.
				Node node = plugin.CreateViewForIcon(icon, page);
				if (node != null)
				{
					return node;
				}
			}

			return null;
		}

        private void SubscribeToPlugin(ITileScrollPlugin plugin) =>
            plugin.UpdateNeeded += OnUpdateNeeded;

        private void FillIsHighrollerRoom(bool fromHighRoller)
        {
            // Only the first Hot Reels plugin in the list gets the flag.
            var hotReels = _plugins.FirstOrDefault(p => p is HotReelsPlugin) as HotReelsPlugin;
            if (hotReels == null)
            {
                return;
            }

            hotReels.IsHighRollerRoom = fromHighRoller;
        }

		public void Dispose()
		{
			// Unsubscribing first means updates raised while a plugin disposes are not forwarded.
			_plugins.DoForEach(plugin => plugin.UpdateNeeded -= OnUpdateNeeded);
			// Only plugins that implement IDisposable are disposed. All others are simply
			// released.
			_plugins.OfType<IDisposable>().DoForEach(plugin=>plugin.Dispose());
		}
	}
}
