/*
 * Keeps a lobby panel view in step with a feature manager by forwarding manager events and view
 * updates to one child sub-controller. On initialize it subscribes to the manager's chip-received
 * and info-updated events and hooks the view's update callback; OnStop unhooks that callback. Both
 * manager events refresh the child's view, and a received chip also pushes the manager's current
 * chip count to the view.
 */
using System.Collections.Generic;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.Galactic.Services;

namespace Solrivex.FeaturePlugins.Galactic.UI
{
    public class GalacticLobbyPanelController : CompositeController<IOperation, GalacticLobbyPanel>
    {
        private readonly IGalacticManager _featureManager;

        public GalacticLobbyPanelController(GalacticLobbyPanel view, IOperation operation, IGalacticManager featureManager)
            : base(view, operation)
        {
            _featureManager = featureManager;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // Each registration passes both an attach and a detach lambda, which is why OnStop
            // removes only the view handler itself.
            SetupActionEventHandler<GemReceivedArgs>(act => _featureManager.ChipReceived += act, act => _featureManager.ChipReceived -= act, ChipReceived);
            SetupActionEventHandler<bool>(act => _featureManager.InfoUpdated += act, act => _featureManager.InfoUpdated -= act, InfoUpdated);

            View.OnUpdate += OnUpdate;
        }

        protected override void OnStop()
        {
            base.OnStop();
            View.OnUpdate -= OnUpdate;
        }

        private void OnUpdate()
        {
            // Called each time the view raises OnUpdate, so the child attempts to show its
            // tooltips repeatedly.
            GetChild<GalacticPanelSubController>().TryToShowWormHoleTooltips();
        }

        /// <summary>
        /// The flag is ignored; true and false cause the same refresh.
        /// </summary>
        private void InfoUpdated(bool chipsWasCollected)
        {
            GetChild<GalacticPanelSubController>().UpdateView();
        }

        private void ChipReceived(GemReceivedArgs args)
        {
            GetChild<GalacticPanelSubController>().UpdateView();
            // The count comes from the manager rather than from args.
            View.SetChipsCount(_featureManager.ChipCount);
        }

        /// <summary>
        /// The GetChild calls above depend on this registration.
        /// </summary>
        public override IReadOnlyList<CompositeChildRegistration> ChildControllerTypes =>
            new List<CompositeChildRegistration>
            {
                new CompositeChildRegistration(typeof(GalacticPanelSubController))
            };
    }
}
