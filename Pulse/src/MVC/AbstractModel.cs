/*
 * Abstract grid-shaped data source that views query by row and column and that raises events when
 * its shape or contents change. The public InsertRows, RemoveRows, InsertColumns and RemoveColumns
 * methods check the start position and clamp removals to the model's end. They then pass the
 * change to the protected Do* hooks and raise the matching event only when the hook returns true.
 * The default hooks return false, so a subclass cannot change shape until it overrides them.
 * DataByRole routes role numbers 1 and 2 to TypeRole and OrderRole. Invalidate reports a data
 * change over the whole grid.
 */
using System;

namespace Pulse.MVC
{
    public abstract class AbstractModel
    {
        public abstract int RowsCount { get; }

        public abstract int ColumnsCount { get; }

        public event Action<Index, Index, int> DataChanged;
        public event Action<int, int> ColumnsInserted;
        public event Action<int, int> ColumnsRemoved;
        public event Action<int, int> RowsInserted;
        public event Action<int, int> RowsRemoved;  

        /// <summary>
        /// Both bounds are exclusive at the top, so with 3 rows and 2 columns the valid cells run
        /// from (0,0) to (2,1).
        /// </summary>
        public bool HasIndex(int row, int column)
        {
            return  (row >= 0) && ( column >= 0)
                && row < RowsCount
                && column < ColumnsCount;
        }

        public abstract object Data(Index index);

        public abstract Index Index(int row, int column);

        /// <summary>
        /// The role is passed through to DataChanged unchanged. With zero rows or columns the
        /// right-bottom corner gets a -1 coordinate.
        /// </summary>
        public void Invalidate(int role = 0)
        {
            Index leftTop = new Index(this, 0, 0);
            // rightBottom is placed at the last valid cell (RowsCount - 1, ColumnsCount - 1) so the
            // reported range spans the whole model.
            Index rightBottom = new Index(this, RowsCount - 1, ColumnsCount - 1);
            OnDataChanged(leftTop, rightBottom, role);
        }

        public bool InsertRow(int row)
        {
            return InsertRows(row, 1);
        }

        public bool RemoveRow(int row)
        {
            return RemoveRows(row, 1);
        }

        public bool InsertColumn(int column)
        {
            return InsertColumns(column, 1);
        }

        public bool RemoveColumn(int column)
        {
            return RemoveColumns(column, 1);
        }

        /// <summary>
        /// startRow may equal RowsCount so rows can be appended: with 5 rows, 5 is accepted and 6
        /// is rejected. count is not checked here and goes to DoInsertRows as given.
        /// </summary>
        public bool InsertRows(int startRow, int count)
        {
            bool res = false;
            if(startRow >= 0 && startRow <= RowsCount)
            {
                res = DoInsertRows(startRow, count);
                if(res)
                    OnRowsInserted(startRow, count);
            }
            return res;
        }

        public bool RemoveRows(int startRow, int count)
        {
            bool res = false;
            // The count is read once before the hook runs, so the clamp and the event both use the
            // pre-removal size.
            int c = RowsCount;
            if(startRow >= 0 && startRow < c)
            {
                // Clamps the removal to the rows that exist. With 5 rows, RemoveRows(3, 10)
                // removes rows 3 and 4 and reports count 2.
                if(startRow + count > c)
                    count = c - startRow;
                res = DoRemoveRows(startRow, count);
                if(res)
                    OnRowsRemoved(startRow, count);
            }
            return res;
        }

        public bool InsertColumns(int startColumn, int count)
        {
            bool res = false;
            // Same rule as InsertRows: startColumn equal to ColumnsCount appends.
            if(startColumn >= 0 && startColumn <= ColumnsCount)
            {
                res = DoInsertColumns(startColumn, count);
                if(res)
                    OnColumnsInserted(startColumn, count);
            }
            return res;
        }

        public bool RemoveColumns(int startColumn, int count)
        {
            bool res = false;
            int c = ColumnsCount;
            if(startColumn >= 0 && startColumn < c)
            {
                // With 4 columns, RemoveColumns(2, 9) becomes a removal of 2 columns.
                if(startColumn + count > c)
                    count = c - startColumn;
                res = DoRemoveColumns(startColumn, count);
                if(res)
                    OnColumnsRemoved(startColumn, count);
            }
            return res;
        }

        /// <summary>
        /// Returning true is what lets the public wrapper raise RowsInserted, so overrides must
        /// return true only after the data really changed.
        /// </summary>
        protected virtual bool DoInsertRows(int startRow, int count)
        {
            return false;
        }

        protected virtual bool DoRemoveRows(int startRow, int count)
        {
            return false;
        }

        protected virtual bool DoInsertColumns(int startColumn, int count)
        {
            return false;
        }

        protected virtual bool DoRemoveColumns(int startColumn, int count)
        {
            return false;
        }

        public virtual Type TypeRole(Index index)
        {
            return null;
        }

        public virtual int OrderRole(Index index)
        {
            return 0;
        }

        /// <summary>
        /// Role 1 returns the TypeRole Type, role 2 the boxed OrderRole int, and every other role,
        /// including 0, returns null. Role 0 does not fall back to Data.
        /// </summary>
        public virtual object DataByRole(Index index, int role)
        {
            switch(role)
            {
                case(1):
                    return TypeRole(index);
                case(2):
                    return OrderRole(index);
            }
            return null;
        }

        public virtual bool SetData(Index index, object data)
        {
            return false;
        }

        /// <summary>
        /// Attaches this model to the index, which IsValid needs. The model-less Index(-1, -1) used
        /// for out-of-range cells is therefore invalid.
        /// </summary>
        protected Index CreateIndex(int row, int column)
        {
            return new Index(this, row, column); 
        }

        protected void OnColumnsInserted(int startColumn, int count)
        {
            if(ColumnsInserted != null)
                ColumnsInserted ( startColumn, count);
        }

        protected void OnColumnsRemoved(int startColumn, int count)
        {
            if(ColumnsRemoved != null)
                ColumnsRemoved ( startColumn, count);
        }

        protected void OnRowsInserted(int startRow, int count)
        {
            if(RowsInserted != null)
                RowsInserted ( startRow, count);
        }

        protected void OnRowsRemoved(int startRow, int count)
        {
            if(RowsRemoved != null)
                RowsRemoved ( startRow, count);
        }

        protected void OnDataChanged(Index leftTop, Index rightBottom, int role = 0)
        {
            // Copies the delegate into a local first, so a handler removed between the null check
            // and the call cannot leave a null reference to invoke.
            var del = DataChanged;
            if (del != null)
                del(leftTop, rightBottom, role);
        }
    }
}
