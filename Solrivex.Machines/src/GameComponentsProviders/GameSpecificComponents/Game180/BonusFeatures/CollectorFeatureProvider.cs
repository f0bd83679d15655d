/*
 * Plays the collector bonus. Each position in the group flies its win value to the activated bonus
 * icon along a curved path, and the bonus icon's shown value then grows by the sum of the wins.
 * The flights run in parallel, staggered by 100 through ToParallelWithInterval. The bonus icon's
 * "use" animation and sound run alongside the whole collection. Which reel the curve bends toward
 * depends on which door reel the reel controller reports as visible.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.EngineComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.BonusFeatures
{
    public class CollectorFeatureProvider : Game180FeatureProviderBase
    {
        /// <summary>
        /// Read only to tell which door reel is visible, via IsReelVisible.
        /// </summary>
        private readonly Game180ReelController _reelController;

        public CollectorFeatureProvider(ServiceContainer serviceContainer) : base(serviceContainer)
        {
            _reelController = serviceContainer.GetService<Game180ReelController>();
            // Replaces the helper taken from the container with a private instance, because
            // SingleIconAction assigns its InterpolationFunction; the change therefore stays on
            // this provider's helper.
            FlyActionHelper = new FlyActionHelper(serviceContainer);
        }

        /// <summary>
        /// Reel 0 visible means the first door is open; otherwise reel 1 counts as the opened reel.
        /// </summary>
        private bool IsFirstDoorOpen => _reelController.IsReelVisible(0);

        /// <summary>
        /// Builds one flight from `from` to `to` as a quadratic Bezier whose control point sits on
        /// another reel column. Example: first door open (openedReel 0), target on reel 0: shift
        /// +2, so the control column is reel 2. Target on reel 1: shift -1, so the control column
        /// is reel 0.
        /// </summary>
        private AbstractAction SingleIconAction(int from, int to, double value)
        {
            //here we need to ajust scene position of from according to the scene of "to"
            var fromLine = ReelsEngine.GetLineByPosition(from);
            var toLine = ReelsEngine.GetLineByPosition(to);
            var toReel = ReelsEngine.GetReelByPosition(to);
            var fromReel = ReelsEngine.GetReelByPosition(from);
            var openedReel = IsFirstDoorOpen ? 0 : 1;
            var reelShift = toReel == openedReel ? 2 : -1;
            
            Vector2D midPoint;
            if (fromLine < toLine)
            {
                var startPos = ReelsEngine.GetPosition(toReel + reelShift, fromLine);
                midPoint = FlyActionHelper.GetStartMovingScenePosition(startPos, FlyActionHelper.GetIconCenterPossitionOffset());
            }
            else if (fromLine == toLine)
            {
                if (fromLine != 0)
                {
                    var startPos = ReelsEngine.GetPosition(toReel + reelShift, toLine - 1);
                    midPoint = FlyActionHelper.GetStartMovingScenePosition(startPos, FlyActionHelper.GetIconCenterPossitionOffset());
                }
                else
                {
                    var startPos = ReelsEngine.GetPosition(toReel + reelShift, toLine + 1);
                    midPoint = FlyActionHelper.GetStartMovingScenePosition(startPos, FlyActionHelper.GetIconCenterPossitionOffset());
                }
                
            }
            else
            {
                var startPos = ReelsEngine.GetPosition(toReel + reelShift, toLine);
                midPoint = FlyActionHelper.GetStartMovingScenePosition(startPos, FlyActionHelper.GetIconCenterPossitionOffset());
            }

            // The lambda captures this call's midPoint; every call overwrites the helper's
            // interpolation function.
            FlyActionHelper.InterpolationFunction = (start, end, a) => Vector2D.SquaredBezieInterpolation(start, midPoint, end, a);
            // The win value is formatted with the invariant culture, so the text uses a dot as the
            // decimal separator whatever the device locale.
            var collectAction =
                FlyActionHelper.CollectFromIconToIcon(
                    from,
                    to,
                    value,
                    true,
                    false,
                    "feature_collector.scene",
                    "bonus_mult",
                    "animCollector",
                    value.ToString(CultureInfo.InvariantCulture)).ToSequence();

            return collectAction;
        }

        protected override string UseSound => "use_14";

        /// <summary>
        /// Zip stops at the shorter of Positions and PositionsWin, and null entries become 0.
        /// Example: Positions [3,7] with PositionsWin [2,5] gives two flights, and the source's
        /// value later rises by 7.
        /// </summary>
        public override AbstractAction CreateFeatureActionInternal(SpecialSymbolGroup specialSymbolGroup)
        {
            var source = GetActivatedPosition(specialSymbolGroup);
            var actions = new List<AbstractAction>();
            foreach (var specialSymbol in specialSymbolGroup.Positions.Zip(specialSymbolGroup.PositionsWin, (from, value) => new { from = from.GetValueOrDefault(), value = value.GetValueOrDefault() }))
            {
                var from = specialSymbol.from;
                var value = specialSymbol.value;
                
                // Before each flight, a delta of 0 is passed to the source icon; the delta check
                // skips values under 0.1, so only the "update" state change plays, without sound.
                actions.Add(new SequenceAction(UpdateIconValue(from, 0, true, false, playSound: false), SingleIconAction(from, source, value)));
            }
            // Sum over nullable numbers ignores nulls and covers all of PositionsWin, even entries
            // with no matching position.
            var howMuch = specialSymbolGroup.PositionsWin.Sum();
            // The final delta is applied without animation after every flight ends. A total under
            // 0.1 leaves the value unchanged.
            var action = new ParallelAction(Use(source), new SequenceAction(actions.ToParallelWithInterval(100), UpdateIconValue(source, howMuch.GetValueOrDefault(), true, false, anim: false)));

            return action;
        }
    }
}
