/*
 * Shows game tiles as views in a paged, horizontally scrolling node, and keeps them in step with
 * layouts and models that may be produced on other threads. Work arrives through locked slots: new
 * layouts via SetStructureChanged, per-game models via UpdateModel or UpdateAll, and scroll
 * targets via ScrollTo. Each Update applies a pending layout and rebuilds the id-to-view cache,
 * pushes queued models into cached views, hides off-screen views, then handles a scroll request.
 * InitSizeConstants must run before Update, because the visibility pass reads the measured sizes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Content;
using Pulse.Scene;
using Solrivex.Shared;
using Solrivex.Shared.Utils;
using Size = Pulse.Size;

namespace Solrivex.Features.Common.GameIconsScroll
{
    public abstract class TileScrollBaseNode<TGameIconView, TPageIndicator> : PagedScrollNode where TGameIconView : Pulse.Scene.Node, ITileGameIconView where TPageIndicator : Node, ITilePageIndicator
    {
        protected abstract ILogger Log { get; }
        /// <summary>
        /// Guards only _scrollToMachineId; queued models and the suspend flag are locked on
        /// _updatedModels itself, and the pending layout on _syncLock2.
        /// </summary>
        protected readonly object _syncLock = new object();
        /// <summary>
        /// Pending models keyed by Id; a newer model for the same Id replaces one not yet applied.
        /// </summary>
        protected readonly Dictionary<string, GameIconModel> _updatedModels = new Dictionary<string, GameIconModel>();
        protected readonly IDictionary<string, Size> _iconSizes = new Dictionary<string, Size>();
        /// <summary>
        /// Maps a game model Id to its view in ContentView. It is rebuilt after each applied
        /// layout, so a view whose model has no Id never receives updates through it.
        /// </summary>
        protected readonly IDictionary<string, TGameIconView> _cachedViews = new Dictionary<string, TGameIconView>();
        protected readonly IViewFactory _viewFactory;
        protected TileModel _tileModel;
        protected int RowHeight;
        protected int ColWidth;
        protected int PageHeight;
        protected int PageWidth;
        protected int RowSpace;
        protected int ColSpace;
        private readonly Node _indicatorContainer;
        private string _scrollToMachineId;
        protected bool Initialized;
        /// <summary>
        /// Says whether _structureUpdateResult has not been applied yet; both fields are read and
        /// written under _syncLock2.
        /// </summary>
        private bool _structureChanged;
        private StructureUpdateResult _structureUpdateResult;
        protected abstract List<Node> CreateViews(TileModel tileModel, out TileModel model);
        private bool _updatesStopped = false;
        protected Type GameIconTemplate;
        private readonly object _syncLock2 = new object();
        /// <summary>
        /// Scroll x offset at which each page starts, as computed by GetPageStarts.
        /// </summary>
        private List<int> _pageStarts = new List<int>();

        protected TileScrollBaseNode(Game game, IContentManager manager, ITileModelBuilder tileModelBuilder,
             ButtonNode leftButton, ButtonNode rightButton, IViewFactory viewFactory, Node indicatorContainer)
            : base(game, manager, tileModelBuilder, leftButton, rightButton)
        {
            _viewFactory = viewFactory;
            _indicatorContainer = indicatorContainer;

            Initialized = false;
        }

        protected void InitSizeConstants()
        {
            // A throwaway view is created and disposed only to measure the two tile sizes.
            using (TGameIconView view = _viewFactory.CreateView<TGameIconView>())
            {
                view.Initialize();

                _iconSizes["1x1"] = view.GetSize("1x1");
                _iconSizes["2x2"] = view.GetSize("2x2");
            }

            RowHeight = _iconSizes["1x1"].Height;
            ColWidth = _iconSizes["1x1"].Width;
            // Example: 1x1 tiles 100 wide and a 2x2 tile 210 wide give ColSpace 10 and PageWidth
            // 4*100 + 4*10 = 440; PageHeight is the 2x2 height, two rows plus their gap.
            ColSpace = _iconSizes["2x2"].Width - 2 * ColWidth;
            RowSpace = _iconSizes["2x2"].Height - 2 * RowHeight;
            PageWidth = ColWidth * 4 + ColSpace * 4;
            PageHeight = _iconSizes["2x2"].Height;
        }

        protected override IIndicatorsController CreateIndicatorsController()
        {
            return new IndicatorsController<TPageIndicator>(_indicatorContainer, _viewFactory);
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            // The layout goes first so the view cache matches the new children before queued
            // models are pushed, and so the scroll request is resolved against the new model.
            UpdateStructure();
            SetUpdatedModelsData();
            UpdatePositionAndScale();
            ScrollToMachineIfNeeded();
            base.Update(time, transformModel, customModels);
        }

        /// <summary>
        /// Only queues the model under the lock; it reaches its view on a later Update, and only if
        /// a cached view has that Id.
        /// </summary>
        public void UpdateModel(GameIconModel model)
        {
            lock (_updatedModels)
            {
                _updatedModels[model.Id] = model;
            }
        }

        /// <summary>
        /// While suspended, queued models stay in _updatedModels and are applied after the handle
        /// is disposed. The flag is a single bool rather than a count, so disposing any one handle
        /// resumes updates.
        /// </summary>
        protected IDisposable SuspendUpdates()
        {
            lock (_updatedModels)
            {
                _updatesStopped = true;

                return new DisposeAction(() =>
                {
                    lock (_updatedModels)
                    {
                        _updatesStopped = false;
                    }
                });
            }
        }

        private bool UpdatesSuspended()
        {
            lock (_updatedModels)
            {
                return _updatesStopped;
            }
        }

        /// <summary>
        /// The lookup runs through ContextMarshaller with the Game and writes res; -1 means there
        /// is no model yet or no page holds a game icon with that Id.
        /// </summary>
        public int GetPageForMachine(string machineId)
        {
            int res = -1;

            ContextMarshaller.Marshal(Game, () =>
            {
                if (_tileModel == null)
                {
                    return;
                }

                TilePage page = _tileModel.Pages.FirstOrDefault(p => p.Icons.OfType<TileIconGame>().Any(icon => icon.Model.Id == machineId));

                if (page != null)
                {
                    res = page.Number;
                }
            });

            return res;
        }

        public TilePage GetCurrentTilePage()
        {
            return GetTilePage(CurrentPage);
        }

        public TilePage GetTilePage(int index)
        {
            TilePage res = null;

            ContextMarshaller.Marshal(Game, () =>
            {
                if (_tileModel == null)
                {
                    return;
                }

                // Returns null for an index past the last page or when no model exists.
                res = index < _tileModel.Pages.Count
                    ? _tileModel.Pages[index]
                    : null;
            });

            return res;
        }

        /// <summary>
        /// Only the latest request is kept; it is consumed on the next Update.
        /// </summary>
        public void ScrollTo(string machineId)
        {
            lock (_syncLock)
            {
                _scrollToMachineId = machineId;
            }
        }

        protected virtual void ScrollToMachineIfNeeded()
        {
            string targetMachine = null;

            lock (_syncLock)
            {
                targetMachine = _scrollToMachineId;
                // Cleared on read, so a request for a machine that is on no page is dropped rather
                // than retried.
                _scrollToMachineId = null;
            }

            if (targetMachine != null && _tileModel != null)
            {
                TilePage page = _tileModel.Pages.FirstOrDefault(p => p.Icons.OfType<TileIconGame>().Any(icon => icon.Model.Id == targetMachine));

                if (page != null)
                {
                    ScrollBehavior.ScrollToPage(page.Number);
                }
            }
        }

        protected virtual void SetUpdatedModelsData()
        {
            if (UpdatesSuspended())
            {
                return;
            }

            // Takes and clears the whole queue at once, so models with no cached view are
            // discarded.
            Dictionary<string, GameIconModel> models = RetrieveUpdatedModels();

            if (models == null)
            {
                return;
            }

            using (new TimeMeter(t => Log.Info($"SetUpdatedModelsData {t.TotalMilliseconds}", null)))
            {
                foreach (string id in _cachedViews.Keys)
                {
                    if (models.ContainsKey(id))
                    {
                        _cachedViews[id].SetData(models[id]);
                    }
                }
            }
        }

        private Dictionary<string, GameIconModel> RetrieveUpdatedModels()
        {
            Dictionary<string, GameIconModel> updatedModels = null;

            lock (_updatedModels)
            {
                if (_updatedModels.Count != 0)
                {
                    // Copied under the lock so the views are updated outside it while other
                    // threads keep queueing.
                    updatedModels = new Dictionary<string, GameIconModel>(_updatedModels);
                    _updatedModels.Clear();
                }
            }

            return updatedModels;
        }

        protected virtual void UpdatePositionAndScale()
        {
            foreach (var view in ContentView.Children)
            {
                // Example: with PageWidth 440, 1x1 width 100, 2x2 width 210, ColSpace 10 and an
                // offset of 440, views with X below 220 or above 980 are hidden.
                bool leftOut = view.TransformModel.Position.X + _iconSizes["2x2"].Width +
                    ColSpace < ContentOffset.X;
                bool rightOut = view.TransformModel.Position.X >
                    ContentOffset.X + _iconSizes["1x1"].Width + PageWidth;

                view.Hidden = rightOut || leftOut;
            }
        }

        /// <summary>
        /// Three pages with PageWidth 440 give a content width of 1320; with no pages, the node's
        /// own bounds are used.
        /// </summary>
        protected override Size ContentSize => _tileModel == null || _tileModel.Pages.Count == 0
            ? BoundingRect.Size
            : new Size(_tileModel.Pages.Count * PageWidth, PageHeight);

        protected virtual void UpdateStructure()
        {
            StructureUpdateResult result;

            // The result is kept after being applied, so Dispose can clean up views that never got
            // attached.
            if (GetStructureChanged(out result) && result != null)
            {
                using (new TimeMeter(t => Log.Info($">> UpdateStructure {t.TotalMilliseconds}", null)))
                {
                    
                    _tileModel = result.TileModel;

                    using (new TimeMeter(t => Log.Info($">> Adding children {t.TotalMilliseconds}", null)))
                    {
                        ApplyUpdate(result);
                    }
                    // ApplyUpdate disposed the old views, so the cache is rebuilt from the new
                    // children; for duplicate Ids the last child wins.
                    _cachedViews.Clear();
                    foreach (TGameIconView iconView in ContentView.Children.OfType<TGameIconView>())
                    {
                        if (iconView.GameModel != null && iconView.GameModel.Id != null)
                        {
                            _cachedViews[iconView.GameModel.Id] = iconView;
                        }
                    }

                    ScrollBehavior.SetParams(new Size(BoundingRect.Width, PageHeight), ContentSize);
                    // Read before the new page starts are set, so a previous page beyond the new
                    // last page can be moved back; for example, page 4 with three new pages
                    // scrolls to page 2.
                    int prevPage = GetCurrentPage();

                    _pageStarts = result.PageStarts;
                    ScrollBehavior.SetPageStarts(_pageStarts);

                    if (prevPage > _pageStarts.Count - 1)
                    {
                        ScrollBehavior.ScrollToPage(_pageStarts.Count - 1);
                    }
                }
            }
        }

        protected virtual void ApplyUpdate(StructureUpdateResult res)
        {
            using (new TimeMeter(t => Log.Info($">>>>>>> ApplyUpdate {t.TotalMilliseconds} ms")))
            {
                // Disposes every current child before adding the prebuilt views, so the previous
                // layout's views cannot be shown again.
                ContentView.RemoveAllChildren(ComponentRemoveMode.Dispose);

                res.Views.DoForEach(iconView => ContentView.AddChild(iconView));
            }
        }

        protected async Task<StructureUpdateResult> UpdateStructureAsync(TileModel tileModel, int pageCount, bool reloadIcons)
        {
            // Awaits a switch to a new TaskFactory, so the view building below continues there
            // rather than on the caller's context.
            await SwitchContext.To(new TaskFactory(), TaskCreationOptions.DenyChildAttach);
            TileModel newModel;
            List<Node> views = CreateViews(tileModel, out newModel);
            // PageStarts is padded to pageCount entries; ReloadIcons is passed through unchanged.
            return new StructureUpdateResult { TileModel = newModel, PageStarts = GetPageStarts(newModel, pageCount), Views = views, ReloadIcons = reloadIcons };
        }

        protected void UpdateAll(IReadOnlyList<GameIconModel> gameIconModels)
        {
            // One lock covers the whole batch, so RetrieveUpdatedModels never takes only part of
            // it; a null Id throws from the dictionary.
            lock (_updatedModels)
            {
                foreach (var gameIconModel in gameIconModels)
                {
                    _updatedModels[gameIconModel.Id] = gameIconModel;
                }
            }
        }

        protected override Vector2D Position
        {
            get
            {
                return ContentView.TransformModel.Position;
            }
            set
            {
                ContentView.TransformModel.Position = value;
            }
        }

        private List<int> GetPageStarts(TileModel tileModel, int pageCount)
        {
            // The page numbered 0 starts at 0, and each other page starts one PageWidth after the
            // previous one. Entries added up to pageCount all get one PageWidth past the last real
            // start; for example, 2 pages at 440 with pageCount 4 give 0, 440, 880, 880.
            var res = new List<int>();
            int scrollWidth = 0;
            foreach (TilePage page in tileModel.Pages)
            {
                if (page.Number != 0)
                {
                    scrollWidth += PageWidth;
                }

                res.Add(scrollWidth);
            }

            for (int i = res.Count; i < pageCount; ++i)
            {
                res.Add(scrollWidth + PageWidth);
            }

            return res;
        }


        protected virtual TGameIconView CreateIconView()
        {
            var iconView = _viewFactory.CreateView<TGameIconView>();
            return iconView;
        }


        public override Vector2D ContentOffset
        {
            get
            {
                // The offset is the negated content position: an offset of (440, 0) means
                // ContentView sits at (-440, 0).
                return new Vector2D(-ContentView.TransformModel.Position.X,
                    -ContentView.TransformModel.Position.Y);

            }
            set
            {
                ContentView.TransformModel.Position = new Vector2D(-value.X,
                    -value.Y);
            }
        }



        /// <summary>
        /// A layout replaced before any Update applied it is never shown, so its detached views are
        /// disposed on a background task.
        /// </summary>
        protected void SetStructureChanged(StructureUpdateResult structureUpdateResult)
        {
            StructureUpdateResult toClean = null;
            lock (_syncLock2)
            {
                // Only an unapplied result is cleaned here; an applied one has its views in
                // ContentView.
                if (_structureChanged && _structureUpdateResult != null)
                {
                    toClean = _structureUpdateResult;
                }
                _structureChanged = true;
                _structureUpdateResult = structureUpdateResult;
            }

            if (toClean != null)
            {
                new TaskFactory().StartNew(() => ClearUpdates(toClean));
            }
        }

        protected bool GetStructureChanged(out StructureUpdateResult res)
        {
            bool structureChanged = false;
            lock (_syncLock2)
            {
                structureChanged = _structureChanged;
                // Consumes the flag but leaves the result set, which Dispose later reads.
                _structureChanged = false;
                res = _structureUpdateResult;
            }
            return structureChanged;
        }

        private void ClearUpdates(StructureUpdateResult structureUpdateResult)
        {
            foreach (Node view in structureUpdateResult.Views)
            {
                // Views already attached to a parent belong to the live layout and are skipped.
                if (view.Parent == null && !view.IsDisposed)
                {
                    view.Dispose();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            var result = _structureUpdateResult;
            if (result != null)
            {
                ClearUpdates(result);
            }
        }
    }
}
