/*
 * Plugs the Valdaria feature into the tile scroll. It supplies the icon factory, builds a
 * ValdariaIcon view for Valdaria tiles, and tells the scroll when to rebuild. It subscribes to the
 * manager's EndValdaria and StateUpdated events in the constructor and unsubscribes in Dispose.
 * UpdateNeeded is raised with null whenever the feature ends or the manager's State flips between
 * null and non-null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.Valdaria.Services;
using Solrivex.Features.Common.GameIconsScroll;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Valdaria.UI
{
    public class ValdariaPlugin : ITileScrollPlugin,IDisposable
    {
        private readonly IValdariaManager _valdariaManager;
        private readonly IClientProperties _clientProperties;        
        private readonly IViewFactory _viewFactory;

        public event Action<TileScrollPluginUpdateParameters> UpdateNeeded=(TileScrollPluginUpdateParameters a)=> { };

        public ValdariaPlugin(IValdariaManager valdariaManager,
                                IClientProperties clientProperties,
                                IViewFactory viewFactory)
        {
            _valdariaManager = valdariaManager;
            _clientProperties = clientProperties;            
            _viewFactory = viewFactory;
            _valdariaManager.EndValdaria += OnUpdated;
            _valdariaManager.StateUpdated += StateUpdated;
        }

        /// <summary>
        /// Holds whether State was null at the last check. It starts true, so the first non-null
        /// state triggers an update.
        /// </summary>
        private bool _featureWasNull = true;

        private void StateUpdated()
        {            
            // hasState is true when State is null. An update is raised only when this differs from
            // the stored value, so repeated updates with the same nullness are ignored.
            var hasState = _valdariaManager.State == null;
            if (_featureWasNull != hasState)
            {                
                UpdateNeeded(null);
                _featureWasNull = hasState;
            }
        }

        private void OnUpdated()
        {
            UpdateNeeded(null);
        }

        public void Dispose()
        {
            _valdariaManager.EndValdaria -= OnUpdated;
            _valdariaManager.StateUpdated -= StateUpdated;
        }

        public ITileIconFactory CreateIconFactory()
        {
            return new ValdariaIconFactory(_valdariaManager, _clientProperties);
        }

        public bool UpdateIfCan(TileModel model, List<BaseNode> currentViews)
        {
            var anyValdariaIcon = currentViews.FirstOrDefault(v => v is ValdariaIcon);
            var icon = model.Pages.SelectMany(p => p.Icons).OfType<TileIconValdaria>().FirstOrDefault();
            // Reports whether the current views can stay as they are: true when a ValdariaIcon
            // view exists and the model has a TileIconValdaria, or when neither does. False when
            // only one side has it.
            return (anyValdariaIcon == null) == (icon == null);
        }

        public Node CreateViewForIcon(TileIconBase tileIcon, TilePage page)
        {
            if (tileIcon is TileIconValdaria)
            {                
                return _viewFactory.CreateView<ValdariaIcon>(null);
            }

            return null;
        }
    }
}
