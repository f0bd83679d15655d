/*
 * Builds the tommy gun feature animation for a single target icon. An aim scene sits on the target
 * center, and the activated symbol's use state duration is split evenly among CollectCount shots.
 * Each shot reveals a multiplier label at the activated icon's mult_holder and flies it to the
 * target. It then plays a shot sound, switches the aim scene to its shot state and updates the
 * target's value. The shots are staggered with the Game178 ToParallelWithInterval extension and
 * run beside the source's Use, scene removal and close. Flight time scales with distance relative
 * to a statically cached longest distance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game172;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.Constants;
using Solrivex.Machines.Slots.ReelsEngine.Actions.NodeActions;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Scene;
using static Pulse.Tweeners;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.BonusFeatures
{
    public class TommyGunFeatureProvider : Game180FeatureProviderBase
    {
        /// <summary>
        /// This value is shared by every instance. It is filled on the first
        /// CreateFeatureActionInternal call and reused by later calls.
        /// </summary>
        private static float? _maxIconDistance;
        private readonly Game180Constants _game180Constants;
        private static string _takeAimState = "take_aim";

        public TommyGunFeatureProvider(ServiceContainer serviceContainer) : base(serviceContainer)
        {
            _game180Constants = serviceContainer.GetService<Game180Constants>();
        }

        /// <summary>
        /// Closing is deferred here because ShotIconAction calls base.Close(from) itself, after Use
        /// and after the aim scene is removed.
        /// </summary>
        protected override AbstractAction Close(int position)
        {
            return new EmptyIntervalAction(0);
        }

        private AbstractAction ShotIconAction(int from, int to, double value, int count,
            Func<string, bool, AbstractAction> incrementIconValue)
        {
            var config = _game180Constants.TommyGun;

            var flyingNode = FlyActionHelper.LoadSceneToSlot("feature_tommyGunAim.scene");
            var endPos = FlyActionHelper.GetStartMovingScenePosition(to, FlyActionHelper.GetIconCenterPossitionOffset());

            // The aim scene is attached at build time, centered on the target.
            Root.AddChild(flyingNode);
            flyingNode.Visible = true;
            flyingNode.TransformModel.Position = endPos;
            flyingNode.DrawOrder = AimNodeDrawOrder;

            var states = new List<AbstractAction>();

            var reelToStop = ReelsEngine.GetReelStopedEntities(from).First();
            var mainIconNode = reelToStop.Get<Node>(IconComponentIndex);

            var duration = mainIconNode.GetStateDuration("use");
            // This is integer division: a use state of 1200 with count 4 gives 300, so the shots
            // start at 0, 300, 600 and 900. count must be above zero, or the division throws.
            var multDelay = duration / count;

            var dist = GetIconDistance(from, to);
            // The distance is taken as a share of the longest distance and clamped to the
            // configured range. For example, 300 against 600 gives 0.5 before clamping, so shorter
            // trips fly faster.
            var diff = dist / _maxIconDistance.Value;
            var durationCoefficient =
                MathHelper.Clamp(diff, config.MinFlightDurationCoefficient, config.MaxFlightDurationCoefficient);

            for (var i = 0; i < count; i++)
            {
                // Shots alternate between the shot0 and shot1 animations, and only the last one
                // has isLast set.
                var animName = $"shot{i % 2}";
                var isLast = i == count - 1;
                // The update callback sits in a lambda inside LazyAction, so UpdateIconValue is
                // not called while the shot list is built.
                var act = new SequenceAction(
                    ShowFlyMultAndThen(from, to, value, durationCoefficient),
                    new ParallelAction(
                        SoundPlayer.Play("shot_tommy"),
                        new LazyAction(() => incrementIconValue(animName, isLast)),
                        new ChangeStateAction(flyingNode, "shot")));
                // The first shot also starts the aiming sound and the take_aim state alongside
                // itself.
                if (i == 0)
                {
                    states.Add(new ParallelAction(
                        SoundPlayer.PlayAfterStop("aiming"),
                        new ChangeStateAction(flyingNode, _takeAimState),
                        act));
                }
                else
                {
                    states.Add(act);
                }
            }

            // After MultRevealDuration, the source's Use, scene removal and close run beside the
            // staggered shots. shot_tommy is stopped only after every shot has finished.
            return new SequenceAction(
                new EmptyIntervalAction(config.MultRevealDuration),
                new ParallelAction(
                    new SequenceAction(
                        Use(from, true),
                        FlyActionHelper.RemoveCreatedSceneFromSlotAction(flyingNode),
                        base.Close(from)
                    ),
                    new SequenceAction(
                        states.ToParallelWithInterval(multDelay),
                        SoundPlayer.Stop("shot_tommy"))
                )
            );
        }

        private AbstractAction FlyAnimation(Node flyingNode, Vector2D startPos, Vector2D endPos, int duration,
            double durationCoefficient)
        {
            var moveAction = new InterpolateIntervalAction<Vector2D>
            {
                Duration = (int) (duration * durationCoefficient),
                StartValue = startPos,
                EndValue = endPos,
                TimeFunction = time => Cubic.EaseIn(time, 0.0f, 1.0f),
                InterpolateFunction = Vector2D.LinearInterpolation
            };
            // The node's own animations speed up by the inverse factor: a coefficient of 0.5
            // halves the flight and doubles TimeScale. The current TimeScale is multiplied, so
            // repeated calls on one node compound.
            flyingNode.TransformModel.TimeScale = (float) (flyingNode.TransformModel.TimeScale * (1d / durationCoefficient));
            // Each interpolated value moves the node.
            moveAction.ValueChange += movePos => flyingNode.TransformModel.Position = movePos;

            return moveAction;
        }

        private Node PlaceMult(int reelPosition, double value, int drawOrder = FlyingShotsDrawOrder,
            Vector2D offset = default)
        {
            var handNode = FlyActionHelper.LoadSceneToSlot("feature_tommyGunMult.scene", true, drawOrder);
            var postScenePos = FlyActionHelper.GetStartMovingScenePosition(reelPosition, offset);

            // Every bonus_mult text node in the scene shows the value, with invariant culture
            // formatting.
            var textNodes = handNode.FindAllById<TextRendererNode>("bonus_mult");
            foreach (var textNode in textNodes)
            {
                textNode.Text = value.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }

            // The label scene is attached and visible at build time, before its action runs.
            Root.AddChild(handNode);
            handNode.Visible = true;
            handNode.TransformModel.Position = postScenePos;
            return handNode;
        }

        private AbstractAction ShowMultAndThen(int reelPosition, double value, Func<Node, AbstractAction> then,
            bool wait = true, int drawOrder = FlyingShotsDrawOrder,
            Vector2D offset = default)
        {
            // With wait set, the follow-up begins after show_mult finishes; without it, the
            // follow-up starts as soon as the state is switched. The follow-up is built lazily
            // from the placed node.
            var node = PlaceMult(reelPosition, value, drawOrder, offset);
            return new SequenceAction(
                wait
                    ? new ChangeStateAndWaitDurationAction(node, "show_mult", null, 1)
                    : new ChangeStateAction(node, "show_mult"),
                new LazyAction(() => then(node))
            );
        }

        private AbstractAction ShowFlyMultAndThen(int from, int to, double value,
            double durationCoefficient)
        {
            var reelToStop = ReelsEngine.GetReelStopedEntities(from).First();
            var mainIconNode = reelToStop.Get<Node>(IconComponentIndex);
            // The label is placed at the mult_holder child's position within the activated icon.
            var offset = mainIconNode.FindById("mult_holder").TransformModel.Position;

            // wait: false lets the flight begin while show_mult is still playing. The label flies
            // from its placed position to the target center for the anim state's duration times
            // the coefficient, and is then removed.
            return ShowMultAndThen(from, value, node =>
            {
                var startPos = FlyActionHelper.GetDestinationMovingScenePosition(node);
                var endPos = FlyActionHelper.GetStartMovingScenePosition(to,
                    FlyActionHelper.GetIconCenterPossitionOffset());
                var state = "anim";
                int duration = node.GetStateDuration(state);
                var action =
                    FlyAnimation(node, startPos, endPos, duration, durationCoefficient);

                return new SequenceAction(
                    new ChangeStateAction(node, state),
                    action,
                    FlyActionHelper.RemoveCreatedSceneFromSlotAction(node)
                );
            }, wait: false, offset: offset);
        }

        private float GetIconDistance(int from, int to)
        {
            return (FlyActionHelper.GetStartMovingScenePosition(from, Vector2D.Zero) -
                    FlyActionHelper.GetStartMovingScenePosition(to, Vector2D.Zero)).Length();
        }

        private float GetMaxIconDistance()
        {
            // The longest distance is measured from position 0 to the last icon position.
            return GetIconDistance(0, (int)ReelsEngine.ReelConfig.IconsCount - 1);
        }

        protected override string UseSound => "use_16";
        /// <summary>
        /// Multiplier labels use draw order 950 and the aim node uses 940.
        /// </summary>
        private const int FlyingShotsDrawOrder = 950;
        private const int AimNodeDrawOrder = 940;

        public override AbstractAction CreateFeatureActionInternal(SpecialSymbolGroup specialSymbolGroup)
        {
            if (!_maxIconDistance.HasValue)
            {
                _maxIconDistance = GetMaxIconDistance();
            }

            int to = specialSymbolGroup.FirstPosition;
            int from = GetActivatedPosition(specialSymbolGroup);
            // CollectCount and PositionsWin[0] must be non-null, since Value on a null nullable
            // throws InvalidOperationException. Every shot passes the same singleShotWin to
            // UpdateIconValue for the target, along with the shot animation name and its isLast
            // flag as wait.
            int count = specialSymbolGroup.CollectCount.Value;
            double singleShotWin = specialSymbolGroup.PositionsWin[0].Value;

            var resAction = ShotIconAction(from, to, singleShotWin, count, (anim, wait) =>
                UpdateIconValue(to, singleShotWin, true, wait, true, anim, false));

            return resAction;
        }
    }
}
