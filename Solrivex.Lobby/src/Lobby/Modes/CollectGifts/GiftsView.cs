/*
 * Shows the gift feed table, its scrollbar and a treasure-box slot in the lobby. The constructor
 * builds the table and scrollbar from the base view's nodes and makes two nodes accept touches.
 * The treasure place is registered with the ITreasureBox on initialization and unregistered on
 * deinitialization. Dispose removes the touch handlers.
 */
using Solrivex.BaseViews;
using Solrivex.Common.Util;
using Solrivex.Features.Challenges.TreasureBox;
using Pulse;
using Pulse.Events;
using Pulse.MVC;
using Pulse.Scene;

namespace Solrivex.Lobby.Lobby.Modes.CollectGifts
{
    public class GiftsView : GiftsViewBase
    {
        private readonly ITreasureBox _treasureBox;

        private readonly TableViewNode _collectGiftsTable;
        private readonly IScrollBar _scrollBar;
        private readonly TreasurePlace _treasurePlace;

        public GiftsView(Node root, ITreasureBox treasureBox)
            : base(root)
        {
            this._treasureBox = treasureBox;
            _collectGiftsTable = LobbyView.InitScrollTable(_giftFeedScrollingArea);
            _bg0.TouchEvent += NodeExtensions.AcceptTouch;
            _touch.TouchEvent += NodeExtensions.AcceptTouch;
            _scrollBar = LobbyView.InitScrollbar(_slider);
            _treasurePlace = new TreasurePlace(this, _treasureBoxPlaceLobby3,
                new TreasurePlaceDescription(Places.CommonPlace), false);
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
            base.OnInitialize();
            RegisterTresures();
        }

        protected override void OnDeinitialize()
        {
            UnregisterTresures();
            base.OnDeinitialize();
        }

        public Vector2D AcceptPosition
        {
            get { return _collectBtn.GetNodeCenter(); }
        }

        public void SetupCollectGiftsScroll(GiftFeedScrollModel giftFeedScrollModel,
            GiftFeedScrollBinding giftFeedScrollBinding)
        {
            SetupScroll(_collectGiftsTable, giftFeedScrollModel, giftFeedScrollBinding);
        }

        /// <summary>
        /// The table setup is queued with MarshalAsync, so it has not happened yet when this method
        /// returns. Bounds and the vertical bar are set before the model is applied. The scroll
        /// check and scrollbar visibility follow the model.
        /// </summary>
        private void SetupScroll(TableViewNode tableViewNode, AbstractTableModel scrollModel,
            DataViewBinding scrollBinding)
        {
            Game.Platform.GameThreadEnvironment.MarshalAsync(() =>
            {
                LobbyView.UpdateTableBounds(tableViewNode);
                tableViewNode.VerticalBar = _scrollBar;
                LobbyView.UpdateTableModel(tableViewNode, scrollModel, scrollBinding);
                LobbyView.CheckTableScrollIsValid(tableViewNode);
                LobbyView.UpdateScrollBarVisibility(tableViewNode, _slider);
            });
        }

        /// <summary>
        /// Recomputes only the scrollbar's visibility for the gift table, without redoing the rest
        /// of SetupScroll.
        /// </summary>
        public void UpdateGiftFeedScrollbarVisibility()
        {
            LobbyView.UpdateScrollBarVisibility(_collectGiftsTable, _slider);
        }

        /// <summary>
        /// Removes the same handlers the constructor added before base disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            _bg0.TouchEvent -= NodeExtensions.AcceptTouch;
            _touch.TouchEvent -= NodeExtensions.AcceptTouch;
            base.Dispose(disposing);
        }
    }
}
