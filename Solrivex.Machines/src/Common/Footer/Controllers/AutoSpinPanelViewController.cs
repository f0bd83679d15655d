/*
 * Forwards panel show, hide and unlimited-spins calls to AutoSpinPanelView. Its state-machine
 * listener is taken from the service container rather than built here, and is linked back to this
 * controller through the listener's ViewController.
 */
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;

namespace Solrivex.Machines.Slots.Common.Footer.Controllers
{
	public class AutoSpinPanelViewController : BaseSlotController<AutoSpinPanelView>, IStateMachineListenerController
	{
		public IStateMachineListener StateMachineListener { get; private set; }
        public AutoSpinPanelViewController(AutoSpinPanelView buttonView, ServiceContainer container) : base(buttonView, container)
		{
			var listener = container.GetService<AutoSpinPanelViewListener>();
			listener.ViewController = this;
			StateMachineListener = listener;
		}

		public void HidePanel()
		{
			View.HidePanel();
		}

		public void ShowPanel()
		{
			View.ShowPanel();
		}

		public void SetUnlimitedSpins()
		{
			View.SetUnlimitedSpins();
		}
	}
}
