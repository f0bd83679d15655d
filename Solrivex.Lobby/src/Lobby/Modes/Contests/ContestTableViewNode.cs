/*
 * Lays out a contest table as a plain grid: every cell of the data model gets a visual index whose
 * rectangle comes from cumulative row heights and column widths.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Lobby.Lobby.Modes.Contests
{
    /// <summary>
    ///     Table View Node
    /// </summary>
    public class ContestTableViewNode : TableViewNode
    {
        public ContestTableViewNode(Game game) : base(game)
        {
        }

        public ContestTableViewNode(Game game, Pulse.MVC.IDataViewBinding binding) : base(game, binding)
        {
        }

        /// <summary>
        ///     Get visual indexes, visual indexes are used to create and
        ///     update visual representation for model items.
        /// </summary>
        /// <returns></returns>
        public override List<VisualIndex> VisibleIndexes()
        {
            // Initial capacity only; the list grows past 50 if the grid is larger.
            var v = new List<VisualIndex>(50);
            var columns = DataModel.ColumnsCount;
            var rows = DataModel.RowsCount;
            float x = 0, y = 0;
            // Every cell is returned, not only the visible ones, so the count is rows times
            // columns.
            for (var i = 0; i < rows; i++)
            {
                var h = _rowsInfo.GetSize(i);
                // x restarts at each row while y accumulates; with row heights 40 and 60 and
                // column widths 100 and 120, cell (1,1) gets x 100, y 40, width 120, height 60.
                x = 0;
                for (var j = 0; j < columns; j++)
                {
                    var w = _columnsInfo.GetSize(j);
                    var index = DataModel.Index(i, j);
                    v.Add(new VisualIndex(index, new RectangleF(x, y, w, h)));
                    x += w;
                }

                y += h;
            }

            return v;
        }
    }
}
