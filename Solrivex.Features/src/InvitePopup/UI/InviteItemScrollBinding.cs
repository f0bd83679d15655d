/*
 * Tells a scroll table to show every row whose data is of type TModel as a GiftRequestItem. The
 * views come from the injected child creator, and each row's data is then pushed into its view.
 */
using System;
using Solrivex.Common.Scroll;
using Solrivex.Features.AskForGifts.UI;
using Pulse.MVC;
using Index = Pulse.MVC.Index;

namespace Solrivex.Features.InvitePopup.UI
{
    public class InviteItemScrollBinding<TModel> : DataViewBinding
    {
        private readonly IChildViewCreator<GiftRequestItem> _childProvider;

        public InviteItemScrollBinding(IChildViewCreator<GiftRequestItem> childProvider)
        {
            _childProvider = childProvider;
        }

        protected override Type DataTypeToItemType(Type type, Index index)
        {
            if (type == typeof(TModel))
            {
                return typeof(GiftRequestItem);
            }
            // Any other data type gets no item type, so only TModel rows map to a view.
            return null;
        }

        protected override IScrollItem CreateItemByType(Type type)
        {
            if (type == typeof(GiftRequestItem))
            {
                return _childProvider.GetChildView();
            }
            return null;
        }

        protected override void SetDataInternal(IScrollItem so, Index index, object data, int role)
        {
            // A view that does not implement IScrollItem<TModel> gets no data and raises no error.
            var typedData = so as IScrollItem<TModel>;
            if (typedData != null)
            {
                typedData.SetData((TModel) data);
            }
        }

    }
}
