/*
 * Adds wild symbols to the reels during a spin, at the positions listed in the response's special
 * symbol groups whose type equals the marker. The constructor hooks several states of the game
 * state machine. When waiting for acceleration to complete, it lazily builds a reveal action and
 * runs it with that state's existing enter action. Entering acceleration removes the previous
 * spin's wild entities, and free spins recovery and end refill or clear a shared list of wild
 * positions. The reveal goes reel by reel, timed against the "rainbow" scene node's animation, and
 * fast spins shorten the waits and speed up that node.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Utils;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.States;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.ReelsEngine;
using reelengine.pcl.EntitySystems;
using reelengine.pcl.src.GameComponentsProviders;
using Node = Pulse.Scene.Node;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game100
{
    public class Game100RandomWildProvider : GameComponentProvider
    {
        /// <summary>
        /// Second tag on every created entity; together with _marker it selects the entities
        /// removed when acceleration starts.
        /// </summary>
        private const string RandomWildMarker = "RainbowWilds";
        private const string FrozenWildMarker = "FrozenPosition";

        private readonly ReelEngine.GameComponents.ReelsEngine _reelsEngine;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly IIconsSoundModel _iconSoundModel;
        private readonly string _marker;
        private readonly int _iconAnimationDelay;
        /// <summary>
        /// Positions gathered across spins: replaced on free spins recovery, appended on each
        /// build, emptied when free spins end.
        /// </summary>
        private readonly List<int> _existingWildPositions;
        /// <summary>
        /// Sound restarted as each reel's wilds appear; BuildRandomWildAction reassigns it.
        /// </summary>
        private ISoundInstance _wildIconSound;
        private Node _rainbowNode;
        private readonly GameTimeAccelerationProvider _fastSpinsProvider;

        public Game100RandomWildProvider(ServiceContainer container, string marker, int wildIconId, bool runParallel = true, int iconAnimationDelay = 0) : base(container)
        {
            _existingWildPositions = new List<int>();
            _marker = marker;
            _iconAnimationDelay = iconAnimationDelay;
            _reelsEngine = (ReelEngine.GameComponents.ReelsEngine)Container.GetService<ISlotGameEngineProvider>().GameEngine;
            _gameStateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _iconSoundModel = Container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            _wildIconSound = _iconSoundModel.GetIconSound(wildIconId);
            var gameNode = container.GetService<reelengine.pcl.ISlotGame>().GameNode;
            _rainbowNode = gameNode.FindById("rainbow");
            _fastSpinsProvider = container.GetService<GameTimeAccelerationProvider>();

            // Clears the last spin's wilds before the reels spin again, so entities do not pile up
            // from spin to spin.
            _gameStateMachine.Accelerate.Entered += () => _reelsEngine.RemoveEntitiesByFilter(_marker, RandomWildMarker);
            _gameStateMachine.FreeSpinsRecovery.Entering += InitExistingPositions;
            _gameStateMachine.EndFreeSpins.Entering += _existingWildPositions.Clear;
            // LazyAction delays the build until the state is entered, so it reads that spin's
            // response rather than the one current at construction. A missing enter action is
            // replaced by an empty zero-length action. With runParallel the wilds play alongside
            // the old action; otherwise they finish first.
            _gameStateMachine.WaitAccelerationComplete.EnterAction = runParallel ?
                new ParallelAction(new LazyAction(BuildRandomWildAction), _gameStateMachine.WaitAccelerationComplete.EnterAction ?? new EmptyIntervalAction(0))
                    : new SequenceAction(new LazyAction(BuildRandomWildAction), _gameStateMachine.WaitAccelerationComplete.EnterAction ?? new EmptyIntervalAction(0));
            // Stops the wild sound before the state's previous enter action runs, keeping that
            // action in the chain.
            _gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(new FuncIntervalAction(() => _wildIconSound.Stop(""), true), _gameStateMachine.ImmediatelyStop.EnterAction ?? new EmptyIntervalAction(0));
            CreateSystems();
        }

        private void CreateSystems()
        {
            // Removes the two named components from entities matched by the marker, with
            // UpdateOrder fixing this system's place among the registered systems.
            var removeComponentsSystem = new RemoveComponentsSystem(_reelsEngine.EntityEngine, _marker, new[] { "AccelerationInterpolate", "BrakingCalculationInfo" })
            {
                UpdateOrder = 101
            };
            removeComponentsSystem.Register();
        }

        /// <summary>
        /// Runs as free spins recovery begins. It rebuilds the list from the current response and
        /// leaves it unchanged when no group matches.
        /// </summary>
        private void InitExistingPositions()
        {
            var response = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(g => g.Type == _marker);
            if (response != null && response.Any())
            {
                // A null position counts as 0.
                var positions = response.SelectMany(s => s.Positions.Select(p => p ?? 0));
                _existingWildPositions.Clear();
                _existingWildPositions.AddRange(positions);
            }
        }

        /// <summary>
        /// Returns an empty zero-length action when there is nothing to show, and otherwise a
        /// sequence that reveals the wilds one reel at a time.
        /// </summary>
        private AbstractAction BuildRandomWildAction()
        {
            var response = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(g => g.Type == _marker);
            if (response == null || !response.Any())
            {
                return new EmptyIntervalAction(0);
            }

            var positions = response.SelectMany(s => s.Positions.Select(p => p ?? 0)).ToList();
            // Groups matched, but their position lists were all empty.
            if (!positions.Any())
            {
                return new EmptyIntervalAction(0);
            }

            _existingWildPositions.AddRange(positions);

            // Groups entities by reel so that each reel's wilds appear together.
            var randomWildsMap = new Dictionary<int, List<Entity>>();
            var symbolId = 40;

            foreach (var position in positions)
            {
                var reelIndex = _reelsEngine.GetReelByPosition(position);
                var lineIndex = _reelsEngine.GetLineByPosition(position);

                if (!randomWildsMap.ContainsKey(reelIndex))
                {
                    randomWildsMap.Add(reelIndex, new List<Entity>());
                }

                _wildIconSound = _iconSoundModel.GetIconSound(symbolId);
                // Created hidden and unregistered; registration waits until its reel's turn in the
                // reveal.
                var entity = _reelsEngine.CreateEntity(reelIndex, lineIndex, symbolId, _marker, RandomWildMarker);
                var reelOffset = _reelsEngine.InternalConfig.ReelsOffset[reelIndex];
                entity.AddComponent("Visible", false);
                // Pixel position is symbol size times the index plus the reel's offset; e.g. width
                // 200, reel 2, offset X 10 gives x = 410.
                entity.AddComponent("Position", new Vector2D(_reelsEngine.ReelConfig.SymbolSize.X * reelIndex + reelOffset.X,
                    _reelsEngine.ReelConfig.SymbolSize.Y * lineIndex + reelOffset.Y));
                randomWildsMap[reelIndex].Add(entity);
            }

            // Sorts the groups by reel index before the per-reel steps are built.
            var orderMap = randomWildsMap.OrderBy(key => key.Key)
                .ToDictionary(keyItem => keyItem.Key, valueItem => valueItem.Value);

            var randomWildBuilder = new List<AbstractAction>();
            if (_fastSpinsProvider.IsFastSpinsEnabled)
            {
                // The first step makes the rainbow animation run at spin speed.
                randomWildBuilder.Add(new FuncIntervalAction(() => _rainbowNode.TransformModel.TimeScale = _fastSpinsProvider.SpinSpeedValue, true));
            }

            foreach (var randomReel in orderMap)
            {
                var existingTransforms = new List<AbstractAction>();
                foreach (var entity in randomReel.Value)
                {
                    // Each lambda captures its own loop entity, so every wild is registered and
                    // shown separately.
                    existingTransforms.Add(new SequenceAction(
                        new FuncIntervalAction(() =>
                        {
                            entity.Register();
                            entity.AddComponent("Visible", true);
                        }, true)));
                }

                // Restarts the sound once per reel, after that reel's wilds are shown.
                existingTransforms.Add(new FuncIntervalAction(() =>
                {
                    _wildIconSound.Stop("");
                    _wildIconSound.Play("");

                }, true));

                if (_fastSpinsProvider.IsFastSpinsEnabled)
                {
                    // Sends "reel_N" to the rainbow node, then waits the icon delay before the
                    // reveal and the rest of the reel_0 state's length after it, both divided by
                    // spin speed. E.g. length 800, delay 300 and speed 2 give waits of 150 and
                    // 250.
                    randomWildBuilder.Add(new SequenceAction(
                        new FuncIntervalAction(() => _rainbowNode.StateMachine.SendEvent(new ParamEvent<string>($"reel_{randomReel.Key}")), true),
                        new EmptyIntervalAction(_iconAnimationDelay / _fastSpinsProvider.SpinSpeedValue),
                        new ParallelAction(existingTransforms),
                        new EmptyIntervalAction(((_rainbowNode.StateMachine.FindStateById("reel_0").EnterAction as AbstractIntervalAction).Duration - _iconAnimationDelay) / _fastSpinsProvider.SpinSpeedValue)));
                }
                else
                {
                    // Same steps at normal speed: with length 800 and delay 300 the waits are 300
                    // and 500, so each reel takes the reel_0 length.
                    randomWildBuilder.Add(new SequenceAction(
                        new FuncIntervalAction(() => _rainbowNode.StateMachine.SendEvent(new ParamEvent<string>($"reel_{randomReel.Key}")), true),
                        new EmptyIntervalAction(_iconAnimationDelay),
                        new ParallelAction(existingTransforms),
                        new EmptyIntervalAction((_rainbowNode.StateMachine.FindStateById("reel_0").EnterAction as AbstractIntervalAction).Duration - _iconAnimationDelay)));
                }
            }

            if (_fastSpinsProvider.IsFastSpinsEnabled)
            {
                // Puts the rainbow node's time scale back to normal after the last reel.
                randomWildBuilder.Add(new FuncIntervalAction(() => _rainbowNode.TransformModel.TimeScale = 1f, true));
            }

            // At normal speed a 1000 wait comes before the first reel; fast spins start at once.
            return _fastSpinsProvider.IsFastSpinsEnabled
                ? new SequenceAction(randomWildBuilder)
                : new SequenceAction(
                    new EmptyIntervalAction(1000),
                    new SequenceAction(new SequenceAction(randomWildBuilder)));
        }
    }
}
