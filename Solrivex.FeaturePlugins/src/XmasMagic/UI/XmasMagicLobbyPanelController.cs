/*
 * Lobby panel controller that refreshes the panel when the feature manager reports received
 * snowflakes. It hosts XmasMagicPanelSubController as a composite child. On each
 * SnowflakesReceived event, that child updates its view first, and then the count taken from the
 * manager's current State is written into the panel's currency text.
 */
using System.Collections.Generic;
using Solrivex.Common.Controllers;
using Solrivex.Common.DownloadableResources;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.XmasMagic.ClientEvents;
using Solrivex.FeaturePlugins.XmasMagic.Services;

namespace Solrivex.FeaturePlugins.XmasMagic.UI
{
    public class XmasMagicLobbyPanelController : CompositeController<IOperation, XmasMagicLobbyPanel>
    {
        private readonly IXmasMagicManager _featureManager;
        private readonly IXmasMagicClientEvents _featureClientEvents;
        private readonly IFlowCoordinator _flowCoordinator;

        public XmasMagicLobbyPanelController(XmasMagicLobbyPanel view, IOperation operation
            , IXmasMagicManager featureManager
            , IXmasMagicClientEvents featureClientEvents
            , IFlowCoordinator flowCoordinator
            )
            : base(view, operation)
        {
            _featureManager = featureManager;
            _featureClientEvents = featureClientEvents;
            _flowCoordinator = flowCoordinator;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            SetupActionEventHandler<SnowflakesReceivedArgs>(
                act => _featureManager.SnowflakesReceived += act,
                act => _featureManager.SnowflakesReceived -= act,
                HeadlineInfoUpdated
            );
        }

        /// <summary>
        /// The event args are not read. The count comes from the manager's State at the moment the
        /// event fires.
        /// </summary>
        private void HeadlineInfoUpdated(SnowflakesReceivedArgs args)
        {
            GetChild<XmasMagicPanelSubController>().UpdateView();
            View.SetSnowflakesCount(_featureManager.GetSnowflakesCount(_featureManager.State));
        }

        /// <summary>
        /// A new list is built on each access. GetChild in the handler relies on this registration.
        /// </summary>
        public override IReadOnlyList<CompositeChildRegistration> ChildControllerTypes =>
            new List<CompositeChildRegistration>()
            {
                new CompositeChildRegistration(typeof(XmasMagicPanelSubController), true)
            };
    }
}
