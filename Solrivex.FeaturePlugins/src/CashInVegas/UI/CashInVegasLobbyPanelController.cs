/*
 * Keeps the lobby panel in step with the chip count. Each ChipReceived from the manager first
 * refreshes the CashInVegasPanelSubController child, then pushes the manager's current ChipCount
 * to the view.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.CashInVegas.Services;
using System.Collections.Generic;

namespace Solrivex.FeaturePlugins.CashInVegas.UI
{
    public class CashInVegasLobbyPanelController : CompositeController<IOperation, CashInVegasLobbyPanel>
    {
        private readonly ICashInVegasManager _cashInVegasManager;

        public CashInVegasLobbyPanelController(CashInVegasLobbyPanel view, IOperation operation, ICashInVegasManager cashInVegasManager)
            : base(view, operation)
        {
            _cashInVegasManager = cashInVegasManager;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            SetupActionEventHandler<ChipReceivedArgs>(act => _cashInVegasManager.ChipReceived += act, act => _cashInVegasManager.ChipReceived -= act, HeadlineInfoUpdated);
        }

        private void HeadlineInfoUpdated(ChipReceivedArgs chipsInfo)
        {
            GetChild<CashInVegasPanelSubController>().UpdateView(false);
            // The second argument is true only for a positive amount, for example Amount 3 gives
            // true and Amount 0 gives false.
            View.SetChipsCount(_cashInVegasManager.ChipCount, chipsInfo.Amount > 0);
        }

        /// <summary>
        /// GetChild in HeadlineInfoUpdated relies on this single registration; a new list is built
        /// on each read.
        /// </summary>
        public override IReadOnlyList<CompositeChildRegistration> ChildControllerTypes => new List<CompositeChildRegistration>()
        {
            new CompositeChildRegistration(typeof(CashInVegasPanelSubController), true)
        };
    }
}
