/*
 * Lobby view for the jackpot window: jackpot values plus a horizontally paged scroll holding a
 * terms page followed by tile pages. SetupItemScroll receives positioned item nodes, page start
 * offsets and indicator nodes, and builds a ScrollNode driven by a PagedScrollBehavior. Every
 * Update then finds the page nearest the scroll offset, refreshes indicators and arrow buttons,
 * and raises Updated. ClearScroll removes the scroll table and indicators on the game thread. The
 * explicit IJackpotsView members pass through to base-class nodes and methods.
 */
namespace Solrivex.Lobby.Lobby.Modes.ProgressiveJackpot
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Solrivex.BaseViews;
    using Solrivex.Common;
    using Solrivex.Common.Scroll;
    using Solrivex.Common.Util;
    using Solrivex.Features.Common.GameIconsScroll;
    using Solrivex.Features.ProgressiveJackpot.UI;
    using Solrivex.Shared.Utils;

    using Pulse;
    using Pulse.Components;
    using Pulse.Events;
    using Pulse.Scene;

    public class ProgressiveJackpotLobbyView: JackpotLobbyViewBase, IJackpotsView
    {
        /// <summary>
        /// Holds the original template text of JackpotLevel, captured on the first SetupLevels
        /// call; the label's text is then overwritten with formatted output, so later calls must
        /// format from this cached copy.
        /// </summary>
        private string _levelsFormat;

        private ScrollNode _scrollTable;

        private List<Pulse.Scene.Node> _indicators;

        /// <summary>
        /// Created once and shared by the scroll table, the indicator click handlers and the arrow
        /// buttons, so all three move the same paged scroll.
        /// </summary>
        private readonly PagedScrollBehavior _scrollBehavior;

        private int _pageNum;

        public event Action Updated = () => { };

        public ProgressiveJackpotLobbyView(Node root) : base(root)
        {
            _scrollBehavior = new PagedScrollBehavior(FramePulse);
            _touch1.TouchEvent += NodeExtensions.AcceptTouch;
            _touch2.TouchEvent += NodeExtensions.AcceptTouch;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            _touch1.TouchEvent -= NodeExtensions.AcceptTouch;
            _touch2.TouchEvent -= NodeExtensions.AcceptTouch;
        }

        private List<Node> _items;

        /// <summary>
        /// X offsets of each page's left edge inside the scroll content, in page order. It stays
        /// empty until SetupItemScroll's marshalled block assigns it, and while empty UpdateView
        /// hides both arrows.
        /// </summary>
        private List<int> _pageStarts = new List<int>();

        public List<Node> Items 
        {
            get { return _items;}
            set { _items = value;}
        }

        public void SetupLevels(long minLevel, long maxLevel)
        {
            if (_levelsFormat == null)
            {
                _levelsFormat = JackpotLevel.Text;
            }

            // Fills the first two template placeholders with the min and max levels, both passed
            // through NumberFormatter with argument 2.
            JackpotLevel.Text = string.Format(_levelsFormat, NumberFormatter.Format(minLevel, 2), NumberFormatter.Format(maxLevel, 2));
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);
            // The page state is refreshed before Updated fires, so subscribers (the mode pushes
            // jackpot values here) run after the view has settled for this frame.
            UpdateView();
            Updated.Invoke();
        }

        public void ClearScroll()
        {
            // Copies the list reference before marshalling, so the deferred removal acts on the
            // indicators present at call time. _scrollTable, by contrast, is read only when the
            // lambda runs.
            var indicators = _indicators;
            Game.Marshal(() =>
            {
                if (_scrollTable != null)
                {
                    _scrollTable.Parent.RemoveChild(_scrollTable);
                }

                if (indicators != null)
                {
                    foreach (var indicator in indicators)
                    {
                        _pageIndicatorHolder.RemoveChild(indicator);
                        indicator.Dispose();
                    }
                }
            });

        }

        private void UpdateView()
        {
            if(_pageStarts == null)
                return;

            // With an empty _pageStarts the loop in GetCurrentPage never runs, so it returns 0
            // without reading _scrollTable, which may still be null.
            int page = GetCurrentPage();

            _pageNum = page;
            if (_indicators!=null)
            {
                // Indicator index matches page index because the mode builds one indicator per
                // page start, in the same order. Exactly the current page's indicator ends up
                // selected.
                for (int i = 0; i < _indicators.Count; i++)
                {
                    ((ITilePageIndicator)_indicators[i]).Selected = (i == _pageNum);
                }
            }

            if (_pageStarts.Count == 0)
            {
                _scrollingLeftBtn.Hidden = _scrollingRightBtn.Hidden = true;
                return;
            }

            _scrollingLeftBtn.Hidden = _scrollingRightBtn.Hidden = false;
            // The left arrow is disabled on the first page and the right arrow on the last. For
            // example, with three page starts, page 0 gives left "dis" and right "up", and page 2
            // gives left "up" and right "dis".
            if (_pageNum <= 0)
            {
                _scrollingLeftBtn.SendEvent("dis");
            }
            else
            {
                _scrollingLeftBtn.SendEvent("up");
            }

            if (_pageNum >= _pageStarts.Count - 1)
            {
                _scrollingRightBtn.SendEvent("dis");
            }
            else
            {
                _scrollingRightBtn.SendEvent("up");
            }

        }

        public void SetupItemScroll(List<Pulse.Scene.Node> items, List<int> pageStarts, List<Pulse.Scene.Node> indicators)
        {
            _items = items;
            _indicators = indicators;
            _scrollingArea.IsTouchable = true;
            _scrollingArea.BoundingRect = _scrollingArea.TouchableArea;
            // Content width is the rightmost item edge (maximum of X plus width), and height is
            // taken from the first item. Items must therefore be non-empty; the mode always
            // supplies at least the terms page.
            _scrollTable = new ScrollNode(Game, new Pulse.Size((int)items.Max(c => c.TransformModel.Position.X + c.BoundingRect.Width), items[0].BoundingRect.Height));
            _scrollTable.BoundingRect = _scrollingArea.BoundingRect;
            _scrollTable.ScrollBehaviour = _scrollBehavior;
            _scrollTable.IsTouchable = true;
            _scrollTable.TouchableArea = _scrollingArea.BoundingRect;

            // Attaching children, assigning _pageStarts and setting the offset all happen on the
            // game thread. Until then, UpdateView keeps working with the previous (initially
            // empty) page list.
            Game.Marshal(() =>
            {
                // Items are added to the scroll node's first child, which serves as the content
                // container.
                var holder = _scrollTable.Children[0];
                foreach (var item in items)
                {
                    holder.AddChild(item);
                }

                _pageStarts = pageStarts;
                _scrollBehavior.SetPageStarts(_pageStarts);
                // The scroll opens at page index 1, the first tile page past the terms page. This
                // requires at least two page starts; the mode always supplies 0 and the terms
                // width.
                _scrollTable.ContentOffset = new Vector2D(_pageStarts[1], 0);
                _scrollingArea.AddChild(_scrollTable);


                for (int i = 0; i < _indicators.Count; i++)
                {
                    // Lays the indicators out in a row centred on the holder's origin, using the
                    // first indicator's width for every step. For example, with width 20 and 4
                    // indicators, the X positions are -40, -20, 0 and 20.
                    _indicators[i].TransformModel.Position = new Vector2D(-_indicators[0].BoundingRect.Width * _indicators.Count / 2 + i * _indicators[0].BoundingRect.Width, 0);
                    // A per-iteration copy is needed because C# for-loop variables are shared by
                    // closures; without it, every handler would scroll to page _indicators.Count.
                    var i1 = i;
                    Action handler = () => _scrollBehavior.ScrollToPage(i1);
                    // When the indicator is disposed, as ClearScroll does, the owned action
                    // removes the click handler.
                    _indicators[i].AddOwnerhip(new DisposeAction(() => { ((ITilePageIndicator) _indicators[i1]).IndicatorBtnClicked -= handler; }));
                    ((ITilePageIndicator)_indicators[i]).IndicatorBtnClicked += handler;
                    _pageIndicatorHolder.AddChild(_indicators[i]);
                }

            });
        }

        /// <summary>
        /// These members let the jackpot service drive value text and boost displays through
        /// IJackpotsView without touching the base class directly.
        /// </summary>
        Pulse.Scene.BitmapTextNode IJackpotsView.MinorValue { get { return this.MinorValue; } }
        Pulse.Scene.BitmapTextNode IJackpotsView.MajorValue { get { return this.MajorValue; } }
        Pulse.Scene.BitmapTextNode IJackpotsView.GrandValue { get { return this.GrandValue; } }
        Pulse.Scene.Node IJackpotsView.MinorBoosted { get { return this.MinorBoosted; } }
        Pulse.Scene.BitmapTextNode IJackpotsView.MinorBoostedMultiplierText { get { return this.MinorBoostedMultiplierText; } }
        Pulse.Scene.Node IJackpotsView.MajorBoosted { get { return this.MajorBoosted; } }
        Pulse.Scene.BitmapTextNode IJackpotsView.MajorBoostedMultiplierText { get { return this.MajorBoostedMultiplierText; } }
        Pulse.Scene.Node IJackpotsView.GrandBoosted { get { return this.GrandBoosted; } }
        Pulse.Scene.BitmapTextNode IJackpotsView.GrandBoostedMultiplierText { get { return this.GrandBoostedMultiplierText; } }
        void IJackpotsView.MinorBoosted_show_multiplier_Sync(bool marshal) { base.MinorBoosted_show_multiplier_Sync(marshal); }
        void IJackpotsView.MinorBoosted_hide_multiplier_Sync(bool marshal) { base.MinorBoosted_hide_multiplier_Sync(marshal); }
        void IJackpotsView.MajorBoosted_show_multiplier_Sync(bool marshal) { base.MajorBoosted_show_multiplier_Sync(marshal); }
        void IJackpotsView.MajorBoosted_hide_multiplier_Sync(bool marshal) { base.MajorBoosted_hide_multiplier_Sync(marshal); }
        void IJackpotsView.GrandBoosted_show_multiplier_Sync(bool marshal) { base.GrandBoosted_show_multiplier_Sync(marshal); }
        void IJackpotsView.GrandBoosted_hide_multiplier_Sync(bool marshal) { base.GrandBoosted_hide_multiplier_Sync(marshal); }

        private int GetCurrentPage()
        {
            // Picks the page start nearest to the current content offset; ties keep the lower
            // index. For example, with starts {0, 600, 1400} and offset 1000, the distances are
            // 1000, 400 and 400, so the result is page 1.
            float minDist = int.MaxValue;
            int resPage = 0;
            for (int i = 0; i < _pageStarts.Count; i++)
            {
                float dist = Math.Abs(_pageStarts[i] - _scrollTable.ContentOffset.X);
                if (dist < minDist)
                {
                    minDist = dist;
                    resPage = i;
                }
            }

            return resPage;
        }

        protected override void OnScrollingLeftBtnClicked()
        {
            base.OnScrollingLeftBtnClicked();
            ScrollDirection(-1);
        }

        protected override void OnScrollingRightBtnClicked()
        {
            base.OnScrollingRightBtnClicked();
            ScrollDirection(1);
        }

        public void ScrollDirection(int direction)
        {
            int page = GetCurrentPage();
            page += direction;
            // A step past either end is ignored. For example, page 0 with direction -1 gives -1,
            // and nothing scrolls.
            if (page < 0 || page >= _pageStarts.Count)
            {
                return;
            }
            _scrollBehavior.ScrollToPage(page);
        }
    }
}
