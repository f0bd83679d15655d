/*
 * Keeps the shared spin parameters' AutoSpin flag and the checkbox view in step, and enables or
 * disables the button as the HUD becomes available or unavailable. The constructor builds an
 * AutospinCheckboxMachineListener and gives it this controller as its ViewController, so the
 * listener can call the internal Enable and Disable methods. Enable and Disable set the flag and
 * the view's checked state together.
 */
using Solrivex.Machines.Slots.Common.Analytics;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;
using reelengine.pcl.src.GameComponents;

namespace Solrivex.Machines.Slots.Common.Footer.Controllers
{
	public class AutoSpinCheckboxController : BaseSlotController<EmptyAutoSpinCheckboxView>, IStateMachineListenerController
	{
		private readonly SlotAnalytics _slotAnalytics;
        private readonly SlotSession _slotSession;
        private SpinViewController _spinViewController;

        private ISpinParams _spinParams;
        public AutoSpinCheckboxController(EmptyAutoSpinCheckboxView view, ServiceContainer container) : base(view, container)
		{
			view.Clicked += OnClicked;

			_slotSession = container.GetService<SlotSession>();

			_spinParams = container.GetService<ISpinParams>();
            _spinViewController = container.GetService<SpinViewController>();

            var hudCoordinator = container.GetService<IHudCoordinator>();
            hudCoordinator.Available += OnHudAvailable;
            hudCoordinator.Unavailable += OnHudUnavailable;

			var listener = new AutospinCheckboxMachineListener(container);
			StateMachineListener = listener;
			listener.ViewController = this;
		}

		public IStateMachineListener StateMachineListener { get; set; }

        internal void Enable()
		{
            _spinParams.AutoSpin = true;
			View.Checked();
        }

		internal void Disable()
		{
            _spinParams.AutoSpin = false;
			View.Unchecked();
		}

		/// <summary>
		/// A click only flips the flag and leaves the view's checked state to the view itself or to
		/// a later Enable or Disable call.
		/// </summary>
		private void OnClicked()
		{
            _spinParams.AutoSpin = !_spinParams.AutoSpin;
        }

		private void OnHudUnavailable()
		{
            View.DisableButton();
        }

        private void OnHudAvailable()
        {
            EnableCheckbox();
        }

        public void EnableCheckbox()
        {
            View.EnableButton();
        }
	}
}
