/*
 * Shows "random wild" icons while the reels stop. Positions come from the current spin response's
 * special symbol groups whose type matches the marker. The constructor hooks the game state
 * machine: the Stopping enter action gains a lazily built wild action, ImmediatelyStop first
 * silences sounds and effects, and Stop exit removes the created entities. BuildRandomWildAction
 * adds each new wild as a reel-engine entity and returns two timed tracks, one that plays optional
 * per-reel effects and shows the icons and one that animates them. Positions already shown are
 * kept in _existingWildPositions across free spins and cleared when the base game resumes.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.ReelsEngine;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Fsm;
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
using reelengine.pcl;
using reelengine.pcl.EntitySystems;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WildFeatures
{
    public class RandomWildOnStoppingAnimationProvider : GameComponentProvider
    {
        /// <summary>
        /// Second tag on every wild entity this class creates, besides _marker, so Stop.Exited
        /// removes only these entities.
        /// </summary>
        private const string RandomWildMarker = "FeatureRandomWild";

        private readonly global::ReelEngine.GameComponents.ReelsEngine _reelsEngine;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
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
        /// Maps a reel index to the node whose state machine gets the effect and stop events. It is
        /// filled only when the effect scene loads, and a reel with no matching node gets no
        /// effect.
        /// </summary>
        private readonly Dictionary<int, Node> _reelEffectNodes = new Dictionary<int, Node>();
        /// <summary>
        /// Positions that already hold a wild; seeded on free-spins recovery and extended by
        /// BuildRandomWildAction.
        /// </summary>
        private readonly List<int> _existingWildPositions = new List<int>();
        private readonly ISoundInstance _reelEffectSound;
        private readonly ISoundInstance _wildIconSound;

        public RandomWildOnStoppingAnimationProvider(ServiceContainer container, string marker, int wildIconId,
            bool useEffectScene = false, bool runParallel = true, bool useIconAnimDuration = true,
            string reelEffectSceneName = null, string reelEffectNameFormat = null,
            string stateMachineNodeName = null, string effectStateName = null, string stopEffectStateName = null,
            string soundName = null, int showIconsDelay = 0, int iconAnimationDelay = 0, bool animateAllReels = false)
            : base(container)
        {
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

            _reelsEngine =
                (global::ReelEngine.GameComponents.ReelsEngine) Container.GetService<ISlotGameEngineProvider>().GameEngine;

            _gameStateMachine =
                Container.GetService<IGameStateMachineProvider>().GameStateMachine;

            _reelsSoundModel = Container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _iconSoundModel = Container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            _reelEffectSound = _reelsSoundModel.GetSoundInstance(_soundName);
            _wildIconSound = _iconSoundModel.GetIconSound(wildIconId);

            _gameStateMachine.Stop.Exited += () => _reelsEngine.RemoveEntitiesByFilter(_marker, RandomWildMarker);

            // Recovery seeds the skip list from the recovered response, so wilds it already lists
            // are not created again.
            _gameStateMachine.FreeSpinsRecovery.Entering += InitExistingPositions;
            // Skipped positions build up across free spins and reset here, and before each
            // base-game spin, which starts from RegularSpins or AutoSpins.
            _gameStateMachine.EndFreeSpins.Entering += () => _existingWildPositions.Clear();
            _gameStateMachine.RegularSpins.Entering += () => _existingWildPositions.Clear();
            _gameStateMachine.AutoSpins.Entering += () => _existingWildPositions.Clear();

            // LazyAction defers BuildRandomWildAction until Stopping runs, so it reads the
            // response of the spin being stopped. With runParallel the wilds play alongside the
            // existing stop action; otherwise that action waits for them. A missing prior action
            // is replaced by an empty one.
            _gameStateMachine.Stopping.EnterAction =
                runParallel
                    ? new ParallelAction(new LazyAction(BuildRandomWildAction),
                        _gameStateMachine.Stopping.EnterAction ?? new EmptyIntervalAction())
                    : new SequenceAction(new LazyAction(BuildRandomWildAction),
                        _gameStateMachine.Stopping.EnterAction ?? new EmptyIntervalAction());

            // The wild sound is stopped before whatever ImmediatelyStop already did.
            _gameStateMachine.ImmediatelyStop.EnterAction =
                new SequenceAction(new FuncIntervalAction(() => _wildIconSound.Stop(), true),
                    _gameStateMachine.ImmediatelyStop.EnterAction ?? new EmptyIntervalAction());

            var contentManager = container.GetService<ISlotContentManagerProvider>();
            // The scene is assigned inside the condition; if loading returns null,
            // _reelEffectScene stays null and _reelEffectNodes stays empty, so no per-reel effects
            // are built later.
            if (useEffectScene &&
                (_reelEffectScene =
                    contentManager.LoadNodeFromContentManagerByAspect(contentManager.GetSlotContentManager(),
                        reelEffectSceneName)) != null)
            {
                var gameNode =
                    container.GetService<ISlotGame>().GameNode;

                gameNode.FindById("contestMovingNode").AddChild(_reelEffectScene);
                _reelEffectScene.DrawOrder = 849;

                var reelsConfig = container.GetService<IReelsConfigProvider>().ReelsConfig;
                // Each reel's node id comes from reelEffectNameFormat with the reel index, e.g. a
                // format "reel_{0}" looks up "reel_2" for reel 2.
                for (var i = 0; i < reelsConfig.ReelCount; i++)
                {
                    var reelNode = _reelEffectScene.FindById(string.Format(reelEffectNameFormat, i));
                    if (reelNode != null)
                    {
                        // With no state-machine node name, the reel node itself is used if it has
                        // a state machine; otherwise its child with that id is used.
                        if (string.IsNullOrEmpty(stateMachineNodeName) && reelNode.StateMachine != null)
                        {
                            _reelEffectNodes.Add(i, reelNode);
                        }
                        else
                        {
                            var stateMachineNode = reelNode.FindById(stateMachineNodeName);
                            if (stateMachineNode != null && stateMachineNode.StateMachine != null)
                            {
                                _reelEffectNodes.Add(i, stateMachineNode);
                            }
                        }
                    }
                }

                // This wraps the action built above, so on an immediate stop the effect sound
                // stops, the scene hides and every reel node gets the stop state before the wild
                // sound stops.
                _gameStateMachine.ImmediatelyStop.EnterAction =
                    new SequenceAction(new FuncIntervalAction(() =>
                        {
                            _reelEffectSound.Stop();
                            _reelEffectScene.Visible = false;
                            _reelEffectNodes.ForEach(node =>
                                node.Value.StateMachine.SendEvent(new ParamEvent<string>(_stopEffectStateName)));
                        }, true),
                        _gameStateMachine.ImmediatelyStop.EnterAction ?? new EmptyIntervalAction());
            }

            CreateSystems();
        }

        private void CreateSystems()
        {
            // Registers a system at update order 101 that removes the components listed here from
            // entities tagged with _marker.
            new RemoveComponentsSystem(_reelsEngine.EntityEngine, _marker,
                new[] {"AccelerationInterpolate", "BrakingCalculationInfo"})
            {
                UpdateOrder = 101
            }.Register();
        }

        private void InitExistingPositions()
        {
            // A null group list counts as no groups.
            var groups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(g => g.Type == _marker);

            if (groups == null || !groups.Any()) return;
            var existingPositions = groups.SelectMany(s => s.Positions.Select(p => p.GetValueOrDefault()));
            // The list is replaced only when the response has matching groups; otherwise earlier
            // contents stay.
            _existingWildPositions.Clear();
            _existingWildPositions.AddRange(existingPositions);
        }

        /// <summary>
        /// Builds the action for one stop from the current response. It returns an empty action
        /// when there are no matching groups or no new positions.
        /// </summary>
        private AbstractAction BuildRandomWildAction()
        {
            var groups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(g => g.Type == _marker);

            if (groups == null || !groups.Any()) return new EmptyIntervalAction();

            // Null positions become 0. Example: response positions 3, 7, 12 with 7 already
            // recorded gives 3 and 12.
            var positions = groups
                .SelectMany(s => s.Positions.Select(p => p.GetValueOrDefault()))
                .Where(p => !_existingWildPositions.Contains(p))
                .ToList();

            // Leaves before recording, so the skip list changes only when wilds are actually
            // created.
            if (!positions.Any()) return new EmptyIntervalAction();

            // Positions are recorded as they are taken, so a later spin in the same free spins
            // skips them.
            _existingWildPositions.AddRange(positions);

            // Each stack starts with one empty action so its ParallelAction has a child even when
            // effects are off.
            var effectActionStack = new List<AbstractAction> {new EmptyIntervalAction()};
            var destroyEffectActionStack = new List<AbstractAction> {new EmptyIntervalAction()};

            if (_useEffectScene)
            {
                // Reels of the new positions, once each, limited to reels that have an effect
                // node.
                var existingReels = positions
                    .Select(p => _reelsEngine.GetReelByPosition(p))
                    .Distinct().Where(reel => _reelEffectNodes.ContainsKey(reel))
                    .ToList();

                // With _animateAllReels every reel that has a node plays the effect, not just
                // reels that received wilds.
                if (_animateAllReels)
                {
                    var effReels = Enumerable.Range(0, (int) _reelsEngine.ReelConfig.ReelCount)
                        .Where(reel => _reelEffectNodes.ContainsKey(reel));

                    effectActionStack = effReels.Select(reel => new FuncIntervalAction(() =>
                        _reelEffectNodes[reel].StateMachine.SendEvent(new ParamEvent<string>(_effectStateName)),
                        true)).Cast<AbstractAction>().ToList();

                    destroyEffectActionStack = effReels.Select(reel => new FuncIntervalAction(() =>
                        _reelEffectNodes[reel].StateMachine.SendEvent(new ParamEvent<string>(_stopEffectStateName)),
                        true)).Cast<AbstractAction>().ToList();
                }
                else
                {
                    effectActionStack = existingReels.Select(reel => new FuncIntervalAction(
                        () => _reelEffectNodes[reel].StateMachine.SendEvent(new ParamEvent<string>(_effectStateName))
                        , true)).Cast<AbstractAction>().ToList();

                    destroyEffectActionStack = existingReels.Select(reel => new FuncIntervalAction(
                        () => _reelEffectNodes[reel].StateMachine.SendEvent(new ParamEvent<string>(_stopEffectStateName)),
                        true)).Cast<AbstractAction>().ToList();
                }

                // The effect sound is restarted once, in parallel with the reel effect events.
                effectActionStack.Add(new FuncIntervalAction(() => { _reelEffectSound.Stop(); _reelEffectSound.Play(); },
                    true));
            }

            var showWildStack = new List<AbstractAction>();
            var animWildStack = new List<AbstractAction>();

            // Each position gets one show step and one animation step; entities are created now
            // but registered only when their show step runs.
            foreach (var position in positions)
            {
                var reel = _reelsEngine.GetReelByPosition(position);
                var line = _reelsEngine.GetLineByPosition(position);

                var wildEntity = _reelsEngine.CreateEntity(reel, line, _wildIconId, _marker, RandomWildMarker);

                var pos = _reelsEngine.InternalConfig.ReelsOffset[reel];
                wildEntity.AddComponent("Position",
                    new Vector2D(
                        (_reelsEngine.ReelConfig.SymbolSize.X) * reel + pos.X,
                        (_reelsEngine.ReelConfig.SymbolSize.Y * line) + pos.Y));

                showWildStack.Add(new FuncIntervalAction(() => wildEntity.Register(), true));
                // With _useIconAnimDuration, the "anim" animation runs for the wild icon's
                // animation duration and is then stopped; otherwise it is started and left
                // running.
                animWildStack.Add(new SequenceAction(
                    new FuncIntervalAction(() => _reelsEngine.IconAnimationHelper.StartAnimOnEntity(wildEntity, "anim", false), true),
                    _useIconAnimDuration
                        ? new SequenceAction(
                            new EmptyIntervalAction(
                                _reelsEngine.IconAnimationHelper.GetAnimDurationByIconId(_wildIconId, "anim")),
                            new FuncIntervalAction(() => _reelsEngine.IconAnimationHelper.StopAnimOnEntity(wildEntity, "anim", false), true))
                        : new EmptyIntervalAction()));
            }

            // The wild sound is restarted once for the whole group, alongside the icon animations.
            animWildStack.Add(new FuncIntervalAction(() =>
            {
                _wildIconSound.Stop();
                _wildIconSound.Play();
            }, true));

            // Both tracks start together. The first shows the effect scene, fires the effects,
            // waits _showIconsDelay, registers the wilds and then sends the stop state. The second
            // waits _iconAnimationDelay and then animates, so both delays count from the start of
            // Stopping.
            return new ParallelAction(
                new SequenceAction(
                    new FuncIntervalAction(() =>
                    {
                        if (_reelEffectScene != null)
                        {
                            _reelEffectScene.Visible = true;
                        }
                    }, true),
                    new ParallelAction(effectActionStack),
                    new EmptyIntervalAction(_showIconsDelay),
                    new ParallelAction(showWildStack),
                    new ParallelAction(destroyEffectActionStack)),
                new SequenceAction(
                    new EmptyIntervalAction(_iconAnimationDelay),
                    new ParallelAction(animWildStack))
            );
        }
    }
}
