/*
 * Single-column table model over a list of LeaderBoardModel rows, used as a leaderboard scroll's
 * data source. A row can be replaced in place by user id, which raises a data-changed notification
 * covering just that one cell.
 */
using System;
using System.Collections.Generic;
using Solrivex.Common.Scroll;
using Solrivex.Features.Common.UI.Common;
using Pulse.MVC;
using Index = Pulse.MVC.Index;

namespace Solrivex.Lobby.Lobby.Modes.Leaderboard
{
    public class LeaderBoardScrollModel : AbstractTableModel, IUpdatableScrollModel
    {
        private readonly List<LeaderBoardModel> _models;

        public LeaderBoardScrollModel(List<LeaderBoardModel> models)
        {
            _models = models;
        }

        public override object Data(Index index)
        {
            var row = index.Row;

            // Rows past the end yield null rather than throwing.
            return row < Models.Count ? Models[row] : null;
        }

        public override int RowsCount
        {
            get { return Models.Count; }
        }

        public override int ColumnsCount
        {
            get { return 1; }
        }

        public IList<LeaderBoardModel> Models
        {
            get { return _models; }
        }

        public Index GetIndex(int i)
        {
            return new Index(this, i, 0);
        }

        public void UpdateModel(LeaderBoardModel model)
        {
            // Linear scan by Id. Only the first matching row is replaced, and a model with no
            // matching row is ignored without any notification.
            for (int i = 0; i < Models.Count; i++)
            {
                if (Models[i].Id == model.Id)
                {
                    Models[i] = model;
                    OnDataChanged(GetIndex(i), GetIndex(i));

                    break;
                }
            }
        }

        public void UpdateModel(IModel model)
        {
            var leaderBoardModel = model as LeaderBoardModel;

            // This overload receives icon updates through IUpdatableScrollModel; any model that is
            // not a LeaderBoardModel throws.
            if (leaderBoardModel == null)
            {
                throw new InvalidOperationException("Wrong newInstance type");
            }

            UpdateModel(leaderBoardModel);
        }
    }
}
