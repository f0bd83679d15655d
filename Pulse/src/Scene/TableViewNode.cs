/*
 * Lays out a scrollable grid of model cells, keeping one Section of sizes for columns and one for
 * rows. Column x positions and row y positions come from those sections, and so do the content
 * size, the visible cells and touch hit-testing. Rows and columns in Content resize mode take
 * their sizes from the binding's size hints when the series are rebuilt. They are also resized
 * from cell sizes reported during a content update, and a changed size starts a new Update. The
 * node tracks model row and column insertions and removals through event handlers. It rebuilds
 * sizes and redraws only after initialization, and OnInitialize does the first rebuild.
 */
using System;
using System.Collections.Generic;
using Pulse.MVC;
using Index = Pulse.MVC.Index;

namespace Pulse.Scene
{
    public class TableViewNode : AbstractScrollViewNode
    {
        /// <summary>
        /// Per-row heights, offsets and resize modes; the counterpart field below holds the same
        /// data for columns.
        /// </summary>
        protected readonly Section _rowsInfo = new Section();
        protected readonly Section _columnsInfo = new Section();
        /// <summary>
        /// Set during a content pass when any Content-mode size changed; EndUpdateContent reads it.
        /// </summary>
        private bool _isContentChanged;

        public TableViewNode(Game game) :
            this(game, null)
        {

        }

        public TableViewNode(Game game, IDataViewBinding binding) :
            base(game, binding)
        {
            // New tables size every row and column to content unless a caller changes these
            // defaults.
            DefaultColumnResizeMode = ResizeMode.Content;
            DefaultRowResizeMode = ResizeMode.Content;
        }

        #region Overrides of AbstractScrollViewNode

        public override AbstractModel DataModel
        {
            get { return base.DataModel; }
            // The handlers are moved from the Model seen before the assignment to the Model seen
            // after it, so a replaced model stops driving this view and no handler is attached
            // twice.
            set
            {
                if (Model != null)
                {
                    Model.ColumnsInserted -= OnColumnsInserted;
                    Model.ColumnsRemoved -= OnColumnsRemoved;
                    Model.RowsInserted -= OnRowsInserted;
                    Model.RowsRemoved -= OnRowsRemoved;
                }
                base.DataModel = value;
                if (Model != null)
                {
                    Model.ColumnsInserted += OnColumnsInserted;
                    Model.ColumnsRemoved += OnColumnsRemoved;
                    Model.RowsInserted += OnRowsInserted;
                    Model.RowsRemoved += OnRowsRemoved;
                }
            }
        }

        #region Overrides of Node

        /// <summary>
        /// Sizes are computed before the base initialization, and OnBindingChanged and
        /// OnModelChanged skip that work until IsInitialized is true.
        /// </summary>
        protected override void OnInitialize()
        {
            UpdateSeries(DataModel, Binding);
            base.OnInitialize();
        }

        #endregion

        public RectangleF VisualRect(int column, int row)
        {
            // Position is the summed offset of earlier columns and rows; size is that column's
            // width and that row's height, in content coordinates.
            return new RectangleF(
                _columnsInfo.Offset(column),
                _rowsInfo.Offset(row),
                _columnsInfo.GetSize(column),
                _rowsInfo.GetSize(row)
                );
        }

        public override RectangleF VisualRect(Index index)
        {
            return VisualRect(index.Column, index.Row);
        }

        /// <summary>
        /// Walks outward from the cell under the scroll offset, adding cells until the running
        /// position passes the viewport edge or the model runs out of rows or columns. For example,
        /// with uniform 20-pixel rows, viewY 45 and height 50, the walk starts at the row at offset
        /// 40 and adds the rows at 40, 60 and 80; at y = 100 the test 100 &lt; 95 fails and the
        /// walk stops.
        /// </summary>
        public override List<VisualIndex> VisibleIndexes()
        {
            List<VisualIndex> visibleIndexes = new List<VisualIndex>(50);
            int columnsCount = DataModel.ColumnsCount;
            int rowsCount = DataModel.RowsCount;
            int viewX = (int)ContentOffset.X;
            int viewY = (int)ContentOffset.Y;
            int viewWidth = BoundingRect.Width;
            int viewHeight = BoundingRect.Height;

            // Clamping keeps the start index inside the model when the offset lies before or
            // beyond the laid-out content.
            int minColumnIndex = MathHelper.Clamp(_columnsInfo.Element(viewX), 0, columnsCount - 1);
            int minRowIndex = MathHelper.Clamp(_rowsInfo.Element(viewY), 0, rowsCount - 1);

            int row = minRowIndex;
            RectangleF rect = VisualRect(minColumnIndex, minRowIndex);
            for (float y = rect.Y; y < viewY + viewHeight && row < rowsCount; row++)
            {
                int column = minColumnIndex;
                int height = _rowsInfo.GetSize(row);
                // Each row restarts x at the first visible column's offset, so all rows share the
                // same column range start.
                for (float x = rect.X; x < viewX + viewWidth && column < columnsCount; column++)
                {
                    int width = _columnsInfo.GetSize(column);
                    Index index = DataModel.Index(row, column);
                    visibleIndexes.Add(new VisualIndex(index, new RectangleF(x, y, width, height)));
                    x += width;
                }
                y += height;
            }

            return visibleIndexes;
        }

