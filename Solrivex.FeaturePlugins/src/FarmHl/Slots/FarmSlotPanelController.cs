/*
 * Connects the farm panel of an open machine to its single child, a FarmPanelSubController, which
 * does the showing and opens the popup. This controller only adds the triggers. A button click
 * logs the panel event with the "slot" source and asks the child to open the popup. Each
 * cash-received event from the farm service asks the child to refresh its view.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.FeaturePlugins.FarmHl.ClientEvents;
using Solrivex.FeaturePlugins.FarmHl.Services;
using Solrivex.FeaturePlugins.FarmHl.UI;
using Solrivex.Machines;

namespace Solrivex.FeaturePlugins.FarmHl.Slots
{
    /// <summary>
    /// Farm panel of the open machine; as in the lobby, the sub controller shows the cash and the
    /// timer and the button opens the farm popup.
    /// </summary>
    public class FarmSlotPanelController : CompositeController<GameOperation, FarmSlotPanel>
    {
        private readonly IFarmClientEvents _farmClientEvents;
        private readonly IFarmHlService _featureManager;

        public FarmSlotPanelController(FarmSlotPanel view, GameOperation operation, IFarmClientEvents farmClientEvents, IFarmHlService featureManager) : base(view, operation)
        {
            _farmClientEvents = farmClientEvents;
            _featureManager = featureManager;
        }

        /// <summary>
        /// Both handlers look up the child through GetChild&lt;FarmPanelSubController&gt;, so they
        /// rely on this one registration.
        /// </summary>
        public override IReadOnlyList<CompositeChildRegistration> ChildControllerTypes =>
            new[] { new CompositeChildRegistration(typeof(FarmPanelSubController), true) };

        protected override void OnInitialize()
        {
            base.OnInitialize();

            SetupEventHandler(act => View.civBtnClicked += act, act => View.civBtnClicked -= act, ButtonClicked);
            // The received amount is ignored; the handler only asks the child to refresh.
            SetupActionEventHandler<double>(act => _featureManager.CashReceived += act, act => _featureManager.CashReceived -= act, OnCashReceived);
        }

        private void OnCashReceived(double cash)
        {
            GetChild<FarmPanelSubController>().UpdateView();
        }

        private Task ButtonClicked()
        {
            _farmClientEvents.Panel(FarmPanelEventValue.Clicked, "slot");
            return GetChild<FarmPanelSubController>().OpenPopup();
        }
    }
}
