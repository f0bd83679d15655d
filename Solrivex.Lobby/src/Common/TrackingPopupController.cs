/*
 * Drives the tracking popup by wiring the view's OK and close buttons to complete the popup
 * operation with true or false. When it initializes, it picks one of two display modes from a
 * client property.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;

namespace Solrivex.Lobby.Common
{
	public class TrackingPopupController : OperationControllerBase<TrackingPopupOperation, TrackingPopupView>
	{
		/// <summary>
		/// Read on each access rather than cached, so it reflects the property value at the moment
		/// of the call.
		/// </summary>
		public bool IsGetMoreFun => _clientProperties.Get("trackingPopup.isGetMoreFun", false);

		private readonly IClientProperties _clientProperties;

		public TrackingPopupController(TrackingPopupView view, TrackingPopupOperation operation,
			IClientProperties clientProperties)
			: base(view, operation)
		{
			_clientProperties = clientProperties;
		}

		protected override void OnInitialize()
		{
			this.SetupActionEventHandler(
				act => View.okBtnClicked += act,
				act => View.okBtnClicked -= act,
				OkClicked);

			this.SetupActionEventHandler(
				act => View.CloseBtnClicked += act,
				act => View.CloseBtnClicked -= act,
				CloseClicked);

			// Mode 1 is shown only when the property reads true, and mode 2 otherwise.
			if (!IsGetMoreFun)
				View.Modes_show_2();
			else
				View.Modes_show_1();
		}

		private void CloseClicked()
		{
			Operation.Complete(false);
		}

		private void OkClicked()
		{
			Operation.Complete(true);
		}
	}
}
