/*
 * Drives the in-game Galactic panel and registers GalacticPanelSubController as its child, which
 * GetChild looks up below. Chip-received events from the manager redraw the child and play the
 * button animation. Arrow clicks toggle the minimized state and report the new state as a client
 * event. The view's per-frame OnUpdate asks the child to show wormhole tooltips only while
 * IsEnabled holds.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Features.Common;
using Solrivex.FeaturePlugins.Galactic.ClientEvents;
using Solrivex.FeaturePlugins.Galactic.Services;
using Solrivex.FeaturePlugins.Galactic.UI;
using Solrivex.Machines;

namespace Solrivex.FeaturePlugins.Galactic.Slots
{
    /// <summary>
    /// The event panel in a game. The shared sub-controller shows the counter, timer and
    /// wormholes; this controller collapses and expands the panel, plays the collect animation for
    /// gems won in spins, and raises the wormhole tooltips while the event is live.
    /// </summary>
    public class GalacticSlotPanelController : CompositeController<GameOperation, GalacticSlotPanel>
    {
        private readonly IGalacticManager _featureManager;
        private readonly IGalacticClientEvents _featureClientEvents;

        public GalacticSlotPanelController(GalacticSlotPanel view, GameOperation operation,
            IGalacticManager featureManager, IGalacticClientEvents featureClientEvents) : base(view, operation)
        {
            _featureManager = featureManager;
            _featureClientEvents = featureClientEvents;
        }

        /// <summary>
        /// A new registration list is built on each read of this property.
        /// </summary>
        public override IReadOnlyList<CompositeChildRegistration> ChildControllerTypes =>
            new List<CompositeChildRegistration>
            {
                new CompositeChildRegistration(typeof(GalacticPanelSubController), true)
            };

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // The manager event and the arrow button are wired through paired subscribe and
            // unsubscribe delegates. OnUpdate is attached directly here, so OnStop detaches it by
            // hand.
            SetupActionEventHandler<GemReceivedArgs>(act => _featureManager.ChipReceived += act, act => _featureManager.ChipReceived -= act, ChipReceived);
            SetupActionEventHandler(act => View.arrowBtnClicked += act, act => View.arrowBtnClicked -= act, CollapseRestoreClicked);
            View.OnUpdate += OnUpdate;
        }

        protected override void OnStop()
        {
            base.OnStop();
            // This is the counterpart of the direct subscription in OnInitialize. Without it, the
            // view would keep calling OnUpdate on a stopped controller.
            View.OnUpdate -= OnUpdate;
        }

        private void OnUpdate()
        {
            // The check runs on every update, so tooltips stop being raised once time runs out,
            // the state goes null or the feature is disabled.
            if (IsEnabled())
                GetChild<GalacticPanelSubController>().TryToShowWormHoleTooltips();
        }

        private void ChipReceived(GemReceivedArgs args)
        {
            // The child is redrawn before the animation plays, so the animation runs over the new
            // counts.
            GetChild<GalacticPanelSubController>().UpdateView();
            View.btnAnim_anim();
        }

        private void CollapseRestoreClicked()
        {
            // The flag is flipped first, and the branch reports and animates the new state.
            // Collapsing sends Collapsed and minimizes, and expanding sends Expanded and
            // maximizes.
            View.IsMinimized = !View.IsMinimized;
            if (View.IsMinimized)
            {
                _featureClientEvents.IndicatorEvent(GalacticPanelEventValue.Collapsed);
                View.Modes_minimize();
            }
            else
            {
                _featureClientEvents.IndicatorEvent(GalacticPanelEventValue.Expanded);
                View.Modes_maximize();
            }
        }

        /// <summary>
        /// Live state with time left, on a machine that does not exclude features.
        /// </summary>
        public bool IsEnabled()
        {
            // For example, an enabled feature with state whose TimeToEnd is 0 seconds returns
            // false. A machine id listed in SlotWithAllFeaturesDisabled also returns false,
            // whatever the timer.
            return _featureManager.Enabled && _featureManager.State != null
                   && _featureManager.TimeToEnd.TotalSeconds > 0
                   && !SlotGroups.SlotWithAllFeaturesDisabled.Contains(Operation.MachineInfo.Id);
        }
    }
}
