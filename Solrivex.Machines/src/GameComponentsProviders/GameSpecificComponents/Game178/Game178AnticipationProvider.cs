/*
 * Decides after a collapse whether two marked symbols left standing on the reels should play an
 * anticipation animation. It keeps those entities in a shared list until they are stopped.
 * Anticipation scans the view for symbols marked 1 that are not in the new positions. It acts only
 * when exactly two are found: it stores them and starts their animation. If a found symbol carries
 * BrakingCalculationInfo, the start waits until the reel engine has reported every such position
 * as stopped. StopAnimation stops whatever is stored and empties the list, so it pairs with an
 * earlier Anticipation.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.EntityComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178
{
    internal class Game178AnticipationProvider
    {
        private readonly MultiSceneReelsEngineV2 _reelsEngine;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly IReelSoundModel _reelSoundModel;
        /// <summary>
        /// Component index for BrakingCalculationInfo, looked up once here and reused when each
        /// scanned entity is tested in Anticipation.
        /// </summary>
        private readonly Index _brakingCalculationIndex;
        private readonly ReelCollapseMonitor _reelCollapseMonitor;
        private readonly bool _needSound;
        /// <summary>
        /// Filled by Anticipation and emptied by StopAnimation, so a stop only affects entities
        /// that an earlier anticipation started.
        /// </summary>
        private readonly List<Entity> _animatedEntities = new List<Entity>();

        protected virtual string StateWithSound => "anticipation";
        protected virtual string StateWithoutSound => "anticipation2";

        public Game178AnticipationProvider(ServiceContainer serviceContainer, bool needSound = false)
        {
            _reelCollapseMonitor = serviceContainer.GetService<ReelCollapseMonitor>();
            // The cast throws InvalidCastException if the provided engine is not a
            // MultiSceneReelsEngineV2.
            _reelsEngine = (MultiSceneReelsEngineV2) serviceContainer
                .GetService<ISlotGameEngineProvider>().GameEngine;
            _gameStateMachine = serviceContainer.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelSoundModel = serviceContainer.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _brakingCalculationIndex = _reelsEngine.EntityEngine.GetComponentIndex(nameof(BrakingCalculationInfo));
            _needSound = needSound;
        }

        public AbstractIntervalAction StopAnticipation()
        {
            return new FuncIntervalAction(() =>
            {
                if (_animatedEntities != null && _animatedEntities.Count > 0)
                {
                    if (_needSound)
                    {
                        // Mirrors the "start" play in StartAnimation and runs only when the
                        // provider was built with sound.
                        _reelSoundModel.GetSoundInstance("anticipation_reel_1").Stop("default");
                    }

                    var entity = _animatedEntities[0];
                    // True when the first entity's icon node defines the no-sound state. In that
                    // case only the first entity uses the sound state and the rest use the silent
                    // one, matching how StartAnimation began them.
                    var hasException = entity.Get<Pulse.Scene.Node>(_reelsEngine.EntityEngine
                            .GetComponentIndex("IconNode")).StateMachine.FindStateById(StateWithoutSound) !=
                                       null;
                    if (hasException)
                    {
                        _reelsEngine.StopAnimation(entity, StateWithSound);
                        // The first entity is removed so the loop below does not stop it again
                        // with the silent state.
                        _animatedEntities.Remove(entity);
                    }

                    foreach (var entity1 in _animatedEntities)
                    {
                        _reelsEngine.StopAnimation(entity1, hasException ? StateWithoutSound : StateWithSound);
                    }

                    _animatedEntities.Clear();
                }
            });
        }

        void StartAnimation()
        {
            if (_animatedEntities == null || _animatedEntities.Count == 0)
            {
                return;
            }

            if (_needSound)
            {
                _reelSoundModel.GetSoundInstance("anticipation_reel_1").Play("start");
            }

            var entity = _animatedEntities[0];
            bool hasException = entity.Get<Pulse.Scene.Node>(_reelsEngine.EntityEngine
                    .GetComponentIndex("IconNode")).StateMachine.FindStateById(StateWithoutSound) !=
                               null;
            // The first entity always plays StateWithSound. The others follow it, or switch to
            // StateWithoutSound when the first icon has that state, so the sound variant plays on
            // only one icon.
            _reelsEngine.StartAnimation(entity, StateWithSound);
            foreach (var entity1 in _animatedEntities.Skip(1))
            {
                if (hasException)
                {
                    _reelsEngine.StartAnimation(entity1, StateWithoutSound);
                }
                else
                {
                    _reelsEngine.StartAnimation(entity1, StateWithSound);
                }
            }
        }

        public AbstractIntervalAction Anticipation(List<int> newPositions, List<int> bangPositions)
        {
            // LazyAction builds the inner action when it runs, so the scan reads the reels and
            // collapse view at that moment, not when Anticipation is called.
            return new LazyAction(() =>
            {
                List<Entity> entities = new List<Entity>();
                var viewReels = _reelCollapseMonitor.ViewReels;
                var fallingPositions = new List<int>();
                for (int i = 0; i < _reelsEngine.InternalConfig.ReelCount; i++)
                {
                    for (int j = 0; j < _reelsEngine.InternalConfig.LineCount; j++)
                    {
                        // Stops collecting once three entities are found. Three cannot produce an
                        // anticipation, so further scanning is pointless.
                        if (entities.Count > 2)
                        {
                            break;
                        }

                        var position = _reelsEngine.GetPosition(i, j);
                        var isFallingSymbol = newPositions.Contains(position);
                        // Only cells the collapse view marks with 1 and that are not in
                        // newPositions are candidates.
                        if (!isFallingSymbol && viewReels[i][j] == 1)
                        {
                            var entity = _reelsEngine.GetStopedEntities(i, j, true).FirstOrDefault();
                            if (entity == null)
                            {
                                continue;
                            }

                            entities.Add(entity);
                            var isBangSymbol = entity.HasComponent<BrakingCalculationInfo>(_brakingCalculationIndex);
                            if (isBangSymbol)
                            {
                                // Positions of symbols that have BrakingCalculationInfo are
                                // recorded so the animation can wait until they report stopped.
                                fallingPositions.Add(position);
                            }
                        }
                    }
                }

                // Exactly two candidates trigger the anticipation. The sequence then holds for a
                // fixed 1400 interval; every other count yields a zero-length action.
                if (entities.Count == 2)
                {
                    return new SequenceIntervalAction(new FuncIntervalAction(() =>
                    {
                        foreach (var entity in entities)
                        {
                            _animatedEntities.Add(entity);
                        }

                        if (fallingPositions.Count > 0)
                        {
                            // Subscribes a handler that removes itself. When the last recorded
                            // position stops it unsubscribes and starts the animation. For
                            // example, with pending positions {4, 9}, the animation starts on the
                            // stop event for whichever of them arrives second.
                            _reelsEngine.EntityStoped += OnEntityStoped;

                            void OnEntityStoped(int reel, int line)
                            {
                                var position = _reelsEngine.GetPosition(reel, line);
                                var hasPosition = fallingPositions.Contains(position);
                                if (!hasPosition)
                                {
                                    return;
                                }

                                fallingPositions.Remove(position);
                                if (fallingPositions.Count == 0)
                                {
                                    _reelsEngine.EntityStoped -= OnEntityStoped;
                                    StartAnimation();
                                }
                            }
                        }
                        else
                        {
                            StartAnimation();
                        }
                    }), new EmptyIntervalAction(1400));
                }

                return new EmptyIntervalAction(0);
            });
        }
    }
}
