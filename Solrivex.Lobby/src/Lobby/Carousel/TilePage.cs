/*
 * Packs tiles onto one page of 4 columns by 2 rows and tracks occupied cells in _filledCells.
 * CanFit reports whether a tile still has room, and AddIcon places it at the first free spot found
 * column by column. FillEmptyIcons pads the remaining cells with 1x1 placeholder tiles. Equality
 * compares the page number and then the icons in order.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Lobby.Lobby.GameIconsScroll;
using Solrivex.Network.Api.Game.Dto;

namespace Solrivex.Lobby.Lobby.Carousel
{
    public class TilePage
    {
        public const int PageWidth = 4;
        public const int PageHeight = 2;

        public TilePage(int number)
        {
            Number = number;
            Icons = new List<TileIcon>();

            for (int i = 0; i < PageWidth; i++)
            {
                _filledCells[i] = new bool[PageHeight];
            }
        }
        /// <summary>
        /// Indexed as [column][row], with 4 arrays of 2 cells each; a cell is true once a tile
        /// covers it.
        /// </summary>
        private readonly bool[][] _filledCells = new bool[PageWidth][];

        public int Number { get; set; }

        public List<TileIcon> Icons { get; set; }

        /// <summary>
        /// An empty page accepts any tile. Otherwise a tile fits only if a free spot exists; when
        /// none does, GetPositionForTile returns an out-of-range x.
        /// </summary>
        public bool CanFit(TileIcon tile)
        {
            if (Icons.Count == 0)
                return true;

            int x, y;
            GetPositionForTile(tile, out x, out y);
            return x < PageWidth && y < PageHeight;
        }

        /// <summary>
        /// Tries columns from left to right, and within each column row 0 before row 1, taking the
        /// first fit. With a 2x2 at (0,0), a 1x2 lands at (2,0). A following 2x1 finds no spot,
        /// because column 3 has no column to its right, and gets x = 5.
        /// </summary>
        private void GetPositionForTile(TileIcon tile, out int x, out int y)
        {
            if (Icons.Count == 0)
            {
                x = 0;
                y = 0;
                return;
            }

            for (int i = 0; i < PageWidth; i++)
            {
                for (int j = 0; j < PageHeight; j++)
                {
                    if (this.TileFitsAt(tile, i, j))
                    {
                        x = i;
                        y = j;
                        return;
                    }
                }
            }

            x = PageWidth + 1;
            y = 0;
        }

        private bool TileFitsAt(TileIcon tile, int x, int y)
        {
            for (int i = 0; i < tile.Width; i++)
            {
                for (int j = 0; j < tile.Height; j++)
                {
                    if (x + i >= PageWidth || y + j >= PageHeight || _filledCells[x + i][y + j])
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Call CanFit first: with no free spot, x is 5 and marking the cells would index past the
        /// array.
        /// </summary>
        public void AddIcon(TileIcon tile)
        {
            int x, y;
            GetPositionForTile(tile, out x, out y);
            tile.X = x;
            tile.Y = y;
            for (int i = 0; i < tile.Width; i++)
            {
                for (int j = 0; j < tile.Height; j++)
                {
                    _filledCells[tile.X + i][tile.Y + j] = true;
                }
            }

            Icons.Add(tile);
        }

        #region Equality

        protected bool Equals(TilePage other)
        {
            if (other == null) return false;
            if (this.Number != other.Number) return false;
            if (Icons == null && other.Icons == null) return true;
            if (Icons == null || other.Icons == null) return false;
            if (Icons.Count != other.Icons.Count) return false;
            for (int i = 0; i < Icons.Count; i++)
            {
                if (!Icons[i].Equals(other.Icons[i])) return false;
            }

            return true;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != this.GetType()) return false;
            return Equals((TilePage)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Uses the Icons contents, matching Equals.
                int hash = Number * 397;
                if (Icons != null)
                {
                    foreach (var icon in Icons)
                    {
                        hash = (hash * 397) ^ (icon != null ? icon.GetHashCode() : 0);
                    }
                }

                return hash;
            }
        }

        #endregion

        /// <summary>
        /// A page that already has icons is padded with 1x1 "empty" ComingSoon tiles until none
        /// fits. With a 2x2 at (0,0) and a 1x2 at (2,0), column 3 gets two such tiles. An empty
        /// page stays empty.
        /// </summary>
        public void FillEmptyIcons()
        {
            if (Icons.Count > 0)
            {
                while (true)
                {
                    var gameIconModel = new GameIconModel(new Machine() { SizeType = "1x1", Id = "empty" }) { ComingSoon = true };
                    var tileIcon = new TileIcon(gameIconModel);
                    if (!CanFit(tileIcon))
                        break;
                    AddIcon(tileIcon);
                }
            }

        }
    }
}
