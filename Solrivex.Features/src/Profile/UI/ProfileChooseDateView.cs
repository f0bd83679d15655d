/*
 * Shows three snapping wheels for day, month and year and turns their selected pages into a
 * DateTime. Each wheel is built by the shared SetupItemScroll, which sizes rows from the first
 * item and gives its behavior one page start per row. The page index equals day minus 1, month
 * minus 1, or year minus StartAvailableYear. The end of a day or month scroll runs one handler
 * that pulls the day back within the month, and GetChoosenDate repeats that limit when it reads
 * the pages.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Scroll;
using Pulse;
using Pulse.Scene;
using System;

namespace Solrivex.Features.Profile.UI
{
    public class ProfileChooseDateView : PopupsProfileDateEditViewBase
    {
        /// <summary>
        /// Days per month, keyed by month number; February is 28 for every year, because the year
        /// wheel is not consulted.
        /// </summary>
        readonly Dictionary<int, int> _rulesDictionary = new Dictionary<int, int>()
        {
            {1, 31},
            {2, 28},
            {3, 31},
            {4, 30},
            {5, 31},
            {6, 30},
            {7, 31},
            {8, 31},
            {9, 30},
            {10, 31},
            {11, 30},
            {12, 31},
        };

        ScrollNode _dayScrollTable;
        List<ProfileDateItemView> _dayItems;
        readonly ItemsScrollBehavior _dayScrollBehavior;

        ScrollNode _monthScrollTable;
        List<ProfileDateItemView> _monthItems;
        readonly ItemsScrollBehavior _monthScrollBehavior;

        ScrollNode _yearScrollTable;
        List<ProfileDateItemView> _yearItems;
        readonly ItemsScrollBehavior _yearScrollBehavior;

        public ProfileChooseDateView(Node root)
            : base(root)
        {
            _dayScrollBehavior = new ItemsScrollBehavior(this.FramePulse);
            _monthScrollBehavior = new ItemsScrollBehavior(this.FramePulse);
            _yearScrollBehavior = new ItemsScrollBehavior(this.FramePulse);
            _dayScrollBehavior.ScrollFinished += DayScrollBehaviorOnScrollFinished;
            // Month scrolls also check the day, so switching from a 31-day month to a 30-day month
            // moves the day wheel back.
            _monthScrollBehavior.ScrollFinished += DayScrollBehaviorOnScrollFinished;
        }

        /// <summary>
        /// Converts both pages to 1-based values. For example, day page 30 (day 31) with month page
        /// 3 (April, 30 days) scrolls the day wheel to page 29.
        /// </summary>
        private void DayScrollBehaviorOnScrollFinished()
        {
            var day = _dayScrollBehavior.GetCurrentPage() + 1;
            var month = _monthScrollBehavior.GetCurrentPage() + 1;
            var number = _rulesDictionary[month];
            if (day > number)
            {
                _dayScrollBehavior.ScrollToPage(number - 1);
            }
        }

        public void SetupDayScroll(List<ProfileDateItemView> items)
        {
            _dayItems = items;

            _dayScrollTable = SetupItemScroll(_dayScrollBehavior, _dayScrollingArea, _dayItems);
        }

        public void SetupMonthScroll(List<ProfileDateItemView> items)
        {
            _monthItems = items;
            _monthScrollTable = SetupItemScroll(_monthScrollBehavior, _monthScrollingArea, _monthItems);
        }

        public void SetupYearScroll(List<ProfileDateItemView> items)
        {
            _yearItems = items;
            _yearScrollTable = SetupItemScroll(_yearScrollBehavior, _yearScrollingArea, _yearItems);
        }

        /// <summary>
        /// Same layout as the country list, except the window is Math.Min(count, 5) rows high, so
        /// three rows of height 40 give a 120-high window; the content height adds four row heights
        /// of padding.
        /// </summary>
        ScrollNode SetupItemScroll(ItemsScrollBehavior scrollBehavior, Node scrollingArea, List<ProfileDateItemView> items)
        {
            scrollingArea.IsTouchable = true;
            scrollingArea.TouchableArea = scrollingArea.BoundingRect;

            var scrollTable = new ScrollNode(Game, new Size(items[0].BoundingRect.Size.Width, (items.Count + 4) * items[0].BoundingRect.Size.Height));
            scrollTable.BoundingRect = scrollingArea.BoundingRect;
            scrollTable.ScrollBehaviour = scrollBehavior;
            scrollTable.IsTouchable = true;
            scrollTable.TouchableArea = scrollingArea.BoundingRect;

            scrollTable.BoundingRect = new Rectangle(0, 0, items[0].BoundingRect.Size.Width, Math.Min(items.Count, 5) * items[0].BoundingRect.Size.Height);

            var itemStartPositions = items.Select((item, index) => item.BoundingRect.Size.Height * index).ToList();
            scrollBehavior.SetPageStarts(itemStartPositions);

            ContextMarshaller.Marshal(Game,
                () =>
                {
                    var subScroll = scrollTable.Children[0];
                    // Rows sit two row heights below their page starts, so the selected row shows
                    // third in a five-row window.
                    var oddShift = items[0].BoundingRect.Size.Height * 2;

                    for (int i = 0; i < items.Count; i++)
                    {
                        subScroll.AddChild(items[i]);
                        items[i].TransformModel.Position = new Vector2D(0, (items[0].BoundingRect.Size.Height * i + oddShift));
                    }

                    scrollingArea.AddChild(scrollTable);
                });

            return scrollTable;
        }

        public void ScrollDirectionDay(int direction)
        {

            _dayScrollBehavior.ScrollDirection(direction);
        }

        public void ScrollDirectionMonth(int direction)
        {
            _monthScrollBehavior.ScrollDirection(direction);
        }

        public void ScrollDirectionYear(int direction)
        {
            _yearScrollBehavior.ScrollDirection(direction);
        }

        public void ScrollToDay(int day)
        {
            _dayScrollBehavior.ScrollToPage(day - 1);
        }

        public void ScrollToMonth(int month)
        {
            _monthScrollBehavior.ScrollToPage(month - 1);
        }

        /// <summary>
        /// For example, year StartAvailableYear + 30 maps to page 30.
        /// </summary>
        public void ScrollToYear(int year)
        {
            _yearScrollBehavior.ScrollToPage(year - ProfileChooseDateController.StartAvailableYear);
        }

        /// <summary>
        /// Reads the pages directly and clamps the day again, because the scroll handler's check
        /// runs only after a scroll ends. For example, pages 30, 1 and 40 give day 31 clamped to
        /// 28, February, year 1960, at local midnight.
        /// </summary>
        public DateTime GetChoosenDate()
        {
            var day = _dayScrollBehavior.GetCurrentPage() + 1;
            var month = _monthScrollBehavior.GetCurrentPage() + 1;
            var number = _rulesDictionary[month];
            if (day > number)
            {
                day = number;
            }

            var year = _yearScrollBehavior.GetCurrentPage() + ProfileChooseDateController.StartAvailableYear;
            var date = new DateTime(year, month, day, 0, 0, 0, DateTimeKind.Local);
            return date;
        }
    }
}
