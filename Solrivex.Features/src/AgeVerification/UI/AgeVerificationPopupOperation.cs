/*
 * Runs the age verification popup controller and view through the generic popup operation, with no
 * result value, and answers every back key press with true.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.Features.AgeVerification.UI
{
	public class AgeVerificationPopupOperation : PopupOperation<AgeVerificationPopupController, AgeVerificationPopupView, VoidType>
	{
		public AgeVerificationPopupOperation(IOperationContext context, IControllerFactory controllerFactory) : 
			base(context, controllerFactory)
		{
		}

		public override bool HandleBackKey()
		{
			// disable back button
			return true;
		}
	}
}
