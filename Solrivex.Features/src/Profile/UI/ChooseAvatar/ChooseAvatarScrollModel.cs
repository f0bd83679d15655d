/*
 * Lays out avatar models in a grid of three rows, filling each column from top to bottom before
 * moving on to the next column.
 */
using System;
using System.Collections.Generic;
using Solrivex.Features.Common.UI.Common;
using Pulse.MVC;
using Pulse.Scene;
using Index = Pulse.MVC.Index;

namespace Solrivex.Features.Profile.UI.ChooseAvatar
{
    public class ChooseAvatarScrollModel : UpdatableScrollModelBase<ChooseAvatarIconModel>
    {
        public ChooseAvatarScrollModel(IList<ChooseAvatarIconModel> models) : base(models)
        {
        }

        public override int RowsCount => 3;
        /// <summary>
        /// Rounds the count divided by three up: 7 models give (7 + 2) / 3 = 3 columns.
        /// </summary>
        public override int ColumnsCount => (Models.Count + 2) / 3;

        public void RemoveModel(ChooseAvatarIconModel model)
        {
            var index = GetIndex(model);
            Models.Remove(model);
            OnRowsRemoved(index.Row, 1);
        }

        public override int GetModelIndex(Index index)
        {
            return index.Row + index.Column * 3;
        }

        public override Index GetIndex(int i)
        {
            // Inverse of GetModelIndex: model 7 sits at row 7 % 3 = 1, column 7 / 3 = 2.
            return new Index(this, i % 3, i / 3);
        }
    }
}