        #endregion

        /// <summary>
        /// Unlike SetColumnWidth, changing a default does not call Update; the new value shows only
        /// on a later Update.
        /// </summary>
        public int DefaultColumnWidth
        {
            get { return _columnsInfo.DefaultSize; }
            set
            {
                _columnsInfo.DefaultSize = value;
            }
        }

        public int DefaultRowHeight
        {
            get { return _rowsInfo.DefaultSize; }
            set
            {
                _rowsInfo.DefaultSize = value;
            }
        }

        public ResizeMode DefaultColumnResizeMode
        {
            get { return _columnsInfo.DefaultResizeMode; }
            set
            {
                _columnsInfo.DefaultResizeMode = value;
            }
        }

        public ResizeMode DefaultRowResizeMode
        {
            get { return _rowsInfo.DefaultResizeMode; }
            set
            {
                _rowsInfo.DefaultResizeMode = value;
            }
        }

        public int ColumnWidth(int column)
        {
            return _columnsInfo.GetSize(column);
        }

        public int RowHeight(int row)
        {
            return _rowsInfo.GetSize(row);
        }

        public void SetColumnWidth(int column, int width)
        {
            _columnsInfo.SetSize(column, width);
            Update();
        }

        public void SetRowHeight(int row, int height)
        {
            _rowsInfo.SetSize(row, height);
            Update();
        }

        public ResizeMode ColumnResizeMode(int column)
        {
            return _columnsInfo.GetResizeMode(column);
        }

        public ResizeMode RowResizeMode(int row)
        {
            return _rowsInfo.GetResizeMode(row);
        }

        public void SetColumnResizeMode(int column, ResizeMode mode)
        {
            // Update is skipped when the mode is unchanged, which avoids a geometry and content
            // refresh.
            if (mode != _columnsInfo.GetResizeMode(column))
            {
                _columnsInfo.SetResizeMode(column, mode);
                Update();
            }
        }

        public void SetRowResizeMode(int row, ResizeMode mode)
        {
            if (mode != _rowsInfo.GetResizeMode(row))
            {
                _rowsInfo.SetResizeMode(row, mode);
                Update();
            }
        }

        /// <summary>
        /// Rebuilds section counts from the model, then, with a binding present, takes for each
        /// Content-mode row the tallest hint and for each Content-mode column the widest hint. A
        /// cell is measured when its row or its column is in Content mode; an empty hint falls back
        /// to the default width and height. Example: column 0 in Content mode with hints 40x10 in
        /// row 0 and 60x12 in row 1 gives a width of 60. This costs one binding call per measured
        /// cell.
        /// </summary>
        private void UpdateSeries(AbstractModel model, IDataViewBinding binding)
        {
            if (model != null)
            {
                _rowsInfo.Count = model.RowsCount;
                _columnsInfo.Count = model.ColumnsCount;
                if (binding != null)
                {
                    int[] rows = new int[_rowsInfo.Count];
                    int[] columns = new int[_columnsInfo.Count];
                    for (int row = 0; row < _rowsInfo.Count; row++)
                    {
                        bool isAutoResizeRow = _rowsInfo.GetResizeMode(row) == ResizeMode.Content;
                        for (int col = 0; col < _columnsInfo.Count; col++)
                        {
                            bool isAutoResizeColumn = _columnsInfo.GetResizeMode(col) == ResizeMode.Content;
                            if (isAutoResizeColumn || isAutoResizeRow)
                            {
                                Index index = model.Index(row, col);
                                Size size = new Size(DefaultColumnWidth, DefaultRowHeight);
                                Type type = model.TypeRole(index);
                                Size hint = binding.SizeHint(index, type);
                                if (!hint.Equals(Size.Empty))
                                    size = hint;
                                if (isAutoResizeRow && size.Height > rows[row])
                                    rows[row] = size.Height;
                                if (isAutoResizeColumn && size.Width > columns[col])
                                    columns[col] = size.Width;
                            }
                        }
                    }

                    for (int row = 0; row < rows.Length; row++)
                    {
                        // Entries still at zero were never measured, so those rows keep their
                        // current size.
                        if (rows[row] > 0)
                            _rowsInfo.SetSize(row, rows[row]);
                    }

                    for (int column = 0; column < columns.Length; column++)
                    {
                        if (columns[column] > 0)
                            _columnsInfo.SetSize(column, columns[column]);
                    }
                }
            }
        }

        /// <summary>
        /// Takes a content-space coordinate; the touch handlers add ContentOffset to view points
        /// before calling this.
        /// </summary>
        public int ColumnAt(int x)
        {
            return _columnsInfo.Element(x);
        }

