/*
 * Popup operation that shows NoFriendsView through NoFriendsController and yields an
 * AskForGiftResult. The back key ends it as Cancel, the same as the close button, and reports the
 * key as handled.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.View;

namespace Solrivex.Features.AskForGifts.UI
{
	public class NoFriendsOperation : PopupOperation<NoFriendsController, NoFriendsView, AskForGiftResult>, IBackHandler
	{
		public NoFriendsOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
		{
		}

		public override bool HandleBackKey()
		{
			base.Complete(AskForGiftResult.Cancel);
			return true;
		}
	}
}
