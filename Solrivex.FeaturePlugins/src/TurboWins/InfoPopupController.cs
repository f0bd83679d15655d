/*
 * Controller for the turbo win info popup whose only behaviour is completing its operation, with
 * no result value, when the close button is clicked.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.TurboWins
{
	public class InfoPopupController : OperationControllerBase<ShowTurboWinPopupOperation, TurboInfoViewBase>
	{
		public InfoPopupController(TurboInfoViewBase view, ShowTurboWinPopupOperation operation) : base(view, operation)
		{
		}
		
		protected override void OnInitialize()
        {
            base.OnInitialize();
            SetupActionEventHandler(act => View.CloseBtnClicked += act, act => View.CloseBtnClicked -= act, OnCloseBtnClicked);
        }

		private void OnCloseBtnClicked()
		{
			Operation.Complete(VoidType.Value);
		}
	}
}
