/*
 * Keeps the registered high roller icon controllers and refreshes their views when the user gains
 * high roller room access. On HrrAccessOpened it rebuilds a GameIconModel for each controller's
 * machine, fills it through the icon model creator and pushes it into the controller's view.
 * Callers register and remove controllers; Dispose removes the event subscription the constructor
 * adds.
 */
using System;
using System.Collections.Generic;
using Solrivex.Common.Services;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Features.Common.Util;
using Solrivex.Features.HighRollerRoom.Services;
using Solrivex.Features.HighRollerRoom.UI;
using Solrivex.Lobby.Lobby.GameIconsScroll;

namespace Solrivex.Lobby.Lobby.Modes.HighRollerRoom
{
    public class HighRollerHolder : IHighRollerHolder, IDisposable
    {
        private readonly ILobbyArenaHolder _lobbyArenaHolder;
        private readonly IIconModelCreator _iconModelCreator;
        private readonly IUserInfoHolder _userInfoHolder;
        /// <summary>
        /// Kept in registration order; Add does not check for duplicates and List.Remove drops only
        /// the first match.
        /// </summary>
        private readonly List<HighRollerIconController> _highRollerControllers = new List<HighRollerIconController>();

        public HighRollerHolder(ILobbyArenaHolder lobbyArenaHolder, IIconModelCreator iconModelCreator,
            IUserInfoHolder userInfoHolder)
        {
            _lobbyArenaHolder = lobbyArenaHolder;
            _iconModelCreator = iconModelCreator;
            _userInfoHolder = userInfoHolder;
            _userInfoHolder.HrrAccessOpened += OnHrrAccessOpened;
        }

        private void OnHrrAccessOpened()
        {
            UpdateModels();
        }

        private void UpdateModels()
        {
            foreach (var hrr in _highRollerControllers)
            {
                var machine = hrr.Model?.MachineInfo;
                // Controllers with no model, no machine or an empty machine are skipped.
                if (machine == null || machine.IsEmpty())
                    continue;
                // A fresh model is built rather than changing the existing one, with the high
                // roller flag taken from the arena holder before the creator fills the rest.
                var model = new GameIconModel(machine)
                {
                    HighRollerRoom = _lobbyArenaHolder.IsHighRollerGame(machine.Id)
                };
                _iconModelCreator.FillGameIconModel(model);
                ((HighRollerTileGameIconView)hrr.View).SetData(model);
            }
        }

        public void AddHighRollerController(HighRollerIconController controller)
        {
            _highRollerControllers.Add(controller);
        }

        public void RemoveHighRollerController(HighRollerIconController controller)
        {
            _highRollerControllers.Remove(controller);
        }

        public void Dispose()
        {
            _userInfoHolder.HrrAccessOpened -= OnHrrAccessOpened;
        }
    }
}
