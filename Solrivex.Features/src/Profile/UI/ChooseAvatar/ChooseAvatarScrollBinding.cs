/*
 * Binds ChooseAvatarIconModel entries to ChooseAvatarItemView cells through the cached scroll
 * binding base, with cells supplied by the given child creator.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Scroll;
using Pulse.Scene;

namespace Solrivex.Features.Profile.UI.ChooseAvatar
{
    public class ChooseAvatarScrollBinding : CachedScrollBindingBase<ChooseAvatarIconModel, ChooseAvatarItemView>
    {
        public ChooseAvatarScrollBinding(IChildViewCreator<ChooseAvatarItemView> childProvider) : base(childProvider)
        {
        }
    }
}
