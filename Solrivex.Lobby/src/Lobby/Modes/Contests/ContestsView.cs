/*
 * Shows the lobby's contests as a horizontally paged scroll table with two contest items per page,
 * plus left and right arrows, page indicators and a treasure box spot. SetupContestsScroll works
 * out one page start for each pair of items and loads the table on the game thread. After that,
 * Update sizes the indicators to the page count, highlights the page nearest the scroll offset and
 * realigns the visible items. Arrow scrolling and indicator clicks both go through SetPage, and
 * every scroll position change refreshes the arrow states. The treasure place is registered on
 * initialize and unregistered on deinitialize.
 */
using System.Linq;
using Solrivex.BaseViews;
using Solrivex.Common.Scroll;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Challenges.TreasureBox;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Lobby.Lobby.Carousel;
using MetroLog;
using Pulse;
using Pulse.MVC;
using Pulse.Scene;

namespace Solrivex.Lobby.Lobby.Modes.Contests
{
    public class ContestsView : LobbyContestsViewBase
    {
        private const int ContestItemsOnPage = 2;

        private static readonly ILogger Log =
            LogManagerFactory.DefaultLogManager.GetLogger("ContestsView");

        private readonly ITreasureBox _treasureBox;

        private readonly IViewFactory _viewFactory;

        private readonly TableViewNode _contestsTable;

        private TreasurePlace _treasurePlace;

        /// <summary>
        /// Width and height of one contest item, measured once in the constructor; all page, gap
        /// and centering math here derives from it.
        /// </summary>
        private readonly Size _defaultSize;

        private IIndicatorsController _indicatorsController;
        /// <summary>
        /// Created on first access, so the indicator click handler is subscribed only once, however
        /// often Update reads this property.
        /// </summary>
        private IIndicatorsController IndicatorsController
        {
            get
            {
                if (_indicatorsController == null)
                {
                    _indicatorsController = new IndicatorsController<PageIndicator>(_pageIndicatorPlace, _viewFactory);
                    _indicatorsController.IndicatorClicked += OnIndicatorClicked;
                }

                return _indicatorsController;
            }
        }
        
        public ContestsView(Node root, ITreasureBox treasureBox, IViewFactory viewFactory) : base(root)
        {
            _treasureBox = treasureBox;
            _viewFactory = viewFactory;
            _contestsTable = LobbyView.InitCustomScrollTable(_contestsScrollingArea);
            // Several methods below cast ScrollBehaviour to PagedScrollBehavior and read
            // PageStarts without a null check, so this behavior must stay paged.
            _contestsTable.ScrollBehaviour = new PagedScrollBehavior(FramePulse, false);
            _contestsTable.ScrollBehaviour.ChangePosition += OnChangePosition;
            _treasurePlace =
                new TreasurePlace(this, _treasureBoxPlaceLobby2,
                    new TreasurePlaceDescription(Places.Contests), false);

            // A throwaway item view is created only to measure its bounds, and the using block
            // disposes it right away.
            using (var contestItemView = viewFactory.CreateView<ContestItemView>(null))
            {
                _defaultSize = new Size(contestItemView.BoundingRect.Width, contestItemView.BoundingRect.Height);
            }
        }

        /// <summary>
        /// An indicator click jumps straight to its page, then refreshes the arrows and alignment
        /// without waiting for the next update.
        /// </summary>
        private void OnIndicatorClicked(int page)
        {
            SetPage(page);
            FillNavigationButtonsStates();
            AlignContestItems();
        }

        private void OnChangePosition(Vector2D vector)
        {
            FillNavigationButtonsStates();
            AlignContestItems();
        }
        
        /// <summary>
        /// On the first page only the right arrow is up, on the last page only the left, and in
        /// between both. With a single page (maxPage 0) the first branch matches, so the right
        /// arrow stays up. With no page starts, maxPage is -1 and the first branch also matches.
        /// </summary>
        public void FillNavigationButtonsStates()
        {

            PagedScrollBehavior scrollBehaviorPaged = _contestsTable.ScrollBehaviour as PagedScrollBehavior;

            int currentPage = GetCurrentPage();
            int maxPage = scrollBehaviorPaged.PageStarts.Count - 1;

            if (currentPage == 0)
            {
                _scrollingLeftBtn.StateMachine.ActivateState("dis");
                _scrollingRightBtn.StateMachine.ActivateState("up");
            }
            else if (currentPage == maxPage)
            {
                _scrollingLeftBtn.StateMachine.ActivateState("up");
                _scrollingRightBtn.StateMachine.ActivateState("dis");
            }
            else
            {
                _scrollingLeftBtn.StateMachine.ActivateState("up");
                _scrollingRightBtn.StateMachine.ActivateState("up");
            }
        }

