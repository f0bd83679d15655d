/*
 * Carries one avatar entry for the picker grid: its id, package location, active and VIP flags,
 * owner ids, and a callback that gets the avatar id and a world position when the entry is picked.
 */
using System;
using Solrivex.Features.Common.UI.Common;

namespace Solrivex.Features.Profile.UI.ChooseAvatar
{
    public class ChooseAvatarIconModel : IconModelBase
    {
        public string PackageUrl { get; set; }
        public int AvatarId { get; set; }
        public bool IsActive { get; set; }
        public bool Vip { get; set; }
        public bool IsFacebook { get; set; }
        public string UserId { get; set; }
        public string SocialId { get; set; }
        public Action<int,Pulse.Vector2D> ChooseAvatar{ get; set; }

        public ChooseAvatarIconModel(string id) : base(id)
        {
        }
    }
}
