/*
 * Opens the relogin warning popup as an Ok/Cancel operation and hands the stored user name to its
 * controller.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;

namespace Solrivex.Features.Login
{
	public class FacebookReloginWarningOperation : OkCancelPopupOperation<FacebookReloginWarningController, FacebookReloginWarningView>
	{
		readonly string _newUser;

		public FacebookReloginWarningOperation(string newUser, IOperationContext context, IControllerFactory controllerFactory)
			: base(context, controllerFactory)
		{
			_newUser = newUser;
		}

		protected override void InitControllerAndView(out FacebookReloginWarningController controller, out FacebookReloginWarningView view)
		{
			base.InitControllerAndView(out controller, out view);

			// Must come after the base call, because the controller exists only once the base has
			// assigned it.
			controller.SetEnteredUser(_newUser);
		}
	}
}
