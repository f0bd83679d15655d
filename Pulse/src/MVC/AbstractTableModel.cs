/*
 * Multi-column model base: Index returns a model-bound index for in-range cells and a model-less
 * (-1, -1) otherwise.
 */
using System;

namespace Pulse.MVC
{
    public abstract class AbstractTableModel : AbstractModel
    {
        public override Index Index(int row, int column)
        {
            return HasIndex(row, column) ? CreateIndex(row, column) : new Index(-1, -1);
        }
    }
}
