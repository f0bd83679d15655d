/*
 * Gift request entry whose model id is the requester's social id. The name comes from the user's
 * SafeDisplayName when a profile is given, otherwise from the argument, which defaults to "Unknown
 * user". Without a profile the avatar id is null.
 */
using Solrivex.Common.Util;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Features.Inbox.UI.CollectGifts
{
    public class RequestGiftModel : GiftFeedModelBase
    {
	    private readonly string _name;

        public RequestGiftModel(string socialId) : this(socialId, "Unknown user")
        {
        }

        public RequestGiftModel(string socialId, UserDTO user) : this(socialId, user.SafeDisplayName())
        {
            User = user;
        }

	    public RequestGiftModel(string socialId, string name) : base(socialId)
	    {
		    _name = name;
	    }

		public UserDTO User { get; set; }
	    public override string Name => _name;
        public override string SocialId => Id;
        public override string AvatarId => User?.Avatar;
    }
}
