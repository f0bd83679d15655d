/*
 * Builds the sniper feature animation, one shot per target position of a special symbol group. For
 * each target, a sniper scene starts at the midpoint of a random edge of the target cell. It aims
 * and flies to the icon center while the activated symbol plays its use action, then shoots with a
 * machine scale pulse and a value update before it is removed. The per-target actions are chained
 * with the Game178 ToSequence extension, so the targets are hit one after another. Each scene is
 * added to Root when its action is built.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game172;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.Constants;
using Solrivex.Machines.Slots.ReelsEngine.Actions.NodeActions;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.BonusFeatures
{
    public class SniperFeatureProvider : Game180FeatureProviderBase
    {
        /// <summary>
        /// These are the midpoints of the four edges of a symbol cell relative to its corner. For a
        /// 200 by 160 cell they are (0, 80), (200, 80), (100, 0) and (100, 160).
        /// </summary>
        private readonly Vector2D[] _offsets;
        private readonly MachineAnimationProvider _machineAnimationProvider;
        private readonly Game180Constants _game180Constants;
        private readonly Random _random = new Random();

        public SniperFeatureProvider(ServiceContainer serviceContainer) : base(serviceContainer)
        {
            _machineAnimationProvider = serviceContainer.GetService<MachineAnimationProvider>();
            _game180Constants = serviceContainer.GetService<Game180Constants>();

            var x0Y = new Vector2D(0, ReelsConfig.SymbolSize.Y / 2);
            var xWY = new Vector2D(ReelsConfig.SymbolSize.X, ReelsConfig.SymbolSize.Y / 2);
            var x0W = new Vector2D(ReelsConfig.SymbolSize.X / 2, 0);
            var xWD = new Vector2D(ReelsConfig.SymbolSize.X / 2, ReelsConfig.SymbolSize.Y);
            _offsets = new[] { x0Y, xWY, x0W, xWD };
        }

        private AbstractAction FireWithValue(int from, int pos, double deltaWin, Func<AbstractAction> incrementIconValue)
        {
            var config = _game180Constants.Sniper;
            var aimStateName = "take_aim";
            var shotState = "shot";

            var flyingNode = FlyActionHelper.LoadSceneToSlot("feature_sniper.scene");

            var deltaWinNode = flyingNode.FindById<TextRendererNode>("bonus_mult");
            // Invariant culture keeps a dot as the decimal separator whatever the device locale
            // is.
            deltaWinNode.Text = deltaWin.ToString(CultureInfo.InvariantCulture);

            var randomOffset = _offsets[_random.Next(_offsets.Length)];

            // The flight lasts as long as the aim state, so the scene arrives as aiming ends.
            int flyDuration = flyingNode.GetStateDuration(aimStateName);
            var startPos = FlyActionHelper.GetStartMovingScenePosition(pos, randomOffset);
            var endPos = FlyActionHelper.GetStartMovingScenePosition(pos,
                FlyActionHelper.GetIconCenterPossitionOffset());

            // The node is attached and positioned now, while the action is built, so it already
            // sits at startPos before the returned action runs.
            Root.AddChild(flyingNode);
            flyingNode.Visible = true;
            flyingNode.TransformModel.Position = startPos;
            
            // There are three phases: aim and flight alongside Use(from, false); then the shot
            // with the machine pulse and the delayed update; then removal of the scene.
            // incrementIconValue is invoked here while the tree is built, and only its returned
            // action waits for UpdateDelay.
            return new SequenceAction(
                new ParallelAction(
                    Use(from, false),
                    new SequenceAction(
                        new ParallelAction(
                            SoundPlayer.PlayAfterStop("aiming"),
                            new ChangeStateAction(flyingNode, aimStateName)
                        ),
                        FlyActionHelper.FlyAnimation(flyingNode, startPos, endPos, flyDuration)
                    )
                ),
                new ParallelAction(
                    new SequenceAction(
                        new EmptyIntervalAction(config.BeforeMachineAnimationDelay),
                        _machineAnimationProvider.MachineAnticipation(config.ScaleDownDuration, config.ScaleDownValue),
                        _machineAnimationProvider.MachineAnticipation(config.ScaleUpDuration, config.ScaleUpValue),
                        _machineAnimationProvider.RemoveMachineAnticipation(config.NormalizeDuration)
                    ),
                    SoundPlayer.PlayAfterStop("shot_sniper"),
                    new ChangeStateAndWaitDurationAction(flyingNode, shotState, null, 1),
                    new SequenceAction(
                        new EmptyIntervalAction(config.UpdateDelay),
                        incrementIconValue()
                    )
                ),
                FlyActionHelper.RemoveCreatedSceneFromSlotAction(flyingNode)
            );
        }

        private AbstractAction SingleIconAction(int from, int to, double totalWin, bool wait)
        {
            // deltaWin is fixed at 2, so every shot's label reads 2. The update receives totalWin
            // and the wait flag.
            return FireWithValue(from, to, 2, () => UpdateIconValue(to, totalWin, false, wait, true, null, true));
        }

        protected override string UseSound => "use_15";

        public override AbstractAction CreateFeatureActionInternal(SpecialSymbolGroup specialSymbolGroup)
        {
            var actionsList = new List<AbstractAction>();

            int from = GetActivatedPosition(specialSymbolGroup);

            // Rows 0 and 1 of PositionsWin2d are paired index by index, with null entries read as
            // 0. Zip stops at the shorter row.
            var winsToTotalWin = specialSymbolGroup.PositionsWin2d[0]
                .Zip(specialSymbolGroup.PositionsWin2d[1], (deltaWin, totalWin) =>
                    (deltaWin: deltaWin ?? 0, totalWin: totalWin ?? 0));

            var toCount = specialSymbolGroup.Positions.Count;
            var idx = 0;
            // A null position becomes 0, and only totalWin is used. Example: Positions [3, 7] with
            // row 1 [4, 6] gives a shot at 3 with total 4, then a shot at 7 with total 6.
            foreach (var item in specialSymbolGroup.Positions.Zip(winsToTotalWin,
                (to, win) => (to: to ?? 0, win)))
            {
                var (to, (_, totalWin)) = item;
                // wait is true only for the item at index Positions.Count - 1. If the win rows are
                // shorter than Positions, Zip ends early and no item gets it.
                actionsList.Add(SingleIconAction(from, to, totalWin, idx == (toCount - 1)));
                idx++;
            }

            // An empty Positions list yields EmptyIntervalAction(0).
            return actionsList.ToSequence();
        }
    }
}
