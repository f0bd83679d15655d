/*
 * Links gift feed data to row views. Both RequestGiftModel and CollectGiftModel map to the single
 * GiftFeedItemView type. New rows come from the injected child view creator. Each data object is
 * pushed into a row through the matching typed IScrollItem interface. Any other type maps to a
 * null item type and a null item, and SetDataInternal ignores its data.
 */
using System;
using Pulse.MVC;
using Solrivex.Common.Scroll;

namespace Solrivex.Lobby.Lobby.Modes.CollectGifts
{
    public class GiftFeedScrollBinding : DataViewBinding
    {
        private readonly IChildViewCreator<GiftFeedItemView> _childProvider;

        public GiftFeedScrollBinding(IChildViewCreator<GiftFeedItemView> childProvider)
        {
            _childProvider = childProvider;
        }

        /// <summary>
        /// The choice depends only on the data type. The index does not affect it.
        /// </summary>
        protected override Type DataTypeToItemType(Type type, Index index)
        {
            if (type == typeof(RequestGiftModel) || type == typeof(CollectGiftModel))
            {
                return typeof (GiftFeedItemView);
            }

            return null;
        }

        protected override IScrollItem CreateItemByType(Type type)
        {
            if (type == typeof(GiftFeedItemView))
            {
                return _childProvider.GetChildView();
            }

            return null;
        }
        
        protected override void SetDataInternal(IScrollItem so, Index index, object data, int role)
        {
            if (data is CollectGiftModel)
            {
                // Because of the "as" cast, a row that doesn't implement the typed interface
                // simply gets no data, and no error is raised.
                var item = so as IScrollItem<CollectGiftModel>;

                if (item != null)
                {
                    item.SetData((CollectGiftModel)data);
                }
            }
            else if (data is RequestGiftModel)
            {
                var item = so as IScrollItem<RequestGiftModel>;

                if (item != null)
                {
                    item.SetData((RequestGiftModel)data);
                }
            }
        }
    }
}
