/*
 * Supplies the high roller room's game tiles to the tile carousel. The plugin gathers the room's
 * non-null machines from the arena holder, turns each into an icon model and hands the list to a
 * HighRollerGameIconFactory. The factory places those models onto pages in order, one per AddIcon
 * call, and pads a page with empty icons once the last model is placed. Icon views are high roller
 * tile views carrying the game_scroll place hint.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Features.HighRollerRoom.Services;
using Solrivex.Features.HighRollerRoom.UI;
using Solrivex.Lobby.Lobby.Carousel;
using Solrivex.Network.Api.Game.Dto;
using Pulse.Scene;

namespace Solrivex.Lobby.Lobby.Modes.HighRollerRoom
{

    public class HighRollerGameIconFactory : ITileIconFactory
    {
        private readonly IList<GameIconModel> _hrrIcons;
        public TileIconFactoryType FactoryType => TileIconFactoryType.GameIconFactory;

        /// <summary>
        /// Position of the next model to place; it advances only when a page accepts the icon, so
        /// an icon that does not fit is offered again on the next page.
        /// </summary>
        private int _currentIndex = 0;

        public HighRollerGameIconFactory(IList<GameIconModel> hrrIcons)
        {
            _hrrIcons = hrrIcons;
        }

        public bool AddIcon(TilePage page)
        {
            // Returns false once all models are used, so no further icons come from this factory.
            if (_currentIndex >= _hrrIcons.Count)
            {
                return false;
            }

            var model = _hrrIcons[_currentIndex];
            var icon = new TileIconGame(model, model.MachineInfo.SizeType);
            if (page.CanFit(icon))
            {
                _currentIndex++;
                page.AddIcon(icon);
                // Empty padding is added only on the page that receives the final model.
                if (_currentIndex == _hrrIcons.Count)
                {
                    page.FillEmptyIcons();
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns null for every page.
        /// </summary>
        public TileIconBase CreateIcon(TilePage page)
        {
            return null;
        }
    }

    public class HighRollerGameIconPlugin : GameIconPlugin
    {
        public HighRollerGameIconPlugin(IHighRollerManager highRollerManager, IViewFactory viewFactory, ILobbyArenaHolder lobbyArenaHolder,
            IIconModelCreator iconModelCreator, IUserInfoHolder userInfoHolder) : base(viewFactory, lobbyArenaHolder, iconModelCreator, userInfoHolder)
        {
        }

        public override ITileIconFactory CreateIconFactory()
        {
            // One model per room machine, in room order, each built with false as the second
            // argument to CreateIconModel.
            return new HighRollerGameIconFactory(GetHighRollerMachines().Select(p => CreateIconModel(p, false)).ToList());
        }

        protected override Node CreateIconView()
        {
            return ViewFactory.CreateView<HighRollerTileGameIconView>().WithPlaceHint("game_scroll");
        }

        private IList<Machine> GetHighRollerMachines()
        {
            var room = LobbyArenaHolder.GetHighRollerRoom();
            // A missing room or one with no games yields an empty list, so the factory's first
            // AddIcon returns false.
            if (room != null && room.Games.Count > 0)
                return room.Games.Where(m => m != null).ToList();
            return new List<Machine>();
        }
    }
}
