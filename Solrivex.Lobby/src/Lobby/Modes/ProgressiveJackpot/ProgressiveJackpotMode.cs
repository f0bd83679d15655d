/*
 * Controller mode that opens the progressive jackpot window in the lobby. Enter reads the jackpot
 * info and returns false if there is none. Otherwise it packs the included machines into tile
 * pages, turns those pages into positioned nodes, page offsets and indicators, hands them to the
 * lobby view, and subscribes to view updates, arrow clicks and machine download status. Exit
 * undoes those subscriptions, reports the window as closed and clears the scroll. Clicks on
 * arrows, indicators and icons are reported through the client events interface, and icon clicks
 * go on to the controller only for available, unlocked machines.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Downloading;
using Solrivex.Common.Services;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Features.ProgressiveJackpot.ClientEvents;
using Solrivex.Features.ProgressiveJackpot.Services;
using Solrivex.Features.ProgressiveJackpot.UI;
using Solrivex.Features.Toasts;
using Solrivex.Lobby.Lobby.Carousel;
using Solrivex.Lobby.Lobby.GameIconsScroll;
using Solrivex.Shared.Utils;

using Solrivex.Common.View;
using Solrivex.Network.Api.Slots.Dto;

using Pulse;
using Pulse.Scene;

namespace Solrivex.Lobby.Lobby.Modes.ProgressiveJackpot
{
    public class ProgressiveJackpotMode : ControllerMode<LobbyController, LobbyView, ShowLobbyOperation>
    {
        private readonly IProgressiveJackpotService _progressiveJackpotService;
        private readonly ILobbyArenaHolder _lobbyArenaHolder;
        private readonly IViewFactory _viewFactory;
        private readonly IIconModelCreator _iconModelCreator;
        private readonly IToastShower _toastShower;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IMachineDownloader _machineDownloader;
        private readonly IProgressiveJackpotClientEvents _progressiveJackpotClientEvents;

        public ProgressiveJackpotMode(
            LobbyController controller,
            IProgressiveJackpotService progressiveJackpotService,
            ILobbyArenaHolder lobbyArenaHolder,
            IViewFactory viewFactory,
            IIconModelCreator iconModelCreator,
            IToastShower toastShower,
            IUserInfoHolder userInfoHolder,
            IMachineDownloader machineDownloader,
            IProgressiveJackpotClientEvents progressiveJackpotClientEvents
            )
            : base(controller)
        {
            _progressiveJackpotService = progressiveJackpotService;
            _lobbyArenaHolder = lobbyArenaHolder;
            _viewFactory = viewFactory;
            _iconModelCreator = iconModelCreator;
            _toastShower = toastShower;
            _userInfoHolder = userInfoHolder;
            _machineDownloader = machineDownloader;
            _progressiveJackpotClientEvents = progressiveJackpotClientEvents;
        }

        public async override Task<bool> Enter()
        {
            var jackpotInfo = _progressiveJackpotService.Info?.JackPotInfo;
            if (jackpotInfo == null)
            {
                return false;
            }

            View.ProgressiveJackpotMode();
            // Levels that are absent default to 0.
            View.ProgressiveJackpotView.SetupLevels(jackpotInfo.MinLevel.GetValueOrDefault(), jackpotInfo.MaxLevel.GetValueOrDefault());
            // Updated fires on every view Update, so jackpot values are pushed to the view once
            // per frame while the mode is active.
            View.ProgressiveJackpotView.Updated += UpdateJackpots;

            View.ProgressiveJackpotView.ScrollingLeftBtnClicked += LeftIndicatorClick;
            View.ProgressiveJackpotView.ScrollingRightBtnClicked += RightIndicatorClick;

            var tileModel = CreateTileModel(jackpotInfo);
            List<Node> indicators;
            List<int> pageStarts;
            var items = CreateViews(tileModel, out indicators, out pageStarts);
            View.ProgressiveJackpotView.SetupItemScroll(items, pageStarts, indicators);

            // Items are assigned synchronously in SetupItemScroll, so status changes arriving
            // after this point can find the tile views.
            _machineDownloader.MachineStatusChange += OnMachineStatusChange;
            _progressiveJackpotClientEvents.JackpotWindow(JackpotWindowEventValue.Open);
            // Because of ConfigureAwait(false), the continuation may resume off the calling
            // context. The result of base.Enter becomes this method's result.
            return await base.Enter().ConfigureAwait(false);
        }

        private List<Node> CreateViews(TileModel model, out List<Pulse.Scene.Node> indicators, out List<int> pageStarts)
        {
            int cellHeight;
            int cellWidth;
            int horizSpacing;
            int vertSpacing;
            int pageWidth;
            // A temporary tile view is used only to measure cell sizes, and the using block
            // disposes it. Spacing is the 2x2 size minus two 1x1 cells. For example, a 100-wide
            // cell with a 210-wide 2x2 gives spacing 10 and pageWidth 4*100 + 4*10 = 440.
            using (var tileView = _viewFactory.CreateView<TileGameIconView>())
            {
                tileView.Initialize();
                var cellSize = tileView.GetSize("1x1");
                var cell2x2Size = tileView.GetSize("2x2");
                cellHeight = cellSize.Height;
                cellWidth = cellSize.Width;
                horizSpacing = cell2x2Size.Width - 2 * cellWidth;
                vertSpacing = cell2x2Size.Height - 2 * cellHeight;
                pageWidth = cellWidth * 4 + horizSpacing * 4;
            }


            var items = new List<Node>();
            indicators = new List<Node>();

            // The terms page is the first item and sits at X 0, with its indicator at index 0.
            var mainTerms = _viewFactory.CreateView<ProgressiveJackpotTerms>();
           
            items.Add(mainTerms);
            var termsIndicator = _viewFactory.CreateView<ProgressiveJackpotIndicatorView>();
            termsIndicator.IndicatorBtnClicked += InfoIndicatorClick;
            termsIndicator.AddOwnerhip(new DisposeAction(() => { termsIndicator.IndicatorBtnClicked -= InfoIndicatorClick; }));

            termsIndicator.PageNumber = 0;
            indicators.Add(termsIndicator);

            // Page 0 is the terms page, and tile page 0 starts right after it, at the terms width.
            pageStarts = new List<int> { 0, mainTerms.BoundingRect.Width };

            var pageStart = mainTerms.BoundingRect.Width;
            // The indicator for tile page 0 is created here because the loop adds offsets and
            // indicators only for pages numbered above 0.
            var indicator = _viewFactory.CreateView<PageIndicator>();
            indicator.PageNumber = 1;
            indicators.Add(indicator);
            indicator.IndicatorBtnClicked += PageIndicatorClick;
            // Captures this particular indicator, since the indicator variable is reassigned in
            // the loop. Capturing indicator itself would make this dispose action unsubscribe
            // whichever indicator was created last.
            var lastHandler = indicator;
            indicator.AddOwnerhip(new DisposeAction(() => { lastHandler.IndicatorBtnClicked -= PageIndicatorClick; }));

                foreach (var page in model.Pages)
                {
                    // Each later page advances pageStart by one pageWidth and adds its own start
                    // and indicator, with PageNumber equal to its index in pageStarts. For
                    // example, terms width 300 and pageWidth 440 with three tile pages give starts
                    // {0, 300, 740, 1180}.
                    if (page.Number != 0)
                    {
                        pageStart += pageWidth;

                        pageStarts.Add(pageStart);

                        indicator = _viewFactory.CreateView<PageIndicator>();
                        indicator.PageNumber = pageStarts.Count - 1;
                        indicator.IndicatorBtnClicked += PageIndicatorClick;
                        var pageHandler = indicator;
                        indicator.AddOwnerhip(new DisposeAction(() => { pageHandler.IndicatorBtnClicked -= PageIndicatorClick; }));
                        indicators.Add(indicator);
                    }
                    foreach (var icon in page.Icons)
                    {

                        var tileView = _viewFactory.CreateView<TileGameIconView>();
                        tileView.Initialize();
                        tileView.SetData(icon.Model);
                        tileView.Clicked += IconClicked;
                        tileView.AddOwnerhip(new DisposeAction(() => { tileView.Clicked -= IconClicked; }));
                        // Column and row are scaled by cell size plus spacing; the conditional
                        // adds 0 for column or row 0, which equals the product anyway. For
                        // example, pageStart 300, column 2, cell width 100 and spacing 10 give X =
                        // 300 + 200 + 20 = 520.
                        var dx = pageStart + icon.X * cellWidth + (icon.X > 0 ? icon.X * horizSpacing : 0);
                        var dy = icon.Y * cellHeight + (icon.Y > 0 ? icon.Y * vertSpacing : 0);
                        tileView.TransformModel.Position = new Vector2D(dx, dy);
                        items.Add(tileView);
                    }
                }

            return items;
        }

        private void LeftIndicatorClick()
        {
            _progressiveJackpotClientEvents.JackpotWindowScroll(JackpotScrollType.Left);
        }

        private void RightIndicatorClick()
        {
            _progressiveJackpotClientEvents.JackpotWindowScroll(JackpotScrollType.Right);
        }

        private void InfoIndicatorClick()
        {
            _progressiveJackpotClientEvents.JackpotWindowScroll(JackpotScrollType.Info);
        }

        private void PageIndicatorClick()
        {
            _progressiveJackpotClientEvents.JackpotWindowScroll(JackpotScrollType.Page);
        }

        private void IconClicked(GameIconModel iconModel)
        {
            // The Select event is sent for every icon click, before the coming-soon and locked
            // checks.
            _progressiveJackpotClientEvents.JackpotWindow(JackpotWindowEventValue.Select, iconModel.MachineInfo.Id);
            if (iconModel.ComingSoon)
            {
                _toastShower.QueryToast(new MachineComingSoonToast(iconModel.MachineInfo.Title));
                return;
            }

            if (iconModel.Locked)
            {
                // The toast receives the number of levels still missing; for example, locked level
                // 20 with user level 15 gives 5.
                _toastShower.QueryToast(new MachineLockedToast(iconModel.LockedLevel - _userInfoHolder.User.Level));
                return;
            }
            Controller.ExecuteSafe(() => Controller.GameIconViewOnClicked(iconModel));
        }

        private TileModel CreateTileModel(ProgressiveJackPotInfo info)
        {
            // Page numbers start at 0, which matches the rule in CreateViews that page 0 reuses
            // the offset and indicator created before its loop.
            int pageNum = 0;
            var model = new TileModel();
            var currentPage = new TilePage(pageNum++);
            model.Pages.Add(currentPage);
            // Machines are packed greedily in Position order, and machines unknown to the arena
            // holder are skipped. When an icon does not fit, a new page is opened, and earlier
            // pages are never filled again.
            foreach(var machine in info.IncludeMachines.OrderBy(m=>m.Position))
            {
                var data = _lobbyArenaHolder.GetMachineById(machine.MachineId);
                if (data == null)
                {
                    continue;
                }

                var gameIconModel = new GameIconModel(data, new System.Collections.Generic.List<MachineLabel> { MachineLabel.JackpotWindow });
                gameIconModel.SizeType = machine.SizeType;
                gameIconModel.IconType = GameIconType.Square;
                _iconModelCreator.FillGameIconModel(gameIconModel);
                var icon = new TileIcon(gameIconModel, machine.SizeType);
                if (!currentPage.CanFit(icon))
                {
                    currentPage = new TilePage(pageNum++);
                    model.Pages.Add(currentPage);
                }

                currentPage.AddIcon(icon);
            }

            return model;
        }

        /// <summary>
        /// Refreshes the tile of a jackpot machine whose download status changed. Machines outside
        /// the jackpot list, or any change arriving before the scroll is set up, are ignored.
        /// </summary>
        private void OnMachineStatusChange(Solrivex.Network.Api.Game.Dto.Machine machine, MachineStatus machineStatus)
        {

            var jackpotInfo = _progressiveJackpotService.Info?.JackPotInfo;
            if (jackpotInfo == null)
            {
                return;
            }

            var info = jackpotInfo.IncludeMachines.FirstOrDefault(m => m.MachineId == machine.Id);
            if (info == null)
            {
                return;
            }

            var itms = View.ProgressiveJackpotView.Items;
            if(itms == null)
            {
                return;
            }
            var icons = itms.OfType<TileGameIconView>();
            foreach (var tileGameIconView in icons)
            {
                if (tileGameIconView.GameModel.Id == machine.Id)
                {
                    // The model is rebuilt from the machine in the event, keeping the tile's
                    // existing size type so its layout slot still fits.
                    var gameIconModel = new GameIconModel(machine, new System.Collections.Generic.List<MachineLabel> { MachineLabel.JackpotWindow });
                    gameIconModel.SizeType = tileGameIconView.GameModel.SizeType;
                    gameIconModel.IconType = GameIconType.Square;
                    _iconModelCreator.FillGameIconModel(gameIconModel);
                    gameIconModel.IsDownloading = machineStatus.State == MachineState.Downloading;
                    gameIconModel.IsPaused = machineStatus.State == MachineState.Paused;
                    // Progress is a percentage computed in floating point; for example, 25
                    // downloaded of 200 gives 12.5.
                    gameIconModel.DownloadProgress = 100f * machineStatus.DownloadedSize / machineStatus.MachineSize;

                    tileGameIconView.SetData(gameIconModel);
                }

            }
        }

        private void UpdateJackpots()
        {
            // The lobby view is passed as the IJackpotsView the service writes values and boost
            // states into.
            _progressiveJackpotService.SetupJackpots(View.ProgressiveJackpotView);
        }


        public override Task Exit()
        {

            // Mirrors the subscriptions made in Enter. Updated is removed before ClearScroll so no
            // further jackpot pushes run while the scroll is being torn down.
            View.ProgressiveJackpotView.ScrollingLeftBtnClicked -= LeftIndicatorClick;
            View.ProgressiveJackpotView.ScrollingRightBtnClicked -= RightIndicatorClick;

            _progressiveJackpotClientEvents.JackpotWindow(JackpotWindowEventValue.Close);

            _machineDownloader.MachineStatusChange -= OnMachineStatusChange;

            View.ProgressiveJackpotView.Updated -= UpdateJackpots;
            View.ProgressiveJackpotView.ClearScroll();
            return base.Exit();
}

    }
}
