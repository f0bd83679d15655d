/*
 * Tile icon that holds one daily draw and is one unit wide and two high. Two icons are equal when
 * the base equality holds and either both have no draw or both draws share a campaign id, with a
 * null id counting as 0.
 */
namespace Solrivex.Features.DailyDraw.UI
{
    using Solrivex.Features.Common.GameIconsScroll;
    using Solrivex.Network.Api.Payment.Dto;

    public class TileIconDailyDraw : TileIconBase
    {
        public DailyDrawDTO DailyDraw { get; }

        public TileIconDailyDraw(DailyDrawDTO dailyDraw)
        {
            DailyDraw = dailyDraw;
            Width = 1;
            Height = 2;
        }

        protected bool Equals(TileIconDailyDraw other)
        {
            // Only the campaign id is compared, so a changed price or time still leaves the icons
            // equal.
            if (!base.Equals(other))
            {
                return false;
            }
            return this.DailyDraw == null && other.DailyDraw == null || this.DailyDraw != null && other.DailyDraw != null && (this.DailyDraw.CampaignId ?? 0) == (other.DailyDraw.CampaignId ?? 0);
        }

        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (this == obj)
            {
                return true;
            }

            // The exact type must match, so an instance of a subclass never equals an instance of
            // this class.
            if (obj.GetType() != this.GetType())
            {
                return false;
            }
            return this.Equals((TileIconDailyDraw)obj);
        }

        public override int GetHashCode()
        {
            // The hash uses CampaignId, as Equals does, with a null campaign id counting as 0.
            return base.GetHashCode() * 397 ^ (this.DailyDraw != null ? (this.DailyDraw.CampaignId ?? 0).GetHashCode() : 0);
        }
    }
}
