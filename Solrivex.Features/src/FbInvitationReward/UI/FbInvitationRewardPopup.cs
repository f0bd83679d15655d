/*
 * Popup view listing friends who joined, their combined reward and an optional multiplier, with a
 * paged horizontal scroll of three items per page. The controller calls SetReward, then
 * SetupModels, which picks the first user, computes page starts and builds the scroll table, then
 * InitData, which fills the texts and places the item views. The first user's item goes into a
 * fixed holder and moves into the scroll table when other friends exist. Each frame, Update polls
 * for missing icons at most every 200 ms and updates the arrow buttons from the nearest page.
 */
namespace Solrivex.Features.FbInvitationReward.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Solrivex.BaseViews.Popups;
    using Solrivex.Common.Scroll;
    using Solrivex.Common.Util;
    using Solrivex.Common.View;
    using Solrivex.Features.Avatars;
    using Solrivex.Features.Vip.Services;
    using Solrivex.Network.Api.Bonus.Dto;
    using Pulse;
    using Pulse.Actions;
    using Pulse.Scene;

    public class FbInvitationRewardPopup : PopupsFriendLevelUpRewardForInvitationPromoViewBase
    {
        private readonly IViewFactory _viewFactory;
        private readonly IUserAvatarSceneProvider _userAvatarSceneProvider;

        private readonly PagedScrollBehavior _scrollBehavior;
        private readonly Size _itemSize;

        private ScrollNode _gameTable;
        private List<JoinedFriendModel> _models;

        private JoinedFriendModel _firstUser;
        private List<JoinedFriendModel> _otherUsers;
        private readonly ActionActivator _activator;
        private int _tierIndex;
        private string _benefit;
        private CollectFriendJoinedGameRewardDTO _reward;
        private List<int> _pageStarts = new List<int>();
        private double _multiplier;
        private const string MultiplierTextName = "MultiplierText_";
        /// <summary>
        /// Time of the last icon poll in Update; MinValue lets the first poll run at once.
        /// </summary>
        private System.DateTime _lastIconCheck = System.DateTime.MinValue;
        /// <summary>
        /// Set once every item has an icon, which stops polling for good.
        /// </summary>
        private bool _allLoaded = false;

        public FbInvitationRewardPopup(Node root, IViewFactory viewFactory, IUserAvatarSceneProvider userAvatarSceneProvider) : base(root)
        {
            _viewFactory = viewFactory;
            _userAvatarSceneProvider = userAvatarSceneProvider;

            // A throwaway item view is created and disposed only to read the avatar and item sizes
            // used for layout and avatar requests.
            using (var dummy = viewFactory.CreateView<JoinedFriendItemView>())
            {
                dummy.Initialize();
                AvatarSize = dummy.AvatarSize;
                _itemSize = dummy.ItemSize;
            }

            _scrollBehavior = new PagedScrollBehavior(FramePulse, false);
            _activator = new ActionActivator(FramePulse);
        }

        public Size AvatarSize { get; private set; }

        public void SetReward(CollectFriendJoinedGameRewardDTO reward, int tierIndex, double benefit)
        {
            _reward = reward;
            _tierIndex = tierIndex;
            _multiplier = benefit;
            // _multiplier keeps the raw benefit for the no-multiplier check, while _benefit keeps
            // its formatted text.
            _benefit = benefit.FormatXMultiplier();
        }

        public void InitData()
        {
            InitVipData();
            AddFirstUserItem(_userHolder);
            // Shows the whole balance delta rounded to a whole number, with null treated as 0.
            _coinsTxt.Text = NumberFormatter.Format(System.Math.Round(_reward.User.BalanceDelta ?? 0), 2);

            // With a single friend the item stays in the fixed holder; otherwise it moves into the
            // scroll table along with the others.
            if (_otherUsers.Count >= 1)
            {
                InitScrollItems();
            }

            InitPositions();
        }

        private void InitVipData()
        {
            // Compares with a 0.0001 tolerance, so a benefit of 1 within rounding counts as no
            // multiplier.
            if (System.Math.Abs(_multiplier - 1) < 0.0001)
            {
                contentType_contentType_noMultiplier();
            }
            else
            {
                _mupltiplierTxt.Text = _multiplier.ToString();
                contentType_contentType_multiplier();
            }
        }

        private void AddFirstUserItem(Node holder)
        {
            var itemView = _viewFactory.CreateView<JoinedFriendItemView>();
            itemView.SetData(_firstUser);
            holder.AddChild(itemView);
        }

        private void InitScrollItems()
        {
            // The scroll node's first child holds the item views, and InitPositions and Update
            // read them from the same place.
            var itemHolder = _gameTable.Children[0];
            var firstNode = _userHolder.Children.First();
            _userHolder.RemoveChild(firstNode);
            itemHolder.AddChild(firstNode);

            foreach (var item in _otherUsers)
            {
                var itemView = _viewFactory.CreateView<JoinedFriendItemView>();
                itemView.SetData(item);
                itemHolder.AddChild(itemView);
            }

            // Each item starts centred in the table, with earlier items drawn on top; for example,
            // four items get DrawOrder 4, 3, 2, 1. InitPositions then sets the final x positions.
            var pos = new Vector2D((_gameTable.BoundingRect.Width / 2) - (_itemSize.Width / 2), 0);
            for (int i = 0; i < itemHolder.Children.Count; i++)
            {
                itemHolder.Children[i].TransformModel.Position = pos;
                itemHolder.Children[i].DrawOrder = itemHolder.Children.Count - i;
            }
        }

        private void InitPositions()
        {
            var itemHolder = _gameTable.Children[0];
            for (int itemIndex = 0;itemIndex < itemHolder.Children.Count; itemIndex++)
            {
                var item = itemHolder.Children[itemIndex];
                item.TransformModel.Position = new Vector2D(GetTargetItemPos(itemIndex, itemHolder.Children.Count), 0);
            }
        }

        /// <summary>
        /// Puts the first user in the middle slot when there are at least three items by swapping
        /// indices 0 and 1. With one or two items the order stays 0, width. For example, width 100
        /// and four items give 100, 0, 200, 300.
        /// </summary>
        private float GetTargetItemPos(int itemIndex, int count)
        {
            if (itemIndex == 0)
            {
                if (count == 1 || count == 2)
                {
                    return 0;
                }
                else
                {
                    return _itemSize.Width;
                }
            }
            else if (itemIndex == 1)
            {
                if (count == 2)
                {
                    return _itemSize.Width;
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return _itemSize.Width * itemIndex;
            }
        }

        private ScrollNode InitGameTableView()
        {
            // Content width covers every item, while the visible width is capped at three items.
            // With fewer than three, the node is shifted right by width divided by count, for
            // example 100 for one item of width 100 and 50 for two.
            var scrollNode = new ScrollNode(Game, new Size(_models.Count * _itemSize.Width, _itemSize.Height))
            {
                BoundingRect = _userScrolingHolder.BoundingRect,
                ScrollBehaviour = _scrollBehavior
            };

            scrollNode.BoundingRect = new Rectangle(0, 0, System.Math.Min(_models.Count, 3) * _itemSize.Width, _itemSize.Height);
            if (_models.Count < 3)
            {
                scrollNode.TransformModel.Position = new Vector2D(_itemSize.Width / (float)_models.Count, 0);
            }

            return scrollNode;
        }

        /// <summary>
        /// Picks the page whose start is nearest the current content x offset. A tie keeps the
        /// lower index, and with no page starts the result is 0.
        /// </summary>
        private int GetCurrentPage()
        {
            float minDist = int.MaxValue;
            int pageNum = 0;
            for (int i = 0; i < _pageStarts.Count; i++)
            {
                float dist = System.Math.Abs(_pageStarts[i] - _gameTable.ContentOffset.X);
                if (dist < minDist)
                {
                    minDist = dist;
                    pageNum = i;
                }
            }

            return pageNum;
        }

        /// <summary>
        /// Targets outside the page range are ignored, so left on page 0 or right on the last page
        /// does nothing.
        /// </summary>
        public void ScrollDirection(int direction)
        {
            var page = GetCurrentPage();
            page += direction;

            if (page < 0 || page >= _pageStarts.Count)
            {
                return;
            }

            _scrollBehavior.ScrollToPage(page);
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);
            // Polls only after SetupModels has built the table and items exist, and at most once
            // per 200 ms of wall-clock time.
            if (_models != null && _gameTable != null && !_allLoaded && _gameTable.Children[0].Children.Count > 0 && (System.DateTime.Now - _lastIconCheck).TotalMilliseconds > 200)
            {
                _lastIconCheck = System.DateTime.Now;
                // Items whose model still has no icon are retried with the non-blocking lookup;
                // when none remain, _allLoaded ends the checks.
                var emptyIconsViews = _gameTable.Children[0].Children.OfType<JoinedFriendItemView>().Where(item => item.Model.Icon == null).ToList();
                if (emptyIconsViews.Count == 0)
                {
                    _allLoaded = true;
                }
                else
                {
                    foreach (var item in emptyIconsViews)
                    {
                        var iconNode = _userAvatarSceneProvider.TryGetIconNode(
                            item.Model.Id,
                            null,
                            AvatarSize,
                            item.Model.User.Avatar);

                        if (iconNode != null)
                        {
                            item.Model.Icon = iconNode;
                            // SetData redraws the item so the new icon is attached.
                            item.SetData(item.Model);
                        }
                    }
                }
            }

            UpdateView();
        }

        private void UpdateView()
        {
            // Three or fewer friends fit on one page, so both arrows are hidden.
            if (_models.Count <= 3)
            {
                _scrollingLeftBtn.Hidden = true;
                _scrollingRightBtn.Hidden = true;
                return;
            }

            var page = GetCurrentPage();
            // The left arrow gets the "dis" event on the first page and the right arrow on the
            // last page; otherwise each gets "up".
            if (page <= 0)
            {
                _scrollingLeftBtn.SendEventIfNeeded("dis");
            }
            else
            {
                _scrollingLeftBtn.SendEventIfNeeded("up");
            }

            if (page >= _pageStarts.Count - 1)
            {
                _scrollingRightBtn.SendEventIfNeeded("dis");
            }
            else
            {
                _scrollingRightBtn.SendEventIfNeeded("up");
            }
        }

        public Vector2D CollectPosition => _collectBtn.GetNodeCenter();

        public void SetupModels(List<JoinedFriendModel> models)
        {
            _models = models;
            // The first user is the first model that already has an icon, falling back to the
            // first model. For example, if only the third friend's icon has loaded, that friend is
            // shown first.
            _firstUser = models.FirstOrDefault(m => m.Icon != null) ?? models[0];
            // Filtering by Id drops every model that shares the first user's id, not just that one
            // entry.
            _otherUsers = models.Where(m => m.Id != _firstUser.Id).ToList();

            // One page per three items, each starting at a multiple of three item widths. For
            // example, seven friends with width 100 give starts 0, 300 and 600.
            var pageStarts = Enumerable.Range(0, (int)System.Math.Ceiling(models.Count / 3f))
                .Select(start => 3 * start * _itemSize.Width)
                .ToList();
            _pageStarts = pageStarts;
            _scrollBehavior.SetPageStarts(pageStarts);

            _gameTable = InitGameTableView();
            _userScrolingHolder.AddChild(_gameTable);
        }
    }
}
