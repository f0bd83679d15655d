/*
 * Builds the gift feed screen on top of its generated base view. The constructor creates a table
 * node inside the scrolling area and then a touchable vertical scroll bar in the slider container,
 * wired to the table's tap and scroll behaviours. It also reads item and avatar sizes from a
 * temporary GiftFeedItemView. OnInitialize records the scrolling area's bounds and registers the
 * treasure place, and OnDeinitialize unregisters it. SetupCollectGiftsScroll resets the table to
 * those recorded bounds on the game thread before binding the model, so it belongs after
 * initialization. A remaining-gifts counter is set from the limit and lowered once per accepted
 * gift.
 */
using System.Collections.Generic;
using Solrivex.BaseViews;
using Solrivex.Common.Scroll;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Challenges.TreasureBox;
using Solrivex.Shared;
using MetroLog;
using Pulse;
using Pulse.MVC;
using Pulse.Platform;
using Pulse.Renderers;
using Pulse.Scene;
using Direction = Pulse.Direction;
using Rectangle = Pulse.Rectangle;
using Size = Pulse.Size;
using Vector2D = Pulse.Vector2D;

namespace Solrivex.Features.Inbox.UI.CollectGifts
{
    public class GiftFeedView : LobbyGiftsViewBase
    {
        private readonly ITreasureBox _treasureBox;
        private readonly TableViewNode _collectGiftsTable;
        private readonly IScrollBar _scrollBar;
        private readonly TreasurePlace _treasurePlace;
        /// <summary>
        /// Item size taken from a GiftFeedItemView in the constructor; each SetupScroll passes it
        /// to UpdateTableBounds.
        /// </summary>
        private Size _defaultSize;
        /// <summary>
        /// Captured in OnInitialize after base initialization; until then it holds the default
        /// rectangle, which SetupScroll would apply to the table.
        /// </summary>
        private Rectangle _defaultScrollBounds;
        /// <summary>
        /// Remaining gifts, set as max minus given count and lowered by one per accept with no
        /// clamp here: SetGiftLimitCounter(3, 5) gives 2, and three accepts then leave -1.
        /// </summary>
        private int _giftsAvailableCounter;
        private int _maxGiftCount;

        public int GiftsAvailableCounter
        {
            get { return _giftsAvailableCounter; }
        }

        public GiftFeedView(Node root, ITreasureBox treasureBox, IViewFactory viewFactory) : base(root)
        {
            _treasureBox = treasureBox;

            // The table must be created first, because InitScrollbar reads _collectGiftsTable's
            // tap and scroll behaviours and its content size.
            _collectGiftsTable = InitScrollTable(_giftsScrollingArea);
            _scrollBar = InitScrollbar(_slider);

            _treasurePlace =
                new TreasurePlace(this, _treasureBoxPlaceLobby3, new TreasurePlaceDescription(Places.Gifts));

            // The slider starts hidden; UpdateScrollBarVisibility later decides from the table
            // content whether to show it.
            HideSlider();

            // The item view is created only to read its sizes and is disposed at the end of the
            // using block.
            using (var view = viewFactory.CreateView<GiftFeedItemView>())
            {
                AvatarSize = view.AvatarSize;
                _defaultSize = view.ItemSize;
            }
        }

        public void HideSlider()
        {
            Slider.Visible = false;
            SliderBg.Visible = false;
        }

        /// <summary>
        /// True shows the button in its up state and makes it touchable; false switches it to the
        /// hidden state and turns touch off.
        /// </summary>
        public void SetShowAllEnabled(bool notAllGifts)
        {
            if (notAllGifts)
            {
                ShowAllBTn_up();
                ShowAllBTn.IsTouchable = true;
            }
            else
            {
                ShowAllBTn_btn_hide();
                ShowAllBTn.IsTouchable = false;
            }
        }

        private TableViewNode InitScrollTable(Node scrollingArea)
        {
            // The table covers the area's touchable rectangle when one is set, otherwise the
            // area's full bounding rectangle.
            var collectGiftsTable = new TableViewNode(scrollingArea.Game)
            {
                BoundingRect = scrollingArea.TouchableArea.IsEmpty
                    ? scrollingArea.BoundingRect
                    : scrollingArea.TouchableArea
            };

            scrollingArea.AddChild(collectGiftsTable);

            return collectGiftsTable;
        }

