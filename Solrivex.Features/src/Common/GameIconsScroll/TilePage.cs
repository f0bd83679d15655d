/*
 * Packs lobby icons onto a fixed grid page using first-fit placement. CanFit and AddIcon both call
 * GetPositionForTile to find the first free top-left cell, which TileFitsAt checks against the
 * shared _filledCells grid. A tile therefore lands exactly where CanFit found room, provided no
 * other icon is added between the two calls. AddIcon stores the chosen X and Y on the tile and
 * marks its cells filled. FillEmptyIcons uses the same pair of calls to pad leftover cells, and
 * Equals and GetHashCode compare pages by number and icon order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Network.Api.Game.Dto;

namespace Solrivex.Features.Common.GameIconsScroll
{
    /// <summary>
    /// One lobby page, four cells wide and two high, filled in row-major first-fit order.
    /// </summary>
    public class TilePage
    {
        public const int PageWidth = 4;
        public const int PageHeight = 2;
        /// <summary>
        /// Id set on each placeholder machine that FillEmptyIcons creates.
        /// </summary>
        public const string EmptyMachineId = "empty";

        public bool ContainsMultiFeatureBanner { get; set; }

        /// <summary>
        /// Indexed as column first, then row.
        /// </summary>
        private readonly bool[][] _filledCells = new bool[PageWidth][];

        public TilePage(int number)
        {
            Number = number;
            Icons = new List<TileIconBase>();
            for (int i = 0; i < PageWidth; i++)
            {
                // Each column gets its own array of PageHeight cells, all false (free) until
                // AddIcon marks them.
                _filledCells[i] = new bool[PageHeight];
            }
        }

        public int Number { get; set; }
        public List<TileIconBase> Icons { get; set; }

        public bool CanFit(TileIconBase tile)
        {
            // An empty page always accepts a tile, even one larger than the page.
            if (Icons.Count == 0) return true;

            int x, y;
            GetPositionForTile(tile, out x, out y);

            return x < PageWidth && y < PageHeight;
        }

        private void GetPositionForTile(TileIconBase tile, out int x, out int y)
        {
            if (Icons.Count == 0)
            {
                x = 0;
                y = 0;
                return;
            }
            
            // Rows are the outer loop, so the top row is filled left to right before row 1 is
            // tried. Example: after a 2x2 tile at (0,0), a 2x1 tile lands at (2,0) and a following
            // 1x1 lands at (2,1).
            for (int yy = 0; yy < PageHeight; yy++)
            {
                for (int xx = 0; xx < PageWidth; xx++)
                {
                    if (TileFitsAt(tile, xx, yy))
                    {
                        x = xx;
                        y = yy;
                        return;
                    }
                }
            }

            // Off-page sentinel that makes CanFit return false.
            x = PageWidth + 1;
            y = 0;
        }

        private bool TileFitsAt(TileIconBase tile, int x, int y)
        {
            for (int xx = 0; xx < tile.Width; xx++)
            {
                for (int yy = 0; yy < tile.Height; yy++)
                {
                    // The bounds checks come before the array read, so a tile overhanging the
                    // right or bottom edge is rejected instead of indexing out of range.
                    if (x + xx >= PageWidth || y + yy >= PageHeight || _filledCells[x + xx][y + yy])
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Callers must check CanFit first; otherwise an oversized tile writes outside the grid and
        /// throws.
        /// </summary>
        public void AddIcon(TileIconBase tile)
        {
            int x, y;
            GetPositionForTile(tile, out x, out y);

            tile.X = x;
            tile.Y = y;

            for (int xx = 0; xx < tile.Width; xx++)
            {
                for (int yy = 0; yy < tile.Height; yy++)
                {
                    _filledCells[tile.X + xx][tile.Y + yy] = true;
                }
            }
            // The list keeps insertion order, which is the order Equals and GetHashCode walk.
            Icons.Add(tile);
        }

        protected bool Equals(TilePage other)
        {
            if (other == null)return false;
            // Pages must share a number, and their icons must match pairwise in the same order
            // through each icon's own Equals.
            if (Number != other.Number) return false;
            if (Icons == null && other.Icons == null) return true;
            if (Icons == null || other.Icons == null) return false;
            if (Icons.Count != other.Icons.Count)return false;
            for (var i = 0; i < Icons.Count; i++)
            {
                if (!Icons[i].Equals(other.Icons[i]))
                {
                    return false;
                }
            }
            return true;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((TilePage) obj);
        }

        public override int GetHashCode()
        {
            // Mixes in Number and the icons' hashes in list order, the same fields Equals
            // compares, so equal pages give equal hashes.
            return (Number*397) ^ (Icons != null ? Icons.Aggregate(0, (h, icon) => unchecked(h*397 ^ icon.GetHashCode())) : 0);
        }

        /// <summary>
        /// Pads a partly filled page with 1x1 placeholder icons until no cell is left; an empty
        /// page stays empty.
        /// </summary>
        public void FillEmptyIcons()
        {
            if (Icons.Count == 0)
            {
                return;
            }
            
            // Each pass puts one 1x1 icon in the first free cell, so the loop ends within
            // PageWidth times PageHeight passes, once CanFit finds no free cell.
            while (true)
            {
                var dtoMachine = new Machine();
                dtoMachine.SizeType = "1x1";
                dtoMachine.Id = EmptyMachineId;

                var model = new GameIconModel(dtoMachine, true)
                {
                    ComingSoon = true
                };
                var icon = new TileIconGame(model, model.MachineInfo.SizeType);
                // CanFit is checked first, as AddIcon requires, so a full page ends the loop
                // instead of writing outside the grid.
                if (CanFit(icon))
                {
                    AddIcon(icon);
                }
                else
                {
                    break;
                }
            }
        }
    }
}
