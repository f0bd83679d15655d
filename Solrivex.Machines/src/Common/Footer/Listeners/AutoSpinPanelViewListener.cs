/*
 * Hides the auto-spin panel whenever the state machine enters the accelerate state, through a view
 * controller that is set after construction.
 */
using Solrivex.Machines.Slots.Common.Analytics;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Pulse;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl.src.GameComponents;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Common.Footer.Listeners
{
    internal class AutoSpinPanelViewListener: StateMachineListener
    {
        protected SlotAnalytics _slotAnalytics;
        protected ISpinParams _spinParams; // auto spin params
        /// <summary>
        /// Must be set before the first accelerate callback, because OnAccelerateEntered uses it
        /// without a null check.
        /// </summary>
        public AutoSpinPanelViewController ViewController { get; set; }

        public AutoSpinPanelViewListener(ServiceContainer container) : base(container)
        {
            _slotAnalytics = container.GetService<SlotAnalytics>();
            _spinParams = container.GetService<ISpinParams>();
        }

        public override void OnAccelerateEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            ViewController.HidePanel();
        }
    }
}
