/*
 * Holds the lobby configuration and answers lookups over its rooms and machines. Setting Lobby
 * stamps LastRefresh, sorts each room's games by position then numeric ID, and raises
 * LobbyChanged; ForceLobbyChange raises the event without changing data. Room lookups match fixed
 * titles, and the high-roller checks build on them. ResetData only sets LastRefresh to MinValue,
 * leaving the lobby in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Network.Api.Game.Dto;

namespace Solrivex.Common.Services
{
    public class GameListHolder : ILobbyArenaHolder, IRefreshSupport
    {
        private GameConfigDTO _lobby;

        public GameConfigDTO Lobby
        {
            get { return _lobby; }
            set
            {
                // LastRefresh is stamped even when the assigned lobby is null.
                LastRefresh = DateTime.Now;
                _lobby = value;
                if (_lobby != null && _lobby.Rooms != null)
                {
                    foreach (var room in _lobby.Rooms)
                    {
                        if (room.Games != null)
                        {
                            //order games by position
                            room.Games.Sort(new MachineComparer());
                        }
                    }    
                }
                
                OnLobbyChanged();
            }
        }

        private class MachineComparer : IComparer<Machine>
        {
            public int Compare(Machine x, Machine y)
            {
                // Lower Position sorts first; ties fall back to Id parsed as an integer, e.g.
                // equal positions with Ids "7" and "12" give -5, so "7" comes first.
                // Convert.ToInt32 throws on a non-numeric Id.
                var i = x.Position - y.Position;
                if (i != 0)
                {
                    return i;
                }

                return (Convert.ToInt32(x.Id) - Convert.ToInt32(y.Id));
            }
        }

        public RoomDTO GetDefaultRoom()
        {
            // First throws if no room is titled "Default"; the two high-roller lookups return null
            // instead.
            return Lobby.Rooms.First(r => r.Title == "Default");
        }
        
        public RoomDTO GetHighRollerRoom()
        {
            return Lobby.Rooms.FirstOrDefault(r => r.Title == "High Roller Room");
        }
        
        public RoomDTO GetHighRollerBank()
        {
            return Lobby.Rooms.FirstOrDefault(r => r.Title == "High Roller Bank");
        }

        public List<Machine> AllRoomsGames()
        {
            // Regular and favorite games are merged, then deduplicated by Id and SizeType, keeping
            // the first seen, so a regular game wins over its favorite copy.
            List<Machine> games = Lobby.Rooms.Where(p => p.Games != null).SelectMany(p => p.Games).ToList();
            List<Machine> favGames = Lobby.Rooms.Where(p => p.FavoriteGames != null).SelectMany(p => p.FavoriteGames).ToList();
            games.AddRange(favGames);
            return games.GroupBy(p => new {p.Id, p.SizeType}).Select(p => p.FirstOrDefault()).ToList();
        }

        /// <summary>
        /// Starts with an empty handler, so raising it needs no subscribers.
        /// </summary>
        public event Action LobbyChanged = () => { };

        private void OnLobbyChanged()
        {
            LobbyChanged?.Invoke();
        }

        public void ForceLobbyChange()
        {
            OnLobbyChanged();
        }

        public Machine GetMachineById(string machineId)
        {
            if (_lobby == null || _lobby.Rooms == null)
            {
                return null;
            }

            return _lobby.Rooms.Where(room => room.Games != null).SelectMany(room => room.Games).FirstOrDefault(machine => machine.Id == machineId);
        }

        public bool IsHighRollerGame(string machineId)
        {
            bool isHighRoller1 = GetHighRollerRoom()?.Games.Any(e => e.Id == machineId) ?? false;
            bool isHighRoller2 = GetHighRollerBank()?.Games.Any(e => e.Id == machineId) ?? false;
            return isHighRoller1 || isHighRoller2;
        }

        public bool IsHighRollerBank(string machineId)
        {
            bool isHighRoller = GetHighRollerBank()?.Games.Any(e => e.Id == machineId) ?? false;  
            return isHighRoller;
        }

        public DateTime LastRefresh { get; private set; }
        
        public void ResetData()
        {
            LastRefresh = DateTime.MinValue;
        }
    }
}
