/*
 * Binds scroll-list data to views of type TView: data whose type can be assigned to TModel maps to
 * the TView item type, views come from an injected IChildViewCreator, and each item receives its
 * data cast to TModel.
 */
using System;
using Autofac;
using Pulse.MVC;
using Pulse.Scene;

namespace Solrivex.Common.Scroll
{
    public class CachedScrollBindingBase<TModel, TView> : DataViewBinding
        where TView : Node, IScrollItem<TModel>
    {
        private readonly IChildViewCreator<TView> _childProvider;

        public CachedScrollBindingBase(
            IChildViewCreator<TView> childProvider)
        {
            _childProvider = childProvider;
        }

        protected override Type DataTypeToItemType(Type type, Pulse.MVC.Index index)
        {
            // Subclasses and implementers of TModel also match, so one view type serves a whole
            // model hierarchy; any other type, or null, gives null.
            if (type != null && type.IsAssignableTo<TModel>())
            {
                return typeof(TView);
            }
            return null;
        }

        protected override IScrollItem CreateItemByType(Type type)
        {
            if (type != null && type == typeof(TView))
            {
                return _childProvider.GetChildView();
            }
            return null;
        }

        protected override void SetDataInternal(IScrollItem so, Pulse.MVC.Index index, object data, int role)
        {
            if (so is IScrollItem<TModel> scrollItem)
            {
                scrollItem.SetData((TModel)data);
            }
        }
    }
}
