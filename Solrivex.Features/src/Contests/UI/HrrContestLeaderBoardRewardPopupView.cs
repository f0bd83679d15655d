/*
 * Reward popup view that exposes the avatar slot size and swaps in a loaded avatar node on the
 * game context.
 */
using Solrivex.BaseViews.Popups;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.Contests.UI
{
    public class HrrContestLeaderBoardRewardPopupView : PopupsContestPopupsHrrLeaderBoardRewardViewBase
    {
        public Size AvatarSize => UserAvatar.BoundingRect.Size;

        public HrrContestLeaderBoardRewardPopupView(Node root) : base(root)
        {
        }

        public void SetAvatar(Node avatar)
        {
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // Null avatars and nodes that already have a parent are ignored; otherwise the old
                // children are disposed first.
                if (avatar != null && avatar.Parent == null)
                {
                    UserAvatar.RemoveAllChildren(ComponentRemoveMode.Dispose);
                    UserAvatar.AddChild(avatar);
                }
            });
        }
    }
}
