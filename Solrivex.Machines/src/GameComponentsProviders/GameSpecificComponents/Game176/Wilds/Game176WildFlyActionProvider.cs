/*
 * Builds the animated action chains for Game176's wild features. Panel wilds fly onto reel icons
 * that are then replaced or cleared, reel icons and chips fly into panel and meter holders, and
 * credit and multiplier values fly to the footer's total win holder. Each public method makes a
 * fresh FlyActionHelper, most of them set its path function, and the helper's returned pair of
 * actions is wrapped in a SequenceAction combined with waits and sounds from the shared
 * ISoundPlayer. Scene-state durations read once in the constructor set how long each icon
 * replacement waits behind its fly. The extra-wild, swap, remove-low and advance activations first
 * shake the panel icon, and that shake differs while the triple feature is active.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.FreeFallReelsEngine;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game172;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.CollapseMeter.Resources;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Constants;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Wilds.Panel;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Wilds.Panel.Resources;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Wilds.Panel.SpecialWilds;
using Solrivex.Machines.Slots.ReelsEngine.Actions.NodeActions;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.DefaultGame.GameComponentsProviders;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Wilds
{
    class Game176WildFlyActionProvider : IGame176WildFlyActionProvider
    {
        /// <summary>
        /// Id looked up in the footer; the node it finds is the end point for the credit and
        /// multiplier fly-outs.
        /// </summary>
        private const string WinHolderId = "TotalWinHolder";
        private readonly Node _winHolder;
        /// <summary>
        /// Each access builds a new helper, so every chain can set its own InterpolationFunction
        /// without changing the path of other chains.
        /// </summary>
        private FlyActionHelper NewHelperInstance => new FlyActionHelper(_serviceContainer);
        /// <summary>
        /// Full length of the anticipation wait before a panel wild is used; Anticipate places the
        /// shake so that it ends at this mark.
        /// </summary>
        private const int DelayBeforeRemove = 2000;
        /// <summary>
        /// Shorter anticipation wait that replaces DelayBeforeRemove while the triple feature is
        /// active.
        /// </summary>
        private const int DelayBeforeTripleFeatureUse = 1500;
        private const float Curviness = 0.75f;
        private const float TopIconsCurviness = 0.25f;
        private const string FlySound = "fly";
        private const string AnimState = "anim";
        private const string MultPreparation = "text_preparation";
        /// <summary>
        /// Stagger between icons in one activation: icon i starts after i * EmissionPause, so three
        /// icons start at 0, 500 and 1000.
        /// </summary>
        private const int EmissionPause = 500;
        /// <summary>
        /// Compared with wildId to decide whether credit values are written onto replaced icons,
        /// and also used to pick the credit icon scene.
        /// </summary>
        private const int CreditWildIcon = 21;
        private const int AdvanceWildIcon = 25;

        private readonly IGame176WildsPanelResources _wildsPanelResources;
        private readonly IGame176CollapseMeterResources _collapseMeterResources;
        private readonly ISoundPlayer _soundPlayer;
        private readonly ISlotContentManagerProvider _slotContentManagerProvider;
        /// <summary>
        /// Set from scene state lengths in LoadConstants; _swapDelay is added to the first two
        /// before each icon replacement.
        /// </summary>
        private int _extraWildsAnimDuration;
        private int _picsSwapAnimDuration;
        private int _multPreparationAnimDuration;
        private int _swapDelay;
        private readonly IGame176AdvanceWild _advanceWild;
        private readonly IGame176WildsPanel _wildsPanel;
        private readonly ServiceContainer _serviceContainer;
        private readonly Node _root;

        public Game176WildFlyActionProvider(ServiceContainer serviceContainer)
        {
            _swapDelay = serviceContainer.GetService<IGame176ResourceValues>().SwapDelay;
            _root = serviceContainer.GetService<ISlotGame>().GameNode;

            _advanceWild = serviceContainer.GetService<IGame176AdvanceWild>();
            _wildsPanel = serviceContainer.GetService<IGame176WildsPanel>();
            _serviceContainer = serviceContainer;
            _soundPlayer = serviceContainer.GetService<ISoundPlayer>();
            _collapseMeterResources = serviceContainer.GetService<IGame176CollapseMeterResources>();

            // The footer comes from the Solrivex resource provider; the win holder found in it is
            // the shared destination of the credit and multiplier fly-outs.
            var gameResourceProvider = serviceContainer.GetService<ReelEngine.GameComponentsProviders.IGameResourcesProvider>() as SolrivexGameResourcesProvider;
            var gameEngine = (FreeFallReelsEngineV2)serviceContainer.GetService<ISlotGameEngineProvider>().GameEngine;
            var footer = gameResourceProvider.Footer;

            _transformProvider = new Game176IconTransformProvider(serviceContainer);
            // Captured by the closure below, so the Bezier control point's Y is half the slot
            // height for every fly.
            var slotSizeY = gameEngine.InternalConfig.SlotSize.Y;
            _winHolder = footer.FindById(WinHolderId);

            // Quadratic Bezier with control X = (end.X - start.X) / 2 and Y = slotSizeY / 2; start
            // (100, 0), end (500, 600) and slot height 800 give control (200, 400).
            _defaultBezierInterpolation = (Vector2D start, Vector2D end, float value) =>
                Vector2D.SquaredBezieInterpolation(
                        start,
                        new Vector2D((end.X - start.X) / 2, slotSizeY / 2),
                        end,
                        value);

            // Multiplier paths: circular for steps below 4; for later steps a Bezier with control
            // (end.X, start.Y), so the path leaves horizontally and arrives vertically.
            _multiplierInterpolation0 = InterpolationHelper.CircularInterpolation;
            _multiplierInterpolation1 = (Vector2D start, Vector2D end, float value)
                => Vector2D.SquaredBezieInterpolation(start,
                    new Vector2D(end.X, start.Y),
                    end,
                    value);

            _slotContentManagerProvider = serviceContainer.GetService<ISlotContentManagerProvider>();
            _wildsPanelResources = serviceContainer.GetService<IGame176WildsPanelResources>();
            // Must run after _slotContentManagerProvider is assigned, because LoadConstants loads
            // its scenes through it.
            LoadConstants();
        }

        /// <summary>
        /// Loads each feature scene only to read the length of one state and then drops the node;
        /// for the multiplier scene the preparation state is measured instead of "anim".
        /// </summary>
        private void LoadConstants()
        {
            var extraWildsNode = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_slotContentManagerProvider.GetAdditionalContentManager(), "feature_wilds.scene");
            _extraWildsAnimDuration = extraWildsNode.GetStateDuration(AnimState);

            var picsSwapNode = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_slotContentManagerProvider.GetAdditionalContentManager(), "feature_swap_high_wilds.scene");
            _picsSwapAnimDuration = picsSwapNode.GetStateDuration(AnimState);

            var multiplierNode = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_slotContentManagerProvider.GetAdditionalContentManager(), "feature_mult.scene");
            _multPreparationAnimDuration = multiplierNode.GetStateDuration(MultPreparation);
        }

        /// <summary>
        /// Straight-line path, used only by the credit fly-out.
        /// </summary>
        private readonly System.Func<Vector2D, Vector2D, float, Vector2D> _defaultInterpolationFunction = Vector2D.LinearInterpolation;

        private readonly Func<Vector2D, Vector2D, float, Vector2D> _defaultBezierInterpolation;
        private readonly Func<Vector2D, Vector2D, float, Vector2D> _multiplierInterpolation0;
        private readonly Func<Vector2D, Vector2D, float, Vector2D> _multiplierInterpolation1;
        private readonly Random _random = new Random();

        private readonly Game176IconTransformProvider _transformProvider;

        /// <summary>
        /// Flies an extra wild from the panel slot at wildPosition to each listed reel position and
        /// turns each icon into wildId. For each icon, the fly runs in parallel with a wait of
        /// _extraWildsAnimDuration + _swapDelay, and the icon is replaced when that wait ends.
        /// Icons are staggered by EmissionPause. Every entry in iconPositions must hold a value,
        /// and for credit wilds values must have a key for each position.
        /// </summary>
        public AbstractAction ActivateExtraWildAction(
            int wildId,
            int wildPosition,
            IList<int?> iconPositions, Dictionary<int, double> values = null)
        {
            // The triple feature uses its own scene variant; the rest of the chain is the same.
            var scene = _wildsPanel.ActiveTripleFeature ? "triple_feature_wilds.scene" : "feature_wilds.scene";

            var flyActionHelper = NewHelperInstance;
            flyActionHelper.InterpolationFunction = _defaultBezierInterpolation;

            var actions = new List<AbstractAction>();

            var holder = _wildsPanelResources.FeatureHolder(wildPosition).CenterHolder;
            var @from = flyActionHelper.GetDestinationMovingScenePosition(holder);
            var offset = flyActionHelper.GetIconCenterPossitionOffset();
            // The flown icon ends in "firework_" plus the wild id; wildId 21 gives "firework_21".
            var fireworkSate = FireworkIconState(wildId);

            for (var i = 0; i < iconPositions.Count; i++)
            {
                var iconPosition = iconPositions[i];
                var tuple = flyActionHelper.CollectFromMachineHolderToIcon(iconPosition.Value, from, 0, false, false, scene, "icon_txt", AnimState, null, true, true, offset, endState: fireworkSate);

                var actionSeq = new SequenceAction(tuple.Item1, tuple.Item2);
                // Only the last icon's chain stops the fly sound, at the moment that icon is
                // replaced.
                var playSoundBack = i == iconPositions.Count - 1;

                var actionList = new List<AbstractAction>
                {
                    new EmptyIntervalAction(_extraWildsAnimDuration + _swapDelay),
                    playSoundBack ? _soundPlayer.Stop(FlySound) : new EmptyIntervalAction(0),
                    _transformProvider.ReplaceIconAction(iconPosition.Value, wildId)
                };

                // Credit wilds also write their value, looked up by reel position, onto the new
                // icon; other wild ids ignore values.
                if (wildId == CreditWildIcon && values != null)
                {
                    actionList.Add(_transformProvider.UpdateValueAction(iconPosition.Value, values[iconPosition.Value]));
                }

                var spawnAction = new ParallelAction(actionSeq, new SequenceAction(actionList));

                actions.Add(new SequenceAction(new EmptyIntervalAction(i * EmissionPause), spawnAction));
            }

            // Part of the parallel group, so the fly sound restarts as the first icon launches.
            actions.Add(_soundPlayer.PlayAfterStop(FlySound));
            // The anticipation shake on the panel icon completes before any icon flies.
            return WithAnticipation(wildPosition, new SequenceAction(new ParallelAction(actions)));
        }

        private string FireworkIconState(int iconId)
        {
            return $"firework_{iconId}";
        }

        /// <summary>
        /// Same flow as ActivateExtraWildAction, using the swap scene and its duration; each icon
        /// is replaced with replaceWith and no values are written.
        /// </summary>
        public AbstractAction ActivatePicsSwapAction(int replaceWith, int wildPosition, IList<int?> iconPositions)
        {
            var scene = _wildsPanel.ActiveTripleFeature
                ? "triple_feature_swap_high_wilds.scene"
                : "feature_swap_high_wilds.scene";
            var flyActionHelper = NewHelperInstance;
            flyActionHelper.InterpolationFunction = _defaultBezierInterpolation;
            var actions = new List<AbstractAction>();

            var holder = _wildsPanelResources.FeatureHolder(wildPosition).CenterHolder;
            var @from = flyActionHelper.GetDestinationMovingScenePosition(holder);
            var offset = flyActionHelper.GetIconCenterPossitionOffset();
            for (var i = 0; i < iconPositions.Count; i++)
            {
                var iconPosition = iconPositions[i];
                var iconState = FireworkIconState(replaceWith);
                var tuple2 = flyActionHelper.CollectFromMachineHolderToIcon(iconPosition.Value, from, 0, false, false, scene, "icon_txt", AnimState, null, true, true, offset, endState: iconState);

                var playSoundBack = i == iconPositions.Count - 1;
                var actionList = new List<AbstractAction>
                {
                    new EmptyIntervalAction(_picsSwapAnimDuration + _swapDelay),
                    playSoundBack ? _soundPlayer.Stop(FlySound) : new EmptyIntervalAction(0),
                    _transformProvider.ReplaceIconAction(iconPosition.Value,replaceWith)
                };

                var actionSeq = new SequenceAction(tuple2.Item1, tuple2.Item2);
                var spawnAction = new ParallelAction(actionSeq, new SequenceAction(actionList));

                actions.Add(new SequenceAction(new EmptyIntervalAction(i * EmissionPause), spawnAction));
            }

            actions.Add(_soundPlayer.PlayAfterStop(FlySound));
            return WithAnticipation(wildPosition, new SequenceAction(new ParallelAction(actions)));
        }

        /// <summary>
        /// Flies to all positions at once, with no stagger and no icon replacement; each flown icon
        /// ends in "end_anim", and the fly sound stops only after every fly has finished.
        /// </summary>
        public AbstractAction ActivateRemoveLowAction(int wildPosition, IList<int?> iconPositions)
        {
            var scene = _wildsPanel.ActiveTripleFeature ? "triple_remove_low.scene" : "remove_low.scene";

            var flyActionHelper = NewHelperInstance;
            flyActionHelper.InterpolationFunction = _defaultBezierInterpolation;
            var actions = new List<AbstractAction>();

            var holder = _wildsPanelResources.FeatureHolder(wildPosition).CenterHolder;
            var @from = flyActionHelper.GetDestinationMovingScenePosition(holder);
            var offset = flyActionHelper.GetIconCenterPossitionOffset();
            foreach (var iconPosition in iconPositions)
            {
                var tuple2 = flyActionHelper.CollectFromMachineHolderToIcon(iconPosition.Value, from, 0, false, false, scene, "icon_txt", AnimState, null, true, true, offset, endState: "end_anim");

                var seqAction = new SequenceAction(tuple2.Item1, tuple2.Item2);
                actions.Add(seqAction);

            }

            actions.Add(_soundPlayer.PlayAfterStop(FlySound));
            return WithAnticipation(wildPosition, new SequenceAction(new ParallelAction(actions), _soundPlayer.Stop(FlySound)));
        }

        /// <summary>
        /// Flies a reel icon into the panel slot at wildTargetPosition, using that wild's own icon
        /// scene.
        /// </summary>
        public AbstractAction CollectWildAction(int iconPosition, int wildTargetPosition, int wildId)
        {
            var flyActionHelper = NewHelperInstance;
            flyActionHelper.InterpolationFunction = InterpolationHelper.SimpleCurveInterpolation(Curviness);
            var target = _wildsPanelResources.FeatureHolder(wildTargetPosition).Root;

            var sequenceAction = CollectFromPositionToHolder(flyActionHelper, iconPosition, target,
                Game176Scenes.IconScene(wildId));
            return sequenceAction;
        }

        /// <summary>
        /// Advance and credit collections use the flatter TopIconsCurviness and fly to fixed
        /// holders rather than a numbered panel slot.
        /// </summary>
        public AbstractAction CollectAdvanceWildAction(int iconPosition)
        {
            var flyActionHelper = NewHelperInstance;
            flyActionHelper.InterpolationFunction = InterpolationHelper.SimpleCurveInterpolation(TopIconsCurviness);
            var target = _wildsPanelResources.AdvanceHolder.Root;

            var sequenceAction = CollectFromPositionToHolder(flyActionHelper, iconPosition, target,
                Game176Scenes.IconScene(AdvanceWildIcon), drawOrder: 950);
            return sequenceAction;
        }

        /// <summary>
        /// The credit value is formatted and passed along with the flying icon.
        /// </summary>
        public AbstractAction CollectCreditWildAction(int iconPosition, double value)
        {
            var flyActionHelper = NewHelperInstance;
            flyActionHelper.InterpolationFunction = InterpolationHelper.SimpleCurveInterpolation(TopIconsCurviness);
            var target = _wildsPanelResources.CreditHolder.Root;

            var sequenceAction = CollectFromPositionToHolder(flyActionHelper, iconPosition, target,
                Game176Scenes.IconScene(CreditWildIcon), value: value,drawOrder: 950);
            return sequenceAction;
        }

        /// <summary>
        /// Flies the credit amount on a straight line from the panel's credit node to the footer
        /// win holder, with the collect_prize sound restarted alongside.
        /// </summary>
        public AbstractAction ActivateCreditWildAction(double value)
        {
            var flyActionHelper = NewHelperInstance;
            flyActionHelper.InterpolationFunction = _defaultInterpolationFunction;
            var from = _wildsPanelResources.CreditHolder.CreditNode;
            var text = NumberFormatter.FormatLongCoins1K(value);
            var tuple2 = flyActionHelper.CollectFromHolderToMachineHolder(from, _winHolder, value, true, false,
                "feature.scene", "icon_txt", AnimState, true, true, 4, false, true, 0, text);

            return new ParallelAction(
                _soundPlayer.PlayAfterStop("collect_prize"),
                new SequenceAction(tuple2.Item1, tuple2.Item2));
        }

        /// <summary>
        /// step is 1-based, so MultHolder(step - 1) picks the meter slot and step 1 uses slot 0.
        /// The flown icon first plays the preparation state, and the collect sound is delayed by
        /// that state's length.
        /// </summary>
        public AbstractAction ActivateMultiplierAction(int step, int value)
        {
            var flyActionHelper = NewHelperInstance;
            flyActionHelper.InterpolationFunction = step < 4 ? _multiplierInterpolation0 : _multiplierInterpolation1;

            var from = _collapseMeterResources.MultHolder(step - 1);
            if (from == null)
            {
                // A step with no holder throws ArgumentException instead of building a fly with no
                // start point.
                throw new ArgumentException($"holder for step value {step} does not exist");
            }

            var actions = flyActionHelper.CollectFromHolderToMachineHolder(from, _winHolder, value, true, true,
                "feature_mult.scene", "icon_txt", "text", true, true, 4, false, true, 0,
                beforeFlyAnim: MultPreparation);
            var sequence = new SequenceAction(actions.Item1, actions.Item2);

            return new ParallelAction(sequence,
                new SequenceAction(new EmptyIntervalAction(_multPreparationAnimDuration),
                    _soundPlayer.PlayAfterStop("collect_multiplier")));
        }

        /// <summary>
        /// Scales each component of input by a factor in [-1, 1); input (40, 30) with draws 0.75
        /// and 0.25 gives factors 0.5 and -0.5 and the result (20, -15).
        /// </summary>
        private Vector2D GetRandomPositionAndOffset(Vector2D input)
        {
            var rand1 = (_random.NextDouble() - 0.5) * 2;
            var rand2 = (_random.NextDouble() - 0.5) * 2;

            return new Vector2D((float) (input.X * rand1), (float) (input.Y * rand2));
        }

        private string RandomChipsState()
        {
            // The upper bound of Random.Next is exclusive, so states run from anim_chip_3 to
            // anim_chip_9.
            return $"anim_chip_{_random.Next(3, 10)}";
        }

        private int GetRandomChipsCount()
        {
            // Gives 2 to 5 chips per position.
            return _random.Next(2, 6);
        }

        /// <summary>
        /// For each position, flies 2 to 5 chips from random offsets around the icon center into
        /// the meter's chip holder for step, which is 1-based. All chips from all positions start
        /// together in one parallel group with the collect_chips sound. An empty positions list
        /// yields only the sound.
        /// </summary>
        public AbstractAction UpdateCollapseMeter(List<int> positions, int step)
        {
            var flyActionHelper = NewHelperInstance;
            flyActionHelper.InterpolationFunction = InterpolationHelper.SimpleCurveInterpolation(-TopIconsCurviness);
            var offset = flyActionHelper.GetIconCenterPossitionOffset();
            var actionList = new List<AbstractAction>();

            foreach (var pos in positions)
            {
                // The target depends only on step, so every chip from every position lands in the
                // same holder.
                var target = _collapseMeterResources.ChipHolder(step - 1);
                var numberOfChips = GetRandomChipsCount();
                for (var i = 0; i < numberOfChips; i++)
                {
                    var newState = RandomChipsState();
                    var startOffset = GetRandomPositionAndOffset(offset);
                    actionList.Add(CollectFromPositionToHolder(flyActionHelper, pos, target, "chip_feature.scene",
                        true, 0, newState, true, startOffset));
                }
            }

            actionList.Add(_soundPlayer.PlayAfterStop("collect_chips"));
            return new ParallelAction(actionList);
        }

        /// <summary>
        /// Common path for flies from a reel icon into a holder. It resolves the holder's position
        /// in the moving scene, formats value as text and returns the helper's two actions in
        /// sequence. The helper's value flag is true only when value exceeds 0.1, so the default of
        /// 0 passes false.
        /// </summary>
        private AbstractAction CollectFromPositionToHolder(FlyActionHelper helper, int iconPosition, Node holder,
            string sceneName, bool fromAdditional = false, double value = 0, string featureFlyState = "anim",
            bool fromIconCenter = false, Vector2D startOffset = default, int drawOrder = 950)
        {
            var text = NumberFormatter.FormatLongCoins1K(value);
            var destination = helper.GetDestinationMovingScenePosition(holder);

            // The arguments are copied into locals and the call below uses these copies, with
            // "icon_txt" as the icon holder name.
            var flyActionHelper = helper;
            var pos = iconPosition;
            var dest = destination;
            double val = value;
            var tex = text;
            var frAdditional = fromAdditional;
            var flyState = featureFlyState;
            var fromCenter = fromIconCenter;
            var iconHolderName = "icon_txt";
            var textScene = sceneName;
            var off = startOffset;
            var drawOrderOnStart = drawOrder;

            var movingIconActions = flyActionHelper.CollectFromIconToMachineHolder(pos, dest, val,
                value > 0.1,
                false,
                textScene,
                iconHolderName,
                flyState,
                tex,
                frAdditional,
                true,
                fromCenter,
                off,
                default(Vector2D),
                0,
                null,
                drawOrderOnStart);

            return new SequenceAction(movingIconActions.Item1, movingIconActions.Item2);
        }

        /// <summary>
        /// Places the anticipation shake before action, so the panel icon shakes before the feature
        /// plays.
        /// </summary>
        private AbstractAction WithAnticipation(int iconPosition, AbstractAction action)
        {
            return new SequenceAction(AnticipateIcon(iconPosition), action);
        }

        /// <summary>
        /// Chooses which panel icon shakes. In triple feature mode it is the last holder that has
        /// an icon, with a state named after the usages left (2 left gives "shake_2") and the
        /// shorter wait; otherwise it is the icon of the slot at iconPosition.
        /// </summary>
        private AbstractAction AnticipateIcon(int iconPosition)
        {
            Node icon;
            var waitTime = DelayBeforeRemove;
            var animationName = "shake";
            if (_wildsPanel.ActiveTripleFeature)
            {
                icon = _wildsPanelResources.LastHolderWithIcon.Icon;
                animationName = $"shake_{_wildsPanel.TripleFeatureUsagesLeft}";
                waitTime = DelayBeforeTripleFeatureUse;
            }
            else
            {
                icon = _wildsPanelResources.FeatureHolder(iconPosition).Icon;
            }

            // With no icon there is nothing to shake, so a zero-length action lets the feature
            // start at once.
            if (icon == null)
            {
                return new EmptyIntervalAction(0);
            }

            return Anticipate(icon, animationName, waitTime);
        }

        /// <summary>
        /// Shakes the advance wild's icon, if there is one, for DelayBeforeRemove, then flies from
        /// its center holder to the "limousine" node under the game root.
        /// </summary>
        public AbstractAction ActivateAdvanceWild()
        {
            var icon = _advanceWild.Icon;
            var flyActionHelper = NewHelperInstance;
            var preRemoveAction =
                icon != null ? Anticipate(icon, "shake", DelayBeforeRemove) : new EmptyIntervalAction(0);

            var limousine = _root.FindById("limousine");
            var featureHolder = _advanceWild.CenterHolder;
            var tuple2 = flyActionHelper.CollectFromHolderToMachineHolder(featureHolder, limousine,
                0, false, false, "limo_feature.scene", "icon_txt", AnimState, true, true, 4, false, false, 0);
            var collectAction = new SequenceAction(tuple2.Item1, tuple2.Item2);

            return new SequenceAction(preRemoveAction, collectAction);
        }

        /// <summary>
        /// Waits duration minus the animation length, then plays the state, all in parallel with a
        /// plain wait of duration. With duration 2000 and a 600 shake, the shake starts at 1400 and
        /// ends at 2000; a shake longer than duration starts at once.
        /// </summary>
        private AbstractAction Anticipate(Node icon, string preRemoveAnimation = "shake",
            int duration = DelayBeforeRemove)
        {
            var animationLength = icon.GetStateDuration(preRemoveAnimation);
            var timeLeft = duration - animationLength;
            var countingTime = timeLeft < 0 ? 0 : timeLeft;

            return new ParallelAction(new EmptyIntervalAction(duration),
                new SequenceAction(new EmptyIntervalAction(countingTime),
                    new ChangeStateAndWaitDurationAction(icon, preRemoveAnimation)));
        }
    }
}
