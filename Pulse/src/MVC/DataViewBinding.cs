/*
 * Turns model data into scroll items for a view and recycles those items through a pool keyed by
 * type. CreateItemContext maps the data's runtime type (null for null data) to an item type
 * through DataTypeToItemType. It then takes a pooled item of that type or builds one with
 * CreateItemByType, and fills it through SetData. CacheItemContext returns an item to the pool by
 * its concrete type, the same key GetItemFromCache pops from. Dispose disposes only the items
 * sitting in the pool, not items currently handed out.
 */
using System;
using System.Collections.Generic;


namespace Pulse.MVC
{
    public abstract class DataViewBinding : IDataViewBinding, IDisposable
    {
        /// <summary>
        /// Maps each concrete item type to a stack of idle items. The item pushed most recently is
        /// the one reused first.
        /// </summary>
        protected Dictionary<Type, Stack<IScrollItem>> Cache;

        protected DataViewBinding()
        {
            Cache = new Dictionary<Type, Stack<IScrollItem>>();
        }

        /// <summary>
        /// The finalizer passes false, so Dispose(bool) does nothing with the pooled items on this
        /// path.
        /// </summary>
        ~DataViewBinding()
        {
            Dispose(false);
        }

        protected abstract Type DataTypeToItemType(Type type, Index index);

        public virtual Size SizeHint(Index index, Type dataType)
        {
            return Size.Empty;
        }

        public ScrollItemContext CreateItemContext(Index index, object data)
        {
            Type dataType = data == null ? null : data.GetType();
            Type itemType = DataTypeToItemType(dataType, index);
           // A null item type gives a context with a null ScrollItem. In that case SetData is
           // skipped and the caller receives an empty context.
           ScrollItemContext itemContext =  CreateContextByType(itemType, index);
           if(itemContext.ScrollItem != null)
               SetData(index, itemContext.ScrollItem, data);
            return itemContext;
        }

        protected ScrollItemContext CreateContextByType(Type type, Index index)
        {
            IScrollItem item = null;
            if(type != null)
            {
                // The pool is tried first. A new item is built only when no idle item of that type
                // is left.
                item = GetItemFromCache(type) ?? CreateItemByType(type);
            }
            return new ScrollItemContext(index, item);
        }

        protected abstract IScrollItem CreateItemByType(Type type);

        /// <summary>
        /// Returns false for a null item or null data. It also returns false when the item's
        /// runtime type is not exactly the type DataTypeToItemType maps the data to, so a recycled
        /// item of another kind, or a subclass, never receives the data.
        /// </summary>
        public bool SetData(Index index, IScrollItem item, object data, int role = 0)
        {
            bool res = false;
            if(item != null && data != null)
            {
                Type type = data.GetType();

                if(item.GetType() == DataTypeToItemType(type, index))
                {
                    SetDataInternal( item, index, data, role);
                    res = true;
                }
            }
            return res;
        }

        protected abstract void SetDataInternal(IScrollItem so, Index index, object data, int role);

        public void CacheItemContext(ScrollItemContext context)
        {
            IScrollItem item = context.ScrollItem;
            if(item != null)
            {
                // Shifts the item's views back by the order this context copy recorded, so the
                // item re-enters the pool at its base draw order.
                context.SetOrder(0);
                Type itemType = item.GetType();
                Stack<IScrollItem> stack;
                Cache.TryGetValue(itemType, out stack);
                // The stack is created the first time an item of this type is cached. The
                // assignment below stores it, and re-storing an existing stack is harmless.
                if(stack == null)
                    stack = new Stack<IScrollItem>();
                stack.Push(item);
                Cache[itemType] = stack;
            }
        }   

        /// <summary>
        /// Returns null when the type has never been cached or its stack is empty, which sends
        /// CreateContextByType on to CreateItemByType.
        /// </summary>
        protected IScrollItem GetItemFromCache(Type type)
        {
            IScrollItem item = null;
            Stack<IScrollItem> stack;
            Cache.TryGetValue(type, out stack);
            if(stack != null && stack.Count > 0)
                item = stack.Pop();           
            return item;
        }

        public event Action<IScrollItem, Size> ItemSizeChanged;
        protected void OnChangeContentSize(IScrollItem so, Size size)
        {
            var del = ItemSizeChanged;
            if (del != null)
                del(so, size);
        }

        /// <summary>
        /// Only reaches pooled items, calling Deinitialize on each of their views. The items stay
        /// in the pool afterwards.
        /// </summary>
        public void Deinitialize()
        {
            foreach(Stack<IScrollItem> stack in Cache.Values)
            {
                foreach(var item in stack)
                {
                    for(int i = 0; i < item.Views.Count; ++i)
                    {
                        item.Views[i].Deinitialize();
                    }
                }
            }
        }

        public virtual void Dispose()
        {
            GC.SuppressFinalize(this);
            // The pool is not emptied after its items are disposed, so GetItemFromCache can still
            // return them.
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach(var stack in Cache.Values)
                {
                    foreach(var item in stack)
                    {
                        item.Dispose();
                    }
                }
            }
        }
    }
}
