/*
 * Tile icon that carries one banner and always occupies a 1 by 2 cell area. Two instances are
 * equal when base equality holds and their banners are either both null or share an Id.
 */
using System;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.Features.Banners.UI
{
    public class TileIconBanner : TileIconBase
    {
        public AdsBannerDTO Banner { get; }

        public TileIconBanner(AdsBannerDTO banner)
        {
            Banner = banner;
            Width = 1;
            Height = 2;
        }
        
        protected bool Equals(TileIconBanner other)
        {
            if (!base.Equals(other))
            {
                return false;
            }

            if (Banner == null && other.Banner == null) return true;
            if (Banner == null || other.Banner == null) return false;
            // A missing Id counts as 0, so two banners that both lack Ids compare equal.
            return Banner.Id.GetValueOrDefault() == other.Banner.Id.GetValueOrDefault();
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Requires an exact type match, so an instance of a subclass never equals a
            // TileIconBanner.
            if (obj.GetType() != this.GetType()) return false;
            return Equals((TileIconBanner)obj);
        }

        public override int GetHashCode()
        {
            // Hashes the banner Id, which Equals compares.
            return base.GetHashCode() * 397 ^ (Banner != null ? Banner.Id.GetValueOrDefault().GetHashCode() : 0);
        }
    }
}
