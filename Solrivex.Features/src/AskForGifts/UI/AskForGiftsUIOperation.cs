/*
 * Hosts the ask-for-gifts popup as an operation that completes with an AskForGiftResult. It keeps
 * the users it is given and hands them to the controller in OnCreated, after base setup has run.
 */
using System.Collections.Generic;
using Solrivex.Common;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.View;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Features.AskForGifts.UI
{
	public class AskForGiftsUIOperation : PopupOperation<AskForGiftsUIController, AskForGiftsView, AskForGiftResult>, IBackHandler
	{
		private readonly IEnumerable<UserDTO> _users;

		public AskForGiftsUIOperation(IEnumerable<UserDTO> users, IOperationContext context, IControllerFactory controllerFactory)
			: base(context, controllerFactory)
		{
			_users = users;
		}

		protected override void OnCreated()
		{
			base.OnCreated();
			Controller.SetUsers(_users);
		}

		public override bool HandleBackKey()
		{
			// Back always cancels and reports the key as handled.
			Complete(AskForGiftResult.Cancel);
			return true;
		}
	}
}
