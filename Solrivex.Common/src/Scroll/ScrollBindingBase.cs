/*
 * Binds data of exactly type TModel to TView items and keeps one view being built on a background
 * task. Each item request takes that prebuilt view if its task finished successfully, then starts
 * the next build. If the task is still running or did not succeed, the view is created on the
 * calling thread instead.
 */
using System;
using System.Threading.Tasks;
using Pulse.Renderers;
using Pulse.Scene;
using Pulse.MVC;

namespace Solrivex.Common.Scroll
{
    public class ScrollBindingBase<TModel, TView> : DataViewBinding
        where TView : Node, IScrollItem<TModel>
    {
        private readonly IChildViewProvider<TView> _childProvider;
        private Task<TView> _preparedView;
        private readonly object _syncLock = new object();

        protected ScrollBindingBase(
            IChildViewProvider<TView> childProvider)
        {
            _childProvider = childProvider;                                  
        }

        protected override Type DataTypeToItemType(Type type, Pulse.MVC.Index index)
        {
            // This is an exact match: subclasses of TModel give null here.
            if (type == typeof(TModel))
            {
                return GetViewType();
            }
            return null;
        }

        protected override IScrollItem CreateItemByType(Type type)
        {
            if (type == GetViewType())
            {
                IScrollItem result = null;
                // The lock stops two concurrent requests from taking the same prepared view or
                // starting two builds.
                lock (_syncLock)
                {
                    if (_preparedView != null && _preparedView.IsCompleted)
                    {
                        // Only a task that ran to completion yields its view; a faulted or
                        // canceled task is just cleared, and a new build starts.
                        if (_preparedView.Status == TaskStatus.RanToCompletion)
                        {
                            result = _preparedView.Result;
                        }
                        _preparedView = null;
                    }
                    if (_preparedView == null)
                    {
                        _preparedView = PrepareChildView();
                    }
                }
                return result ?? _childProvider.CreateChildView();
            }
            return null;
        }

        private Task<TView> PrepareChildView()
        {
            return Task.Run(() => _childProvider.CreateChildView());
        }

        protected override void SetDataInternal(IScrollItem so, Pulse.MVC.Index index, object data, int role)
        {
           if (so is IScrollItem<TModel> scrollItem)
            {
                scrollItem.SetData((TModel)data);
            }
        }

        /// <summary>
        /// DataTypeToItemType and CreateItemByType both compare against this, so an override keeps
        /// them in step.
        /// </summary>
        protected virtual Type GetViewType()
        {
            return typeof(TView);
        }
    }
}
