/*
 * Builds the inbox item views for friend gifts from the two lists the service returns. Each
 * received entry and then each sent gift gets its own view: it is created through the view
 * factory, initialized, given its gift data and switched into one display mode. That mode depends
 * on the gift type and on who the item stands for: one friend (the name is shown), several friends
 * (the count is shown) or the player. Level-up, progressive jackpot and bonus wheel each have
 * their own modes, and every other type falls back to the headline mode.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.CelebrateWithFriends.Services;
using Solrivex.Features.CelebrateWithFriends;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Inapps.UI;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.CelebrateWithFriends.Inbox
{
    /// <summary>
    /// One inbox item per received gift group and one per sent gift. The mode follows the gift
    /// type: "friend" for one received gift, "friends" for a group, "player" for a sent gift.
    /// </summary>
    public class CelebrateFriendGiftInboxViewConfiguration : IInboxItemViewConfiguration
    {
        private readonly ICelebrateWithFriendsService _celebrateWithFriendsService;
        private readonly IViewFactory _viewFactory;

        public CelebrateFriendGiftInboxViewConfiguration(ICelebrateWithFriendsService celebrateWithFriendsService, IViewFactory viewFactory)
        {
            _celebrateWithFriendsService = celebrateWithFriendsService;
            _viewFactory = viewFactory;
        }

        /// <summary>
        /// Null, not an empty list, while the feature is off.
        /// </summary>
        public async Task<List<IInBoxItemView>> CreateItemViews()
        {
            // Nothing is read from the service while the feature is off, so callers must handle a
            // null result.
            if (!_celebrateWithFriendsService.Enabled) return null;

            var views = new List<IInBoxItemView>();
            foreach (var group in _celebrateWithFriendsService.GetReceivedGifts())
            {
                var view = _viewFactory.CreateView<CelebrateFriendGiftInboxView>();
                view.Initialize();
                // Only ReceivedGifts is filled and SentGift stays null, so the collect controller,
                // which checks ReceivedGifts first, takes the received path.
                view.ReceivedGifts = group.Item2;
                // Item1 is the Type string the service grouped the DTOs by. It is mapped back to
                // the enum through the enum's descriptions.
                var type = group.Item1.GetValueFromDescription<CelebrateWithFriendsGiftType>();
                // The service returns a single-gift list for every gift below the group count. For
                // example, with a group count of 3, three level-up gifts come as one list of 3 and
                // show the friends mode with "3", while two level-up gifts come as two lists of 1
                // and each shows its friend's name.
                if (group.Item2.Count > 1)
                {
                    ShowFriends(view, type, group.Item2.Count.ToString());
                }
                else
                {
                    // An empty list or a null name gives an empty name text instead of throwing.
                    ShowFriend(view, type, group.Item2.FirstOrDefault()?.Name ?? "");
                }
                views.Add(view);
            }

            foreach (var gift in _celebrateWithFriendsService.GetSentGifts())
            {
                var view = _viewFactory.CreateView<CelebrateFriendGiftInboxView>();
                view.Initialize();
                // Only SentGift is filled, so ReceivedGifts stays null and the controller collects
                // through the sent path.
                view.SentGift = gift;
                ShowPlayer(view, gift.Type.GetValueFromDescription<CelebrateWithFriendsGiftType>());
                views.Add(view);
            }

            return views;
        }

        /// <summary>
        /// Jackpot and wheel gifts write to the same name text and differ only in the mode they
        /// switch to. The same split holds for the count text in ShowFriends.
        /// </summary>
        private static void ShowFriend(CelebrateFriendGiftInboxView view, CelebrateWithFriendsGiftType type, string name)
        {
            switch (type)
            {
                case CelebrateWithFriendsGiftType.LevelUp:
                    view.FriendLevelNameTxt.Text = name;
                    view.Modes_friendSpecialLevel();
                    break;
                case CelebrateWithFriendsGiftType.ProgressiveJackpot:
                    view.FriendJackpotNameTxt.Text = name;
                    view.Modes_friendPowerJackpot();
                    break;
                case CelebrateWithFriendsGiftType.BonusWheel:
                    view.FriendJackpotNameTxt.Text = name;
                    view.Modes_friendWheelJackpot();
                    break;
                default:
                    view.FriendHeadlineNameTxt.Text = name;
                    view.Modes_friendHeadline();
                    break;
            }
        }

        private static void ShowFriends(CelebrateFriendGiftInboxView view, CelebrateWithFriendsGiftType type, string count)
        {
            switch (type)
            {
                case CelebrateWithFriendsGiftType.LevelUp:
                    view.FriendsLevelCountTxt.Text = count;
                    view.Modes_friendsSpecialLevel();
                    break;
                case CelebrateWithFriendsGiftType.ProgressiveJackpot:
                    view.FriendsJackpotCountTxt.Text = count;
                    view.Modes_friendsPowerJackpot();
                    break;
                case CelebrateWithFriendsGiftType.BonusWheel:
                    view.FriendsJackpotCountTxt.Text = count;
                    view.Modes_friendsWheelJackpot();
                    break;
                default:
                    view.FriendsHeadlineCountTxt.Text = count;
                    view.Modes_friendsHeadline();
                    break;
            }
        }

        /// <summary>
        /// Player modes set no name or count; they only choose the layout for the gift type.
        /// </summary>
        private static void ShowPlayer(CelebrateFriendGiftInboxView view, CelebrateWithFriendsGiftType type)
        {
            switch (type)
            {
                case CelebrateWithFriendsGiftType.LevelUp:
                    view.Modes_playerSpecialLevel();
                    break;
                case CelebrateWithFriendsGiftType.ProgressiveJackpot:
                    view.Modes_playerPowerJackpot();
                    break;
                case CelebrateWithFriendsGiftType.BonusWheel:
                    view.Modes_playerWheelJackpot();
                    break;
                default:
                    view.Modes_playerHeadline();
                    break;
            }
        }
    }
}
