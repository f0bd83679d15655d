/*
 * Drives the three rocket progress panels on the toolbar (red, white and blue, eight slots each)
 * after regular spins. The constructor seeds one counter per colour from the current response's
 * feature progress group and paints the panels. SpinStop compares each colour's new group position
 * with its counter and the matching symbols on screen. It builds icon and flying-rocket animations
 * and records the panel slots that must launch in _preparedRockets. FirePreparedRockets is meant
 * to run after that action: it turns the recorded slots into launch animations and empties the
 * list. The counters and the prepared list are the state shared across these calls.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game170.Api;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Scene;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game170.Toolbar
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    internal class Game170RegularSpinRocketFeature
    {
        /// <summary>
        /// These symbol ids are matched both against the response's ViewReels and against each icon
        /// entity's DrawableIndex component. They also choose the holder node and the rocket scene
        /// used for the flight.
        /// </summary>
        private const int RED_ROCKET_PROGRESS_SYMBOL_ID = 17;
        private const int WHITE_ROCKET_PROGRESS_SYMBOL_ID = 18;
        private const int BLUE_ROCKET_PROGRESS_SYMBOL_ID = 19;

        /// <summary>
        /// Panel sub-indices go into the panel node ids "rocket_{panel}_{slot}".
        /// IncreaseRed/White/Blue read group positions 0, 1 and 2 respectively, which line up with
        /// these values.
        /// </summary>
        private readonly int _redRocketSubIndex = 0;
        private readonly int _whiteRocketSubIndex = 1;
        private readonly int _blueRocketSubIndex = 2;

        /// <summary>
        /// Filled by IncreaseRocket while SpinStop builds its action, and drained by
        /// FirePreparedRockets. Calling SpinStop twice without firing keeps the entries from both
        /// calls.
        /// </summary>
        private readonly List<Game170PreparedRocketInfo> _preparedRockets = new List<Game170PreparedRocketInfo>();

        private readonly ExtendedGameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly ReelsEngine _reelsEngine;
        private readonly ISlotContentManagerProvider _slotContentManagerProvider;
        private readonly IHierarchicContentManager _contentManager;
        private readonly Node _footerNode;
        private readonly Node _rootNode;
        private readonly Node _toolbarNode;

        /// <summary>
        /// The last known progress position per colour. A value n means panel slots 0..n-1 are
        /// painted hidden. IncreaseRocket replaces it with the group position it processed.
        /// </summary>
        private int _redRocketsCount;
        private int _whiteRocketsCount;
        private int _blueRocketsCount;

        private readonly Node _redHolderNode;
        private readonly Node _whiteHolderNode;
        private readonly Node _blueHolderNode;
        private readonly Node _rocketSoundNode;

        /// <summary>
        /// ResetProgress runs at the end and reads _gameStateMachine without a null check. The
        /// state machine obtained with "as" must therefore be an ExtendedGameStateMachine with a
        /// current response by then.
        /// </summary>
        public Game170RegularSpinRocketFeature(ServiceContainer container, IHierarchicContentManager contentManager)
        {
            _contentManager = contentManager;

            _gameStateMachine =
                container.GetService<IGameStateMachineProvider>().GameStateMachine as
                    ExtendedGameStateMachine<ISpinResponse>;

            _reelsEngine =
                container.GetService<ISlotGameEngineProvider>().GameEngine as ReelsEngine;

            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();

            Node gameScene = container.GetService<reelengine.pcl.ISlotGame>().GameNode;

            _toolbarNode = gameScene.FindById("panel_stm");
            _redHolderNode = gameScene.FindById("red_holder_fs");
            _whiteHolderNode = gameScene.FindById("white_holder_fs");
            _blueHolderNode = gameScene.FindById("blue_holder_fs");
            _rocketSoundNode = gameScene.FindById("fs_start_rocket");

            // The resources provider must be a SolrivexGameResourcesProvider, or dereferencing the
            // "as" result for Footer fails.
            _footerNode = (container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider).Footer;
            // This is the same GameNode that gameScene refers to. It serves as the coordinate
            // space and as the parent for flying rocket scenes.
            _rootNode = container.GetService<reelengine.pcl.ISlotGame>().GameNode;

            SpecialSymbolGroup featureGroup = 
                Game170ResponseHelper.GetFeatureProgressGroup(_gameStateMachine?.CurrentResponse);

            _redRocketsCount = Game170ResponseHelper.GetRedRocketCount(featureGroup);
            _whiteRocketsCount = Game170ResponseHelper.GetWhiteRocketCount(featureGroup);
            _blueRocketsCount = Game170ResponseHelper.GetBlueRocketCount(featureGroup);

            ResetProgress();
        }

        /// <summary>
        /// Repaints all three panels from the stored counters. When the current response reports an
        /// error, nothing is touched. Example: with a count of 3, slots 0-2 become Hidden and slots
        /// 3-7 Default.
        /// </summary>
        public void ResetProgress()
        {
            if (_gameStateMachine.CurrentResponse.ErrorLevel != ErrorLevel.None)
            {
                return;
            }

            // Eight slots per panel, the same size that IncreaseRocket wraps around with "% 8" and
            // "+= 8".
            for (int i = 0; i < 8; i++)
            {
                Game170RocketState state = i + 1 > _redRocketsCount ? Game170RocketState.Default : Game170RocketState.Hidden;
                SetRocketOnPanel(_redRocketSubIndex, i, state);

                state = i + 1 > _whiteRocketsCount ? Game170RocketState.Default : Game170RocketState.Hidden;
                SetRocketOnPanel(_whiteRocketSubIndex, i, state);

                state = i + 1 > _blueRocketsCount ? Game170RocketState.Default : Game170RocketState.Hidden;
                SetRocketOnPanel(_blueRocketSubIndex, i, state);
            }
        }

        /// <summary>
        /// Returns a zero-length action when there is no feature group. Red, white and blue are
        /// processed in that order into one list that runs in parallel, wrapped between starting
        /// and stopping the rocket sound. Besides building actions, the IncreaseX calls immediately
        /// repaint the panels and update the counters and _preparedRockets. Those changes happen
        /// now, not when the returned action runs.
        /// </summary>
        public AbstractAction SpinStop()
        {
            SpecialSymbolGroup featureGroup = Game170ResponseHelper.GetFeatureProgressGroup(_gameStateMachine?.CurrentResponse);

            if (featureGroup == null)
            {
                return new EmptyIntervalAction(0);
            }

            List<AbstractAction> actions = new List<AbstractAction>();

            IncreaseRedRocket(actions, featureGroup);
            IncreaseWhiteRocket(actions, featureGroup);
            IncreaseBlueRocket(actions, featureGroup);

            // Nothing to animate: every colour kept its position and had no matching symbol on
            // screen. The sound is therefore not triggered.
            if (actions.Count == 0)
            {
                return new EmptyIntervalAction(0);
            }

            SequenceAction sequenceAction = new SequenceAction(
                new FuncIntervalAction(() => ForceSoundOn(), true),
                new ParallelAction(actions),
                new FuncIntervalAction(() => ForceSoundOff(), true)
            );

            return sequenceAction;
        }

        /// <summary>
        /// Each prepared entry becomes either a launch animation (Launch) or a plain repaint to the
        /// default state (any other state). IncreaseRocket only records Launch entries.
        /// </summary>
        public AbstractAction FirePreparedRockets()
        {
            if (_preparedRockets.Count == 0)
            {
                return new EmptyIntervalAction(0);
            }

            List<AbstractAction> actions = new List<AbstractAction>();

            foreach (Game170PreparedRocketInfo _preparedRocket in _preparedRockets)
            {
                switch (_preparedRocket.NewState)
                {
                    case Game170RocketState.Default:
                    default:
                    {
                        FuncIntervalAction stateAction = new FuncIntervalAction(() =>
                            SetRocketOnPanel(
                                _preparedRocket.Panel,
                                _preparedRocket.Rocket,
                                Game170RocketState.Default), true);

                        actions.Add(stateAction);
                        break;
                    }

                    case Game170RocketState.Launch:
                    {
                        AbstractAction flyAction = CreateFlyAnim(
                            _preparedRocket.Panel, 
                            _preparedRocket.Rocket);

                        actions.Add(flyAction);
                        break;
                    }
                }
            }

            // The list is cleared before the returned actions run. The lambdas already hold the
            // individual entries, so they still work, and a second call returns an empty action.
            _preparedRockets.Clear();
            return new ParallelAction(actions);
        }

        private void IncreaseRedRocket(List<AbstractAction> actions, SpecialSymbolGroup group)
        {
            _redRocketsCount = IncreaseRocket(
                actions, 
                group, 
                0, 
                _redRocketSubIndex, 
                _redRocketsCount, 
                RED_ROCKET_PROGRESS_SYMBOL_ID);
        }

        private void IncreaseWhiteRocket(List<AbstractAction> actions, SpecialSymbolGroup group)
        {
            _whiteRocketsCount = IncreaseRocket(
                actions,
                group,
                1,
                _whiteRocketSubIndex,
                _whiteRocketsCount,
                WHITE_ROCKET_PROGRESS_SYMBOL_ID);
        }

        private void IncreaseBlueRocket(List<AbstractAction> actions, SpecialSymbolGroup group)
        {
            _blueRocketsCount = IncreaseRocket(
                actions,
                group,
                2,
                _blueRocketSubIndex,
                _blueRocketsCount,
                BLUE_ROCKET_PROGRESS_SYMBOL_ID);
        }

        /// <summary>
        /// Returns the new progress for one colour. Example: with oldProgress 6, group position 1
        /// and 3 matching symbols on screen, toAdd is 1-6 = -5, wrapped to 3. The panel is
        /// repainted with slots 0-5 hidden. Loop indices 6, 7 and 8 map to slots 6, 7 and 0, each
        /// gets a flight animation and a Launch entry, and 1 is returned. Symbols beyond toAdd only
        /// get the icon "prepare" animation. A changed position with no symbols on screen just
        /// repaints the panel and returns the new position.
        /// </summary>
        private int IncreaseRocket(
            List<AbstractAction> actions,
            SpecialSymbolGroup group,
            int indexInGroup,
            int panelSubId,
            int oldProgress,
            int symbolId)
        {
            // A null group position counts as 0.
            int positionInGroup = group.Positions[indexInGroup].GetValueOrDefault();
            // Counts every occurrence of the colour's symbol id across all visible reels.
            int symbolsOnScreen = _gameStateMachine.CurrentResponse.ViewReels.Sum(
                reel => reel.Count(symbol => symbol == symbolId));

            // No change and nothing on screen means no repaint and no actions.
            if (positionInGroup == oldProgress 
                && symbolsOnScreen == 0)
            {
                return oldProgress;
            }

            int toAdd = positionInGroup - oldProgress;

            // Progress wraps around the eight slots, so a smaller new position means the panel
            // passed slot 7.
            if (toAdd < 0)
            {
                toAdd += 8;
            }

            // Repaints the panel to the old progress synchronously. Slots filled by this spin are
            // hidden later, when their launch animation ends.
            for (int i = 0; i < 8; i++)
            {
                Game170RocketState state = i + 1 > oldProgress ? Game170RocketState.Default : Game170RocketState.Hidden;
                SetRocketOnPanel(panelSubId, i, state);
            }

            // i can go past 7 when progress wraps; rocketIndex folds it back into 0-7.
            for (int i = oldProgress; i < oldProgress + symbolsOnScreen; i++)
            {
                int rocketIndex = i % 8;

                // Once toAdd is used up, or was 0 because the position did not change, extra
                // symbols only play the icon prepare animation and reserve no slot.
                if (toAdd <= 0)
                {
                    AbstractAction iconPrepareAction = GetIconPrepareAnimAction(symbolId);
                    actions.Add(iconPrepareAction);
                    continue;
                }

                AbstractAction iconAnimAction = GetIconAnimAction(symbolId, panelSubId, rocketIndex);
                actions.Add(iconAnimAction);

                Game170PreparedRocketInfo info = new Game170PreparedRocketInfo
                {
                    Rocket = rocketIndex, 
                    Panel = panelSubId
                };
                
                toAdd--;
                info.NewState = Game170RocketState.Launch;
                _preparedRockets.Add(info);
            }

            return positionInGroup;
        }

        /// <summary>
        /// Searches only reel indices below ReelCount/2 and line indices below LineCount/2, using
        /// integer division. For example, 5 reels gives indices 0-1. Every entity there that has
        /// both a DrawableIndex and an IconNode and shows iconId gets its own sequence. The
        /// parallel result is as long as the longest prepare animation.
        /// </summary>
        private AbstractAction GetIconPrepareAnimAction(int iconId)
        {
            Pulse.Entities.Index drawableIndex = _reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex");
            Pulse.Entities.Index iconIndex = _reelsEngine.EntityEngine.GetComponentIndex("IconNode");

            List<AbstractAction> actions = new List<AbstractAction>();

            for (int i = 0; i < _reelsEngine.ReelConfig.ReelCount / 2; i++)
            {
                for (int j = 0; j < _reelsEngine.ReelConfig.LineCount / 2; j++)
                {
                    int position = _reelsEngine.IconAnimationHelper.GetPosition(i, j);

                    List<Pulse.Entities.Entity> entitiesInPosition =
                        _reelsEngine.IconAnimationHelper.GetEntitiesByFinalPosition(position);

                    foreach (Pulse.Entities.Entity entity in entitiesInPosition)
                    {
                        if (!entity.HasComponent<int>(drawableIndex) || 
                            !entity.HasComponent<Node>(iconIndex))
                        {
                            continue;
                        }

                        int entityIconId = entity.Get<int>(drawableIndex);

                        if (entityIconId != iconId)
                        {
                            continue;
                        }

                        List<AbstractAction> animActions = new List<AbstractAction>();

                        Node icon = entity.Get<Node>(iconIndex);
                        const string state = "prepare";

                        // The wait equals the duration of the "prepare" state's enter action when
                        // that action is an interval action, and 0 otherwise. The sequence
                        // therefore lasts as long as the animation it starts.
                        int duration = (icon.StateMachine.FindStateById(state).EnterAction as AbstractIntervalAction)?.Duration ?? 0;

                        animActions.Add(new FuncIntervalAction(() => icon.StateMachine.SwitchToState(state), true));
                        animActions.Add(new EmptyIntervalAction(duration));

                        actions.Add(new SequenceAction(animActions));
                    }
                }
            }

            if (actions.Count == 0)
            {
                return new EmptyIntervalAction(0);
            }

            return new ParallelAction(actions);
        }

        /// <summary>
        /// For each matching icon in the same reduced grid as GetIconPrepareAnimAction, the
        /// sequence runs in this order. First it plays the icon's own launch state and waits for
        /// it. Then it spawns a rocket scene at the colour's holder and moves it to the target
        /// panel slot over the scene's "anim" duration. It resets the rocket's angle, waits for the
        /// "firework" duration, and removes the scene.
        /// </summary>
        private AbstractAction GetIconAnimAction(int iconId, int panelSubIndex, int rockets)
        {
            Pulse.Entities.Index drawableIndex = _reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex");
            Pulse.Entities.Index iconIndex = _reelsEngine.EntityEngine.GetComponentIndex("IconNode");

            List<AbstractAction> actions = new List<AbstractAction>();

            for (int i = 0; i < _reelsEngine.ReelConfig.ReelCount / 2; i++)
            {
                for (int j = 0; j < _reelsEngine.ReelConfig.LineCount / 2; j++)
                {
                    int position = _reelsEngine.IconAnimationHelper.GetPosition(i, j);

                    List<Pulse.Entities.Entity> entitiesInPosition =
                        _reelsEngine.IconAnimationHelper.GetEntitiesByFinalPosition(position);

                    foreach (Pulse.Entities.Entity entity in entitiesInPosition)
                    {
                        if (!entity.HasComponent<int>(drawableIndex) ||
                            !entity.HasComponent<Node>(iconIndex))
                        {
                            continue;
                        }

                        int entityIconId = entity.Get<int>(drawableIndex);

                        if (entityIconId != iconId)
                        {
                            continue;
                        }

                        List<AbstractAction> animActions = new List<AbstractAction>();

                        Node icon = entity.Get<Node>(iconIndex);
                        Node rocketNode = icon.FindById("rocket_stm");

                        // The launch animation is picked per line index j, so states
                        // "rocket_launch_0", "rocket_launch_1" and so on must exist on the icon's
                        // "rocket_stm" node.
                        string rocketState = "rocket_launch_" + j;

                        int duration =
                            (rocketNode.StateMachine.FindStateById(rocketState).EnterAction as AbstractIntervalAction)
                            ?.Duration ?? 0;

                        animActions.Add(new FuncIntervalAction(() => rocketNode.StateMachine.SwitchToState(rocketState),
                            true));

                        animActions.Add(new EmptyIntervalAction(duration));

                        Node rocketNodeOnPanel = GetRocketNodeOnPanel(panelSubIndex, rockets);

                        // Ids other than the three rocket symbols fall back to the red holder and
                        // red rocket scene.
                        Node holderNode = _redHolderNode;
                        string rocketIndex = "0";

                        switch (iconId)
                        {
                            case RED_ROCKET_PROGRESS_SYMBOL_ID:
                            {
                                holderNode = _redHolderNode;
                                rocketIndex = "0";
                                break;
                            }

                            case WHITE_ROCKET_PROGRESS_SYMBOL_ID:
                            {
                                holderNode = _whiteHolderNode;
                                rocketIndex = "1";
                                break;
                            }

                            case BLUE_ROCKET_PROGRESS_SYMBOL_ID:
                            {
                                holderNode = _blueHolderNode;
                                rocketIndex = "2";
                                break;
                            }
                        }

                        // Both points are expressed relative to _rootNode, the node the flying
                        // rocket is added to, so its Position values land in the right place.
                        Vector2D startHolderPos = Game170MathHelper.GetDestinationMovingScenePosition(holderNode, _rootNode);
                        Vector2D endPos = Game170MathHelper.GetDestinationMovingScenePosition(rocketNodeOnPanel, _rootNode);

                        // The heading is computed once, while the action is built, from the start
                        // and end points and the footer's world position.
                        float angle = Game170MathHelper.LookAtAngle(startHolderPos, endPos,
                            _footerNode.TransformModel.WorldPosition, endPos);

                        // A separate scene, such as "rocket_regular_2.scene" for blue, is loaded
                        // and initialized now for every matching icon. It is added to the scene
                        // graph only when the init action runs.
                        Node rocketFeature = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_contentManager, "rocket_regular_" + rocketIndex + ".scene");
                        rocketFeature.Initialize();

                        // Adding the rocket, starting its "anim" state and switching the icon's
                        // rocket to "rocket_off" happen together, so the rocket appears to leave
                        // the icon.
                        FuncIntervalAction rocketFeatureInitAction = new FuncIntervalAction(() =>
                        {
                            _rootNode.AddChild(rocketFeature);

                            rocketFeature.TransformModel.Position = startHolderPos;
                            rocketFeature.TransformModel.Angle = angle;

                            rocketFeature.StateMachine.SwitchToState("anim");
                            rocketNode.StateMachine.SwitchToState("rocket_off");
                        }, true);

                        // The flight takes exactly as long as the rocket's "anim" enter action, or
                        // zero if that action is not an interval action.
                        int duration2 =
                            (rocketFeature.StateMachine.FindStateById("anim").EnterAction as AbstractIntervalAction)
                            ?.Duration ?? 0;

                        InterpolateIntervalAction<Vector2D> moveInterpolation = new InterpolateIntervalAction<Vector2D>
                        {
                            Duration = duration2,
                            StartValue = startHolderPos,
                            EndValue = endPos,
                            InterpolateFunction = Vector2D.LinearInterpolation
                        };

                        moveInterpolation.ValueChange += movePos =>
                        {
                            rocketFeature.TransformModel.Position = movePos;
                        };

                        // Restarts and removes the rocket, then disposes it. The node cannot be
                        // reused afterwards, which is why every build loads a fresh scene.
                        FuncIntervalAction rocketDisposeAction = new FuncIntervalAction(() =>
                        {
                            rocketFeature.StateMachine.Restart();
                            rocketFeature.TransformModel.Position = endPos;
                            _rootNode.RemoveChild(rocketFeature);
                            rocketFeature.Dispose();
                        }, true);

                        // After landing, the sequence waits this long before disposal, reading the
                        // "firework" state's enter duration. Nothing here switches the rocket into
                        // "firework".
                        int duration3 =
                            (rocketFeature.StateMachine.FindStateById("firework").EnterAction as AbstractIntervalAction)
                            ?.Duration ?? 0;

                        animActions.Add(rocketFeatureInitAction);
                        animActions.Add(moveInterpolation);
                        animActions.Add(new EmptyIntervalAction(0));
                        animActions.Add(new FuncIntervalAction(() => rocketFeature.TransformModel.Angle = 0, true));
                        animActions.Add(new EmptyIntervalAction(duration3));
                        animActions.Add(rocketDisposeAction);

                        actions.Add(new SequenceAction(animActions));
                    }
                }
            }

            if (actions.Count == 0)
            {
                return new EmptyIntervalAction(0);
            }

            return new ParallelAction(actions);
        }

        /// <summary>
        /// Plays the panel slot's "launch" state, waits for its enter-action duration (read now, at
        /// build time), then hides the slot.
        /// </summary>
        private AbstractAction CreateFlyAnim(int panelSubIndex, int rockets)
        {
            FuncIntervalAction launchStateAction = new FuncIntervalAction(() =>
                    SetRocketOnPanel(
                        panelSubIndex,
                        rockets,
                        Game170RocketState.Launch), 
                true);

            Node rocketNodeOnPanel = GetRocketNodeOnPanel(panelSubIndex, rockets);

            int duration = (rocketNodeOnPanel.StateMachine.FindStateById("launch").EnterAction as AbstractIntervalAction)
                ?.Duration ?? 0;

            EmptyIntervalAction animTime = new EmptyIntervalAction(duration);

            FuncIntervalAction hiddenStateAction = new FuncIntervalAction(() =>
                    SetRocketOnPanel(
                        panelSubIndex,
                        rockets,
                        Game170RocketState.Hidden),
                true);

            return new SequenceAction(launchStateAction, animTime, hiddenStateAction);
        }

        /// <summary>
        /// Maps the rocket state enum to the panel node's state ids. Values outside the listed
        /// cases fall back to "default".
        /// </summary>
        private void SetRocketOnPanel(int panelSubIndex, int rockets, Game170RocketState state)
        {
            Node node = GetRocketNodeOnPanel(panelSubIndex, rockets);

            switch (state)
            {
                case Game170RocketState.Default:
                default:
                    node.StateMachine.SwitchToState("default");
                    break;

                case Game170RocketState.Hidden:
                    node.StateMachine.SwitchToState("hidden");
                    break;

                case Game170RocketState.Prepared:
                    node.StateMachine.SwitchToState("prepare");
                    break;

                case Game170RocketState.Launch:
                    node.StateMachine.SwitchToState("launch");
                    break;
            }
        }

        /// <summary>
        /// For example, panel 2 and slot 7 give the id "rocket_2_7", which is looked up under the
        /// "panel_stm" toolbar node.
        /// </summary>
        private Node GetRocketNodeOnPanel(int panelSubIndex, int rockets)
        {
            string rocketId = string.Format("rocket_{0}_{1}", panelSubIndex, rockets);
            return _toolbarNode.FindById(rocketId);
        }

        /// <summary>
        /// The "fs_start_rocket" node may be missing from the scene. The sound start and stop then
        /// do nothing.
        /// </summary>
        private void ForceSoundOn()
        {
            Node soundNode = _rocketSoundNode;

            if (soundNode == null)
            {
                return;
            }

            soundNode.StateMachine.SwitchToState("play");
        }

        private void ForceSoundOff()
        {
            Node soundNode = _rocketSoundNode;

            if (soundNode == null)
            {
                return;
            }

            soundNode.StateMachine.SwitchToState("stop");
        }
    }
}
