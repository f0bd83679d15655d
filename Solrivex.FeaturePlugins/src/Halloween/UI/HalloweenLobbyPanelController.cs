/*
 * Keeps the lobby Halloween panel in step with the manager's chip count. It subscribes to
 * ChipReceived on initialize and, on each event, refreshes the child sub-controller and sets the
 * count. The only child is HalloweenPanelSubController.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.FeaturePlugins.CashInVegas.Services;
using Solrivex.FeaturePlugins.Halloween.Services;
using System.Collections.Generic;

namespace Solrivex.FeaturePlugins.Halloween.UI
{
    public class HalloweenLobbyPanelController : CompositeController<IOperation, HalloweenLobbyPanel>
    {
        private readonly IHalloweenManager _halloweenManager;

        public HalloweenLobbyPanelController(HalloweenLobbyPanel view, IOperation operation, IHalloweenManager halloweenManager) : base(view, operation)
        {
            _halloweenManager = halloweenManager;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // On every ChipReceived event from the scoped manager, HeadlineInfoUpdated refreshes
            // the panel.
            SetupActionEventHandler<ChipReceivedArgs>(
                 act => _halloweenManager.ChipReceived += act,
                 act => _halloweenManager.ChipReceived -= act,
                 HeadlineInfoUpdated);
            View.arrowBtn_dis_Sync(true);
        }

        private void HeadlineInfoUpdated(ChipReceivedArgs chipsInfo)
        {
            GetChild<HalloweenPanelSubController>().UpdateView(false);
            // The count comes from the manager, not the event. The second argument is true only
            // for a positive amount, so an amount of 0 gives false.
            View.SetChipsCount(_halloweenManager.ChipCount, chipsInfo.Amount > 0);
        }

        /// <summary>
        /// The only child is HalloweenPanelSubController, with the second argument set to true.
        /// HeadlineInfoUpdated reaches it through GetChild.
        /// </summary>
        public override IReadOnlyList<CompositeChildRegistration> ChildControllerTypes => 
            new List<CompositeChildRegistration>()
            {
                new CompositeChildRegistration(typeof(HalloweenPanelSubController), true), 
            };
    }
}
