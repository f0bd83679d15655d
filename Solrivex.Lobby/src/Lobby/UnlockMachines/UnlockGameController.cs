/*
 * Runs the popup shown when a machine is unlocked. The operation passes the machine in through
 * SetupMachine; OnInitialize then subscribes to the three buttons and picks an icon. It falls back
 * from a special icon to a sized tile icon, and finally to a generated 1x1 placeholder, logging a
 * displayed event for whichever is used. Each button logs a click event and completes the
 * operation, but only Continue returns the machine in its result. OnStart plays the chain
 * animation, and OnStop removes the handlers.
 */
using System;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Lobby.Lobby.GameIconsScroll;
using Solrivex.Lobby.Lobby.UnlockMachines.ClientEvents;
using Solrivex.Machines;
using Solrivex.Network.Api.Game.Dto;
using Pulse.Scene;

namespace Solrivex.Lobby.Lobby.UnlockMachines
{
    public class UnlockGameController : OperationControllerBase<UnlockGameOperation, UnlockGameView>
    {
        private readonly IGameIconProvider _gameIconProvider;
        private readonly IViewFactory _viewFactory;
        private readonly IAnalyticsService _analyticsService;
        private readonly IGameNavigator _gameNavigator;
        /// <summary>
        /// Must be set before OnInitialize, because the icon lookup and every analytics event read
        /// it.
        /// </summary>
        private Machine _machine;

        public UnlockGameController(UnlockGameView view, UnlockGameOperation operation,
            IGameIconProvider gameIconProvider, IViewFactory viewFactory, IAnalyticsService analyticsService, IGameNavigator gameNavigator)
            : base(view, operation)
        {
            _gameIconProvider = gameIconProvider;
            _viewFactory = viewFactory;
            _analyticsService = analyticsService;
            _gameNavigator = gameNavigator;
        }

        public void SetupMachine(Machine unlockedMachine)
        {
            _machine = unlockedMachine;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            View.ContinueBtnClicked += ContinueClicked;
            View.CloseBtnClicked += CloseClicked;
            View.NotNowBtnClicked += NotNowClicked;
            // The first match wins: a special node or special precompiled icon, then a tile node
            // or tile precompiled icon, and otherwise the placeholder. Whichever path is taken
            // tracks one displayed event.
            if (TrySetSpecialIcon())
                return;
            if (TrySetTileIcon())
                return;
            SetDefaultIcon();
        }

        protected override void OnStart()
        {
            base.OnStart();
            View.chain_anim();
        }

        private bool TrySetSpecialIcon()
        {
            // A live icon node is preferred, and the logged parameter is the URI of the provider's
            // download task for that special icon.
            var special = _gameIconProvider.TryGetIconNode(_machine, isSpecial: true, isOnTable: false);
            if (special != null)
            {
                View.SetSpecialIcon(special);
                _analyticsService.TrackEvent(
                    new UnlockGameDisplayedEvent(
                        DisplayEventValue.Special,
                        _gameIconProvider.CreateDownloadTask(_machine, isSpecial: true).Uri,
                        _machine.Id));
                return true;
            }
            // The precompiled fallback logs a fixed marker string instead of a URI.
            var precompiled = _gameIconProvider.TryGetPrecompiled(_machine, isSpecial: true);
            if (precompiled != null)
            {
                View.SetSpecialIcon(precompiled);
                _analyticsService.TrackEvent(new UnlockGameDisplayedEvent(DisplayEventValue.Special, "precomiled", _machine.Id));
                return true;
            }
            return false;
        }

        private void SetDefaultIcon()
        {
            // The placeholder machine copies only the id and forces the size to 1x1, so the
            // generic tile shows at small-tile size whatever the real machine's size is.
            var machine = new Machine {SizeType = "1x1", Id = _machine.Id};
            var icon = _viewFactory.CreateView<TileGameIconView>();
            View.SetSmallTileIcon(icon);
            icon.SetData(new GameIconModel(machine));
            _analyticsService.TrackEvent(
                new UnlockGameDisplayedEvent(DisplayEventValue.Empty, "empty", _machine.Id));
        }

        private bool TrySetTileIcon()
        {
            var icon = _gameIconProvider.TryGetIconNode(_machine, isSpecial: false, isOnTable: false);
            if (icon != null)
            {
                // A 1x1 icon goes to the small holder and a 1x2 icon to the tall one. Any other
                // size, such as 2x1, is passed to the view together with its size type.
                if (_machine.GetSizeType() == "1x1")
                {
                    View.SetSmallTileIcon(icon);
                }
                else if (_machine.GetSizeType() == "1x2")
                {
                    View.SetTallTileIcon(icon);
                }
                else
                {
                    View.SetUnspecifiedTileIcon(icon, _machine.GetSizeType());
                }
                _analyticsService.TrackEvent(
                    new UnlockGameDisplayedEvent(
                        DisplayEventValue.Tile,
                        _gameIconProvider.CreateDownloadTask(_machine, isSpecial: false).Uri,
                        _machine.Id));
                return true;
            }
            var precompiled = _gameIconProvider.TryGetPrecompiled(_machine, isSpecial: false);

            if (precompiled != null)
            {
                // Precompiled tile icons go to the small holder whatever the machine's size.
                View.SetSmallTileIcon(precompiled);
                _analyticsService.TrackEvent(new UnlockGameDisplayedEvent(DisplayEventValue.Tile, "precomiled", _machine.Id));
                return true;
            }
            return false;
        }

        private void NotNowClicked()
        {
            _analyticsService.TrackEvent(new UnlockGameClickEvent(ClickEventValue.NotNow, _machine.Id));
            // NotNow and Close both complete with an empty LevelUpResult.
            Operation.Complete(new LevelUpResult());
        }

        private void CloseClicked()
        {
            _analyticsService.TrackEvent(new UnlockGameClickEvent(ClickEventValue.Close, _machine.Id));
            Operation.Complete(new LevelUpResult());
        }

        private void ContinueClicked()
        {
            _analyticsService.TrackEvent(new UnlockGameClickEvent(ClickEventValue.Continue, _machine.Id,
                _gameNavigator.CanStartMachine(_machine) ? "starting" : "cant_start"));
            // Only Continue puts the machine into the result; the other buttons and the back key
            // complete with an empty one.
            Operation.Complete(new LevelUpResult(_machine));
        }

        protected override void OnStop()
        {
            base.OnStop();
            // Removes the same three handlers that OnInitialize added.
            View.ContinueBtnClicked -= ContinueClicked;
            View.CloseBtnClicked -= CloseClicked;
            View.NotNowBtnClicked -= NotNowClicked;
        }
    }
}
