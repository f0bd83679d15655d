/*
 * Keeps the lobby panel's envelope count and its single child sub-controller current. OnInitialize
 * subscribes to two sources: the view's click event and the manager's EnvelopeReceived event. An
 * incoming envelope refreshes the panel straight away. A click first reports an indicator event,
 * then awaits the popup flow, and refreshes only once that flow has finished. Both paths read the
 * count from the manager and look up the child that ChildControllerTypes registers.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.FeaturePlugins.FantasticRace.ClientEvents;
using Solrivex.FeaturePlugins.FantasticRace.Services;

namespace Solrivex.FeaturePlugins.FantasticRace.UI
{
    public class FantasticRaceLobbyPanelController : CompositeController<IOperation, FantasticRaceLobbyPanel>
    {
        private readonly IFantasticRaceManager _featureManager;
        private readonly IFantasticRaceClientEvents _featureClientEvents;
        private readonly IFlowCoordinator _flowCoordinator;

        public FantasticRaceLobbyPanelController(FantasticRaceLobbyPanel view, IOperation operation, IFantasticRaceManager featureManager, IFantasticRaceClientEvents featureClientEvents, IFlowCoordinator flowCoordinator)
            : base(view, operation)
        {
            _featureManager = featureManager;
            _featureClientEvents = featureClientEvents;
            _flowCoordinator = flowCoordinator;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // Each subscription is given both an attach and a detach delegate, so the base class
            // holds what it needs to unsubscribe later.
            SetupEventHandler(act => View.wordsBtnClicked += act, act => View.wordsBtnClicked -= act, Clicked);
            SetupActionEventHandler<EnvelopeReceivedArgs>(act => _featureManager.EnvelopeReceived += act, act => _featureManager.EnvelopeReceived -= act, HeadlineInfoUpdated);
        }

        /// <summary>
        /// The event arguments are ignored, and the count is always re-read from the manager.
        /// </summary>
        private void HeadlineInfoUpdated(EnvelopeReceivedArgs args)
        {

            GetChild<FantasticRacePanelSubController>().UpdateView();
            View.SetEnvelopesCount(_featureManager.EnvelopesCount);

        }

        private async Task Clicked()
        {
            _featureClientEvents.IndicatorEvent(FantasticRacePanelEventValue.Clicked);
            // Awaiting on the captured context keeps the refresh below on the thread that raised
            // the click.
            await _flowCoordinator.ExecuteFlow(new FlowDescription("fantastic_race.popup", new FlowActionDescription("fantastic_race.popup")));
            // This refresh runs after the popup flow has been awaited, so the panel shows whatever
            // state the flow left behind.
            GetChild<FantasticRacePanelSubController>().UpdateView();
            View.SetEnvelopesCount(_featureManager.EnvelopesCount);
        }

        public override IReadOnlyList<CompositeChildRegistration> ChildControllerTypes
        {
            get
            {
                // A new single-entry list is built on every read.
                // GetChild<FantasticRacePanelSubController> in both handlers depends on this type
                // being registered here.
                var ret = new List<CompositeChildRegistration>();
                ret.Add(new CompositeChildRegistration(typeof(FantasticRacePanelSubController), true));
                return ret;
            }
        }
    }
}
