/*
 * Represents one tile on a carousel page: either a game icon sized from its SizeType or a banner.
 * TilePage sets X and Y when it places the tile. Equality compares placement, size, kind and id.
 */
using Solrivex.Lobby.Lobby.GameIconsScroll;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.Lobby.Lobby.Carousel
{
    public class TileIcon
    {

        public AdsBanner Banner { get; set; }

        /// <summary>
        /// SizeType is read as columns x rows, so "2x1" is 2 wide and 1 high. A null or empty value
        /// gives 1x1; any other unlisted string leaves Width and Height at 0.
        /// </summary>
        public TileIcon(GameIconModel icon)
        {
            IconType = IconType.Machine;
            Model = icon;
            if (string.IsNullOrEmpty(icon.MachineInfo.SizeType))
            {
                Width = 1;
                Height = 1;
                return;
            }
            switch (icon.MachineInfo.SizeType)
            {
                case "1x1":
                    Width = 1;
                    Height = 1;
                    break;
                case "2x1":
                    Width = 2;
                    Height = 1;
                    break;
                case "1x2":
                    Width = 1;
                    Height = 2;
                    break;
                case "2x2":
                    Width = 2;
                    Height = 2;
                    break;
            }
        }

        public IconType IconType { get; private set; }

        /// <summary>
        /// A banner always takes one column and both rows of a page.
        /// </summary>
        public TileIcon(AdsBanner banner)
        {
            IconType = IconType.Banner;
            Banner = banner;
            Width = 1;
            Height = 2;
        }

        public int X { get; set; }

        public int Y { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        public GameIconModel Model { get; set; }

        #region Equality

        /// <summary>
        /// Placement, size and kind must match first. Machines then compare by Model.Id and banners
        /// by Banner.Id, with a missing Id counting as its default value. Two tiles of the same
        /// kind that both lack a model or banner are equal.
        /// </summary>
        protected bool Equals(TileIcon other)
        {
            if (X != other.X || Y != other.Y || Width != other.Width || Height != other.Height)
                return false;
            if (this.IconType != other.IconType)
                return false;
            if (this.IconType == IconType.Machine)
            {
                if (this.Model == null && other.Model == null) return true;
                if (this.Model == null || other.Model == null) return false;
                return string.Equals(this.Model.Id, other.Model.Id);
            }
            else
            {
                if (this.Banner == null && other.Banner == null) return true;
                if (this.Banner == null || other.Banner == null) return false;
                return Banner.Id.GetValueOrDefault() == other.Banner.Id.GetValueOrDefault();
            }
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != this.GetType()) return false;
            return Equals((TileIcon)obj);
        }

        /// <summary>
        /// Only position and size are hashed, and tiles that are equal always share these. For X=1,
        /// Y=0 and a 1x1 tile the steps give 397, then 157608, then 62570377.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = X;
                hashCode = (hashCode * 397) ^ Y;
                hashCode = (hashCode * 397) ^ Width;
                hashCode = (hashCode * 397) ^ Height;
                return hashCode;
            }
        }

        #endregion
    }
}
