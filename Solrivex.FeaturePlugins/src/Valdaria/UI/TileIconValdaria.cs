/*
 * A tile icon for the Valdaria feature, and the factory that builds it for the game icons scroll.
 * The factory creates an icon only when the manager is enabled, time is left before the end, and
 * the state carries a TimeToEnd. Otherwise it returns null and no tile is placed. Icon equality
 * ignores the state's contents and checks only whether each side has a state, so a refreshed state
 * alone does not make the icon compare as changed.
 */
using Solrivex.FeaturePlugins.Valdaria.Services;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Network.Api.ValdaRia.Dto;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Valdaria.UI
{
    public class TileIconValdaria : TileIconBase
    {
        /// <summary>
        /// The state captured when the factory built the icon; it can be null.
        /// </summary>
        public ValdaRiaStateResponse ValdariaState { get; private set; }
        
        public TileIconValdaria(ValdaRiaStateResponse valdariaState)
        {
            ValdariaState = valdariaState;
            Width = 1;
            Height = 2;
        }

        /// <summary>
        /// Equal when the base icons match and both states are null or both are non-null. Two
        /// different non-null states still compare equal.
        /// </summary>
        protected bool Equals(TileIconValdaria other)
        {
            if (!base.Equals(other))
            {
                return false;
            }
            return (!(ValdariaState != null || other.ValdariaState != null) || (ValdariaState != null && other.ValdariaState != null));
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((TileIconValdaria) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Hashes only whether a state is present, which keeps it consistent with Equals.
                // For example, an icon with a state gives base hash * 397 ^ 1.
                return (base.GetHashCode() * 397) ^ (ValdariaState != null ? 1 : 0);
            }
        }
    }

    public class ValdariaIconFactory : PageRestrictedIconFactory
    {        
        private readonly IValdariaManager _valdariaManager;

        public override TileIconFactoryType FactoryType => TileIconFactoryType.BannerChildSupportFactory;

        public ValdariaIconFactory(IValdariaManager valdariaManager,Solrivex.Common.Services.IClientProperties clientProperties)
            :base(clientProperties)
        {        
            _valdariaManager = valdariaManager;
        }

        protected override TileIconBase InnerCreateIcon(TilePage page)
        {
            // The state is only read when the feature is enabled and TimeToEnd.TotalSeconds is
            // positive. Zero or negative time yields null, and the next check then returns no
            // icon.
            var state = !_valdariaManager.Enabled || !(_valdariaManager.TimeToEnd.TotalSeconds > 0)?null:_valdariaManager.State;
            if (state?.TimeToEnd == null)
            {
                return null;
            }
            
            return new TileIconValdaria(state);
        }

        protected override string FeatureClientProperty => $"features.valdaria.iconPages";
    }
}
