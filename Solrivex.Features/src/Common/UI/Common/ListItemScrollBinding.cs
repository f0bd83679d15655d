/*
 * Binds a scroll list in which each TModel data item is shown by a TView taken from the child view
 * creator.
 */
using System;
using Pulse.MVC;
using Pulse.Scene;
using Solrivex.Common.Scroll;
using Index = Pulse.MVC.Index;

namespace Solrivex.Features.Common.UI.Common
{
	public class ListItemScrollBinding<TModel, TView> : DataViewBinding where TView : Node, IScrollItem
	{
		private readonly IChildViewCreator<TView> _childProvider;

		public ListItemScrollBinding(IChildViewCreator<TView> childProvider)
		{
			_childProvider = childProvider;
		}

		protected override Type DataTypeToItemType (Type type, Index index)
		{
			// Matches only the exact type TModel; data of a derived type gets null, as does any
			// other type.
			if (type == typeof (TModel))
			{
				return typeof (TView);
			}
			return null;
		}

		protected override IScrollItem CreateItemByType (Type type)
		{
			if (type == typeof (TView))
			{
				return _childProvider.GetChildView();
			}
			return null;
		}

		protected override void SetDataInternal (IScrollItem so, Index index, object data, int role)
		{
			// Views that do not implement IScrollItem<TModel> are left without data.
			if (so is IScrollItem<TModel>)
			{
				((IScrollItem<TModel>)so).SetData ((TModel) data);
			}
		}
	}
}
