/*
 * Drives the album carousel. It takes the album list and start index from the operation, wires the
 * back, next and twelve indicator buttons to Show, and shows the starting album. Show clamps the
 * index and has the three cover holders, indicators and arrows redrawn on the game context. It
 * then marks a new album as seen, and for an album whose cards are all opened and which is not yet
 * rewarded it asks the manager for the reward and runs the reward popup as a child operation. The
 * _busy flag, shared by Show and Close, keeps both from acting while those calls run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.AlbumHlV6.ClientEvents;
using Solrivex.FeaturePlugins.AlbumHlV6.Services;
using Solrivex.Network.Api.Album.Dto;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.AlbumHlV6.UI
{
    /// <summary>
    /// Moves through the albums with the back and next buttons or the page indicators. An album
    /// shown with new cards is marked as seen; one shown with all its cards opened and no reward
    /// yet is rewarded.
    /// </summary>
    public class ViewAlbumV6Controller : OperationControllerBase<ViewAlbumV6Operation, ViewAlbumV6View>
    {
        private readonly IAlbumV6Manager _albumManager;
        private readonly IAlbumViewFactory _albumViewFactory;
        private readonly IAlbumV6ClientEvents _albumClientEvents;
        /// <summary>
        /// Ids of albums already sent for a reward while this controller lives. HashSet.Add answers
        /// false for an id it already holds, so the same album is not requested twice even while
        /// its DTO still reads as unrewarded.
        /// </summary>
        private readonly HashSet<int> _rewardedAlbums = new HashSet<int>();

        private List<AlbumHLDTO> _albums;
        /// <summary>
        /// Index of the album last passed to Show. It means something only once _anyShown is true.
        /// </summary>
        private int _shownIndex;
        /// <summary>
        /// Set while Show awaits the server and the reward popup; Show and Close both return early
        /// while it is set.
        /// </summary>
        private bool _busy;
        /// <summary>
        /// False until the first Show, so the first call always draws, even when its index equals
        /// the default _shownIndex of 0, and it sends no next or previous event.
        /// </summary>
        private bool _anyShown;

        public ViewAlbumV6Controller(ViewAlbumV6View view, ViewAlbumV6Operation operation, IAlbumV6Manager albumManager,
            IAlbumViewFactory albumViewFactory, IAlbumV6ClientEvents albumClientEvents) : base(view, operation)
        {
            _albumManager = albumManager;
            _albumViewFactory = albumViewFactory;
            _albumClientEvents = albumClientEvents;
        }

        protected override void OnInitialize()
        {
            // A null list becomes empty, so Show returns at once instead of indexing into null.
            _albums = Operation.Albums ?? new List<AlbumHLDTO>();

            SetupActionEventHandler(act => View.albumBackBtnClicked += act, act => View.albumBackBtnClicked -= act, Close);
            // Back and next may pass an index outside the list; Show clamps it, so at either end
            // it lands on the album already shown and nothing happens.
            SetupEventHandler(act => View.backClicked += act, act => View.backClicked -= act, () => Show(_shownIndex - 1));
            SetupEventHandler(act => View.nextClicked += act, act => View.nextClicked -= act, () => Show(_shownIndex + 1));
            var indicatorEvents = new List<Tuple<Action<Action>, Action<Action>>>
            {
                Tuple.Create<Action<Action>, Action<Action>>(a => View.checkboxIndicator_0Clicked += a, a => View.checkboxIndicator_0Clicked -= a),
                Tuple.Create<Action<Action>, Action<Action>>(a => View.checkboxIndicator_1Clicked += a, a => View.checkboxIndicator_1Clicked -= a),
                Tuple.Create<Action<Action>, Action<Action>>(a => View.checkboxIndicator_2Clicked += a, a => View.checkboxIndicator_2Clicked -= a),
                Tuple.Create<Action<Action>, Action<Action>>(a => View.checkboxIndicator_3Clicked += a, a => View.checkboxIndicator_3Clicked -= a),
                Tuple.Create<Action<Action>, Action<Action>>(a => View.checkboxIndicator_4Clicked += a, a => View.checkboxIndicator_4Clicked -= a),
                Tuple.Create<Action<Action>, Action<Action>>(a => View.checkboxIndicator_5Clicked += a, a => View.checkboxIndicator_5Clicked -= a),
                Tuple.Create<Action<Action>, Action<Action>>(a => View.checkboxIndicator_6Clicked += a, a => View.checkboxIndicator_6Clicked -= a),
                Tuple.Create<Action<Action>, Action<Action>>(a => View.checkboxIndicator_7Clicked += a, a => View.checkboxIndicator_7Clicked -= a),
                Tuple.Create<Action<Action>, Action<Action>>(a => View.checkboxIndicator_8Clicked += a, a => View.checkboxIndicator_8Clicked -= a),
                Tuple.Create<Action<Action>, Action<Action>>(a => View.checkboxIndicator_9Clicked += a, a => View.checkboxIndicator_9Clicked -= a),
                Tuple.Create<Action<Action>, Action<Action>>(a => View.checkboxIndicator_10Clicked += a, a => View.checkboxIndicator_10Clicked -= a),
                Tuple.Create<Action<Action>, Action<Action>>(a => View.checkboxIndicator_11Clicked += a, a => View.checkboxIndicator_11Clicked -= a)
            };
            for (var i = 0; i < indicatorEvents.Count; i++)
            {
                // index copies i so that each lambda keeps its own value. The for loop's variable
                // is shared, so capturing it would leave every indicator calling Show(12), which
                // is clamped to the last album.
                var index = i;
                SetupEventHandler(indicatorEvents[i].Item1, indicatorEvents[i].Item2, () => Show(index));
            }

            _albumClientEvents.PopupEvent(AlbumV6PopupName.ViewAlbum, AlbumV6PopupEventValue.Displayed);
            View.Modes_show_anim();
            // Show clamps the start index, so an AlbumIndex outside the list shows the first or
            // last album.
            Show(Operation.AlbumIndex).ConfigureAwait(false);
        }

        public void Close()
        {
            // A close while Show is busy is ignored, not queued, and an operation already
            // completed is not completed again.
            if (_busy || Operation.IsCompleted)
                return;
            _albumClientEvents.PopupEvent(AlbumV6PopupName.ViewAlbum, AlbumV6PopupEventValue.Closed);
            Operation.Complete(VoidType.Value);
        }

        /// <summary>
        /// The index is kept within the albums; showing the album already shown does nothing.
        /// </summary>
        private async Task Show(int index)
        {
            if (_busy || _albums.Count == 0)
                return;
            // With 5 albums, index 7 becomes 4 and -1 becomes 0.
            index = Math.Max(0, Math.Min(_albums.Count - 1, index));
            if (_anyShown && index == _shownIndex)
                return;

            if (_anyShown)
            {
                // The direction is taken against the previous index before it is overwritten; a
                // jump from indicator 1 to indicator 4 counts as NextAlbum.
                _albumClientEvents.PopupEvent(AlbumV6PopupName.ViewAlbum,
                    index > _shownIndex ? AlbumV6PopupEventValue.NextAlbum : AlbumV6PopupEventValue.PrevAlbum);
            }
            _shownIndex = index;
            _anyShown = true;

            // The redraw goes to ContextMarshaller on the view's game before _busy is set and
            // before any server call.
            ContextMarshaller.Marshal(View.Game, () =>
            {
                // The side holders get index - 1 and index + 1; SetCover leaves a holder empty
                // when its index falls outside the list, such as the previous holder at index 0.
                SetCover(View.Album_previous, index - 1);
                SetCover(View.Album_current, index);
                SetCover(View.Album_next, index + 1);

                var indicators = View.Indicators;
                for (var i = 0; i < indicators.Count; i++)
                {
                    // Indicators past the album count are hidden, so with 3 albums only indicators
                    // 0 to 2 show, and only the one at index is down.
                    indicators[i].Visible = i < _albums.Count;
                    indicators[i].Down = i == index;
                }

                // The arrows are disabled at the ends of the list, the same bounds the clamp uses.
                if (index > 0) View.back_up(); else View.back_dis();
                if (index < _albums.Count - 1) View.next_up(); else View.next_dis();
            });

            // _busy covers only the server calls and the reward popup. The finally clears it even
            // when a call throws, so the carousel does not stay locked.
            _busy = true;
            try
            {
                var album = _albums[index];
                if (album.IsAlbumNew())
                {
                    await _albumManager.SeeAlbum(album.Id.GetValueOrDefault()).ConfigureAwait(false);
                }

                // Every card must have Opened equal to true; an empty card list also passes All.
                // Rewarded must not be true, so null counts as not rewarded. The id goes into
                // _rewardedAlbums last, and only after the other checks pass.
                if (album.Cards != null && album.Cards.All(card => card.Opened == true) && album.Rewarded != true
                    && _rewardedAlbums.Add(album.Id.GetValueOrDefault()))
                {
                    var reward = await _albumManager.RewardAlbum(album.Id.GetValueOrDefault()).ConfigureAwait(false);
                    // The child popup is awaited, so navigation and Close stay blocked until it
                    // finishes, and AlbumRewarded is set only after it returns.
                    await Operation.Context.StartChildOperation<RewardAlbumV6PopupOperation>(album, reward).ConfigureAwait(false);
                    Operation.AlbumRewarded = true;
                }
            }
            finally
            {
                _busy = false;
            }
        }

        private void SetCover(Node holder, int index)
        {
            // The old cover is removed first, so a holder whose index is out of range ends up
            // empty rather than keeping the previous album's cover.
            holder.RemoveAllChildren();
            if (index < 0 || index >= _albums.Count)
                return;

            var cover = _albumViewFactory.CreateCover(_albums[index]);
            // A null from the factory also leaves the holder empty.
            if (cover != null)
            {
                cover.Initialize();
                holder.AddChild(cover);
            }
        }
    }
}
