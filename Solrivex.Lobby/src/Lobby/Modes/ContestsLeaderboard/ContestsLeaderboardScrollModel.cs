/*
 * Supplies leaderboard rows to a single-column table view, indexing one model per row. It swaps in
 * updated row models by id and raises a change for only that row. The list passed in is kept by
 * reference, so the table and the caller share it.
 */
using System;
using System.Collections.Generic;
using Solrivex.Features.Common.UI.Common;
using Pulse.MVC;
using Index = Pulse.MVC.Index;

namespace Solrivex.Lobby.Lobby.Modes.ContestsLeaderboard
{
    public class ContestsLeaderboardScrollModel : AbstractTableModel, IUpdatableScrollModel
    {
        private readonly List<ILeaderBoardModel> _models;

        public ContestsLeaderboardScrollModel(List<ILeaderBoardModel> models)
        {
            _models = models;
        }

        /// <summary>
        /// A row past the end yields null rather than throwing, because the table may ask for a row
        /// after the list has shrunk.
        /// </summary>
        public override object Data(Index index)
        {
            var item = index.Row;
            return item < Models.Count ? Models[item] : null;
        }

        public override int RowsCount => Models.Count;

        public override int ColumnsCount => 1;

        public IList<ILeaderBoardModel> Models => _models;

        public Index GetIndex(int i)
        {
            return new Index(this, i, 0);
        }

        /// <summary>
        /// Only the first row with a matching Id is replaced. A change is raised for that one cell;
        /// when no id matches, nothing happens.
        /// </summary>
        public void UpdateModel(ILeaderBoardModel model)
        {
            for (var i = 0; i < Models.Count; i++)
            {
                if (Models[i].Id == model.Id)
                {
                    Models[i] = model;
                    OnDataChanged(GetIndex(i), GetIndex(i), 0);
                    break;
                }
            }
        }

        /// <summary>
        /// The untyped overload accepts only leaderboard models and throws for any other type
        /// instead of ignoring it.
        /// </summary>
        public void UpdateModel(IModel model)
        {
            if (!(model is ILeaderBoardModel))
            {
                throw new InvalidOperationException("Wrong newInstance type");
            }

            UpdateModel((ILeaderBoardModel) model);
        }
    }
}
