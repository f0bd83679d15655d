/*
 * Extension helpers that size a table view to its parent, attach its data model and binding, pull
 * back a scroll offset past the content end, and hide scroll bars when all content fits.
 */
using Pulse;
using Pulse.MVC;
using Pulse.Scene;
using System;
using System.Collections.Generic;

namespace Solrivex.Common.Util
{
    public static class TableViewNodeExtensions
    {
        public static void UpdateTableBounds(this TableViewNode tableViewNode, Size defaultSize)
        {
            var parent = tableViewNode.Parent as Node;
            // Uses the parent's touchable area when it is set, falling back to the parent's
            // bounding rect when that area is empty; the table's touchable area then matches its
            // new bounds.
            tableViewNode.BoundingRect = parent.TouchableArea.IsEmpty ? parent.BoundingRect : parent.TouchableArea;
            tableViewNode.TouchableArea = tableViewNode.BoundingRect;

            tableViewNode.DefaultColumnWidth = defaultSize.Width;
            tableViewNode.DefaultRowHeight = defaultSize.Height;


        }

        public static void UpdateTableModel(this TableViewNode tableViewNode, AbstractTableModel scrollModel, DataViewBinding scrollBinding)
        {
            tableViewNode.DataModel = scrollModel;
            tableViewNode.Binding = scrollBinding;
            // Initialize runs only once; later calls just swap the model and binding.
            if (!tableViewNode.IsInitialized)
            {
                tableViewNode.Initialize();
            }
        }

        public static void CheckTableScrollIsValid(this TableViewNode tableViewNode)
        {
            // Only an offset beyond the whole content height is corrected: the running scroll is
            // cancelled and the offset set to the last full page, e.g. content 1000 and view 300
            // gives 700, or 0 when content is shorter than the view.
            if(tableViewNode.ContentOffset.Y > tableViewNode.ContentSize.Height)
            {
                tableViewNode.ScrollBehaviour.Cancel();
                tableViewNode.ContentOffset = new Vector2D(tableViewNode.ContentOffset.X, Math.Max(0, tableViewNode.ContentSize.Height - tableViewNode.BoundingRect.Height));
            }
        }

        public static void UpdateScrollBarVisibility(this TableViewNode tableViewNode, Node sliderNode)
        {
            // Hidden when content height is at most the view height, since nothing can scroll
            // then.
            sliderNode.Hidden = tableViewNode.ContentSize.Height <= tableViewNode.BoundingRect.Height;
        }

        public static void UpdateScrollBarVisibility(this TableViewNode tableViewNode, List<Node> sliders)
        {
            foreach (var slider in sliders)
            {
                slider.Hidden = tableViewNode.ContentSize.Height <= tableViewNode.BoundingRect.Height;
            }
        }
    }
}
