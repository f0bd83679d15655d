/*
 * Implements the panel controller for this variant on top of the shared generic controller. It
 * fills in the feature and qualifying-bet names, the client-property keys for toasts and flashing,
 * the popup action and a top-left default placement. It also places the gauge one step above the
 * base priority. The three view factories load scene roots from this variant's base-view types.
 * They wrap each root in the shared view class, so the return types still match the base
 * signatures.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.WheelOfWins.BaseViews;
using Solrivex.FeaturePlugins.WheelOfWins.Slots;
using Solrivex.Features.IndicatorsPositions.Services;
using Solrivex.FeaturePlugins.WheelOfWinsHrr.ClientEvents;
using Solrivex.FeaturePlugins.WheelOfWinsHrr.Services;
using Solrivex.Machines;
using Solrivex.Machines.Common;
using FeatureConstants = Solrivex.FeaturePlugins.WheelOfWinsHrr.WheelOfWinsHrrConstants;

namespace Solrivex.FeaturePlugins.WheelOfWinsHrr.Slots
{
    public class WheelOfWinsHrrSlotPanelController
        : WheelOfWinsSlotPanelControllerBase<WheelOfWinsHrrSlotPanel>
    {
        /// <summary>
        /// Every dependency goes straight to the base; the HRR manager and client-event interfaces
        /// are what tie the shared logic to this variant.
        /// </summary>
        public WheelOfWinsHrrSlotPanelController(
            WheelOfWinsHrrSlotPanel view,
            GameOperation operation,
            IViewFactory viewFactory,
            IWheelOfWinsHrrManager featureManager,
            IClientProperties clientProperties,
            IUserInfoHolder userInfoHolder,
            IFlowCoordinator flowCoordinator,
            IQualifyingBetService qualifyingBetService,
            IWheelOfWinsHrrClientEvents featureClientEvents,
            IPanelTooltipBehaviour panelTooltipBehaviour,
            IIndicatorCollapseManager indicatorCollapseManager,
            IControllerRegistry controllerRegistry,
            IndicatorsPositionsBehaviour ipBehaviour
        )
            : base(
                view,
                operation,
                viewFactory,
                featureManager,
                clientProperties,
                userInfoHolder,
                flowCoordinator,
                qualifyingBetService,
                featureClientEvents,
                panelTooltipBehaviour,
                indicatorCollapseManager,
                controllerRegistry,
                ipBehaviour
            ) { }

        /// <summary>
        /// Qualifying-bet identifier, which uses the snake_case form rather than the display
        /// feature name.
        /// </summary>
        public override string QbFeatureName =>
            FeatureConstants.QualifyingBetFeatureName;

        public override string FeatureName => FeatureConstants.FeatureName;

        /// <summary>
        /// With no other placement set, the indicator sits top left.
        /// </summary>
        public override IndicatorsPositionsPlace DefaultPlace => IndicatorsPositionsPlace.TopLeft;

        /// <summary>
        /// These property names hold only the keys. The values are read from client properties by
        /// the shared base.
        /// </summary>
        protected override string ClientPropertyUnqualifiedbetInterval =>
            FeatureConstants.ClientProperties.UnqualifiedBetToastInterval;

        protected override string ClientPropertyNotMaxBetInterval =>
            FeatureConstants.ClientProperties.NotMaxBetToastInterval;

        protected override string PopupActionName => FeatureConstants.Actions.Popup;

        /// <summary>
        /// The key's value is a count of minutes before the promotion ends, as its name in the
        /// constants shows.
        /// </summary>
        protected override string ClientPropertyBeforeEndToastMinutes =>
            FeatureConstants.ClientProperties.BeforeEndToastMinutes;

        /// <summary>
        /// The same key the popup view reads for its blink threshold, so the panel and the popup
        /// use one setting.
        /// </summary>
        protected override string ClientPropertyFlashingPeriod =>
            FeatureConstants.ClientProperties.FlashingTimerPeriod;

        protected override string NameForQualifyingBetToast =>
            FeatureConstants.NameForQualifyingBetToast;

        protected override WheelOfWins_panelTooltipEndViewBase CreateEndTooltipView()
        {
            // The generic argument is fully qualified so that the scene root comes from this
            // variant's base-view type and not from the shared one imported above.
            var root =
                ViewFactory.CreateRootSceneByViewType<
                    FeaturePlugins.WheelOfWinsHRR.BaseViews.WheelOfWins_panelTooltipEndViewBase
                >();
            // The root is wrapped in the shared view class from the imported namespace, so the
            // return type matches what the base expects.
            return new WheelOfWins_panelTooltipEndViewBase(root);
        }

        /// <summary>
        /// Derived from the base value. If the base priority were 10, this gauge would get 11,
        /// keeping the two ordered one step apart.
        /// </summary>
        protected override long GaugePriority => base.GaugePriority + 1;

        /// <summary>
        /// Follows the same pattern as the end tooltip: the scene comes from this variant and the
        /// wrapper is the shared class.
        /// </summary>
        protected override WheelOfWins_panelTooltipViewBase CreateGaugeView()
        {
            var root =
                ViewFactory.CreateRootSceneByViewType<
                    FeaturePlugins.WheelOfWinsHRR.BaseViews.WheelOfWins_panelTooltipViewBase
                >();
            return new WheelOfWins_panelTooltipViewBase(root);
        }

        /// <summary>
        /// Particles view, built the same way as the other two views.
        /// </summary>
        protected override WheelOfWins_panelParticlesViewBase CreateParticlesView()
        {
            var root =
                ViewFactory.CreateRootSceneByViewType<
                    FeaturePlugins.WheelOfWinsHRR.BaseViews.WheelOfWins_panelParticlesViewBase
                >();
            return new WheelOfWins_panelParticlesViewBase(root);
        }
    }
}
