/*
 * Connects the free-spins level-up feature to the tile scroll. It supplies the icon factory,
 * builds banner views for icons, decides whether current views can be kept, and requests a forced
 * reload whenever the manager's state changes. The constructor subscribes to StateChanged and
 * Dispose unsubscribes, so the manager keeps the handler until the plugin is disposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.FeaturePlugins.FreeSpinsLevelUp.Services;
using JetBrains.Annotations;
using MetroLog;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.FreeSpinsLevelUp.UI.Banner
{
    // ReSharper disable once ClassNeverInstantiated.Global
    public class FreeSpinsLevelUpPlugin : ITileScrollPlugin, IDisposable
    {
        private readonly IFreeSpinsLevelUpManager _featureManager;
        private readonly IClientProperties _clientProperties;
        private readonly IFreeSpinsLevelUpResourceLoader _freeSpinsLevelUpResourceLoader;

        /// <summary>
        /// Starts with an empty handler, so raising it with no subscribers does not throw a null
        /// reference.
        /// </summary>
        public event Action<TileScrollPluginUpdateParameters> UpdateNeeded = (a) => { }; 

        public FreeSpinsLevelUpPlugin(
            IFreeSpinsLevelUpManager featureManager,
            IClientProperties clientProperties,
            IFreeSpinsLevelUpResourceLoader freeSpinsLevelUpResourceLoader)
        {
            _featureManager = featureManager;
            _clientProperties = clientProperties;
            _freeSpinsLevelUpResourceLoader = freeSpinsLevelUpResourceLoader;

            _featureManager.StateChanged += OnStateChanged;
        }

        /// <summary>
        /// Each state change asks the scroll to force an update and to reload its icons.
        /// </summary>
        private void OnStateChanged()
        {
            var refreshParameters = new TileScrollPluginUpdateParameters
            {
                IsForce = true,
                ReloadIcons = true
            };

            UpdateNeeded(refreshParameters);
        }

        public ITileIconFactory CreateIconFactory()
        {
            return new FreeSpinsLevelUpIconFactory(_featureManager, _clientProperties);
        }

        /// <summary>
        /// Returns true only when the number of banner views equals the number of level-up icons in
        /// the model and each view's Page is the number of a model page holding such an icon. For
        /// example, views on pages 1 and 3 with icons on pages 1 and 3 pass, but a view on page 2
        /// fails.
        /// </summary>
        public bool UpdateIfCan(TileModel model, List<BaseNode> currentViews)
        {
            var iconViews = currentViews.OfType<FreeSpinsLevelUpIcon>().ToList();
            var icons = model.Pages.SelectMany(p => p.Icons).OfType<TileIconFreeSpinsLevelUp>().ToList();

            if (iconViews.Count != icons.Count)
            {
                return false;
            }

            var canBeUpdated = iconViews.All(cv => model.Pages.Any(p => p.Number == cv.Page && p.Icons.OfType<TileIconFreeSpinsLevelUp>().Any()));
            return canBeUpdated;
        }

        [NotNull]
        public Node CreateViewForIcon([NotNull] TileIconBase tileIcon, [NotNull] TilePage page)
        {
            // Other icon types get no view here.
            if (!(tileIcon is TileIconFreeSpinsLevelUp))
                return null;

            // The banner is chosen by the model's machine id. A missing model or a failed load
            // leaves the icon without a view, and only the failed load is logged.
            var feature = _featureManager.GetModel();
            if (feature == null)
            {
                return null;
            }

            var machineId = feature.MachineId;
            var view = _freeSpinsLevelUpResourceLoader.CreateBanner(machineId);
            if (view == null)
            {
                Log.Error($"CreateViewForIcon: {machineId} cannot be found or banner view cannot be created");
                return null;
            }

            // Stores the page number that CanBeUpdated and UpdateIfCan later compare.
            view.Page = page.Number;
            return view;
        }

        #region Implementation of IDisposable
        public void Dispose()
        {
            _featureManager.StateChanged -= OnStateChanged;
        }
        #endregion

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<FreeSpinsLevelUpPlugin>();
    }
}
