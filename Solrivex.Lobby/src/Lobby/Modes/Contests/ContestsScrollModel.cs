/*
 * Lays out contest item models as a single row with one column per contest, so the flat model
 * index and the column number are the same value.
 */
using System;
using Solrivex.Features.Common.UI.Common;
using Pulse.MVC;
using System.Collections.Generic;
using Index = Pulse.MVC.Index;

namespace Solrivex.Lobby.Lobby.Modes.Contests
{
    public class ContestsScrollModel : UpdatableScrollModelBase<ContestItemModel>
    {
        public ContestsScrollModel(IList<ContestItemModel> models) : base(models)
        {
        }

        public override int RowsCount => 1;
        public override int ColumnsCount => Models.Count;

        public override int GetModelIndex(Index index)
        {
            return index.Column;
        }

        public override Index GetIndex(int i)
        {
            return new Index(this, 0, i);
        }

        public void RemoveItem(ContestItemModel model)
        {
            Models.Remove(model);
            // After the removal, a change is signalled from column 0 through the new count. For
            // example, removing one of three items reports columns 0 to 2.
            OnDataChanged(new Index(this, 0, 0), new Index(this, 0, Models.Count));
        }
    }
}
