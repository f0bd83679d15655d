/*
 * Connects the dice feature to the lobby tile scroll. It supplies the icon factory, creates
 * DiceIcon views for TileIconDice models, and decides whether existing views can be kept. It
 * listens to ProgressUpdate and asks for a rebuild only when the state switches between present
 * and absent; Dispose removes that listener.
 */
using System;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Features.Common;
using Solrivex.Features.Common.GameIconsScroll;
using Pulse.Scene;
using Solrivex.FeaturePlugins.Dice.Services;

namespace Solrivex.FeaturePlugins.Dice.Lobby.Banner
{
    // ReSharper disable once UnusedMember.Global, use from client
    public class DicePlugin : ITileScrollPlugin, IDisposable
    {
        private readonly IDiceManager _featureManager;
        private readonly IClientProperties _clientProperties;
        private readonly IViewFactory _viewFactory;
        /// <summary>
        /// Records whether State was null at the last check, starting from the state at
        /// construction.
        /// </summary>
        private bool _featureWasNull;

        public event Action<TileScrollPluginUpdateParameters> UpdateNeeded = delegate
        {
        };

        public DicePlugin(IDiceManager featureManager, IClientProperties clientProperties, IViewFactory viewFactory)
        {
            _featureManager = featureManager;
            _clientProperties = clientProperties;
            _viewFactory = viewFactory;
            _featureManager.ProgressUpdate += InfoUpdated;
            
            _featureWasNull = _featureManager.State == null;
        }

        private void InfoUpdated()
        {
            var currentFeatureState = _featureManager.State == null;
            if (_featureWasNull == currentFeatureState)
                return;
            
            // Reached only on a switch between null and a state, for example the first successful
            // refresh or the state being cleared.
            UpdateNeeded?.Invoke(null);
            _featureWasNull = currentFeatureState;
        }


        public ITileIconFactory CreateIconFactory() => new DiceIconFactory(_featureManager, _clientProperties);

        public bool UpdateIfCan(TileModel model, System.Collections.Generic.List<BaseNode> currentViews)
        {
            var currentIcons = currentViews
                .OfType<DiceIcon>()
                .ToList();
            var models = model.Pages.SelectMany(p => p.Icons)
                .OfType<TileIconDice>()
                .ToList();
            
            // Views are kept only if there is one DiceIcon per TileIconDice model and each view's
            // page still holds a dice icon. Example: views on pages 1 and 3 match models on pages
            // 1 and 3, but not if one model moved to page 2.
            if (currentIcons.Count != models.Count())
                return false;

            var canUpdate = currentIcons.All(cv => model.Pages.Any(p => p.Number == cv.Page && p.Icons.OfType<TileIconDice>().Any()));
            
            return canUpdate;
        }

        public Node CreateViewForIcon(TileIconBase tileIcon, TilePage page)
        {
            if (!(tileIcon is TileIconDice dice))
                return null;
            
            var view = _viewFactory.CreateView<DiceIcon>();
            view.Page = page.Number;
            return view;
        }

        public void Dispose() => _featureManager.ProgressUpdate -= InfoUpdated;
    }
}