        private AbstractScrollBarNode InitScrollbar(Node sliderContainer)
        {
            // The slider scene serves only as a template: its first child's sprite name and its
            // bounding rectangle are copied, and the node is disposed afterwards. The cast expects
            // that first child to be a SpriteNode.
            using (var sliderNode = sliderContainer.ContentManager
                .Load<Node>("sceneSliderComponentNew.scene", null))
            {
                var rend = new SpriteRenderer();
                var spriteName = ((SpriteNode) sliderNode.Children[0]).SpriteName;

                var scrollBarNode = new TouchableScrollBarNode(sliderContainer.Game,
                    sliderContainer.ContentManager, rend, Direction.Vertical, _collectGiftsTable.TapBehaviour,
                    _collectGiftsTable.ScrollBehaviour, _collectGiftsTable.ContentSize.Size)
                {
                    Id = "scrollBar"
                };

                scrollBarNode.BoundingRect = sliderNode.BoundingRect;

                // Enlarges the container's own touch area, which the bar then shares: shifted left
                // by one width and up by one height, twice as wide and four times as tall. An area
                // at (100, 50) sized 10x40 becomes (90, 10) sized 20x160.
                sliderContainer.TouchableArea = new Rectangle(
                    (int) sliderContainer.TouchableArea.Position.X - sliderContainer.TouchableArea.Width,
                    (int) sliderContainer.TouchableArea.Position.Y - sliderContainer.TouchableArea.Height,
                    sliderContainer.TouchableArea.Width * 2,
                    sliderContainer.TouchableArea.Height * 4);
                scrollBarNode.TouchableArea = sliderContainer.TouchableArea;

                scrollBarNode.SpriteName = spriteName;
                scrollBarNode.Style = ScrollBarStyle.Auto;

                scrollBarNode.IsTouchable = true;

                sliderContainer.AddChild(scrollBarNode);
                // Scroll travel is the container height plus half the bar height, e.g. 200 + 40 /
                // 2 = 220.
                scrollBarNode.ScrollSize =
                    sliderContainer.BoundingRect.Size.Height + scrollBarNode.BoundingRect.Height / 2;

                return scrollBarNode;
            }
        }

        public void TimerMode()
        {
            // Posts the "timer" event to the button state machine through the game context; the
            // call returns before the event is sent.
            ContextMarshaller.MarshalAsync(Game, () => _buttonStates.SendEventIfNeeded("timer"));
        }

        public Size AvatarSize { get; private set; }

        public void SetGiftLimitCounter(int giftsCount, int maxGiftCount)
        {
            // Example: 3 gifts with a limit of 5 leave 2 available.
            _giftsAvailableCounter = maxGiftCount - giftsCount;
            _maxGiftCount = maxGiftCount;

            UpdateGiftLimitText();
        }

        public void HandleAcceptGiftClicked()
        {
            _giftsAvailableCounter--;
            UpdateGiftLimitText();
        }

        private void UpdateGiftLimitText()
        {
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
            // TimeMeter reports the elapsed time of base initialization when disposed, and that
            // time is logged in milliseconds.
            using (new TimeMeter(t =>
                   {
                       Log.Info(">> init timing GiftsView " + t.TotalMilliseconds);
                   }))
            {
                base.OnInitialize();
            }

            // Read after base.OnInitialize so the bounds reflect the initialized scrolling area.
            _defaultScrollBounds = _giftsScrollingArea.BoundingRect;

            RegisterTresures();
        }

        protected override void OnDeinitialize()
        {
            // Unregisters before base deinitialization, the reverse of the order used in
            // OnInitialize.
            UnregisterTresures();
            base.OnDeinitialize();
        }

        public Vector2D AcceptPosition => _collectBtn.GetNodeCenter();

        public void SetupCollectGiftsScroll(GiftFeedScrollModel giftFeedScrollModel,
            GiftFeedScrollBinding giftFeedScrollBinding)
        {
            SetupScroll(_collectGiftsTable, giftFeedScrollModel, giftFeedScrollBinding);
        }

        private void SetupScroll(TableViewNode tableViewNode, AbstractTableModel scrollModel,
            DataViewBinding scrollBinding)
        {
            // All table changes run on the game thread environment asynchronously, so this returns
            // before the table is updated.
            ContextMarshaller.MarshalAsync(Game.Platform.GameThreadEnvironment, () =>
            {
                tableViewNode.UpdateTableBounds(_defaultSize);
                tableViewNode.BoundingRect = _defaultScrollBounds;
                // The touch area is reset to the bounds, then only its width is cut to 90 percent
                // with its position kept, e.g. 500 becomes 450, leaving the rightmost tenth
                // outside the table's touch area.
                tableViewNode.TouchableArea = tableViewNode.BoundingRect;
                tableViewNode.TouchableArea.Width = (int) (tableViewNode.TouchableArea.Width * 0.9);

                // The shared scroll bar is attached before the model is bound and validated.
                tableViewNode.VerticalBar = _scrollBar;

                tableViewNode.UpdateTableModel(scrollModel, scrollBinding);
                tableViewNode.CheckTableScrollIsValid();
                // After binding, the slider and its background are shown or hidden according to
                // the new content.
                tableViewNode.UpdateScrollBarVisibility(new List<Node>() {_slider, _sliderBg});
            });
        }

        /// <summary>
        /// Re-runs the same visibility check as SetupScroll, for callers that change content
        /// outside it.
        /// </summary>
        public void UpdateGiftFeedScrollbarVisibility()
        {
            _collectGiftsTable.UpdateScrollBarVisibility(new List<Node> {_slider, _sliderBg});
        }

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("GiftsView");
    }
}
