/*
 * Builds a vertically scrolling, snapping list of country rows inside the popup's scrolling area
 * and reports which row is selected. SetupItemScroll lays out the scroll node and gives the shared
 * ItemsScrollBehavior one page start per row. ScrollDirection, ScrollToIndex and GetChoosenIndex
 * then work only through that behavior, so they rely on SetupItemScroll having run first. The rows
 * and the scroll node are attached on the game context through ContextMarshaller, so they may not
 * be in the scene yet when SetupItemScroll returns.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Scroll;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.Profile.UI
{
    public class ProfileChooseCountryView : PopupsProfileCountryEditViewBase
    {
        ScrollNode _scrollTable;
        List<ProfileCountryItemView> _items;
        readonly ItemsScrollBehavior _scrollBehavior;

        public ProfileChooseCountryView(Node root)
            : base(root)
        {
            _scrollBehavior = new ItemsScrollBehavior(this.FramePulse);
        }

        /// <summary>
        /// Every size comes from items[0], so all rows are taken to share the first row's height,
        /// and an empty list throws.
        /// </summary>
        public void SetupItemScroll(List<ProfileCountryItemView> items)
        {
            _items = items;

            _countryScrollingArea.IsTouchable = true;
            _countryScrollingArea.TouchableArea = _countryScrollingArea.BoundingRect;

            // Content height covers every item plus two padding rows above and below, e.g. 20 items
            // of height 40 give 960.
            _scrollTable = new ScrollNode(Game, new Size(items[0].BoundingRect.Size.Width, (items.Count + 4) * items[0].BoundingRect.Size.Height));
            _scrollTable.BoundingRect = _countryScrollingArea.BoundingRect;
            _scrollTable.ScrollBehaviour = _scrollBehavior;
            _scrollTable.IsTouchable = true;
            _scrollTable.TouchableArea = _countryScrollingArea.BoundingRect;

            // Visible window is always five rows, so items of height 40 show a 200-high
            // window.
            _scrollTable.BoundingRect = new Rectangle(0, 0, items[0].BoundingRect.Size.Width, 5 * items[0].BoundingRect.Size.Height);

            // Page n starts at n times the row height, so pages map one-to-one to list indexes,
            // which is what GetChoosenIndex returns.
            var itemStartPositions = items.Select((item, index) => item.BoundingRect.Size.Height * index).ToList();
            _scrollBehavior.SetPageStarts(itemStartPositions);

            ContextMarshaller.Marshal(Game,
                () =>
                {
                    var subScroll = _scrollTable.Children[0];
                    // Rows sit two row heights below their page starts. For example, row 3 of
                    // height 40 sits at 200 while its page start is 120, which puts the selected
                    // row third in the five-row window.
                    var oddShift = _items[0].BoundingRect.Size.Height * 2;

                    for (int i = 0; i < _items.Count; i++)
                    {
                        subScroll.AddChild(_items[i]);
                        _items[i].TransformModel.Position = new Vector2D(0, (_items[0].BoundingRect.Size.Height * i + oddShift));
                    }

                    _countryScrollingArea.AddChild(_scrollTable);
                });
        }

        public void ScrollDirection(int direction)
        {

            _scrollBehavior.ScrollDirection(direction);
        }

        public int GetChoosenIndex()
        {
            return _scrollBehavior.GetCurrentPage();
        }

        public void ScrollToIndex(int index)
        {
            _scrollBehavior.ScrollToPage(index);
        }
    }
}
