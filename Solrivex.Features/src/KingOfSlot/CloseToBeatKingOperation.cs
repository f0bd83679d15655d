/*
 * Popup operation for the close-to-beat-king popup with no result value; the back key completes it
 * with VoidType.Value and returns true, reporting the key as handled.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.Features.KingOfSlot
{
	public class CloseToBeatKingOperation : PopupOperation<CloseToBeatKingController, CloseToBeatKingView, VoidType>
	{
		public CloseToBeatKingOperation(IOperationContext context, IControllerFactory controllerFactory) : 
			base(context, controllerFactory) { }

		public override bool HandleBackKey()
		{
			Complete(VoidType.Value);
			return true;
		}
	}
}
