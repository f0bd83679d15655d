/*
 * Shows the warning that social login is blocked in device settings, and completes its operation
 * with no result when the player dismisses it with either close or OK.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using MetroLog;

namespace Solrivex.Features.Login
{
	public class FbLoginDisabledInIOSSettingsController : OperationControllerBase<FbLoginDisabledInIOSSettingsOperation, FbLoginDisabledInIOSSettingsWarning>
	{
		public FbLoginDisabledInIOSSettingsController(FbLoginDisabledInIOSSettingsWarning view, FbLoginDisabledInIOSSettingsOperation operation)
			: base(view, operation)
		{
		}

		protected override void OnInitialize()
		{
			base.OnInitialize();

			SetupActionEventHandler(act => View.CloseBtnClicked += act, act => View.CloseBtnClicked -= act, Close_Clicked);
			// OK and close both just dismiss the popup, so they share one handler.
			SetupActionEventHandler(act => View.OkBtnClicked += act, act => View.OkBtnClicked -= act, Close_Clicked);
		}

		private void Close_Clicked()
		{
			// The back key completes the operation the same way, so every way of dismissing the
			// popup gives the same empty result.
			Operation.Complete(VoidType.Value);
		}
	}
}
