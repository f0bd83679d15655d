/*
 * Plays the add-wilds bonus. The triggering icon's animation runs first. Then a wild flies along a
 * curved path from the activated symbol position to every position in the bonus group, and each
 * target icon plays a transform animation while it is replaced by the group's symbol. The
 * constructor reads the flight animation's length once and reuses it as the interval for all the
 * per-position sequences. The closing steps stop the fly and transform sounds.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.Helpers;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game172;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.BonusFeatures
{
    public class AddWildsBonusFeatureProvider : Game184FeatureProviderBase
    {
        /// <summary>
        /// Length of the "anim" state in feature_wild.scene, read once at construction and passed
        /// as the interval to ToParallelWithInterval.
        /// </summary>
        private readonly int _flightDuration;
        const string _transformAnim = "transform";

        protected override int IconId => 21;
        public AddWildsBonusFeatureProvider(ServiceContainer serviceContainer) : base(serviceContainer)
        {
            _flightDuration = FlyActionHelper.LoadSceneToSlot("feature_wild.scene", true, 100000).GetStateDuration("anim");
        }
        AbstractAction TransformSingleWild(int from, int to, int wildId)
        {
            return new LazyAction(() =>
                new SequenceAction(
                    new ParallelAction(
                        FlyActionHelper
                            .CollectFromIconToIcon(from, to, 0.0, false, false, "feature_wild.scene", "icon_txt", "anim", null, true, true)
                            .ToSequence(), SoundPlayer.Play("wild_fly")),
                    new LazyAction(() =>
                    {
                        // This runs inside a LazyAction, so the stopped entity at the target is
                        // fetched when this step runs, after the flight, and not when the sequence
                        // is built.
                        var iconEntity = ReelsEngine.GetReelStopedEntities(to).First();
                        var animDuration = ReelsEngine.IconAnimationHelper.GetEntityAnimDuration(iconEntity, _transformAnim);
                        var iconNode = iconEntity.Get<Node>(IconNodeIndex);
                        // The empty interval keeps this step open for the transform animation's
                        // length, since the replace call is fired by a FuncIntervalAction running
                        // beside it.
                        return new ParallelAction(new EmptyIntervalAction(animDuration),
                            new FuncIntervalAction(() => Game184HelperComponent.AnimateReplaceIcon(iconEntity, ServiceContainer, _transformAnim, wildId, false)),
                            SoundPlayer.Play(_transformAnim));
                    })
                )
            );
        }

        protected override AbstractAction CreateFeatureActionInternal(SpecialSymbolGroup bonusGroup, SpecialSymbolGroup firstBonusGroup)
        {
            return new LazyAction(() =>
            {
                // Quadratic Bezier whose control point sits at the horizontal midpoint and half
                // the start height: start (0,400) and end (200,100) give control (100,200). It is
                // set on the helper before any flight below is built.
                FlyActionHelper.InterpolationFunction = (start, end, value) =>
                    Vector2D.SquaredBezieInterpolation(start, new Vector2D((start.X + end.X) / 2, (start.Y / 2)), end,
                        value);
                var actions = new List<AbstractAction>();
                foreach (var position in bonusGroup.Positions)
                {
                    // Every flight starts at ActivatedSymbolPosition, and each target becomes the
                    // symbol whose id is bonusGroup.SymbolId.
                    actions.Add(TransformSingleWild(ActivatedSymbolPosition, position.Value, bonusGroup.SymbolId.Value));
                }
                var action = new SequenceAction(IconAnimation(), actions.ToParallelWithInterval(_flightDuration), SoundPlayer.Stop(_transformAnim), SoundPlayer.Stop("wild_fly"));
                return action;
            });
        }
    }
}
