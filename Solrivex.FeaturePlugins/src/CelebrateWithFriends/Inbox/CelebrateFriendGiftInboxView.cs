using System;
using System.Collections.Generic;
using Solrivex.BaseViews.Popups;
using Solrivex.Features.Inapps.UI;
using Solrivex.Network.Api.Gift.Dto;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CelebrateWithFriends.Inbox
{
    /// <summary>
    /// Inbox item for friend gifts. A received item holds the gifts collected together; a sent
    /// item holds the one gift the player's celebration sent. Both the collect and the cool button
    /// raise ButtonClicked.
    /// </summary>
    public class CelebrateFriendGiftInboxView : PopupsFiendsCelebrationFriendsCelebratingInboxViewBase, IInBoxItemView
    {
        public CelebrateFriendGiftInboxView(Node root) : base(root)
        {
        }

        public event Action ButtonClicked
        {
            add
            {
                collectBtnClicked += value;
                coolBtnClicked += value;
            }
            remove
            {
                collectBtnClicked -= value;
                coolBtnClicked -= value;
            }
        }

        public int Priority { get; set; }

        public List<FriendsReceiveGiftDTO> ReceivedGifts { get; set; }

        public FriendsSendGiftDTO SentGift { get; set; }
    }
}
