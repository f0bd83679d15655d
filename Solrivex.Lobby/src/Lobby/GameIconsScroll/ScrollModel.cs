/*
 * Exposes the lobby's game icon models as a one-row table for the MVC table framework, with one
 * column per game. Lookups go by game Id: GetModelById returns null for an unknown Id while
 * GetIndex throws. Update replaces one matching cell and reports that cell changed, whereas
 * UpdateGames swaps the whole list and invalidates the model.
 */
using System;
using System.Collections.Generic;
using Solrivex.Features.Common.GameIconsScroll;
using Pulse.MVC;
using Index = Pulse.MVC.Index;

namespace Solrivex.Lobby.Lobby.GameIconsScroll
{
    public class ScrollModel : AbstractTableModel
    {
        private readonly List<GameIconModel> _games;

        public ScrollModel(IEnumerable<GameIconModel> games)
        {
            // The incoming sequence is copied, so later changes to the caller's collection do not
            // affect the table.
            _games = new List<GameIconModel>(games);
        }

        public void Update(GameIconModel iconModel)
        {
            for (int i = 0; i < Games.Count; i++)
            {
                if (Games[i].Id == iconModel.Id)
                {
                    // Only the first model with the same Id is replaced, and only its cell (row 0,
                    // column i) is reported. An unknown Id changes nothing.
                    Games[i] = iconModel;
                    OnDataChanged(new Index(this, 0, i), new Index(this, 0, i));
                    break;
                }
            }
        }
        
        public override int RowsCount
        {
            get { return 1; }
        }

        public override int ColumnsCount
        {
            get { return Games.Count; }
        }

        public IList<GameIconModel> Games
        {
            get { return _games; }
        }

        public override Type TypeRole(Index index)
        {
            return typeof(GameIconModel);
        }

        public override object Data(Index index)
        {
            // The row is ignored because there is a single row; the column is the game's position
            // in the list.
            return Games[index.Column];
        }

        public GameIconModel GetModelById(string id)
        {
            for (int i = 0; i < Games.Count; i++)
            {
                if (Games[i].Id == id)
                {
                    return Games[i];
                }
            }

            return null;
        }

        public Index GetIndex(string machineId)
        {
            for (int i = 0; i < Games.Count; i++)
            {
                if (Games[i].Id == machineId)
                {
                    return new Index(this, 0, i);
                }
            }

            throw new ArgumentException("Machine Id " + machineId + " does not exist");
        }

        public void UpdateGames(IEnumerable<GameIconModel> gameIconModels)
        {
            _games.Clear();
            // The same list instance is refilled, so Games keeps returning the same object after
            // the update.
            _games.AddRange(gameIconModels);
            Invalidate();
        }
    }
}
