/*
 * Reveals wilds added by the spin response while the reels stop, with per-reel effects and sound,
 * and tracks which wild positions are already shown during free spins. The constructor loads the
 * effect scene and maps reel indexes to nodes with state machines. It also puts a lazily built
 * reveal ahead of the Stopping action and a cleanup step ahead of ImmediatelyStop.
 * BuildRandomWildAction keeps only positions not yet in _existingWildPositions and records them.
 * It then returns two parallel timelines: one plays reel effects and registers the wild entities
 * after a delay, the other starts their animation. Entities tagged with both markers are removed
 * on entering Stop.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.ReelsEngine;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Utils;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine.States;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using reelengine.pcl;
using reelengine.pcl.EntitySystems;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots
{
    public class RandomWildOnStoppingAnimationProvider : GameComponentProvider
    {
        private readonly ReelEngine.GameComponents.ReelsEngine _reelsEngine;
        private readonly ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly IReelSoundModel _reelsSoundModel;
        private readonly IIconsSoundModel _iconSoundModel;

        /// <summary>
        /// Second tag on every entity this class creates; together with _marker it selects them for
        /// removal on Stop.
        /// </summary>
        private const string RandomWildMarker = "FeatureRandomWild";

        private readonly string _marker;

        private readonly int _wildIconId;

        private readonly string _effectStateName;

        private readonly string _stopEffectStateName;

        private readonly string _soundName;

        /// <summary>
        /// Wait after the reel effects start before the wild entities are registered and the
        /// effects get their stop event.
        /// </summary>
        private readonly int _showIconsDelay;

        /// <summary>
        /// Wait before the wild animation starts, counted from the start of the reveal and not from
        /// when the wilds appear.
        /// </summary>
        private readonly int _iconAnimationDelay;

        /// <summary>
        /// When true every reel with an effect node plays the effect; otherwise only reels
        /// receiving a new wild do.
        /// </summary>
        private readonly bool _animateAllReels;

        private readonly Node _reelEffectScene;

        /// <summary>
        /// Maps a reel index to the node whose StateMachine receives effect and stop events; reels
        /// without a matching node are absent and never get effects.
        /// </summary>
        private readonly Dictionary<int, Node> _reelEffectNodes = new Dictionary<int, Node>();

        /// <summary>
        /// Positions already showing a wild during free spins, so later spins only reveal new ones.
        /// Filled on recovery and by each reveal, cleared when free spins end and before each
        /// base-game spin.
        /// </summary>
        private readonly List<int> _existingWildPositions = new List<int>();

        private readonly ISoundInstance _reelEffectSound;

        private readonly ISoundInstance _wildIconSound;

        public RandomWildOnStoppingAnimationProvider(ServiceContainer container, string marker, int wildIconId,
            string reelEffectSceneName, string reelEffectNameFormat, string stateMachineNodeName,
            string effectStateName, string stopEffectStateName, string soundName,
            int showIconsDelay, int iconAnimationDelay, bool animateAllReels) : base(container)
        {
            _marker = marker;
            _wildIconId = wildIconId;
            _effectStateName = effectStateName;
            _stopEffectStateName = stopEffectStateName;
            _soundName = soundName;
            _showIconsDelay = showIconsDelay;
            _iconAnimationDelay = iconAnimationDelay;
            _animateAllReels = animateAllReels;

            _reelsEngine = (ReelEngine.GameComponents.ReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;

            // Both sound instances are fetched once and reused, so each reveal stops and replays
            // the same instances.
            _reelEffectSound = _reelsSoundModel.GetSoundInstance(_soundName);
            _wildIconSound = _iconSoundModel.GetIconSound(wildIconId);

            // Removes the entities BuildRandomWildAction created with _marker and
            // RandomWildMarker.
            _gameStateMachine.Stop.Entering += () =>
                _reelsEngine.RemoveEntitiesByFilter(_marker, RandomWildMarker);
            // Recovery rebuilds the list from the recovered response, so wilds already on the
            // reels are not revealed again.
            _gameStateMachine.FreeSpinsRecovery.Entering += InitExistingPositions;
            _gameStateMachine.EndFreeSpins.Entering += _existingWildPositions.Clear;
            // A base-game spin starts from RegularSpins or AutoSpins, so no earlier spin's wild
            // holds back its wilds.
            _gameStateMachine.RegularSpins.Entering += _existingWildPositions.Clear;
            _gameStateMachine.AutoSpins.Entering += _existingWildPositions.Clear;

            var manager = container.GetService<ISlotContentManagerProvider>();
            _reelEffectScene =
                manager.GetSlotContentManager().Load<Node>(reelEffectSceneName);
            // Without the scene no reveal or immediate-stop action is added; the state handlers
            // above and the system below are still set up.
            if (_reelEffectScene != null)
            {
                var gameNode = container.GetService<ISlotGame>().GameNode;
                gameNode.AddChild(_reelEffectScene);
                _reelEffectScene.DrawOrder = 899;

                var reelsConfig = container.GetService<IReelsConfigProvider>().ReelsConfig;
                for (var i = 0; i < reelsConfig.ReelCount; i++)
                {
                    // The format receives the reel index as its only argument, so a {0} in it is
                    // replaced by i.
                    var node = _reelEffectScene.FindById(string.Format(reelEffectNameFormat, i));
                    if (node != null)
                    {
                        // With no state-machine node name the found node is used itself if it has
                        // a state machine; otherwise its child with that name is used, and only if
                        // that child has one.
                        if (string.IsNullOrEmpty(stateMachineNodeName) && node.StateMachine != null)
                        {
                            _reelEffectNodes.Add(i, node);
                        }
                        else
                        {
                            var stateMachineNode = node.FindById(stateMachineNodeName);
                            if (stateMachineNode != null && stateMachineNode.StateMachine != null)
                            {
                                _reelEffectNodes.Add(i, stateMachineNode);
                            }
                        }
                    }
                }

                // The reveal is built by BuildRandomWildAction when LazyAction invokes it, from
                // the response current at that time, and runs before the previous Stopping action.
                _gameStateMachine.Stopping.EnterAction = new SequenceAction(new ReelEngine.Actions.Infra.LazyAction(
                    BuildRandomWildAction),
                                                         (_gameStateMachine.Stopping.EnterAction ??
                                                          new EmptyIntervalAction()));

                // On an immediate stop the effect sound stops, the scene is hidden and every
                // mapped node gets the stop event before the previous ImmediatelyStop action runs.
                _gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(
                    new FuncIntervalAction(() =>
                    {
                        _reelEffectSound.Stop();
                        _reelEffectScene.Visible = false;
                        _reelEffectNodes.ForEach(node => node.Value.StateMachine.SendEvent(new ParamEvent<string>(_stopEffectStateName)));
                    }),
                    _gameStateMachine.ImmediatelyStop.EnterAction ?? new EmptyIntervalAction());
            }

            CreateSystems();
        }

        private void CreateSystems()
        {
            // Registered even when the effect scene did not load.
            new RemoveComponentsSystem(_reelsEngine.EntityEngine, _marker, "AccelerationInterpolate", "BrakingCalculationInfo") {UpdateOrder = 101}.Register();
        }

        /// <summary>
        /// Null positions count as 0. If the response has no group of this marker, the list keeps
        /// its previous contents.
        /// </summary>
        private void InitExistingPositions()
        {
            var groups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(g => g.Type == _marker);
            if (groups != null && groups.Any())
            {
                var positions = groups.SelectMany(s => s.Positions.Select(p => p ?? 0));
                _existingWildPositions.Clear();
                _existingWildPositions.AddRange(positions);
            }
        }

        private AbstractAction BuildRandomWildAction()
        {
            var groups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(g => g.Type == _marker);
            // No special symbol groups, or none of this marker, give an empty action, so Stopping
            // continues with its previous action alone.
            if (groups == null || !groups.Any())
            {
                return new EmptyIntervalAction();
            }

            // Example: with 3 and 7 already recorded and a response holding 3, 7 and 12, only 12
            // is revealed. Null positions count as 0.
            var currentPositions = groups.SelectMany(s => s.Positions.Select(p => p ?? 0)).Where(p => !_existingWildPositions.Contains(p)).ToList();
            if (!currentPositions.Any())
            {
                return new EmptyIntervalAction();
            }

            // Positions are recorded as soon as they are taken, so a later spin does not reveal
            // them again.
            _existingWildPositions.AddRange(currentPositions);

            // Reels of the new wilds, each listed once, limited to reels that have an effect node.
            var currentReels =
                currentPositions.Select(p => _reelsEngine.GetReelByPosition(p)).Distinct().Where(
                    reel => _reelEffectNodes.ContainsKey(reel)).ToList();

            List<AbstractAction> startEffects;
            List<AbstractAction> stopEffects;

            if (_animateAllReels)
            {
                // This query is lazy and is enumerated once for the start and once for the stop
                // list, so both cover the same reels.
                var visibleReelEffects = Enumerable.Range(0, (int) _reelsEngine.ReelConfig.ReelCount)
                    .Where(reel => _reelEffectNodes.ContainsKey(reel));

                startEffects = visibleReelEffects.Select<int, AbstractAction>(reel => new FuncIntervalAction(() =>
                {
                    _reelEffectNodes[reel].StateMachine.SendEvent(new ParamEvent<string>(_effectStateName));
                })).ToList();

                stopEffects = visibleReelEffects.Select<int, AbstractAction>(reel => new FuncIntervalAction(() =>
                {
                    _reelEffectNodes[reel].StateMachine.SendEvent(new ParamEvent<string>(_stopEffectStateName));
                })).ToList();
            }
            else
            {
                startEffects = currentReels.Select<int, AbstractAction>(reel => new FuncIntervalAction(() =>
                {
                    _reelEffectNodes[reel].StateMachine.SendEvent(new ParamEvent<string>(_effectStateName));
                })).ToList();

                stopEffects = currentReels.Select<int, AbstractAction>(reel => new FuncIntervalAction(() =>
                {
                    _reelEffectNodes[reel].StateMachine.SendEvent(new ParamEvent<string>(_stopEffectStateName));
                })).ToList();
            }

            // Added after the per-reel effects, so the sound restarts once per reveal even when no
            // reel has an effect node.
            startEffects.Add(new FuncIntervalAction(() =>
            {
                // restart sound
                _reelEffectSound.Stop();
                _reelEffectSound.Play();
            }));

            var showWilds = new List<AbstractAction>();
            var animateWilds = new List<AbstractAction>();

            foreach (var position in currentPositions)
            {
                var reelIndex = _reelsEngine.GetReelByPosition(position);
                var indexInReel = _reelsEngine.GetLineByPosition(position);

                // The entity is created now but registered only inside showWilds, so it does not
                // appear until the delay has passed.
                var entity = _reelsEngine.CreateEntity(reelIndex, indexInReel, _wildIconId, _marker, RandomWildMarker);
                // Here the reel index is the horizontal coordinate: it selects ReelsOffset and
                // multiplies SymbolSize.X.
                var offset = _reelsEngine.InternalConfig.ReelsOffset[reelIndex];
                entity.AddComponent("Position",
                    new Vector2D(_reelsEngine.ReelConfig.SymbolSize.X * reelIndex + offset.X,
                        _reelsEngine.ReelConfig.SymbolSize.Y * indexInReel + offset.Y));

                showWilds.Add(new FuncIntervalAction(() =>
                {
                    entity.Register();
                }));

                animateWilds.Add(new FuncIntervalAction(() =>
                {
                    _reelsEngine.IconAnimationHelper.StartAnimOnEntity(entity, "anim", false);
                }));
            }

            // One sound restart for the whole group of new wilds, placed after the per-entity
            // animations.
            animateWilds.Add(new FuncIntervalAction(() =>
            {
                _wildIconSound.Stop();
                _wildIconSound.Play();
            }));

            // Both branches start together. With _showIconsDelay 500 and _iconAnimationDelay 800,
            // wilds are registered after the start effects and a 500 wait, while the animation
            // branch waits 800 from the start. If the animation delay is the shorter one, the
            // animation starts before the entities are registered.
            return new ParallelAction(
                new SequenceAction(
                    new FuncIntervalAction(() => _reelEffectScene.Visible = true),
                    new ParallelAction(startEffects),
                    new EmptyIntervalAction(_showIconsDelay),
                    new ParallelAction(showWilds),
                    new ParallelAction(stopEffects)
                    ),
                new SequenceAction(
                    new EmptyIntervalAction(_iconAnimationDelay),
                    new ParallelAction(animateWilds)
                    )
                );
        }
    }
}
