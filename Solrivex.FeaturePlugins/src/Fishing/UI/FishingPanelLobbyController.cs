/*
 * Lobby form of the fishing panel. Before base initialization it switches the view to the lobby
 * type and disables the arrow button. It treats the indicator as enabled whenever the fishing
 * service holds a valid state, and it refreshes the panel whenever new hooks arrive.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.Common;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.IndicatorsPositions.Services;
using Solrivex.FeaturePlugins.Fishing.Services;
using Solrivex.Machines.Common;
using Solrivex.Common.Flows;
using Solrivex.FeaturePlugins.Fishing.BaseViews;
using Solrivex.Network.Api.Slots.Dto;
using Pulse;

namespace Solrivex.FeaturePlugins.Fishing.UI
{
    public class FishingPanelLobbyController :
        FishingPanelControllerBase<IOperation, Fishing_panel_oldViewBase>,
        IIndicatorsPositionsSupport,
        IFeatureNameHolder
    {
        public FishingPanelLobbyController(
            Fishing_panel_oldViewBase view,
            IOperation operation,
            IFlowCoordinator flowCoordinator,
            IFishingService fishingService,
            IClientProperties clientProperties,
            IBalanceIndicatorPresenter balanceIndicatorPresenter)
            : base(view, operation, flowCoordinator, fishingService, clientProperties, balanceIndicatorPresenter)
        {
        }
        protected override async Task OnInitializeAsync()
        {
            // Set before base initialization, so the lobby look is already in place when the
            // base's first OnStateChanged shows or hides the panel.
            View.indicatorTypeStates_type_lobby();
            View.arrowBtn_dis();
            await base.OnInitializeAsync();
            SetupActionEventHandler<FishingInfoDTO>(
                act => FishingService.NewHooksReceived += act,
                act => FishingService.NewHooksReceived -= act,
                OnNewHooksReceived);
        }

        protected override bool IsIndicatorEnabled()
        {
            // The panel appears once the service has a valid state and stays hidden, with its
            // timer stopped, until then.
            return FishingService.HasValidState;
        }

        public string FeatureName => "Fishing";
        public IndicatorsPositionsPlace DefaultPlace => IndicatorsPositionsPlace.None;

        void OnNewHooksReceived(FishingInfoDTO a)
        {
            // The received DTO is not read; the refresh takes counts from FishingService.State
            // instead.
            OnStateChanged();
        }
    }
}
