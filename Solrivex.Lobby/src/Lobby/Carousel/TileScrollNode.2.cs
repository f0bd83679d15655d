/*
 * Builds a paged grid of lobby tiles, made of game icons plus special tiles (turbo-win info, chili
 * chase, progressive jackpot, competition, daily draw and ad banners), and turns it into
 * positioned scene nodes. Setup builds a TileModel through CreateTileModel and may trim it for
 * preload. It skips the rebuild when the model equals the current one and every scene check agrees
 * with the views already on screen; otherwise it runs the base structure update while updates are
 * suspended. The scene checks read ContentView through ContextMarshaller on the Game context. The
 * CreateViews override first creates banner views, rebuilding the model without banners whose
 * views failed, then places each icon by page, column and row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Features.Banners.Services;
using Solrivex.Features.Banners.UI;
using Solrivex.Features.ChiliChase.UI;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Features.Competitions.UI;
using Solrivex.Features.DailyDraw.UI;
using Solrivex.Features.ProgressiveJackpot.UI;
using Solrivex.Features.TurboWin;
using Solrivex.Features.TurboWin.UI;
using Solrivex.Lobby.Lobby.GameIconsScroll;
using Solrivex.Network.Api.ChallengeCampaign.Dto;
using Solrivex.Network.Api.Competition.Dto;
using Solrivex.Network.Api.Inapp.Dto;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Shared.Utils;
using MetroLog;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Pulse;
using Pulse.Content;
using Pulse.Scene;

namespace Solrivex.Lobby.Lobby.Carousel
{
    public partial class TileScrollNode : TileScrollBaseNode<TileGameIconView, PageIndicator>, IGamesScroll
    {
        /// <summary>
        /// The resource loaders both test whether content is loaded and create the views for
        /// banner, daily draw, competition and chili chase tiles; client properties supply the
        /// jackpot page list.
        /// </summary>
        private readonly BannersResourceLoader _bannerResourceLoader;
        private readonly IClientProperties _clientProperties;
        private readonly DailyDrawResourceLoader _dailyDrawResourceLoader;
        private readonly CompetitionResourceLoader _competitionResourceLoader;
        private readonly ChiliChaseResourceLoader _chiliChaseResourceLoader;
	    protected override ILogger Log { get; } = LogManagerFactory.DefaultLogManager.GetLogger<TileScrollNode>();

        /// <summary>
        /// Stores the feature loaders; the navigation buttons, indicator container and view factory
        /// go to the base.
        /// </summary>
        public TileScrollNode(Game game, IContentManager manager,
                                ButtonNode leftButton, ButtonNode rightButton,
                                Node indicatorContainer, IViewFactory viewFactory, BannersResourceLoader bannerResourceLoader,
                                IClientProperties clientProperties, DailyDrawResourceLoader dailyDrawResourceLoader,
                                CompetitionResourceLoader competitionResourceLoader, ChiliChaseResourceLoader chiliChaseResourceLoader) 
                                                            : base(game, manager, leftButton, rightButton, viewFactory, indicatorContainer)
        {
            _bannerResourceLoader = bannerResourceLoader;
            _clientProperties = clientProperties;
            _dailyDrawResourceLoader = dailyDrawResourceLoader;
            _competitionResourceLoader = competitionResourceLoader;
            _chiliChaseResourceLoader = chiliChaseResourceLoader;
        }

        /// <summary>
        /// A null bannerConfig gives null banners, which PrepareBanners turns into an empty room
        /// map. deinitHack is only passed through on the structure result, and preload trims the
        /// model before comparison.
        /// </summary>
        public async Task Setup(List<GameIconModel> models, AdsBannerResponse bannerConfig, 
                                IGameIconEventsSubscriber eventSubscriber, bool deinitHack, bool preload, 
                                DailyDraw config, ActiveCompetition competition, ProgressiveJackPotInfo jackpot,
                                TurboWinsBoosterResponse turboWinInfo,
                                ChallengCampaignConfigAndStateResponse chiliChase)
	    {
            Log.Info(">>> SETUP");
            EventSubscriber = eventSubscriber;
            // Size constants are computed once, on the first Setup call.
            if (!Initialized)
            {
                Initialized = true;
                InitSizeConstants();
            }
            var tileModel = CreateTileModel(models, bannerConfig?.Banners, config, competition, jackpot, turboWinInfo, chiliChase);
            // Captured before preload trimming, so the structure update still receives the full
            // page count; for example, a 5-page model trimmed to 2 pages passes 5.
            var oldPageCount = tileModel.Pages.Count;
            if (preload)
            {
                tileModel.Pages = tileModel.Pages.Take(2).ToList();
                if (tileModel.Pages.Count > 1)
                {
                    // Of the second page, only icons in column 0 are kept.
                    tileModel.Pages[1].Icons = tileModel.Pages[1].Icons.Where(icon => icon.X == 0).ToList();
                }
            }
            // The scene checks run only when the models are equal, and any one of them returning
            // false forces a full structure rebuild instead of refreshing the existing icons with
            // UpdateAll.
            if (tileModel.Equals(_tileModel) && CheckDailyDrawScene(tileModel) && CheckCompetitionScene(tileModel) && CheckJackpotScene(tileModel) && CheckChiliChaseScene(tileModel))
            {
                UpdateAll(models);
                return;
            }
            //UpdateStructure region
            using (SuspendUpdates())
            {
                // ConfigureAwait(false) lets the rest of the block, including SetStructureChanged,
                // continue off the original synchronization context.
                var result = await UpdateStructureAsync(tileModel, oldPageCount).ConfigureAwait(false);
                result.DeinitHack = deinitHack;
                SetStructureChanged(result);
            }
            Log.Info("<<< SETUP");
        }

        /// <summary>
        /// Returns true when a chili chase view and a chili chase icon are both present or both
        /// absent; their contents are not compared. The lambda writes res, which is returned after
        /// Marshal returns.
        /// </summary>
        bool CheckChiliChaseScene(TileModel model)
        {
            var res = true;
            ContextMarshaller.Marshal(Game, () =>
            {
                var currentView = ContentView.Children.FirstOrDefault(v => v is ChiliChaseIcon);
                var newView = model.Pages.SelectMany(p => p.Icons).FirstOrDefault(icon => icon.ChiliChase != null);
                res = (currentView == null) == (newView == null);
            });
            return res;
        }

        /// <summary>
        /// Both absent gives true, exactly one absent gives false, and both present compares the
        /// shown view's SceneUri with the new competition's IconResourceUri.
        /// </summary>
        bool CheckCompetitionScene(TileModel model)
        {
            var res = true;
            ContextMarshaller.Marshal(Game, () =>
            {
                var currentView = ContentView.Children.FirstOrDefault(v => v is ICompetitionIcon);
                var newView = model.Pages.SelectMany(p => p.Icons).FirstOrDefault(icon => icon.Competition != null);
                if ((newView == null) != (currentView == null))
                {
                    res = false;
                }
                else if (newView == null)
                {
                    res = true;
                }
                else
                {
                    res = ((ICompetitionIcon)currentView).SceneUri == newView.Competition.IconResourceUri;
                }
            });
            return res;
        }

        /// <summary>
        /// Needs the same number of jackpot views as jackpot icons, and each view's Page must be a
        /// model page holding a jackpot icon. For example, views on pages 0 and 2 against icons on
        /// pages 0 and 3 match in count, but page 2 has no jackpot, so the result is false.
        /// </summary>
        bool CheckJackpotScene(TileModel model)
        {
            var res = true;
            ContextMarshaller.Marshal(Game, () =>
            {
                var views = ContentView.Children.OfType<ProgressiveJackpotIcon>().ToList();
                var icons = model.Pages.SelectMany(p => p.Icons).Where(icon => icon.Jackpot != null).ToList();
                if (views.Count != icons.Count)
                {
                    res = false;
                    return;
                }
                res = views.All(cv => model.Pages.Any(p => p.Number == cv.Page && p.Icons.Any(icon => icon.Jackpot != null)));
            });
            return res;
        }

        /// <summary>
        /// When both sides exist, a temporary view is built from the new config only to read
        /// IsDefault, then disposed at once.
        /// </summary>
        bool CheckDailyDrawScene(TileModel model)
        {
            bool res = true;
            ContextMarshaller.Marshal(Game, () =>
            {
                var currentView = ContentView.Children.FirstOrDefault(v => v is DailyDrawView);
                var newView = model.Pages.SelectMany(p => p.Icons).FirstOrDefault(icon => icon.DailyDraw != null);
                if ((newView == null) != (currentView == null))
                {
                    res = false;
                }
                else if (newView == null)
                {
                    res = true;
                }
                else
                {
                    var newViewX = _dailyDrawResourceLoader.CreatePopupView(newView.DailyDraw);
                    res = ((DailyDrawView)currentView).IsDefault == newViewX.IsDefault;
                    newViewX.Dispose();
                }
            });
            return res;
        }

        /// <summary>
        /// Page 0 receives the special tiles first, in a fixed order, each only if it fits, so
        /// earlier kinds win space over later ones. Game tiles then follow in input order and spill
        /// onto new pages. Turbo, chili chase, competition and daily draw tiles can appear only on
        /// page 0, while jackpots and banners can also appear on later pages.
        /// </summary>
        private TileModel CreateTileModel(IEnumerable<GameIconModel> iconModels, List<AdsBanner> addBanners, 
                                DailyDraw config, ActiveCompetition competition, ProgressiveJackPotInfo jackpot,
                                TurboWinsBoosterResponse turboInfo, ChallengCampaignConfigAndStateResponse chiliChase)
        {
            var banners = PrepareBanners(addBanners);
            var models = new Queue<GameIconModel>(iconModels);
            var tileModel = new TileModel();
            var page = new TilePage(0);
            {
                AddTurboInfoView(turboInfo, page);
                AddChiliChase(chiliChase, page);
                AddProgressiveJackpot(jackpot, page);
                AddCompetition(competition, page);
                AddDailyDraw(config, page);
                AddBannersForPage(banners, page);
            }
            while (models.Count > 0)
            {
                var model = models.Dequeue();
                // The tile size comes from the game's MachineInfo, so each model needs a non-null
                // MachineInfo.
                var tile = new TileIcon(model, model.MachineInfo.SizeType);
                AddTileConsideringBanners(tileModel, ref page, tile, banners, jackpot);
            }
            // Earlier pages are appended inside AddTileConsideringBanners; the final page is
            // filled with empty icons and appended here.
            page.FillEmptyIcons();
            tileModel.Pages.Add(page);
            return tileModel;
        }

        void AddTurboInfoView(TurboWinsBoosterResponse turboInfo, TilePage page)
        {
            // The tile is added only for states other than the Unavailable and Available
            // descriptions.
            if (turboInfo == null || turboInfo.State == TurboWinState.Unavailable.GetDescription() 
                || turboInfo.State == TurboWinState.Available.GetDescription())
            {
                return;
            }
            var tile = new TileIcon(turboInfo);
            if (page.CanFit(tile))
            {
                page.AddIcon(tile);
            }
        }

        void AddProgressiveJackpot(ProgressiveJackPotInfo jackpot, TilePage page)
        {
            if (jackpot == null)
            {
                return;
            }
            // The page number must appear in the configured jackpot page list.
            if (!GetProgressiveJackpotPages().Contains(page.Number))
            {
                return;
            }
            var tile = new TileIcon(jackpot);
            if (page.CanFit(tile))
            {
                page.AddIcon(tile);
            }
        }

        /// <summary>
        /// Parses a comma-separated list of page numbers, dropping empty entries; "0,2" yields [0,
        /// 2]. If any entry is not an integer, such as in "0,x", the error is logged and [0] is
        /// returned. An empty value yields an empty list, so no page gets a jackpot.
        /// </summary>
        List<int> GetProgressiveJackpotPages()
        {
            var pagesStr = _clientProperties.Get("progressiveJackpot.iconPages", "0");
            var pagesArr = pagesStr.Split(new[] {","}, StringSplitOptions.RemoveEmptyEntries);
            try
            {
                return pagesArr.Select(p => Convert.ToInt32(p)).ToList();
            }
            catch (Exception)
            {
                Log.Error("Exception parsing proogressivejackpot pages " + pagesStr);
            }
            return new List<int> {0};
        }

        private void AddCompetition(ActiveCompetition competition, TilePage page)
        {
            if (competition == null)
            {
                return;
            }
            var tile = new TileIcon(competition);
            if (page.CanFit(tile))
            {
                page.AddIcon(tile);
            }
        }

        private void AddDailyDraw(DailyDraw config, TilePage page)
        {
            if (config == null)
            {
                return;
            }
            var tile = new TileIcon(config);
            if (page.CanFit(tile))
            {
                page.AddIcon(tile);
            }
        }
        
        /// <summary>
        /// Banners are grouped by room, and page N reads room N+1. Banners that are not loaded are
        /// skipped; the first loaded one is tried, and whether it fits or not, no further banner is
        /// considered.
        /// </summary>
        private void AddBannersForPage(IDictionary<int, List<AdsBanner>> banners, TilePage page)
        {
            if (!banners.ContainsKey(page.Number + 1))
            {
                return;
            }
            foreach (var banner in banners[page.Number + 1])
            {
                if (_bannerResourceLoader.IsLoaded(banner))
                {
                    var tile = new TileIcon(banner);
                    if (!page.CanFit(tile))
                    {
                        break;
                    }
                    page.AddIcon(tile);
                    break;
                }
            }
        }

        /// <summary>
        /// If the tile does not fit, the current page is closed into the model and a new page is
        /// opened. That page first gets its jackpot, if configured, and its banners, and then the
        /// tile is retried. The ref parameter hands the new page back to CreateTileModel's loop.
        /// </summary>
        private void AddTileConsideringBanners(TileModel model, ref TilePage page, TileIcon tile, 
                                                IDictionary<int, List<AdsBanner>> banners, ProgressiveJackPotInfo jackpot)
        {
            if (page.CanFit(tile))
            {
                page.AddIcon(tile);
                return;
            }

            model.Pages.Add(page);
            page = new TilePage(page.Number + 1);
            AddProgressiveJackpot(jackpot, page);
            AddBannersForPage(banners, page);
            AddTileConsideringBanners(model, ref page, tile, banners, jackpot);
        }

        /// <summary>
        /// Groups banners by room number, keeping input order within each room; a null list gives
        /// an empty map.
        /// </summary>
        private static IDictionary<int, List<AdsBanner>> PrepareBanners(List<AdsBanner> banners)
        {
            if (banners == null)
            {
                return new Dictionary<int, List<AdsBanner>>();
            }
            var dict = new Dictionary<int, List<AdsBanner>>();
            foreach (var grouping in banners.GroupBy(banner => banner.GetRoom()))
            {
                dict[grouping.Key] = new List<AdsBanner>();
                foreach (var banner in grouping)
                {
                    dict[grouping.Key].Add(banner);
                }
            }
            return dict;
        }

        /// <summary>
        /// The returned model can differ from tileModel when some banner views failed to load; all
        /// positions are computed from that returned model.
        /// </summary>
        protected override List<Node> CreateViews(TileModel tileModel, out TileModel model)
        {
            var bannerViews = CreateBannerViewsForModel(tileModel, out model);
            var views = new List<Node>();
            var currentPageWidthOffset = 0;
            foreach (var page in model.Pages)
            {
                if (page.Number != 0)
                {
                    // Every page after page 0 shifts by one PageWidth, so page numbers are
                    // expected to run consecutively from 0.
                    currentPageWidthOffset += PageWidth;
                }
                // Icons are placed column by column, top to bottom within each column.
                foreach (var icon in page.Icons.OrderBy(icon => icon.X).ThenBy(icon => icon.Y))
                {
                    Node view;
                    if (icon.IconType == IconType.GameTile)
                    {
                        var v = CreateIconView();
                        v.Initialize();
                        // The event subscription is handed to the view's ownership.
                        v.AddOwnerhip(EventSubscriber.Subscribe((IGameIconEvents)v));
                        v.SetData(icon.Model);
                        view = v;
                    }
                    else if (icon.IconType == IconType.Banner)
                    {
                        // Looked up by banner Id, where a null Id maps to 0, the same key
                        // CreateBannerViewsForModel uses.
                        view = bannerViews[icon.Banner.Id.GetValueOrDefault()];
                    }
                    else if (icon.IconType == IconType.DailyDraw)
                    {
                        view = _dailyDrawResourceLoader.CreatePopupView(icon.DailyDraw);
                    }
                    else if (icon.IconType == IconType.Jackpot)
                    {
                        var jackpotView = _viewFactory.CreateView<ProgressiveJackpotIcon>();
                        jackpotView.Page = page.Number;
                        view = jackpotView;
                    }
                    else if (icon.IconType == IconType.TurboInfo)
                    {
                        view = _viewFactory.CreateView<TurboWinIcon>();
                    }
                    else if (icon.IconType == IconType.Chili)
                    {
                        view = _chiliChaseResourceLoader.CreatePopupView(icon.ChiliChase);
                    }
                    else
                    {
                        // Any other icon type is treated as a competition tile.
                        view = _competitionResourceLoader.CreatePopupView(icon.Competition);
                    }
                    // Cell origin: for example, page 1 with X = 2 and Y = 1 gives x = PageWidth +
                    // 2·ColWidth + 2·ColSpace and y = RowHeight + RowSpace.
                    var x = currentPageWidthOffset + icon.X * ColWidth + (icon.X > 0 ? icon.X * ColSpace : 0);
                    var y = icon.Y * RowHeight + (icon.Y > 0 ? icon.Y * RowSpace : 0);
                    view.TransformModel.Position = new Vector2D(x, y);
                    views.Add(view);
                }
            }
            return views;
        }

        /// <summary>
        /// Creates one view per banner tile, keyed by Id; two banner tiles with the same Id, or two
        /// null Ids, make ToDictionary throw.
        /// </summary>
        private Dictionary<int, BannerView> CreateBannerViewsForModel(TileModel tileModel, out TileModel model)
        {
            var tiles = tileModel.Pages.SelectMany(p => p.Icons).Where(icon => icon.IconType == IconType.Banner)
                            .ToList();
            var bannerViews = tiles.ToDictionary(icon => icon.Banner.Id.GetValueOrDefault(),
                                                    icon => _bannerResourceLoader.CreatePopupView(icon.Banner));
            model = tileModel;
            // If any view is null, the model is rebuilt from the existing model's data: the first
            // competition, jackpot, turbo, daily draw and chili chase items, all game models, and
            // only the banners whose views loaded. Jackpot pages are re-derived from configuration
            // during the rebuild.
            if (bannerViews.Any(kv => kv.Value == null)) //not all banners were loaded
            {
                var competition = tileModel.Pages.SelectMany(p => p.Icons)
                                    .Where(icon => icon.IconType == IconType.Competition)
                                    .Select(icon => icon.Competition).FirstOrDefault();
                var jackpot = tileModel.Pages.SelectMany(p => p.Icons)
                                    .Where(icon => icon.IconType == IconType.Jackpot)
                                    .Select(icon => icon.Jackpot).FirstOrDefault();
                var turboInfo = tileModel.Pages.SelectMany(p => p.Icons)
                    .Where(icon => icon.IconType == IconType.TurboInfo)
                    .Select(icon => icon.TurboInfo).FirstOrDefault();
                var dailyDraw = tileModel.Pages.SelectMany(p => p.Icons)
                    .Where(icon => icon.IconType == IconType.DailyDraw)
                    .Select(icon => icon.DailyDraw).FirstOrDefault();
                var chiliChase = tileModel.Pages.SelectMany(p => p.Icons)
                    .Where(icon => icon.IconType == IconType.Chili)
                    .Select(icon => icon.ChiliChase).FirstOrDefault();
                var games = tileModel.Pages.SelectMany(p => p.Icons).Where(icon => icon.IconType == IconType.GameTile)
                                .Select(icon => icon.Model).ToList();
                var loadedBanners = tiles.Where(icon => bannerViews[icon.Banner.Id.GetValueOrDefault()] != null)
                                            .Select(icon => icon.Banner).ToList();
                model = CreateTileModel(games, loadedBanners, dailyDraw, competition, jackpot, turboInfo, chiliChase);
            }
            // Null entries remain in the map, but the rebuilt model has no banner tiles that would
            // look them up.
            return bannerViews;
        }
    }
}
