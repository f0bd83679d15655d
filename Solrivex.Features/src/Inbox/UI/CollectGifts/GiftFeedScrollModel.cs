/*
 * Single-column scroll model of gift feed entries, where each model's position in the list is its
 * row.
 */
using Solrivex.Features.Common.UI.Common;
using Pulse.MVC;
using System.Collections;
using System.Collections.Generic;

namespace Solrivex.Features.Inbox.UI.CollectGifts
{
    public class GiftFeedScrollModel : UpdatableScrollModelBase<GiftFeedModelBase>
    {
        public override int RowsCount => Models.Count;
        public override int ColumnsCount => 1;

        public GiftFeedScrollModel(IList<GiftFeedModelBase> models) : base(models)
        {
        }

        /// <summary>
        /// The row is looked up before the model is removed, because it can't be found afterwards;
        /// listeners are then told that one row at that position was removed.
        /// </summary>
        public void RemoveModel(GiftFeedModelBase model)
        {
            var index = GetIndex(model);
            Models.Remove(model);
            OnRowsRemoved(index.Row, 1);
        }

        public override int GetModelIndex(Index index)
        {
            return index.Row;
        }

        public override Index GetIndex(int i)
        {
            return new Index(this, i, 0);
        }
    }
}
