/*
 * View for the high roller room lobby. On construction it resolves a HighRollerScrollNode from the
 * Autofac scope, sizes it to the scrolling area and adds it there. On every frame it runs the base
 * update and then raises Updated with the elapsed time, which HighRollerRoomMode uses to drive its
 * ticker and background.
 */
using System;
using Autofac;
using Solrivex.BaseViews;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Features.Common.GameIconsScroll;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Lobby.Lobby.Modes.HighRollerRoom
{
    public class HighRollerRoomLobbyView : LobbyModesHighRollerGamesViewBase
    {
        public IGamesScroll GamesScroll { get; }

        public event Action<TimeSpan> Updated = c => { };

        private readonly ILifetimeScope _lifetimeScope;
        private readonly ITileModelBuilder _tileModelBuilder;

        public HighRollerRoomLobbyView(Node root, ILifetimeScope lifetimeScope, ITileModelBuilder tileModelBuilder) : base(root)
        {
            _lifetimeScope = lifetimeScope;
            _tileModelBuilder = tileModelBuilder;
            GamesScroll = InitGameTableView();
            GamesScrollingArea.AddChild((Node) GamesScroll);
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);
            Updated(time.ElapsedTime);
        }

        private IGamesScroll InitGameTableView()
        {
            // The five positional parameters fill the scroll node's first five constructor
            // arguments in order; the rest are supplied by the container.
            var scroll = _lifetimeScope.Resolve<HighRollerScrollNode>(new PositionalParameter(0, Game),
                new PositionalParameter(1, ContentManager),
                new PositionalParameter(2, ScrollingLeftBtn),
                new PositionalParameter(3, ScrollingRightBtn),
                new PositionalParameter(4, PageIndicatorPlace));
            scroll.BoundingRect = GamesScrollingArea.TouchableArea;
            // The touch area is set equal to the bounding rect, so touches count over the whole
            // scrolling area.
            scroll.TouchableArea = scroll.BoundingRect;
            return scroll;
        }
    }
}
