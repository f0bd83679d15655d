/*
 * Single-column model base: Index ignores the requested column and returns a model-less (-1, -1)
 * for rows out of range.
 */
namespace Pulse.MVC
{
    public abstract class AbstractListModel : AbstractModel
    {
        public override Index Index(int row, int column = 0)
        {
            return HasIndex(row, 0) ? CreateIndex(row, 0) : new Index(-1, -1);
        }

        public override int ColumnsCount { get { return 1; } }
    }
}
