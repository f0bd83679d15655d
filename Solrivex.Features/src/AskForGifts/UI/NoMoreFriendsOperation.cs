/*
 * Popup operation for the no-more-friends message that returns no result. The back key completes
 * it the same way as the OK and close buttons and returns true to mark the key consumed.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Common.View;

namespace Solrivex.Features.AskForGifts.UI
{
	public class NoMoreFriendsOperation : PopupOperation<NoMoreFriendsController, NoMoreFriendsView, VoidType>, IBackHandler
	{
		public NoMoreFriendsOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
		{
		}

		public override bool HandleBackKey()
		{
			base.Complete(VoidType.Value);
			return true;
		}
	}
}
