/*
 * Defines the scroll tile for the spinner-winner feature and the factory that makes it. The
 * factory gives no tile (null) when the service is disabled or has no State. Otherwise it gives a
 * 1×2 tile that carries the current State. Tile equality looks only at base equality and whether
 * State is present, not at State's contents. So a refreshed State alone does not make two tiles
 * unequal.
 */
using Solrivex.Common.Services;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.FeaturePlugins.SpinnerWinner.Services;
using Solrivex.Network.Api.SpinnerWinner.Dto;

namespace Solrivex.FeaturePlugins.SpinnerWinner.UI
{
    public class TileIconSpinnerWinner : TileIconBase
    {
        public SpinnerWinnerCRMCampaignStateDTO State { get; }
        
        public TileIconSpinnerWinner(SpinnerWinnerCRMCampaignStateDTO state)
        {
            State = state;
            // The tile takes one unit of width and two units of height in the scroll grid.
            Width = 1;
            Height = 2;
        }

        /// <summary>
        /// Two tiles with different non-null States still compare equal if their base parts are
        /// equal.
        /// </summary>
        protected bool Equals(TileIconSpinnerWinner other)
        {
            return base.Equals(other) 
                   && (State == null) == (other.State == null);
        }

        public override bool Equals(object obj)
        {
            if (obj is null) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((TileIconSpinnerWinner) obj);
        }

        public override int GetHashCode()
        {
            // The hash mixes in only whether State is present, as equality does.
            return (base.GetHashCode() * 397) ^ (State != null ? 1 : 0);
        }
    }
    
    public class SpinnerWinnerIconFactory : PageRestrictedIconFactory
    {
        private readonly ISpinnerWinnerService _spinnerWinnerService;

        public override TileIconFactoryType FactoryType => TileIconFactoryType.BannerChildSupportFactory;

        public SpinnerWinnerIconFactory(ISpinnerWinnerService spinnerWinnerService, IClientProperties clientProperties) : base(clientProperties)
        {
            this._spinnerWinnerService = spinnerWinnerService;
        }

        /// <summary>
        /// The enabled check comes first, so a disabled feature yields no tile even when State is
        /// set.
        /// </summary>
        protected override TileIconBase InnerCreateIcon(TilePage page)
        {
            if (!_spinnerWinnerService.Enabled)
            {
                return null;
            }

            var state = _spinnerWinnerService.State;
            if (state == null)
            {
                return null;
            }

            return new TileIconSpinnerWinner(state);
        }

        protected override string FeatureClientProperty => "spinnerWinner.iconPages";
    }
}
