/*
 * Drives the rocket visuals of the free respin feature from the current spin response held by the
 * game state machine. SwitchToRespin sets the rocket panel and each rocket node to states matching
 * the red, blue and white feature types. FireRockets builds one action tree in which white rockets
 * fly first and blue rockets follow, and each flight raises coin values on the icons it hits. The
 * red type is never animated here; it only picks the reel area layout used to aim the other
 * rockets. Each flight loads its own scene node, attaches it to the root node while it plays, then
 * removes and disposes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game170.Api;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game170.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Entities;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game170.Respins
{
    /// <summary>
    /// Scene nodes and services are resolved once in the constructor, so the nodes looked up by id
    /// must already be in the game scene when the feature is created.
    /// </summary>
    internal class Game170RespinSpinRocketFeature
    {
        private readonly ExtendedGameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly ISlotContentManagerProvider _slotContentManagerProvider;
        private readonly IHierarchicContentManager _contentManager;
        private readonly MultiSceneReelsEngineV2 _reelsEngine;

        private readonly Node _rootNode;
        private readonly Node _gameNode;
        private readonly Node _footerNode;

        private readonly Node _panelNode;

        private readonly Node _redRocketNode;
        private readonly Node _blueRocketNode;
        private readonly Node _whiteRocketNode;
        private readonly Node _whiteRocketSoundNode;

        private readonly Node _iconsNode;

        /// <summary>
        /// Engine and state machine are taken with `as` casts, so a different engine or state
        /// machine type leaves those fields null rather than failing here.
        /// </summary>
        public Game170RespinSpinRocketFeature(ServiceContainer container, IHierarchicContentManager contentManager)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine as ExtendedGameStateMachine<ISpinResponse>;
            _reelsEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngineV2;
            _contentManager = contentManager;

            _rootNode = container.GetService<reelengine.pcl.ISlotGame>().GameNode;

            _gameNode = _rootNode.FindById("machineHolder");
            _panelNode = _rootNode.FindById("respin_panel_stm");
            _footerNode = (container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider).Footer;

            _redRocketNode = _panelNode.FindById("red");
            _blueRocketNode = _panelNode.FindById("blue");
            _whiteRocketNode = _panelNode.FindById("white");

            // Looked up on the root rather than the panel and only used through null-conditional
            // calls, so the white rocket sound is optional.
            _whiteRocketSoundNode = _rootNode.FindById("white_respin_rocket");

            _iconsNode = container.GetService<reelengine.pcl.ISlotGame>().GameNode.FindById("icons_stm");

            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
        }
        /// <summary>
        /// Node states are switched right away when this is called; the returned action is always
        /// empty and does nothing when run. Responses whose current free spins group is not
        /// "freeRespin" change nothing.
        /// </summary>
        public AbstractAction SwitchToRespin()
        {
            var response = _gameStateMachine.CurrentResponse;
            if (response.FreeSpinsInfo?.CurrentFreeSpinsGroup?.Name != "freeRespin") return new EmptyIntervalAction();

            var group = Game170ResponseHelper.GetFeatureActiveGroup(response);

            var red = Game170ResponseHelper.GetRedRocketFeatureType(group);
            var blue = Game170ResponseHelper.GetBlueRocketFeatureType(group);
            var white = Game170ResponseHelper.GetWhiteRocketFeatureType(group);

            // The panel state encodes which rockets are enabled, for example red and blue only
            // gives "0_2".
            var panelState = GetPanelState(red, blue, white);
            _panelNode.StateMachine.SwitchToState(panelState);

            // Disable, or any value besides Enable and EnableBig, leaves the rocket node in
            // whatever state it already has; the same holds for blue and white below.
            switch (red)
            {
                case FeatureType.Enable:
                    _redRocketNode.StateMachine.SwitchToState("little_red");
                    break;
                case FeatureType.EnableBig:
                    _redRocketNode.StateMachine.SwitchToState("big_red");
                    break;
            }

            switch (blue)
            {
                case FeatureType.Enable:
                    _blueRocketNode.StateMachine.SwitchToState("little_blue");
                    break;
                case FeatureType.EnableBig:
                    _blueRocketNode.StateMachine.SwitchToState("big_blue");
                    break;
            }

            switch (white)
            {
                case FeatureType.Enable:
                    _whiteRocketNode.StateMachine.SwitchToState("little_white");
                    break;
                case FeatureType.EnableBig:
                    _whiteRocketNode.StateMachine.SwitchToState("big_white");
                    break;
            }

            return new EmptyIntervalAction();
        }

        /// <summary>
        /// Like SwitchToRespin, this only acts in the "freeRespin" group; otherwise an empty action
        /// is returned.
        /// </summary>
        public AbstractAction FireRockets()
        {
            var response = _gameStateMachine.CurrentResponse;
            if (response.FreeSpinsInfo?.CurrentFreeSpinsGroup?.Name != "freeRespin") return new EmptyIntervalAction();

            var group = Game170ResponseHelper.GetFeatureActiveGroup(response);

            var red = Game170ResponseHelper.GetRedRocketFeatureType(group);
            var blue = Game170ResponseHelper.GetBlueRocketFeatureType(group);
            var white = Game170ResponseHelper.GetWhiteRocketFeatureType(group);

            // The red rocket type selects the area layout that the white and blue aiming math
            // depends on: Enable gives Area6x5, EnableBig gives Area6x10, and anything else keeps
            // Regular3x5.
            var areaState = Game170RespinUiState.Regular3x5;
            switch (red)
            {
                case FeatureType.Disable:
                    break;
                case FeatureType.Enable:
                    areaState = Game170RespinUiState.Area6x5;
                    break;
                case FeatureType.EnableBig:
                    areaState = Game170RespinUiState.Area6x10;
                    break;
            }

            var commands = new List<AbstractAction>();

            // Added white first and then blue to a SequenceAction, so blue flights start only
            // after every white flight and its sound have finished.
            if (white != FeatureType.Disable) commands.Add(CreateWhiteFlyAnim(white, areaState));
            if (blue != FeatureType.Disable) commands.Add(CreateBlueFlyAnim(blue, areaState));

            if (commands.Count == 0) return new EmptyIntervalAction();

            return new SequenceAction(commands);
        }

        /// <summary>
        /// Tokens are collected in red, white, blue order. With all three enabled the result is
        /// "1_2_3" instead of the joined "0_1_2", so that case needs its own panel state name.
        /// </summary>
        private string GetPanelState(FeatureType red, FeatureType blue, FeatureType white)
        {
            var list = new List<string>(3);
            if (red != FeatureType.Disable) list.Add("0");
            if (white != FeatureType.Disable) list.Add("1");
            if (blue != FeatureType.Disable) list.Add("2");

            if (list.Count == 3) return "1_2_3";

            return string.Join("_", list);
        }

        /// <summary>
        /// Each "Perk2" special symbol group gets its own blue rocket. Flights run in parallel, but
        /// each starts 100 units after the previous one, so the third group (index 2) waits 200.
        /// </summary>
        private AbstractAction CreateBlueFlyAnim(FeatureType featureType, Game170RespinUiState areaState)
        {
            var featureGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(x => x.Type == "Perk2").ToList();
            if (featureGroups.Count == 0) return new EmptyIntervalAction();

            var actions = new List<AbstractAction>();
            for (int i = 0; i < featureGroups.Count; i++)
            {
                var perkGroup = featureGroups[i];
                var delayBefore = i * 100;
                actions.Add(BlueRocketFlyAnim(featureType, perkGroup, areaState, delayBefore));
            }

            return new ParallelAction(actions);
        }

        /// <summary>
        /// The rocket shows its launch state, jumps to a holder picked from the first target
        /// position, flies in a straight line to the centre of all target icons, plays a firework
        /// while values change, then cleans up.
        /// </summary>
        private AbstractAction BlueRocketFlyAnim(FeatureType featureType, SpecialSymbolGroup perkGroup, Game170RespinUiState areaState, int delayBefore)
        {
            // Only the first position of the group decides which holder the rocket launches from.
            var targetPos = perkGroup.Positions[0].GetValueOrDefault();

            var blueHolderId = GetBlueHolderId(areaState, targetPos);

            // Both positions are relative to the root node, which is where the flying node is
            // attached.
            var startAnimFlyPos = GetDestinationMovingScenePosition(_blueRocketNode.FindById("blue_holder_start"));
            var startHolderPos = GetDestinationMovingScenePosition(_blueRocketNode.FindById($"blue_holder_end_{blueHolderId}"));

            var sizeState = featureType == FeatureType.Enable ? "little" : "big";
            var animState = $"{sizeState}_blue_fly_{blueHolderId}";

            // The destination is the average of the target icon centres. For example, icons whose
            // centres are at (100, 50) and (300, 50) give an end point of (200, 50).
            var endPos = new Vector2D();
            var centerNodeIcon = _gameNode.FindById("icon_holder_0_0");
            // Half the size of a reference icon holder gives the offset from an icon's position to
            // its centre; it is multiplied by the "scaleNode" scale so it matches scaled icons.
            var centerPos = new Vector2D(centerNodeIcon.BoundingRect.Width * 0.5f, centerNodeIcon.BoundingRect.Height * 0.5f);
            var iconScale = _iconsNode.Parent.TransformModel.Scale;
            centerPos *= _rootNode.FindById("scaleNode").TransformModel.Scale;
            for (int i = 0; i < perkGroup.Positions.Count; i++)
            {
                endPos += GetIconPosition(perkGroup.Positions[i].GetValueOrDefault()) + centerPos;
            }

            endPos.X = endPos.X / perkGroup.Positions.Count;
            endPos.Y = endPos.Y / perkGroup.Positions.Count;

            // A fresh node is loaded and initialized for every flight, but it is only added to the
            // scene when the sequence reaches startAnimFlyIc.
            var blueFlyNode = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_contentManager, "respin_rocket_2.scene");
            blueFlyNode.Initialize();

            var rocket = blueFlyNode.FindById("blue");

            var startAnimFlyIc = new FuncIntervalAction(() =>
            {
                _rootNode.AddChild(blueFlyNode);
                blueFlyNode.TransformModel.Position = startAnimFlyPos;

                blueFlyNode.StateMachine.SwitchToState("anim");
                rocket.StateMachine.SwitchToState(animState);
            });

            // Durations are read from the states' enter actions when the action is built, not when
            // it runs.
            var animDuration = GetStateDuration(rocket, animState);
            var moveDuration = GetStateDuration(blueFlyNode, "anim2");
            var fireworkDuration = GetStateDuration(blueFlyNode, "firework");

            var anim2Ic = new FuncIntervalAction(() =>
            {
                // The node is turned to point from its holder toward the destination before the
                // move starts; the firework step sets the angle back to 0.
                blueFlyNode.TransformModel.Angle = Game170MathHelper.LookAtAngle(startHolderPos, endPos, _footerNode.TransformModel.WorldPosition, endPos);
                blueFlyNode.TransformModel.Position = startHolderPos;

                blueFlyNode.StateMachine.SwitchToState("anim2");
                switch (featureType)
                {
                    case FeatureType.Enable:
                        rocket.StateMachine.SwitchToState("little_blue");
                        break;
                    case FeatureType.EnableBig:
                        rocket.StateMachine.SwitchToState("big_blue");
                        break;
                }
            });

            // Moves the node linearly from the holder to the destination over the length of the
            // "anim2" state.
            var moveAnimation = new InterpolateIntervalAction<Vector2D>()
            {
                Duration = moveDuration,
                StartValue = startHolderPos,
                EndValue = endPos,
                InterpolateFunction = Vector2D.LinearInterpolation
            };

            moveAnimation.ValueChange += movePos =>
            {
                blueFlyNode.TransformModel.Position = movePos;
            };

            // Firework, value changes and a wait of fireworkDuration run in parallel, so this step
            // lasts at least as long as the firework and longer if the value changes take more
            // time.
            var changeValueAnim = new ParallelAction(new[]
            {
                new FuncIntervalAction(() =>
                {
                    blueFlyNode.StateMachine.SwitchToState("firework");
                    blueFlyNode.TransformModel.Angle = 0;
                }),
                BlueChangeValueAction(perkGroup),
                new EmptyIntervalAction(fireworkDuration),
            });

            // The state machine is restarted and the node removed and disposed, so each flight's
            // node is used once only.
            var finalizeAnimIc = new FuncIntervalAction(() =>
            {
                blueFlyNode.StateMachine.Restart();
                blueFlyNode.TransformModel.Position = endPos;

                _rootNode.RemoveChild(blueFlyNode);
                blueFlyNode.Dispose();
            });

            return new SequenceAction(new AbstractAction[]
            {
                new EmptyIntervalAction(delayBefore),
                startAnimFlyIc,
                new EmptyIntervalAction(animDuration),
                anim2Ic,
                moveAnimation,
                changeValueAnim,
                finalizeAnimIc
            });
        }

        /// <summary>
        /// Slot positions are indexed row by row, so the reel is position modulo ReelCount and the
        /// row is position divided by it. With a reel count of 10, position 37 is reel 7, row 3; in
        /// Area6x10 that gives holder 2 because reel 7 &gt; 4 and row 3 &gt;= 3.
        /// </summary>
        private int GetBlueHolderId(Game170RespinUiState areaState, int targetPos)
        {
            var targetReelId = (int) (targetPos % _reelsEngine.ReelConfig.ReelCount);
            var targetReelPos = (int) (targetPos / _reelsEngine.ReelConfig.ReelCount);

            switch (areaState)
            {
                // In the regular layout only the reel matters: reels after 2 use holder 0, the
                // rest use holder 1.
                case Game170RespinUiState.Regular3x5: return (targetReelId > 2) ? 0 : 1;
                case Game170RespinUiState.Area6x5:
                    if (targetReelPos >= 3)
                    {
                        return (targetReelId > 2) ? 2 : 4;
                    }

                    return (targetReelId > 2) ? 3 : 5;
                case Game170RespinUiState.Area6x10:
                    if (targetReelPos >= 3)
                    {
                        // The wider area moves the reel split from 2 to 4; the row split stays at
                        // 3.
                        return (targetReelId > 4) ? 2 : 4;
                    }

                    return (targetReelId > 4) ? 3 : 5;
            }

            // An area state that matches no case falls back to holder 0.
            return 0;
        }

        /// <summary>
        /// Each "Perk1" group gets its own white rocket, staggered by 100 per index. The sound is
        /// switched to play before the parallel flights and to stop after the last one ends.
        /// </summary>
        private AbstractAction CreateWhiteFlyAnim(FeatureType featureType, Game170RespinUiState areaState)
        {
            var featureGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(x => x.Type == "Perk1").ToList();
            if (featureGroups.Count == 0) return new EmptyIntervalAction();

            var actions = new List<AbstractAction>();
            for (int i = 0; i < featureGroups.Count; i++)
            {
                var perkGroup = featureGroups[i];
                var delayBefore = i * 100;
                actions.Add(WhiteFlyAnim(featureType, perkGroup, areaState, delayBefore));
            }

            var finishAction = new SequenceAction(new AbstractAction[]
            {
                new FuncIntervalAction(() => _whiteRocketSoundNode?.StateMachine.SwitchToState("play")),
                new ParallelAction(actions),
                new FuncIntervalAction(() => _whiteRocketSoundNode?.StateMachine.SwitchToState("stop")),
            });

            return finishAction;
        }

        /// <summary>
        /// The white rocket flies through start, middle and end phases on its launch node, while
        /// its target node is set to a state picked from where the group was before.
        /// </summary>
        private AbstractAction WhiteFlyAnim(FeatureType featureType, SpecialSymbolGroup perkGroup, Game170RespinUiState areaState, int delayBefore)
        {
            var whiteFlyNode = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_contentManager, "respin_rocket_1.scene");
            whiteFlyNode.Initialize();

            var startPos = GetDestinationMovingScenePosition(_whiteRocketNode);

            // The target state index comes from the group's first previous position, shifted by 6
            // in the regular layout and by 1 more for a big rocket. For example, previous position
            // 2 with Regular3x5 and EnableBig gives "target_9".
            var targetPos = perkGroup.PreviousPositions[0].GetValueOrDefault();
            if (areaState == Game170RespinUiState.Regular3x5) targetPos = targetPos + 6;
            if (featureType == FeatureType.EnableBig) targetPos = targetPos + 1;

            var sizeState = featureType == FeatureType.Enable ? "little" : "big";

            var launchNode = whiteFlyNode.FindById("launch_rocket_1");
            var targetNode = whiteFlyNode.FindById("target_rocket_1");

            var startState = $"{sizeState}_white_fly_start";
            var middleState = $"{sizeState}_white_fly_middle";
            var endState = $"{sizeState}_white_fly_end";

            var targetState = $"target_{targetPos}";

            var startDuration = GetStateDuration(launchNode, startState);
            var middleDuration = GetStateDuration(launchNode, middleState);
            var endDuration = GetStateDuration(launchNode, endState);

            var startAction = new FuncIntervalAction(() =>
            {
                _rootNode.AddChild(whiteFlyNode);
                whiteFlyNode.TransformModel.Position = startPos;

                launchNode.StateMachine.SwitchToState(startState);
                targetNode.StateMachine.SwitchToState(targetState);
            });

            // The value changes take the place of the middle phase; their timing is spread across
            // middleDuration by reel.
            var changeValueAction = WhiteChangeValueAction(perkGroup, middleDuration, areaState);

            var finishAction = new FuncIntervalAction(() =>
            {
                whiteFlyNode.StateMachine.Restart();

                _rootNode.RemoveChild(whiteFlyNode);
                whiteFlyNode.Dispose();
            });

            // There is no explicit wait for middleDuration: the middle phase lasts as long as
            // changeValueAction, that is its longest reel delay plus one icon rotation.
            return new SequenceAction(new AbstractAction[]
            {
                new EmptyIntervalAction(delayBefore),
                startAction,
                new EmptyIntervalAction(startDuration),
                changeValueAction,
                new EmptyIntervalAction(endDuration),
                finishAction
            });
        }

        /// <summary>
        /// Each position is paired with the win at the same index in PositionsWin, so that list
        /// needs at least as many entries as Positions. All icons change at once.
        /// </summary>
        private AbstractAction BlueChangeValueAction(SpecialSymbolGroup perkGroup)
        {
            var charges = perkGroup.Positions.Count;

            var commands = new List<AbstractAction>();
            for (int i = 0; i < charges; i++)
            {
                var pos = perkGroup.Positions[i].GetValueOrDefault();
                var addCoins = perkGroup.PositionsWin[i];

                commands.Add(ChangeIconValueAction(pos, addCoins.GetValueOrDefault()));
            }

            if (commands.Count > 0) return new ParallelAction(commands);
            return new EmptyIntervalAction();
        }

        /// <summary>
        /// Icons change in reel order so the updates follow the rocket sweeping across the reels
        /// during the middle phase.
        /// </summary>
        private AbstractAction WhiteChangeValueAction(SpecialSymbolGroup perkGroup, int middleDuration, Game170RespinUiState areaState)
        {
            var charges = perkGroup.Positions.Count;

            var commands = new List<AbstractAction>();

            // The regular layout spreads the middle phase over half the reels. With a reel count
            // of 10 and middleDuration 1000, that gives 5 reels of 200 each; the 6x5 area uses 10
            // reels of 100 each.
            var reelCount = areaState == Game170RespinUiState.Regular3x5 ? _reelsEngine.ReelConfig.ReelCount / 2 : _reelsEngine.ReelConfig.ReelCount;
            var reelDuration = (int)(middleDuration / reelCount);

            // Only Area6x5 adds a fixed offset of a quarter of the full sweep. In the example
            // above that is 100 * 0.25 * 10 = 250.
            var offset = (int)((areaState == Game170RespinUiState.Area6x5) ? reelDuration * 0.25f * _reelsEngine.ReelConfig.ReelCount : 0);

            for (int i = 0; i < charges; i++)
            {
                var pos = perkGroup.Positions[i].GetValueOrDefault();
                var addCoins = perkGroup.PositionsWin[i];

                // The reel index is shifted down by one, so reel 0 gives a negative delay, which
                // is clamped to 0 below. In the regular example, position 13 is reel 3, giving 2 *
                // 200 = 400.
                var reelId = (int) (pos % _reelsEngine.ReelConfig.ReelCount) - 1;
                var animStartDelay = reelId * reelDuration + offset;
                if (animStartDelay < 0) animStartDelay = 0;

                var action = new SequenceAction(new[]
                {
                    new EmptyIntervalAction(animStartDelay),
                    ChangeIconValueAction(pos, addCoins.GetValueOrDefault())
                });

                commands.Add(action);
            }

            if (commands.Count > 0) return new ParallelAction(commands);
            return new EmptyIntervalAction();
        }

        /// <summary>
        /// Amounts below 1 do nothing. Otherwise the icon rotates, and halfway through the rotation
        /// its shown value is replaced by the raised one.
        /// </summary>
        private AbstractAction ChangeIconValueAction(int pos, double addCoins)
        {
            if (addCoins < 1) return new EmptyIntervalAction();

            // The icon's scene node is reached through the "IconNode" component of the first
            // entity at that slot position.
            var booster = _reelsEngine.EntityEngine.GetComponentIndex("IconNode");
            var nodeEntity = _reelsEngine.IconAnimationHelper.GetEntities(pos).FirstOrDefault();
            var node = nodeEntity.Get<Node>(booster);

            var originalDesc = Game170ResponseHelper.BuildIconDescription(_gameStateMachine.CurrentResponse, pos, true);
            var startChange = new FuncIntervalAction(() => node.StateMachine.SwitchToState("rotation"));
            var endGame = new FuncIntervalAction(() => node.StateMachine.SwitchToState("default"));

            var rotationDuration = GetStateDuration(node, "rotation");
            // Integer halving. The second wait uses the remainder, so an odd duration such as 501
            // splits into 250 and 251 and the total stays exact.
            var showValueDelay = rotationDuration / 2;

            // A coin icon adds to its current value, for example 5 plus 3 gives 8. Because
            // NumberValue is nullable, a null value stays null. Any other icon takes the last
            // prize win plus the amount when the prize has more than one win, for example wins 2
            // and 4 plus 3 give 7; otherwise it takes the amount alone.
            double? newValue = originalDesc.NumberValue + addCoins;
            if (originalDesc.State != "coins")
            {
                var prizeDescription = Game170ResponseHelper.GetPrizeDescription(_gameStateMachine.CurrentResponse, pos);
                if (prizeDescription.PositionsWin?.Count > 1)
                {
                    newValue = prizeDescription.PositionsWin.Last() + addCoins;
                }
                else
                {
                    newValue = addCoins;
                }
            }

            var updatedDesc = new MultiSceneIconValueDescription(originalDesc.ValueTextNodeId, newValue, originalDesc.PositionOnReels, originalDesc.State);

            var updateIcon = new FuncIntervalAction(() => Game170IconValueUpdater.ForceUpdateIcon(_reelsEngine.EntityEngine, nodeEntity, updatedDesc));

            // The new value is attached to the entity as soon as the action is built, before the
            // animation runs. The visible text changes only when updateIcon runs.
            nodeEntity.AddComponent("IconValue", updatedDesc);
            return new SequenceAction(new AbstractAction[]
            {
                startChange,
                new EmptyIntervalAction(showValueDelay),
                updateIcon,
                new EmptyIntervalAction(rotationDuration - showValueDelay),
                endGame,
            });
        }

        /// <summary>
        /// World parameters of both nodes are recalculated first so the difference uses current
        /// transforms. The result is relative to the root node and suits nodes added as children of
        /// the root.
        /// </summary>
        private Vector2D GetDestinationMovingScenePosition(Node destinationHolder)
        {
            destinationHolder.TransformModel.CalculateWorldParams(destinationHolder.Parent.TransformModel);
            _rootNode.TransformModel.CalculateWorldParams(_rootNode.Parent.TransformModel);

            return destinationHolder.TransformModel.WorldPosition - _rootNode.TransformModel.WorldPosition;
        }

        /// <summary>
        /// Splits the slot index into reel and row the same way as GetBlueHolderId. With a reel
        /// count of 5, slot 7 maps to "icon_holder_2_1". The result is a world position, not
        /// root-relative.
        /// </summary>
        private Vector2D GetIconPosition(int slotPosition)
        {
            var reelId = (int) (slotPosition % _reelsEngine.ReelConfig.ReelCount);
            var reelPos = (int) (slotPosition / _reelsEngine.ReelConfig.ReelCount);

            var iconHolder = _gameNode.FindById($"icon_holder_{reelId}_{reelPos}");

            return iconHolder.TransformModel.WorldPosition;
        }

        /// <summary>
        /// A state whose enter action is not an interval action counts as 0 duration.
        /// </summary>
        private int GetStateDuration(Node node, string sate)
        {
            return (node.StateMachine.FindStateById(sate).EnterAction as AbstractIntervalAction)?.Duration ?? 0;
        }
    }
}
