/*
 * Send-gifts screen view. It places a table view in the scrolling area and a vertical touchable
 * scrollbar in the slider container, and measures avatar and item size from a temporary
 * SendListItem. Mode changes are sent as events to _modes. Visibility and table updates are
 * marshalled to the game thread. SetupSendGiftsScroll stores the scroll model, selects all items,
 * queues the table update and then waits 1500 ms before it completes.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.BaseViews;
using Solrivex.Common.Scroll;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Common.UI.Common;
using Solrivex.Features.Inbox.UI.SendGifts;
using Solrivex.Shared;
using MetroLog;
using Pulse;
using Pulse.MVC;
using Pulse.Renderers;
using Pulse.Scene;
using Direction = Pulse.Direction;


namespace Solrivex.Features.Inbox.UI.Views
{
    public class SendGiftsView: LobbySendViewBase, ISelectableScrollView
    {
        private readonly TableViewNode _sendGiftsTable;
        private readonly IScrollBar _scrollBar;
        private readonly Size _defaultSize;
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<SendGiftsView>();

        public ISelectableScrollModel SelectableScrollModel { get; private set; }

        public Size AvatarSize { get; private set; }

        public SendGiftsView(Node root, IViewFactory viewFactory)
            : base(root)
        {
            // The table must exist first, because InitScrollbar reads its tap and scroll
            // behaviours and its content size.
            _sendGiftsTable = InitScrollTable(_sendScrollingArea);
            _scrollBar = InitScrollbar(_slider);

            // The list item is created only to read its sizes and is disposed when the using block
            // ends.
            using (var item = viewFactory.CreateView<SendListItem>())
            {
                AvatarSize = item.AvatarSize;
                _defaultSize = item.ItemSize;
            }
        }

        /// <summary>
        /// The explicit interface event forwards subscriptions to the base class event.
        /// </summary>
        event Action ISelectableScrollView.SelectAllBtnClicked
        {
            add => base.SelectAllBtnClicked += value;
            remove => base.SelectAllBtnClicked -= value;
        }

        public void HideSlider()
        {
            Slider.Visible = false;
            SliderBg.Visible = false;
        }

        private TableViewNode InitScrollTable(Node scrollingArea)
        {
            // The table covers the touchable area when it is non-empty, and the bounding rect
            // otherwise.
            var table = new TableViewNode(scrollingArea.Game)
            {
                BoundingRect = scrollingArea.TouchableArea.IsEmpty ? scrollingArea.BoundingRect : scrollingArea.TouchableArea
            };

            scrollingArea.AddChild(table);
            return table;
        }

        private AbstractScrollBarNode InitScrollbar(Node sliderContainer)
        {
            // The slider scene is loaded only for its first child's sprite name and its bounding
            // rect, and is disposed afterwards; the cast throws if that child is not a SpriteNode.
            using (var sliderScene = sliderContainer.ContentManager.Load<Node>(@"sceneSliderComponentNew.scene"))
            {
                var sliderRenderer = new SpriteRenderer();

                var spriteName = ((SpriteNode)sliderScene.Children[0]).SpriteName;

                // Widens the touch zone: it shifts left by one width and up by one height, doubles
                // the width and quadruples the height; e.g. an area at (10,20) sized 4x5 becomes
                // an area at (6,15) sized 8x20.
                sliderContainer.TouchableArea = new Rectangle(
                    (int)sliderContainer.TouchableArea.Position.X - sliderContainer.TouchableArea.Width,
                    (int)sliderContainer.TouchableArea.Position.Y - sliderContainer.TouchableArea.Height,
                    sliderContainer.TouchableArea.Width * 2, sliderContainer.TouchableArea.Height * 4);

                var scrollBar = new TouchableScrollBarNode(sliderContainer.Game, sliderContainer.ContentManager,
                                                           sliderRenderer, Direction.Vertical,
                                                           _sendGiftsTable.TapBehaviour, _sendGiftsTable.ScrollBehaviour,
                                                           _sendGiftsTable.ContentSize.Size)
                {
                    Id = @"scrollBar",
                    BoundingRect = sliderScene.BoundingRect,
                    TouchableArea = sliderContainer.TouchableArea,
                    SpriteName = spriteName,
                     Style = ScrollBarStyle.Auto,
                     IsTouchable = true
                };

                sliderContainer.AddChild(scrollBar);
                // The scroll size is the container height plus the bar height; e.g. 300 and 40
                // give 340.
                scrollBar.ScrollSize = sliderContainer.BoundingRect.Size.Height + scrollBar.BoundingRect.Height;
                return scrollBar;
            }
        }

        /// <summary>
        /// The flag chooses between the two timer events.
        /// </summary>
        public void TimerMode(bool allGiftsCollected)
        {
            if (allGiftsCollected)
            {
                _modes.SendEventIfNeeded("no_more_gifts_timer");
            }
            else
            {
                _modes.SendEventIfNeeded("timer");
            }
        }

        public void NoMoreGiftsMode()
        {
            _modes.SendEventIfNeeded("no_gifts");
        }

        public Game GetGame() => Game;

        protected override void OnInitialize()
        {
            // TimeMeter logs the duration of base initialization in milliseconds when it is
            // disposed.
            using (new TimeMeter(t => Log.Info(">> init timing SendGiftsView " + t.TotalMilliseconds.ToString())))
            {
                base.OnInitialize();
            }
        }

        public void UncheckSelectAll()
        {
            // Resets the button through SelectAllBtn_up before its checked state is set.
            SelectAllBtn_up();
            _selectAllBtn.Down = false;
        }

        public void CheckSelectAll()
        {
            SelectAllBtn_up();
            _selectAllBtn.Down = true;
        }

        public void HideSelectAll()
        {
            SelectAllBtn_hide();
        }

        public void ShowScrollingArea()
        {
            // Returns before the change is applied; the visibility is set later on the game
            // thread.
            ContextMarshaller.MarshalAsync(Game.Platform.GameThreadEnvironment, () => { SendScrollingArea.Visible = true; });
        }

        public void HideScrollingArea()
        {
            ContextMarshaller.MarshalAsync(Game.Platform.GameThreadEnvironment, () =>  { SendScrollingArea.Visible = false; });
        }

        public async Task SetupSendGiftsScroll(SendGiftsScrollModel sendGiftsScrollModel, SendGiftsScrollBinding sendGiftsScrollBinding)
        {
            await SetupScroll(_sendGiftsTable, sendGiftsScrollModel, sendGiftsScrollBinding).ConfigureAwait(continueOnCapturedContext:false);
        }

        private async Task SetupScroll(TableViewNode tableViewNode, SendGiftsScrollModel scrollModel, DataViewBinding scrollBinding)
        {
            SelectableScrollModel = scrollModel;
            // Every setup marks all items selected, whatever was selected before.
            SelectableScrollModel.SelectAll(select:true);

            // Not awaited. On the game thread the steps run in order: bounds, scrollbar, model,
            // scroll validation and then slider visibility.
            ContextMarshaller.MarshalAsync(Game.Platform.GameThreadEnvironment, () =>
            {
                tableViewNode.UpdateTableBounds(_defaultSize);
                tableViewNode.VerticalBar = _scrollBar;
                tableViewNode.UpdateTableModel(scrollModel, scrollBinding);
                tableViewNode.CheckTableScrollIsValid();
                tableViewNode.UpdateScrollBarVisibility(new List<Node> { _slider, _sliderBg });
            });

            // Nothing waits on the queued update itself; the fixed delay is the only time given
            // for the table update before the task completes.
            await Task.Delay(1500); //perform delay to have enough time for table update
        }
    }
}
