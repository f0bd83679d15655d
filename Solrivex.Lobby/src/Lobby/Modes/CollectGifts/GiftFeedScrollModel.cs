/*
 * Single-column scroll model over gift feed models: each row is one model, and the column is
 * always 0. RemoveModel finds the model's row, removes the model, then reports one removed row at
 * that position.
 */
using Solrivex.Features.Common.UI.Common;

namespace Solrivex.Lobby.Lobby.Modes.CollectGifts
{
    using System;
    using System.Collections.Generic;
    using Common.Util;
    using Pulse.MVC;

    public class GiftFeedScrollModel : UpdatableScrollModelBase<GiftFeedModelBase>
    {
        public GiftFeedScrollModel(IList<GiftFeedModelBase> models) : base(models)
        {
        }

        public override int RowsCount
        {
            get { return Models.Count; }
        }

        public override int ColumnsCount
        {
            get { return 1; }
        }

        public void RemoveModel(GiftFeedModelBase model)
        {
            // The index is read before the removal, while the model is still in Models.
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
            // Row i maps back to model i through GetModelIndex, which returns the row.
            return new Index(this, i, 0);
        }
    }
}
