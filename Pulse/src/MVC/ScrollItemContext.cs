/*
 * Pairs a model index with the scroll item that displays it. It also tracks a draw-order offset
 * that is applied to every view of that item.
 */
using System;

namespace Pulse.MVC
{
    public struct ScrollItemContext
    {
        public readonly IScrollItem ScrollItem;

        public readonly Index Index;

        private int _order;

        public ScrollItemContext(Index index, IScrollItem item)
        {
            _order = 0;
            this.Index = index;
            ScrollItem = item;
        }

        /// <summary>
        /// Applies only the difference from the last order. From 0, SetOrder(3) adds 3 to each
        /// view's DrawOrder, and a later SetOrder(1) subtracts 2. Because this is a struct, calling
        /// it on a copy changes the views but leaves the original's recorded _order as it was.
        /// </summary>
        public void SetOrder(int order)
        {
            var so = ScrollItem;
            if(so != null)
            {
                int dif = order - _order;
                if(dif != 0)
                {
                    int c = so.Views.Count;
                    for(int i = 0; i < c; ++i)
                    {
                        so.Views[i].DrawOrder += dif;
                    }
                    _order = order;
                }
            }
        }
    }
}
