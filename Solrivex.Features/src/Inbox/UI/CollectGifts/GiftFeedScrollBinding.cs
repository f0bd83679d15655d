/*
 * Maps gift feed models to row view types, creates those rows and fills them with data for a
 * scrolling list. DataTypeToItemType picks a row type for each model type. CreateItemByType builds
 * a row of that type through the child creator, and SetDataInternal passes the model into the row.
 * A new model type needs matching branches in all three methods, or it maps to null or is never
 * filled.
 */
using System;
using Pulse;
using Pulse.Scene;
using Pulse.MVC;
using Solrivex.Features.Inbox.UI.Views.CollectGifts;
using Index = Pulse.MVC.Index;

namespace Solrivex.Features.Inbox.UI.CollectGifts
{
    /// <summary>
    /// Подготавливает и перерисовывает элементы списка
    /// </summary>
    public class GiftFeedScrollBinding : DataViewBinding
    {
        /// <summary>
        /// Supplies every row this binding creates. It is set once in the constructor.
        /// </summary>
        private readonly GiftChildViewCreator<GiftFeedItemView, GabyGiftFeedItemView, LegacyGiftFeedItemView> _childProvider;

        public GiftFeedScrollBinding(GiftChildViewCreator<GiftFeedItemView, GabyGiftFeedItemView, LegacyGiftFeedItemView> childProvider)
        {
            _childProvider = childProvider;
        }

        /// <summary>
        /// Matches exact types only, so a subclass of these models maps to null.
        /// </summary>
        protected override Type DataTypeToItemType(Type type, Index index)
        {
            // Request and received gift models share GiftFeedItemView, so that row class must take
            // either model through its IScrollItem interfaces.
            if (type == typeof(RequestGiftModel) || type == typeof(CollectGiftModel))
            {
                return typeof(GiftFeedItemView);
            }
            else if (type == typeof(GabyCollectGiftModel))
            {
                return typeof(GabyGiftFeedItemView);
            }
            else if (type == typeof(LegacyCollectGiftModel))
            {
                return typeof(LegacyGiftFeedItemView);
            }
            // Any other type, including a null type, falls through to null.
            return null;
        }
        /// <summary>
        /// Requests and received gifts share the base creator's GetChildView. Mascot and legacy
        /// rows come from their own factories.
        /// </summary>
        protected override IScrollItem CreateItemByType(Type type)
        {
            if (type == typeof(GabyGiftFeedItemView))
            {
                return _childProvider.GetGabyChildView();
            }
            else if (type == typeof(LegacyGiftFeedItemView))
            {
                return _childProvider.GetLegacyChildView();
            }
            else if (type == typeof(GiftFeedItemView))
            {
                return _childProvider.GetChildView();
            }

            // Any type not listed returns null, as in DataTypeToItemType.
            return null;
        }
        
        /// <summary>
        /// Each branch passes data only when the view implements the matching IScrollItem;
        /// otherwise the data is skipped without error.
        /// </summary>
        protected override void SetDataInternal(IScrollItem so, Index index, Object data, Int32 role)
        {
            // Unlike DataTypeToItemType, these checks also match subclasses, and the first
            // matching branch wins, so the order of the branches decides which SetData runs.
            if (data is CollectGiftModel)
            {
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
            else if (data is GabyCollectGiftModel)
            {
                var item = so as IScrollItem<GabyCollectGiftModel>;
                if (item != null)
                {
                    item.SetData((GabyCollectGiftModel)data);
                }
            }
            else if (data is LegacyCollectGiftModel)
            {
                var item = so as IScrollItem<LegacyCollectGiftModel>;
                if (item != null)
                {
                    item.SetData((LegacyCollectGiftModel)data);
                }
            }
        }
    }
}
