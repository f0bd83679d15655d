/*
 * Main Pirates event popup: the operation forwards the back key to the controller. The controller
 * draws the balance, timer, map counter and attack button state, lets the player page between
 * maps, and runs attacks. An attack calls the manager and shows a prize popup for a positive
 * reward. It then plays any lighthouse wheel or drowning chest placed after the step just left,
 * and starts the next cycle once all steps are won. IsBattling is set for the whole attack, so
 * Close ignores the close button, the back key and EndFeature meanwhile.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Features.Banners.Services;
using Solrivex.FeaturePlugins.Pirates.BaseViews;
using Solrivex.FeaturePlugins.Pirates.ClientEvents;
using Solrivex.FeaturePlugins.Pirates.Services;
using Solrivex.Network.Api.Pirates.Dto;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Pirates.UI
{
    /// <summary>
    /// The event's main screen: the maps, the cannonballs held and the attack button.
    /// </summary>
    public class PiratesPopupOperation : PopupOperation<PiratesPopupController, PiratesPopupView, VoidType>
    {
        public PiratesPopupOperation(IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
        }

        public override bool HandleBackKey()
        {
            // If the controller does not exist yet nothing closes, but the key is still reported
            // handled.
            Controller?.Close();
            return true;
        }
    }

    public class PiratesPopupView : RedBeardTreasureViewBase
    {
        public PiratesPopupView(Node root) : base(root)
        {
        }
    }

    /// <summary>
    /// An attack spends cannonballs on the current step's battle. A won battle pays its prize; a
    /// lighthouse wheel or a sinking treasure chest right after the reached step is played next.
    /// With every map done the next cycle starts.
    /// </summary>
    public class PiratesPopupController : OperationControllerBase<PiratesPopupOperation, PiratesPopupView>
    {
        private readonly IPiratesManager _featureManager;
        private readonly IPiratesClientEvents _featureClientEvents;
        /// <summary>
        /// Map index currently displayed, which can differ from the player's current map; ShowMap
        /// always clamps it.
        /// </summary>
        private int _shownMap;

        public PiratesPopupController(PiratesPopupView view, PiratesPopupOperation operation, IPiratesManager featureManager,
            IPiratesClientEvents featureClientEvents) : base(view, operation)
        {
            _featureManager = featureManager;
            _featureClientEvents = featureClientEvents;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            _featureClientEvents.PopupEvent(PiratesPopupName.MainPopup, PiratesPopupEventValue.Displayed);
            SetupEventHandler(act => View.playBtnClicked += act, act => View.playBtnClicked -= act, AttackClicked);
            SetupEventHandler(act => View.infoBtnClicked += act, act => View.infoBtnClicked -= act, InfoClicked);
            SetupActionEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, Close);
            SetupActionEventHandler(act => View.nextMapBtnClicked += act, act => View.nextMapBtnClicked -= act, () => ShowMap(_shownMap + 1));
            SetupActionEventHandler(act => View.backMapBtnClicked += act, act => View.backMapBtnClicked -= act, () => ShowMap(_shownMap - 1));
            SetupActionEventHandler(act => _featureManager.EndFeature += act, act => _featureManager.EndFeature -= act, Close);

            View.Modes_show();
            ShowState();
            ShowMap(CurrentMap());
        }

        private int CurrentMap() => _featureManager.State?.CurrentPosition?.MapIndex ?? 0;

        private void ShowState()
        {
            var state = _featureManager.State;
            var cannonballs = state?.CannonballsBalance.GetValueOrDefault() ?? 0;
            View.CannonballsTxt.Text = NumberFormatter.Format(cannonballs);
            View.TimerTxt.Text = TimeUtils.FormatFeatureTimer(_featureManager.TimeToEnd);
            // For example, map index 1 with 3 maps shows 2/3; a MapsCount of 0 or less is shown as
            // 1.
            View.RoundTxt.Text = $"{CurrentMap() + 1}/{Math.Max(1, _featureManager.MapsCount)}";

            var goal = CurrentGoal(state);
            // The ready look is used when there is no goal to meet or the balance covers it, so a
            // missing goal does not disable the button.
            if (goal == null || cannonballs >= goal)
                View.playBtn_up();
            else
                View.playBtn_upnoCannonball();
        }

        /// <summary>
        /// Cannonballs the next attack on the current step costs: the lowest goal of the step's
        /// battle, or null when there is no battle to fight.
        /// </summary>
        internal static double? CurrentGoal(PiratesStateDTO state)
        {
            var position = state?.CurrentPosition;
            // Missing position parts default to map 0, step 0; an index past the lists gives a
            // null step and so a null goal.
            var step = state?.Maps?.ElementAtOrDefault(position?.MapIndex ?? 0)?.Steps?.ElementAtOrDefault(position?.StepIndex ?? 0);
            if (step?.CannonBallsGoal == null || step.CannonBallsGoal.Count == 0)
                return null;
            // For example, goals 30 and 50 give 30.
            return step.CannonBallsGoal.Values.Min();
        }

        private void ShowMap(int mapIndex)
        {
            var count = Math.Max(1, _featureManager.MapsCount);
            // Clamped into 0..count-1: with 3 maps, a request for 5 shows map 2 and a request for
            // -1 shows map 0, so the next and back buttons cannot leave the range.
            _shownMap = Math.Max(0, Math.Min(count - 1, mapIndex));
            var current = CurrentMap();
            // The transition direction is relative to the player's current map, not to the
            // previously shown one.
            if (_shownMap > current)
                View.mapController_mapController_map_next();
            else if (_shownMap < current)
                View.mapController_mapController_map_previous();
            else
                View.mapController_mapController_map_current();

            if (_shownMap > 0) View.backMapBtn_up(); else View.backMapBtn_dis();
            if (_shownMap < count - 1) View.nextMapBtn_up(); else View.nextMapBtn_dis();
        }

        private async Task AttackClicked()
        {
            var goal = CurrentGoal(_featureManager.State);
            // Ignores clicks during an attack and when the balance is below a known goal. State is
            // read only when goal is non-null, which implies State was not null.
            if (_featureManager.IsBattling || goal != null && _featureManager.State.CannonballsBalance.GetValueOrDefault() < goal)
                return;

            _featureClientEvents.PopupEvent(PiratesPopupName.MainPopup, PiratesPopupEventValue.Click);
            // Position before the attack, compared afterwards to find which step was left and
            // which bonuses follow it.
            var before = _featureManager.State?.CurrentPosition;
            _featureManager.IsBattling = true;
            try
            {
                var reward = await _featureManager.Attack().ConfigureAwait(false);
                ShowState();
                if (reward?.RewardAmount > 0)
                    await Operation.Context.StartChildOperation<PiratesTreasurePrizeOperation>(reward).ConfigureAwait(false);

                await PlayMapBonuses(before).ConfigureAwait(false);

                if (AllMapsDone(_featureManager.State))
                    await _featureManager.StartNextCycle().ConfigureAwait(false);
            }
            finally
            {
                // Cleared even when a call throws; otherwise Close would stay blocked.
                _featureManager.IsBattling = false;
            }

            ShowState();
            // Jumps the display back to the player's current map, which may have advanced.
            ShowMap(CurrentMap());
        }

        /// <summary>
        /// Bonuses placed right after the step just won are played once the player moves past it.
        /// </summary>
        private async Task PlayMapBonuses(PiratesPositionDTO before)
        {
            var after = _featureManager.State?.CurrentPosition;
            // No bonus unless the position actually changed; a missing position on either side
            // also skips.
            if (before == null || after == null || (after.MapIndex == before.MapIndex && after.StepIndex == before.StepIndex))
                return;

            // Uses the map of the step that was left, so bonuses still play when the win moved the
            // player onto the next map.
            var map = _featureManager.State.Maps?.ElementAtOrDefault(before.MapIndex ?? 0);
            var wheel = map?.LighthouseWheel;
            // For example, leaving step 3 plays a wheel with AfterStep 3; the wheel always runs
            // before any chest.
            if (wheel != null && wheel.AfterStep == before.StepIndex)
            {
                var reward = await _featureManager.PlayLighthouseWheel().ConfigureAwait(false);
                if (reward != null)
                    await Operation.Context.StartChildOperation<PiratesRoulettePrizeOperation>(reward, wheel).ConfigureAwait(false);
            }

            // Only the first chest after that step that is unrewarded and still has time left is
            // opened.
            var chest = map?.DrowningChests?.FirstOrDefault(c => c.AfterStep == before.StepIndex && c.Rewarded != true
                && _featureManager.GetTreasureChestTimeToEnd(c) > TimeSpan.Zero);
            if (chest != null)
            {
                var reward = await _featureManager.OpenDrowningChest().ConfigureAwait(false);
                if (reward != null)
                    await Operation.Context.StartChildOperation<PiratesTreasurePrizeOperation>(reward).ConfigureAwait(false);
            }
        }

        internal static bool AllMapsDone(PiratesStateDTO state)
        {
            var steps = state?.Maps?.Where(m => m.Steps != null).SelectMany(m => m.Steps).ToList();
            // No maps or no steps at all count as not done, so an empty state never starts a new
            // cycle.
            return steps != null && steps.Count > 0 && steps.All(s => s.BattleState?.Completed == true);
        }

        private Task InfoClicked()
        {
            return Operation.Context.StartChildOperation<PiratesInfoOperation>();
        }

        public void Close()
        {
            // Ignored during an attack and after completion, so Closed is reported once.
            if (_featureManager.IsBattling || Operation.IsCompleted)
                return;
            _featureClientEvents.PopupEvent(PiratesPopupName.MainPopup, PiratesPopupEventValue.Closed);
            Operation.Complete(VoidType.Value);
        }
    }
}