        private void RegisterTresures()
        {
            _treasureBox.RegisterPlace(_treasurePlace);
        }

        private void UnregisterTresures()
        {
            _treasureBox.UnregisterPlace(_treasurePlace);
        }
        
        protected override void OnInitialize()
        {
            // Only base initialization is timed and logged in milliseconds; the treasure place is
            // registered after the meter is disposed.
            using (var timing =
                new Shared.TimeMeter(t => Log.Info( ">> init timing ContestsView " + t.TotalMilliseconds)))
            {
                base.OnInitialize();
            }
            
            RegisterTresures();
        }

        protected override void OnDeinitialize()
        {
            // Unregisters before base deinitialization, the reverse of the order in OnInitialize.
            UnregisterTresures();
            base.OnDeinitialize();
        }
        
        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            // Indicators are skipped until the paged behavior has page starts; afterwards they
            // follow the page count and the nearest page on every update.
            if (_contestsTable.ScrollBehaviour is PagedScrollBehavior paged && paged.PageStarts != null)
            {
                IndicatorsController.CreateIndicatorsIfNeeded(paged.PageStarts.Count);
                IndicatorsController.UpdateIndicators(GetCurrentPage());
            }
           
            // Alignment runs on every update as well as on scroll changes, so items are
            // repositioned even when no scroll event fired.
            AlignContestItems();
            base.Update(time, transformModel, customModels);
        }

        public void ShowContestsNoContests(bool checkState)
        {
            _root.StateMachine.ActivateStateIfNeeded("no_contests");
        }

        public void ShowContestsHaveContests(bool checkState)
        {
            _root.StateMachine.ActivateStateIfNeeded("contests");
        }

        public void SetNavigationButtonsVisibility(bool visibility)
        {
            _scrollingLeftBtn.Visible = visibility;
            _scrollingRightBtn.Visible = visibility;
            _pageIndicatorPlace.Visible = visibility;
        }
        
        public void SetupContestsScroll(ContestsScrollModel scrollModel, ContestItemScrollBinding scrollBinding)
        {
            SetupScroll(_contestsTable, scrollModel, scrollBinding);
        }
        
        private void SetupScroll(TableViewNode tableViewNode, AbstractTableModel scrollModel, DataViewBinding scrollBinding)
        {
            // The whole table rebuild runs in the game thread environment.
            ContextMarshaller.Marshal(Game.Platform.GameThreadEnvironment,
                () =>
                {
                    PagedScrollBehavior scrollBehaviorPaged = tableViewNode.ScrollBehaviour as PagedScrollBehavior;
                    var model = scrollModel as ContestsScrollModel;
                    int space = GetFreeSpaceBetweenContestItems();
                    // Takes every second model (indexes 0, 2, 4...), so each start marks one page
                    // of two items. The step 2 * width + space equals the scrolling area width.
                    // For example, 5 models, item width 400 and area 900 give space 100 and starts
                    // [0, 900, 1800].
                    var startDelta = 
                        model.Models.Where((p, i) => i % 2 == 0).Select((p, i) => (2 * _defaultSize.Width + space) * i).ToList();
                    // Page starts are set before the table is rebuilt, so
                    // FillNavigationButtonsStates at the end sees the new page count.
                    scrollBehaviorPaged.SetPageStarts(startDelta);

                    tableViewNode.UpdateTableBounds(_defaultSize);
                    tableViewNode.UpdateTableModel(scrollModel, scrollBinding);
                    tableViewNode.CheckTableScrollIsValid();
                    FillNavigationButtonsStates();
                });
        }
        
        private int GetFreeSpaceBetweenContestItems()
        {
            // Width left over after two items; an area of 900 with items of 400 leaves 100. This
            // is negative if the area is narrower than two items.
            int space = _contestsScrollingArea.BoundingRect.Width - (_defaultSize.Width * 2);
            return space;
        }
        
