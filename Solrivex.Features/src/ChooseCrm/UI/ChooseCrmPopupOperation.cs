/*
 * Popup operation that shows a ready-made ChooseCrmPopupView, builds its controller, and yields a
 * string result, the chosen CRM name or null.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;

namespace Solrivex.Features.ChooseCrm.UI {
	public class ChooseCrmPopupOperation : PopupOperation<ChooseCrmPopupController, ChooseCrmPopupView, string> {
		private readonly ChooseCrmPopupView _view;

		public ChooseCrmPopupOperation(ChooseCrmPopupView view, IOperationContext context,
			IControllerFactory controllerFactory) : base(context, controllerFactory) {
			_view = view;
		}

		protected override void InitControllerAndView(out ChooseCrmPopupController controller, out ChooseCrmPopupView view) {
			view = _view;
			controller = ControllerFactory.CreateWithView<ChooseCrmPopupController>(view, this);
		}

		/// <summary>
		/// Returning true consumes the back key.
		/// </summary>
		public override bool HandleBackKey() {
			return true;
		}
	}
}
