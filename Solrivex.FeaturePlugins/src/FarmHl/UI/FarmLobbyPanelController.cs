/*
 * Controls the lobby panel as a composite with one FarmPanelSubController child, which owns the
 * panel's display. A button click reports a lobby Clicked panel event and then has the child open
 * the popup. Cash received from the service makes the child redraw its cash text. Both
 * subscriptions are registered together with their unsubscribe lambdas.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.FarmHl.ClientEvents;
using Solrivex.FeaturePlugins.FarmHl.Services;

namespace Solrivex.FeaturePlugins.FarmHl.UI
{
    public class FarmLobbyPanelController : CompositeController<IOperation, FarmLobbyPanel>
    {
        private readonly IFarmClientEvents _farmClientEvents;
        private readonly IFarmHlService _featureManager;
        
        public FarmLobbyPanelController(FarmLobbyPanel view, IOperation operation, IFarmClientEvents farmClientEvents, IFarmHlService featureManager) : base(view, operation)
        {
            _farmClientEvents = farmClientEvents;
            _featureManager = featureManager;
        }

        public override IReadOnlyList<CompositeChildRegistration> ChildControllerTypes =>
            new[] { new CompositeChildRegistration(typeof(FarmPanelSubController), true) };

        protected override void OnInitialize()
        {
            base.OnInitialize();
            
            SetupEventHandler(act => View.civBtnClicked += act, act => View.civBtnClicked -= act, ButtonClicked);
            SetupActionEventHandler<double>(act => _featureManager.CashReceived += act, act => _featureManager.CashReceived -= act, OnCashReceived);
            View.arrowBtn_dis();
        }

        private void OnCashReceived(double obj)
        {
            // The received amount is not used; the child re-reads the cash value from the service
            // state.
            GetChild<FarmPanelSubController>().UpdateView();
        }

        private Task ButtonClicked()
        {
            _farmClientEvents.Panel(FarmPanelEventValue.Clicked, "lobby");
            // The returned task completes only after the popup flow finishes and the child has
            // refreshed the view.
            return GetChild<FarmPanelSubController>().OpenPopup();
        }
    }
}
