/*
 * Shows the Facebook-login-disabled warning popup, which carries no result value.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.Features.Login
{
	public class FbLoginDisabledInIOSSettingsOperation : PopupOperation<FbLoginDisabledInIOSSettingsController, FbLoginDisabledInIOSSettingsWarning, VoidType>
	{
		public FbLoginDisabledInIOSSettingsOperation(IOperationContext context, IControllerFactory controllerFactory)
			: base(context, controllerFactory)
		{
		}

		public override bool HandleBackKey()
		{
			// The back key closes the popup by completing with VoidType.Value. Returning true
			// marks the key as handled.
			Complete(VoidType.Value);

			return true;
		}
	}
}
