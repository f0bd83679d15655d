/*
 * Wild icons are shown over stopped reels: when the Stop state is entered, an action is built from
 * the current spin response's special symbol groups that match the marker, plus any "SyncSymbol"
 * groups. For each position, a wild entity is created and animated, and the icons beneath it are
 * hidden. Effect nodes loaded per reel from an optional scene can play alongside. Entities created
 * here are removed again when Accelerate is exited, and ImmediatelyStop hides the effect scene and
 * sends the stop state to its nodes. All hooks are wired in the constructor by wrapping the
 * existing enter actions, so whatever those states did before still runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.ReelsEngine;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.States;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using reelengine.GameComponents;
using reelengine.pcl;
using reelengine.pcl.src.Actions;
using reelengine.pcl.src.GameComponentsProviders;
using reelengine.pcl.EntitySystems;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WildFeatures
{
    public class Game78RandomWildOnStopAnimationProvider : GameComponentProvider
    {
        /// <summary>
        /// A second tag put on every entity created here next to _marker, so the Accelerate hook
        /// can remove exactly those two-tag entities.
        /// </summary>
        private const string RandomWildMarker = "FeatureRandomWild";

        private readonly ReelEngine.GameComponents.ReelsEngine _reelsEngine;
        private readonly ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly IReelSoundModel _reelsSoundModel;
        private readonly IIconsSoundModel _iconSoundModel;

        private readonly string _marker;
        private readonly int _wildIconId;
        private readonly bool _useEffectScene;
        private readonly bool _useIconAnimDuration;
        private readonly string _effectStateName;
        private readonly string _stopEffectStateName;
        private readonly string _soundName;
        private readonly int _showIconsDelay;
        private readonly int _iconAnimationDelay;
        private readonly bool _animateAllReels;

        private readonly Node _reelEffectScene;
        /// <summary>
        /// Maps a reel index to the node whose state machine receives the effect events. It is
        /// filled only in the constructor, so a reel without an entry never gets effect events.
        /// </summary>
        private readonly Dictionary<int, Node> _reelEffectNodes;

        private readonly ISoundInstance _reelEffectSound;
        private readonly ISoundInstance _wildIconSound;

        public Game78RandomWildOnStopAnimationProvider(ServiceContainer container, string marker, int wildIconId,
            bool useEffectScene = false, bool runParallel = true, bool useIconAnimDuration = true,
            string reelEffectSceneName = null, string reelEffectNameFormat = null, string stateMachineNodeName = null,
            string effectStateName = null, string stopEffectStateName = null, string soundName = null,
            int showIconsDelay = 0, int iconAnimationDelay = 0, bool animateAllReels = false)
            : base(container)
        {
            _reelEffectNodes = new Dictionary<int, Node>();

            _marker = marker;
            _wildIconId = wildIconId;
            _useEffectScene = useEffectScene;
            _useIconAnimDuration = useIconAnimDuration;
            _effectStateName = effectStateName;
            _stopEffectStateName = stopEffectStateName;
            _soundName = soundName;
            _showIconsDelay = showIconsDelay;
            _iconAnimationDelay = iconAnimationDelay;
            _animateAllReels = animateAllReels;

            _reelsEngine = (ReelEngine.GameComponents.ReelsEngine)Container.GetService<ISlotGameEngineProvider>().GameEngine;
            _gameStateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelsSoundModel = Container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _iconSoundModel = Container.GetService<IIconsSoundModelProvider>().IconsSoundModel;

            _reelEffectSound = _reelsSoundModel.GetSoundInstance(_soundName);
            _wildIconSound = _iconSoundModel.GetIconSound(wildIconId);

            // Every wild entity is created with both _marker and RandomWildMarker, so this clears
            // the wilds this provider added each time Accelerate is left.
            _gameStateMachine.Accelerate.Exited += () => _reelsEngine.RemoveEntitiesByFilter(_marker, RandomWildMarker);

            // The LazyAction defers BuildRandomWildAction until Stop is entered, so it reads that
            // spin's response rather than one from construction time. runParallel chooses whether
            // the wilds run before the previous enter action or alongside it.
            _gameStateMachine.Stop.EnterAction = !runParallel
                ? new SequenceAction(new LazyAction(BuildRandomWildAction), _gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction())
                : new ParallelAction(new LazyAction(BuildRandomWildAction), _gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction());

            // Wraps the action built just above, so the wild icon sound is stopped first, before
            // both the wild animation and the original Stop behaviour.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(
                new FuncIntervalAction(() =>
                {
                    _wildIconSound.Stop();
                }),
                _gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction());

            var slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();

            // The scene is loaded only when useEffectScene is set. If loading returns null, no
            // nodes are collected and the effect action lists in BuildActionBySpecGroup stay
            // empty.
            if (useEffectScene && (_reelEffectScene = slotContentManagerProvider.GetSlotContentManager().Load<Node>(reelEffectSceneName)) != null)
            {
                var slotGame = container.GetService<ISlotGame>();

                slotGame.GameNode.AddChild(_reelEffectScene);

                _reelEffectScene.DrawOrder = 849;

                var reelsConfig = container.GetService<IReelsConfigProvider>().ReelsConfig;

                for (var i = 0; i < reelsConfig.ReelCount; i++)
                {
                    // The format receives the reel index, so a format of "Fx{0}" looks up "Fx0",
                    // "Fx1" and so on, one per configured reel.
                    var node = _reelEffectScene.FindById(string.Format(reelEffectNameFormat, i));

                    if (node == null)
                        continue;

                    // The found node itself is used only when no inner name is given and it has
                    // its own state machine. Otherwise the child named stateMachineNodeName is
                    // tried, and the reel is skipped if that child is missing or has no state
                    // machine.
                    if (string.IsNullOrEmpty(stateMachineNodeName) &&
                        node.StateMachine != null)
                    {
                        _reelEffectNodes.Add(i, node);
                    }
                    else
                    {
                        var innerNode = node.FindById(stateMachineNodeName);

                        if (innerNode != null &&
                            innerNode.StateMachine != null)
                        {
                            _reelEffectNodes.Add(i, innerNode);
                        }
                    }
                }

                // Prepended to the existing ImmediatelyStop action, so a skipped stop silences the
                // reel sound, hides the scene and sends the stop state to every collected node
                // before the original behaviour runs.
                _gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(
                    new FuncIntervalAction(() =>
                {
                    _reelEffectSound.Stop();
                    _reelEffectScene.Visible = false;

                    _reelEffectNodes.ForEach(node => node.Value.StateMachine.SendEvent(new ParamEvent<string>(_stopEffectStateName)));
                }), _gameStateMachine.ImmediatelyStop.EnterAction ?? new EmptyIntervalAction());
            }
        }

        /// <summary>
        /// Builds one action for a list of groups. Effects on the reels run next to the wild icons,
        /// which play one after another, or all together when isParallel is set, after
        /// _iconAnimationDelay. Returns an empty action for a null or empty list or when no
        /// positions result.
        /// </summary>
        private AbstractAction BuildActionBySpecGroup(List<SpecialSymbolGroup> randomWildSymbols,
            bool isParallel = false)
        {
            if (randomWildSymbols == null || !randomWildSymbols.Any())
                return new EmptyIntervalAction();

            // All groups' positions are flattened into one list, and a missing position is
            // replaced by its type's default value.
            var positions = randomWildSymbols.SelectMany(s => s.Positions.Select(p => p.GetValueOrDefault())).ToList();

            if (!positions.Any())
                return new EmptyIntervalAction();

            // Each list starts with an empty action so the ParallelAction built from it has a
            // child even when the effect scene is off.
            List<AbstractAction> reelEffectStart = new List<AbstractAction>{ new EmptyIntervalAction() },
                reelEffectStop = new List<AbstractAction>{ new EmptyIntervalAction() },
                reelEffectShow = new List<AbstractAction>();

            if (_useEffectScene)
            {
                // Distinct reels that hold a wild and have an effect node. For example, positions
                // on reels 1, 1 and 3, with nodes for reels 0–4, give [1, 3].
                var orderedReels = positions
                    .Select(p => _reelsEngine.GetReelByPosition(p))
                    .Distinct()
                    .Where(reel => _reelEffectNodes.ContainsKey(reel))
                    .ToList();

                // With _animateAllReels, every configured reel that has a node gets the effect,
                // not just the reels holding wilds.
                if (_animateAllReels)
                {
                    var range = Enumerable.Range(0, (int)_reelsEngine.ReelConfig.ReelCount)
                        .Where(reel => _reelEffectNodes.ContainsKey(reel));

                    reelEffectStart = range
                        .Select(reel => new FuncIntervalAction(() => _reelEffectNodes[reel].StateMachine.SendEvent(new ParamEvent<string>(_effectStateName))))
                        .ToList<AbstractAction>();

                    reelEffectStop = range
                        .Select(reel => new FuncIntervalAction(() => _reelEffectNodes[reel].StateMachine.SendEvent(new ParamEvent<string>(_stopEffectStateName))))
                        .ToList<AbstractAction>();
                }
                else
                {
                    reelEffectStart = orderedReels
                        .Select(reel => new FuncIntervalAction(() => _reelEffectNodes[reel].StateMachine.SendEvent(new ParamEvent<string>(_effectStateName))))
                        .ToList<AbstractAction>();

                    reelEffectStop = orderedReels
                        .Select(reel => new FuncIntervalAction(() => _reelEffectNodes[reel].StateMachine.SendEvent(new ParamEvent<string>(_stopEffectStateName))))
                        .ToList<AbstractAction>();
                }

                // Stop followed by Play restarts the reel sound from the start even if the
                // previous spin's sound is still playing.
                reelEffectStart.Add(new FuncIntervalAction(() =>
                {
                    _reelEffectSound.Stop();
                    _reelEffectSound.Play();
                }));
            }

            var actions = new List<AbstractAction>();

            foreach (var pos in positions)
            {
                var reel = _reelsEngine.GetReelByPosition(pos);
                var line = _reelsEngine.GetLineByPosition(pos);

                var entity = _reelsEngine.CreateEntity(reel, line, _wildIconId, _marker, RandomWildMarker);
                var reelOffset = _reelsEngine.InternalConfig.ReelsOffset[reel];

                entity.AddComponent("Position", new Vector2D(_reelsEngine.ReelConfig.SymbolSize.X * reel + reelOffset.X,
                    _reelsEngine.ReelConfig.SymbolSize.Y * line + reelOffset.Y));

                var entityCacheHolder = _reelsEngine.EntityCacheHolder;

                // The icons already at this cell are captured now, while the action is built, and
                // hidden 500 ms after the wild's branch starts. This leaves time for the show
                // animation to cover them.
                var entities = entityCacheHolder.GetAnimationEntities(reel, line, true);

                // The entity starts hidden and only becomes visible after the "show" animation has
                // started on it, so it never appears unanimated.
                entity.AddComponent("Visible", false);

                // The 500 ms hide branch sets a minimum length for each wild. In sequential mode,
                // consecutive wilds therefore start at least 500 ms apart.
                var wild = new ParallelAction(
                    new SequenceAction(
                        new EmptyIntervalAction(500),
                        new FuncIntervalAction(() =>
                        {
                            foreach (var e in entities)
                            {
                                e.AddComponent("Visible", false);
                            }
                        })),
                    new SequenceAction(
                        new FuncIntervalAction(() => entity.Register()),
                        new SequenceAction(
                            new FuncIntervalAction(() => _reelsEngine.IconAnimationHelper.StartAnimOnEntity(entity, "show", false)),
                            new FuncIntervalAction(() => entity.AddComponent("Visible", true)),
                            _useIconAnimDuration == false
                                ? new EmptyIntervalAction()
                                : new SequenceAction(
                                    new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetAnimDurationByIconId(_wildIconId,
                                        "show")),
                                    new FuncIntervalAction(
                                        () => _reelsEngine.IconAnimationHelper.StopAnimOnEntity(entity, "show",
                                            false))))));

                actions.Add(wild);
                // Added right after its wild, so in sequential mode each entity enters the cache
                // once its own animation has finished.
                actions.Add(new UpdateEntityCacheAction(Container, entity, UpdateEntityCacheMode.AddAsEquitable,
                    UpdateEntityCacheMode.AddAsEquitable));
            }

            // The reel effects run beside the wilds: the scene is shown, the effects start with the
            // reel sound and stop again after _showIconsDelay.
            var reelEffect = new SequenceAction(
                new FuncIntervalAction(() =>
                {
                    if (_reelEffectScene != null)
                        _reelEffectScene.Visible = true;
                }),
                new ParallelAction(reelEffectStart),
                new EmptyIntervalAction(_showIconsDelay),
                new ParallelAction(reelEffectStop));

            // Here the icon delay runs beside the wilds instead of before them, so it only
            // stretches the total length, and all wilds start at once.
            if (isParallel)
                return new ParallelAction(
                    reelEffect,
                    new EmptyIntervalAction(_iconAnimationDelay),
                    new ParallelAction(actions));

            return new ParallelAction(
                reelEffect,
                new SequenceAction(
                    new EmptyIntervalAction(_iconAnimationDelay), 
                    new SequenceAction(actions)));
        }

        /// <summary>
        /// Runs each time Stop is entered, through the LazyAction. The spin button call comes
        /// before any reading of the response.
        /// </summary>
        private AbstractAction BuildRandomWildAction()
        {
            var spinViewController = Container.GetService<SpinViewController>();
            spinViewController.DisableSpinButton(false);

            // A null SpecialSymbolGroups leaves both lists null, which the checks below treat as
            // empty.
            var wilds = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(g => g.Type == _marker).ToList();
            var syncWilds = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(g => g.Type == "SyncSymbol").ToList();

            var actions = new List<AbstractAction>();

            if (wilds != null && wilds.Any())
            {
                actions.Add(BuildActionBySpecGroup(wilds));
            }

            // Sync groups follow the marker groups after a 500 ms pause, with all their wilds
            // started together.
            if (syncWilds != null && syncWilds.Any())
            {
                actions.Add(new EmptyIntervalAction(500));
                actions.Add(new ParallelAction(BuildActionBySpecGroup(syncWilds, true)));
            }

            // With no matching groups, a single empty action is returned, so the Stop state still
            // gets a valid action.
            return actions.Count > 0
                ? new SequenceAction(actions)
                : new SequenceAction(new EmptyIntervalAction());
        }
    }
}
