/*
 * Ties the slot indicator panel view to the shared Wheel of Wins panel controller base, forwarding
 * each injected service to it unchanged and adding only a placement override, so any slot-specific
 * logic would need to be added here or in the base.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.IndicatorsPositions.Services;
using Solrivex.FeaturePlugins.WheelOfWins.ClientEvents;
using Solrivex.FeaturePlugins.WheelOfWins.Services;
using Solrivex.Machines;
using Solrivex.Machines.Common;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.WheelOfWins.Slots
{
    /// <summary>
    /// Slot panel controller; all behaviour comes from the base, placed bottom right by
    /// default.
    /// </summary>
    public class WheelOfWinsSlotPanelController : WheelOfWinsSlotPanelControllerBase<WheelOfWinsSlotPanel>
    {
        /// <summary>
        /// Returns the same fixed value on every read, regardless of panel state.
        /// </summary>
        public override IndicatorsPositionsPlace DefaultPlace => IndicatorsPositionsPlace.BottomRight;

        /// <summary>
        /// The constructor keeps no fields and does no work of its own; each argument goes straight
        /// to the base in the same order, so adding or reordering a dependency means changing both
        /// lists together.
        /// </summary>
        public WheelOfWinsSlotPanelController(WheelOfWinsSlotPanel view, GameOperation operation, IViewFactory viewFactory,
            IWheelOfWinsManager featureManager,
            IClientProperties clientProperties, IUserInfoHolder userInfoHolder,
            IFlowCoordinator flowCoordinator, IQualifyingBetService qualifyingBetService,
            IWheelOfWinsClientEvents featureClientEvents, 
            IPanelTooltipBehaviour panelTooltipBehaviour, IIndicatorCollapseManager indicatorCollapseManager,
            IControllerRegistry controllerRegistry,
            IndicatorsPositionsBehaviour ipBehaviour
        ) : base(view, operation, viewFactory, featureManager, clientProperties, userInfoHolder,
            flowCoordinator, qualifyingBetService, featureClientEvents, panelTooltipBehaviour, indicatorCollapseManager,
            controllerRegistry, ipBehaviour)
        {
        }
    }
}
