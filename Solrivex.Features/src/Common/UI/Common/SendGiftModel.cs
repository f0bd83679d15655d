/*
 * Selectable model for a gift recipient, keyed by the user's social id and starting unselected,
 * unlike the base default.
 */
using Facebook.Common;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Features.Common.UI.Common
{
	public class SendGiftModel : SelectableModelBase
	{
		public SendGiftModel (UserDTO user) : base(user.SocialId)
		{
			User = user;
			Selected = false;
		}

		public bool Disabled { get; set; }
		public UserInfo UserInfo { get; set; }
		public UserDTO User { get; set; }
		public string Name => User.SafeDisplayName();
	}
}
