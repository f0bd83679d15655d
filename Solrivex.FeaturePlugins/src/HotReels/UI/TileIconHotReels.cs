/*
 * Tile icon for Hot Reels that holds the campaign state and occupies a tile one wide and two high.
 */
using System;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Network.Api.CrmCampaign.Dto;

namespace Solrivex.FeaturePlugins.HotReels.UI
{
    public class TileIconHotReels : TileIconBase
    {
        public CRMCampaignStateResponse State { get; private set; }

        public TileIconHotReels(CRMCampaignStateResponse state)
        {
            State = state;
            this.Width = 1;
            this.Height = 2;
        }

        /// <summary>
        /// Beyond the base comparison, equality checks only whether both icons have a state or both
        /// lack one. Two icons with different non-null states compare equal.
        /// </summary>
        protected bool Equals(TileIconHotReels other)
        {
            if (!base.Equals(other)) return false;
            if (State == null && other.State == null) return true;
            if (State == null || other.State == null) return false;

            return true;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // An exact type match is required, so a subclass instance never equals a
            // TileIconHotReels.
            if (obj.GetType() != this.GetType()) return false;
            return Equals((TileIconHotReels)obj);
        }

        public override int GetHashCode()
        {
            // Hash mixes in only whether a state is present, as equality does.
            return base.GetHashCode() * 397 ^ (State != null ? 1 : 0);
        }
    }
}
