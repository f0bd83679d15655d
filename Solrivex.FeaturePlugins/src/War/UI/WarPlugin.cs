/*
 * Puts the War icon into the tile scroll. The factory creates a 1x2 tile icon only when the
 * feature is enabled, a state exists, and the state is not high-roller-only. The plugin watches
 * the manager's progress updates and asks the scroll to rebuild only when the state appears or
 * disappears. It then reuses existing icon views when their pages still match the model.
 */
using System;
using System.Collections.Generic;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.War.Services;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Network.Api.War.Dto;
using Pulse.Scene;
using System.Linq;
using MetroLog;

namespace Solrivex.FeaturePlugins.War.UI
{
    public class TileIconWar : TileIconBase
    {
        public WarStateDTO State { get; }

        public TileIconWar(WarStateDTO state)
        {
            State = state;
            Width = 1;
            Height = 2;
        }

        /// <summary>
        /// Equality checks only whether State is present, not its contents. Two icons with
        /// different non-null states therefore compare equal, and a state change alone does not
        /// count as a different icon.
        /// </summary>
        protected bool Equals(TileIconWar other)
        {
            return base.Equals(other) && (State == null) == (other.State == null);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((TileIconWar)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Kept consistent with Equals by hashing only the presence of State as 1 or 0. The
                // multiplication may overflow, so the code is unchecked.
                return (base.GetHashCode() * 397) ^ (State != null ? 1 : 0);
            }
        }
    }

    public class WarIconFactory : PageRestrictedIconFactory
    {
        private readonly IWarManager _featureManager;

        public WarIconFactory(IWarManager featureManager, IClientProperties clientProperties) : base(clientProperties)
        {
            _featureManager = featureManager;
        }

        public override TileIconFactoryType FactoryType => TileIconFactoryType.BannerChildSupportFactory;

        protected override TileIconBase InnerCreateIcon(TilePage page)
        {
            if (!_featureManager.Enabled)
                return null;

            var state = _featureManager.State;
            // A missing HighRollerOnly value counts as false, so only an explicit true hides the
            // icon.
            if (state == null || state.HighRollerOnly.GetValueOrDefault())
                return null;

            return new TileIconWar(state);
        }

        /// <summary>
        /// Client property key handed to the page-restricted base factory.
        /// </summary>
        protected override string FeatureClientProperty => "war.iconPages";
    }

    public class WarPlugin : ITileScrollPlugin
    {
        private readonly IWarManager _featureManager;
        private readonly IClientProperties _clientProperties;
        private readonly IViewFactory _viewFactory;
        /// <summary>
        /// Starts as true but is overwritten in the constructor from the actual state.
        /// </summary>
        private bool _featureWasNull = true;

        /// <summary>
        /// Initialized with an empty handler so it can be raised without any subscribers.
        /// </summary>
        public event Action<TileScrollPluginUpdateParameters> UpdateNeeded = a => { };

        public WarPlugin(IWarManager featureManager, IClientProperties clientProperties, IViewFactory viewFactory)
        {
            _featureManager = featureManager;
            _clientProperties = clientProperties;
            _viewFactory = viewFactory;
            _featureWasNull = _featureManager.State == null;
            _featureManager.ProgressUpdate += InfoUpdated;
        }

        /// <summary>
        /// Fires only on a null/non-null transition of State. Example: null to present raises
        /// UpdateNeeded(null) once, and further updates while the state stays present raise
        /// nothing.
        /// </summary>
        private void InfoUpdated()
        {
            var featureIsNull = _featureManager.State == null;
            if (_featureWasNull != featureIsNull)
            {
                UpdateNeeded(null);
                _featureWasNull = featureIsNull;
            }
        }

        public ITileIconFactory CreateIconFactory()
        {
            return new WarIconFactory(_featureManager, _clientProperties);
        }

        /// <summary>
        /// Returns true when the existing views can be kept. Example: views on pages 1 and 3
        /// against model war icons on pages 1 and 2 have matching counts of 2. Page 3 has no war
        /// icon, though, so the method returns false.
        /// </summary>
        public bool UpdateIfCan(TileModel model, List<BaseNode> currentViews)
        {
            var viewsList = currentViews.OfType<WarIcon>().ToList();
            var modelList = model.Pages.SelectMany(p => p.Icons).OfType<TileIconWar>().ToList();

            if (viewsList.Count != modelList.Count)
                return false; //the factory will make a decision

            var pointsAreTheSame = viewsList.All(cv => model.Pages.Any(p => p.Number == cv.Page && p.Icons.OfType<TileIconWar>().Any()));

            return pointsAreTheSame;
        }

        /// <summary>
        /// Only War tile icons get a view; the page number is stored on the view so UpdateIfCan can
        /// match it later.
        /// </summary>
        public Node CreateViewForIcon(TileIconBase tileIcon, TilePage page)
        {
            if (tileIcon is TileIconWar)
            {
                var icon = _viewFactory.CreateView<WarIcon>();
                icon.Page = page.Number;
                return icon;
            }

            return null;
        }

        /// <summary>
        /// Unsubscribes from the manager so it stops calling back into this plugin after disposal.
        /// </summary>
        public void Dispose()
        {
            _featureManager.ProgressUpdate -= InfoUpdated;
        }
    }
}