        public void AlignContestItems()
        {
            // Does nothing until a table model is set and the table reports visible indexes.
            if (_contestsTable.DataModel == null) return;
            var visibleItems = _contestsTable?.VisibleIndexes();
            if (visibleItems == null) return;
            // A lone column is centered in the area instead of being laid out as a pair.
            if (_contestsTable.DataModel?.ColumnsCount == 1)
            {
                AlignContestItemByCenter();
                return;
            }
            var contestsItemViews = _contestsTable.Children[0].Children.Cast<ContestItemView>();
            int space = GetFreeSpaceBetweenContestItems();
            var sizeChanged = false;
            foreach (var visibleRow in visibleItems)
            {
                // The column index decides the position within a page: odd columns hold the second
                // item of each pair.
                var index = visibleRow.Index.Column;
                var contestItem = _contestsTable.DataModel.Data(visibleRow.Index) as ContestItemModel;
                // Views are matched to the visible model by reference; a model without a live view
                // is skipped.
                var view = contestsItemViews.FirstOrDefault(p => p.Data == contestItem);
                if (view == null) continue;
                // The horizontal origin is reset to 0 on every pass, so offsets from an earlier
                // centering or alignment do not pile up.
                view.TransformModel.Origin =
                    new Vector2D(0, view.TransformModel.Origin.Y);
                if (index % 2 > 0)
                {
                    // Widens the second column of each pair by the free space. With items of 400
                    // and space 100 it becomes 500, so the pair spans 900, one full page step.
                    _contestsTable.SetColumnWidth(index, _defaultSize.Width + space);
                    var sss = 0;
                    view.TransformModel.Origin =
                        new Vector2D(-sss, view.TransformModel.Origin.Y);
                }
            }
        }
        
        private void AlignContestItemByCenter()
        {
            var views = _contestsTable?.Children[0].Children;
            if (views == null || views.Count <= 0) return;
            var view = views?[0] as ContestItemView;
            // Leftover width around a single item; with an area of 900 and an item of 400 this is
            // 500, and the origin becomes -250.
            var SSS = _contestsScrollingArea.BoundingRect.Width - _defaultSize.Width;
            view.TransformModel.Origin =
                new Vector2D(-SSS / 2, view.TransformModel.Origin.Y);
        }
        
        public void HideRules()
        {
            ContextMarshaller.Marshal(Game, () => _rulesBtn.SendEvent("hide"));
        }
        
        public void LockLeaderBoard()
        {
            _leaderBoardBtn.StateMachine.ActivateState("lock");
        }
        
        public void SetLeaderBoardTooltipState(bool isShown)
        {
            _lockTooltip.StateMachine.ActivateState(
                isShown ? "lockTooltip_show" : "lockTooltip_hide");
        }
        
        public void SetTooltipLevel(int level)
        {
            _lvlTxt.Text = level.ToString();
        }
        
        /// <summary>
        /// Direction is added to the nearest page, for example +1 or -1. Results outside 0 to
        /// PageStarts.Count - 1 are ignored, so from page 0 a step of -1 does nothing.
        /// </summary>
        public void ScrollDirection(int direction)
        {
            PagedScrollBehavior scrollBehaviorPaged = _contestsTable.ScrollBehaviour as PagedScrollBehavior;
            int currentPage = GetCurrentPage();
            currentPage += direction;
            if (currentPage < 0 || currentPage >= scrollBehaviorPaged.PageStarts.Count) return;
            SetPage(currentPage);
        }
        
        public void SetPage(int page)
        {
            PagedScrollBehavior scrollBehaviorPaged = _contestsTable.ScrollBehaviour as PagedScrollBehavior;
            // Unlike the other page helpers, this is a no-op when the behavior is not paged.
            scrollBehaviorPaged?.ScrollToPage(page);
        }
        
        /// <summary>
        /// Returns the page whose start is closest to the horizontal content offset. With starts
        /// [0, 900, 1800] and offset 1200, the distances are 1200, 300 and 600, so page 1. With no
        /// pages it returns 0.
        /// </summary>
        private int GetCurrentPage()
        {
            PagedScrollBehavior scrollBehaviorPaged = _contestsTable.ScrollBehaviour as PagedScrollBehavior;
            // Starts at int.MaxValue so that the first page's distance replaces it.
            float currentDelta = int.MaxValue;
            var pageAggregator = 0;
            for (int i = 0; i < scrollBehaviorPaged.PageStarts.Count; i++)
            {
                var delta = System.Math.Abs(scrollBehaviorPaged.PageStarts[i] - _contestsTable.ContentOffset.X);
                if (delta < currentDelta)
                {
                    currentDelta = delta;
                    pageAggregator = i;
                }
            }

            return pageAggregator;
        }
    }
}
