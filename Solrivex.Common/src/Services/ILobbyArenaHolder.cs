/*
 * Refreshable holder of the lobby game config. It has a change event, a forced change, and lookups
 * for a machine by id, the default room and the high-roller room and bank.
 */
using System;
using System.Collections.Generic;
using Solrivex.Network.Api.Game.Dto;

namespace Solrivex.Common.Services
{
    public interface ILobbyArenaHolder: IRefreshSupport
    {
        GameConfigDTO Lobby { get; set; }
        event Action LobbyChanged;
        void ForceLobbyChange();

        Machine GetMachineById(string machineId);
        RoomDTO GetDefaultRoom();
        RoomDTO GetHighRollerRoom();
        RoomDTO GetHighRollerBank();
        bool IsHighRollerGame(string machineId);
        /// <summary>
        /// Returns the games of all rooms as one list.
        /// </summary>
        List<Machine> AllRoomsGames();
        bool IsHighRollerBank(string machineId);
    }
}
