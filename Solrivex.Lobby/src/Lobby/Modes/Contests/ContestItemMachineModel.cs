/*
 * Builds the visual state of one machine button inside a contest item. It fills a game icon model
 * for the machine, switches the button's state machine to "lock" or "up", and writes the level
 * into the LevelText node. The 1x1 icon is taken from the icon provider if it is ready. Otherwise
 * a download is started, a generic tile view is shown, and a 500 ms timer polls the provider until
 * the real icon appears and replaces it. All of this runs from the constructor, so the button node
 * must already contain the icon_holder and LevelText children.
 */
using System;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Lobby.Lobby.GameIconsScroll;
using Solrivex.Network.Api.Game.Dto;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Lobby.Lobby.Modes.Contests
{
    public class ContestItemMachineModel : IDisposable
    {
        private readonly ButtonNode _machineButtonNode;
        private readonly Machine _machine;
        private readonly IIconModelCreator _iconModelCreator;
        private readonly IGameIconProvider _gameIconProvider;
        private readonly ILobbyArenaHolder _lobbyArenaHolder;
        private readonly IViewFactory _viewFactory;
        /// <summary>
        /// Created only when the icon was not ready at construction and null otherwise, which is
        /// why Dispose uses a null-conditional call.
        /// </summary>
        private GameTimer _timer;
        /// <summary>
        /// Size key used for the icon lookup, for the download request and as the SizeType of the
        /// generic tile.
        /// </summary>
        private const string DefaultIconSize = "1x1";

        public ContestItemMachineModel(ButtonNode machineButtonNode, Machine machine,
            IIconModelCreator iconModelCreator, IGameIconProvider gameIconProvider, 
            ILobbyArenaHolder lobbyArenaHolder, IViewFactory viewFactory)
        {
            _machineButtonNode = machineButtonNode;
            _machine = machine;
            _iconModelCreator = iconModelCreator;
            _gameIconProvider = gameIconProvider;
            _lobbyArenaHolder = lobbyArenaHolder;
            _viewFactory = viewFactory;
            FillNodes();
        }

        private void FillNodes()
        {
            var iconHolder = GetIconHolder();
            var model = CreateIconModel(_machine);
            // A locked model selects the "lock" state; every other model uses "up".
            _machineButtonNode.StateMachine.ActivateState(model.Locked ? "lock" : "up");

            var txt = _machineButtonNode.FindById<TextRendererNode>("LevelText");
            // Blank when the lock comes from balance or tier; in every other case, locked or not,
            // it shows LockedLevel.
            txt.Text = model.LockedByBalance || model.LockedByTier ? string.Empty : model.LockedLevel.ToString();

            var icon = _gameIconProvider.TryGetIconNodeBySize(_machine, DefaultIconSize);
            if (icon == null)
            {
                // The download is requested by machine id and size; the timer started below is
                // what later picks up the result.
                _gameIconProvider.StartIconDownload(_machine.Id, DefaultIconSize);
                SetDefaultIcon(iconHolder, _machine.Id);
                StartTimer();
                return;
            }

            iconHolder.AddChild(icon);
        }

        private void StartTimer()
        {
            _timer = new GameTimer(500, 500);
            _timer.Elapsed += OnElapsed;
            _timer.Start();
        }

        /// <summary>
        /// Each tick queries the provider again; once an icon exists it empties the holder
        /// (removing the generic tile), adds the real icon and stops the timer so later ticks do
        /// not repeat the swap.
        /// </summary>
        private void OnElapsed()
        {
            var icon = _gameIconProvider.TryGetIconNodeBySize(_machine, DefaultIconSize);
            if (icon != null)
            {
                var parent = GetIconHolder();
                parent.RemoveAllChildren();
                parent.AddChild(icon);
                _timer.Stop();
            }
        }

        /// <summary>
        /// Builds a minimal Machine with only the id and the default size, so the tile view is
        /// rendered without the full machine data.
        /// </summary>
        private void SetDefaultIcon(Node iconHolder, string machineId)
        {
            var machine = new Machine
            {
                SizeType = DefaultIconSize,
                Id = machineId
            };

            var gameIcon = _viewFactory.CreateView<TileGameIconView>();
            gameIcon.SetData(new GameIconModel(machine));
            SetSmallTileIcon(iconHolder, gameIcon);
        }

        /// <summary>
        /// The mask is removed and the size updated before the view is attached to the holder.
        /// </summary>
        private void SetSmallTileIcon(Node iconHolder, Node icon)
        {
            icon.RemoveMask();
            IconController.UpdateIconSize(iconHolder, icon);
            iconHolder.AddChild(icon);
        }

        private Node GetIconHolder()
        {
            return _machineButtonNode.FindById("icon_holder");
        }

        /// <summary>
        /// The high roller flag is set before FillGameIconModel runs, the same order
        /// HighRollerHolder.UpdateModels uses.
        /// </summary>
        private GameIconModel CreateIconModel(Machine slot)
        {
            var model = new GameIconModel(slot)
            {
                HighRollerRoom = _lobbyArenaHolder.IsHighRollerGame(slot.Id)
            };
            _iconModelCreator.FillGameIconModel(model);
            return model;
        }

        public void Dispose()
        {
            _timer?.Stop();
        }
    }
}
