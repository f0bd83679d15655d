/*
 * Supplies the Wheel of Wins tile to a page-restricted icon scroll. The factory returns no icon
 * when the feature is disabled, has no state, or is marked HighRollerOnly. Otherwise it wraps the
 * current state in a tile whose Width is 1 and Height is 2. Tile equality and hashing add only
 * whether a state is present to the base comparison. As a result, two tiles holding different
 * states compare equal.
 */
using Autofac;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Features.Common.Services;
using Solrivex.FeaturePlugins.WheelOfWins.BaseViews;
using Solrivex.FeaturePlugins.WheelOfWins.ClientEvents;
using Solrivex.FeaturePlugins.WheelOfWins.Services;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.WheelOfWins.UI
{
    public class TileIconWheelOfWins : TileIconBase
    {
        public Solrivex.Network.Api.Common.Dto.WheelOfWinsStateDTO State { get; }

        public TileIconWheelOfWins(Solrivex.Network.Api.Common.Dto.WheelOfWinsStateDTO state)
        {
            State = state;
            Width = 1;
            Height = 2;
        }

        protected bool Equals(TileIconWheelOfWins other)
        {
            if (!base.Equals(other))
                return false;
            // XOR is true only when exactly one side has a state; both null or both present pass,
            // so state contents are never compared.
            if (State == null ^ other.State == null)
                return false;
            return true;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The exact runtime type must match, so a subclass instance never equals a plain tile.
            if (obj.GetType() != GetType()) return false;
            return Equals((TileIconWheelOfWins) obj);
        }

        public override int GetHashCode()
        {
            // The hash uses only whether state is present, matching equality.
            return base.GetHashCode() * 397 ^ (State != null ? 1 : 0);
        }
    }

    // ReSharper disable once InconsistentNaming
    public class WheelOfWinsIconFactory : PageRestrictedIconFactory
    {
        private readonly IWheelOfWinsManager _featureManager;

        public WheelOfWinsIconFactory(IWheelOfWinsManager featureManager, IClientProperties clientProperties) : base(clientProperties)
        {
            _featureManager = featureManager;
        }
        
        /// <summary>
        /// Places this factory in the BannerChildSupportFactory category.
        /// </summary>
        public override TileIconFactoryType FactoryType => TileIconFactoryType.BannerChildSupportFactory;

        protected override TileIconBase InnerCreateIcon(TilePage page)
        {
            if (!_featureManager.Enabled)
                return null;
            var state = _featureManager.State;
            // Only an explicit true HighRollerOnly filters the tile out.
            if (state == null || state.HighRollerOnly == true)
                return null;
            return new TileIconWheelOfWins(state);
        }

        /// <summary>
        /// The client-property key handed to the base page-restricted factory.
        /// </summary>
        protected override string FeatureClientProperty => "wheelOfWins.iconPages";
    }
}