        public int RowAt(int y)
        {
            return _rowsInfo.Element(y);
        }

        #region Overrides of AbstractModelNode

        /// <summary>
        /// Before initialization OnInitialize performs this rebuild, so here it runs only
        /// afterwards.
        /// </summary>
        protected override void OnBindingChanged()
        {
            if (IsInitialized)
                UpdateSeries(DataModel, Binding);
            base.OnBindingChanged();
        }

        protected override void OnModelChanged()
        {
            if (IsInitialized)
                UpdateSeries(DataModel, Binding);
            base.OnModelChanged();
        }

        #endregion

        /// <summary>
        /// The section shifts first, so sizes of rows that already existed move with them;
        /// OnModelChanged then re-derives the sizes from the model once the node is initialized.
        /// </summary>
        protected void OnRowsInserted(int startRow, int count)
        {
            _rowsInfo.Insert(startRow, count);
            UpdateAfterRowInsert();
            OnModelChanged();
        }

        protected void OnColumnsInserted(int startColumn, int count)
        {
            _columnsInfo.Insert(startColumn, count);
            UpdateAfterColumnInsert();
            OnModelChanged();
        }

        protected void OnRowsRemoved(int startRow, int count)
        {
            _rowsInfo.Remove(startRow, count);
            UpdateAfterRowRemove();
            OnModelChanged();
        }

        protected void OnColumnsRemoved(int startColumn, int count)
        {
            _columnsInfo.Remove(startColumn, count);
            UpdateAfterColumnRemove();
            OnModelChanged();
        }

        /// <summary>
        /// When rows arrive in a model that reports no columns, one column entry is added to the
        /// column section anyway.
        /// </summary>
        protected void UpdateAfterRowInsert()
        {
            if (Model.ColumnsCount == 0)
                _columnsInfo.Insert(0, 1);
        }

        protected void UpdateAfterColumnInsert()
        {
            if (Model.RowsCount == 0)
                _rowsInfo.Insert(0, 1);
        }

        /// <summary>
        /// Emptying the rows also empties the column section, so an empty table has no width left.
        /// </summary>
        protected void UpdateAfterRowRemove()
        {
            if (Model.RowsCount == 0)
                _columnsInfo.Clear();
        }

        protected void UpdateAfterColumnRemove()
        {
            if (Model.ColumnsCount == 0)
                _rowsInfo.Clear();
        }

        /// <summary>
        /// Does nothing before initialization; afterwards it recomputes the content size and forces
        /// a content refresh.
        /// </summary>
        protected void Update()
        {
            if (IsInitialized)
            {
                UpdateGeometry();
                UpdateContent(true);
            }
        }

        #region Overrides of AbstractScrollViewNode

        protected override void UpdateGeometry()
        {
            int width = _columnsInfo.Length();
            int height = _rowsInfo.Length();
            // ContentSize is assigned only when the width or height differs from the summed
            // section lengths.
            if (ContentSize.Width != width || ContentSize.Height != height)
                ContentSize = new Rectangle(0, 0, width, height);
        }

        /// <summary>
        /// Reported sizes change only Content-mode columns and rows, and the change flag is set
        /// only when a size actually differs.
        /// </summary>
        protected override void SetContentSize(Size size, Index index)
        {
            int column = index.Column;
            int row = index.Row;
            if (_columnsInfo.GetResizeMode(column) == ResizeMode.Content &&
                _columnsInfo.GetSize(column) != size.Width)
            {
                _isContentChanged = true;
                _columnsInfo.SetSize(column, size.Width);
            }
            if (_rowsInfo.GetResizeMode(row) == ResizeMode.Content &&
                _rowsInfo.GetSize(row) != size.Height)
            {
                _isContentChanged = true;
                _rowsInfo.SetSize(row, size.Height);
            }
        }

        protected override void BeginUpdateContent()
        {
            _isContentChanged = false;
        }

        /// <summary>
        /// A pass that changed no size triggers no further Update.
        /// </summary>
        protected override void EndUpdateContent()
        {
            if (_isContentChanged)
            {
                Update();
            }
        }

        protected override void OnPointTouch(Vector2D point)
        {
            // Each part is truncated to int separately before adding, and the sum maps the touched
            // point into content space.
            int column = ColumnAt((int)point.X + (int)ContentOffset.X);
            int row = RowAt((int)point.Y + (int)ContentOffset.Y);
            if (Model != null)
            {
                Index index = Model.Index(row, column);
                // Only valid indexes are passed on to DoIndexTouch.
                if (index.IsValid)
                    DoIndexTouch(index);
            }
        }

        protected override void OnPointTouchUp(Vector2D point)
        {
            int column = ColumnAt((int)point.X + (int)ContentOffset.X);
            int row = RowAt((int)point.Y + (int)ContentOffset.Y);
            if (Model != null)
            {
                Index index = Model.Index(row, column);
                if (index.IsValid)
                    DoIndexTouchUp(index);
            }
        }

        #endregion
    }
}
