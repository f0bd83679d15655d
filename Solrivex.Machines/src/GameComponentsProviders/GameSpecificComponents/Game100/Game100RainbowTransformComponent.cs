/*
 * Plays symbol transform animations on the reels when the game state machine enters Stop, driven
 * by the special symbol groups in the current spin response. The constructor puts two lazily built
 * actions in front of Stop's existing enter action, so each builder reads the response only when
 * Stop is entered. Each builder matches group positions to wild entities on the reels by turning
 * reel and line indices into a flat position. It returns a parallel set of per-entity animation
 * sequences, or an empty action when a required group or match is missing. When the
 * end-of-free-spins popup is entered, entities found by the frozen marker filter are removed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;
using System.Diagnostics.CodeAnalysis;
using Solrivex.Machines.Slots.ReelsEngine;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game100
{
    public class Game100RainbowTransformComponent : GameComponentProvider
    {

        private readonly ReelEngine.GameComponents.ReelsEngine _reelsEngine;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly IIconsSoundModel _iconSoundModel;

        public Game100RainbowTransformComponent(ServiceContainer container) : base(container)
        {
            _reelsEngine = (ReelEngine.GameComponents.ReelsEngine) Container.GetService<ISlotGameEngineProvider>().GameEngine;
            _gameStateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _iconSoundModel = Container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            _reelsEngine = (ReelEngine.GameComponents.ReelsEngine) Container.GetService<ISlotGameEngineProvider>().GameEngine;

            var gameNode = container.GetService<ISlotGame>().GameNode;

            _gameStateMachine.Stop.EnterAction = new SequenceAction(new LazyAction(BuildScatterTransformAction), _gameStateMachine.Stop.EnterAction);
            _gameStateMachine.Stop.EnterAction = new SequenceAction(new LazyAction(BuildCollectTransformAction), _gameStateMachine.Stop.EnterAction);
            // The frozen marker is used here as the name of an entity filter, so the reel entities
            // carrying that component are removed once free spins end.
            _gameStateMachine.EndFreeSpinsPopup.Entered += () => _reelsEngine.RemoveEntitiesByFilter(_frozenMarker);
        }

        /// <summary>
        /// The wild and frozen strings are used both as response group Type values and as entity
        /// component names. The collect and scatter strings are only compared with group types.
        /// </summary>
        private const string _randomWildMarker = "RainbowWilds";
        private const string _collectMarker = "SymbolCount";
        private const string _scatterMarker = "RainbowScatter";
        private const string _frozenMarker = "FrozenPosition";

        /// <summary>
        /// Builds the collect transform. It needs a wild group, a collect group with non-null
        /// positions, at least one position shared by both, and at least one wild entity standing
        /// on a shared position. Each early return gives an empty action, so the Stop sequence goes
        /// on without delay.
        /// </summary>
        private AbstractAction BuildCollectTransformAction()
        {

            var currentResponse = _gameStateMachine.CurrentResponse;

            if (currentResponse.SpecialSymbolGroups is null)
            {
                return new EmptyIntervalAction();
            }

            var randomWilds = currentResponse.SpecialSymbolGroups.Where(x => x.Type == _randomWildMarker).ToList();
            if (randomWilds.Count == 0)
            {
                return new EmptyIntervalAction();
            }

            // The transform needs at least one collect group that has positions. Only the first
            // wild group and the first collect group that has positions are used. Any other groups
            // of the same type are ignored.
            SpecialSymbolGroup rainbowCollect = currentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == _collectMarker && x.Positions != null);
            if (rainbowCollect == null)
            {
                return new EmptyIntervalAction();
            }

            SpecialSymbolGroup rainbowWild = randomWilds.FirstOrDefault();

            // The positions are nullable ints, and the lifted == operator matches equal values.
            // Only positions listed in both the collect group and the first wild group are kept.
            var rainbowSelfPositions = rainbowCollect.Positions.Where(x => rainbowWild.Positions.Any(y => x == y)).ToList();

            if (rainbowSelfPositions.Count <= 0)
            {
                return new EmptyIntervalAction();
            }

            var randomWildFilter = _reelsEngine.EntityEngine.GetFilterByIndex(_reelsEngine.EntityEngine.GetComponentIndex(_randomWildMarker));

            // Only entities that carry the RainbowWilds component are candidates. Frozen entities
            // are not animated by the collect transform.
            var wildEntities = _reelsEngine.EntityEngine.GetEntities(randomWildFilter).Array
                .Where(x =>
                {
                    var reelIndex = x.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("ReelIndex"));
                    var lineIndex = x.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("LineIndex"));

                    var position = (int) ((reelIndex) + (lineIndex * _reelsEngine.ReelConfig.ReelCount));
                    return rainbowSelfPositions.Contains(position);
                })
                .ToList();

            if (wildEntities.Count <= 0)
            {
                return new EmptyIntervalAction();
            }

            var animationsList = new List<AbstractIntervalAction>();

            foreach (var entity in wildEntities)
            {
                // Per entity, the steps are: start transformCollect, wait for its length, stop it,
                // set DrawableIndex to 25, and remove KeepLastAnimationFrame. That component
                // therefore stays on the entity until after the drawable has changed.
                var animation = new List<AbstractIntervalAction>();

                animation.Add( new FuncIntervalAction(() =>
                {
                    _reelsEngine.IconAnimationHelper.StartAnimOnEntity(entity, "transformCollect", false);
                    entity.AddComponent<bool>("KeepLastAnimationFrame", true);
                }, true));

                // The animation length is read now, when Stop is entered, and not when this step
                // runs.
                animation.Add( new EmptyIntervalAction( _reelsEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "transformCollect")));
                animation.Add(new FuncIntervalAction(() => _reelsEngine.IconAnimationHelper.StopAnimOnEntity(entity, "transformCollect", false), true));
                animation.Add(new FuncIntervalAction(() => entity.Set<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"), 25), true));

                animation.Add(new FuncIntervalAction(() => { entity.RemoveComponent("KeepLastAnimationFrame"); }, true));

                animationsList.Add(new SequenceIntervalAction(animation));
            }

            // All matched entities are given to one parallel action, so their transforms run
            // together.
            return new ParallelIntervalAction(animationsList);
        }

        /// <summary>
        /// Builds the scatter transform. Unlike the collect builder, it pools positions from every
        /// wild group and every frozen group. It uses only the first scatter group, and it also
        /// animates frozen entities.
        /// </summary>
        private AbstractAction BuildScatterTransformAction()
        {
            var currentResponse = _gameStateMachine.CurrentResponse;

            if (currentResponse.SpecialSymbolGroups is null)
            {
                return new EmptyIntervalAction();
            }

            var randomWilds = currentResponse.SpecialSymbolGroups.Where(x => x.Type == _randomWildMarker || x.Type == _frozenMarker).ToList();
            if (randomWilds.Count == 0)
            {
                return new EmptyIntervalAction();
            }

            var scatterGroups = currentResponse.SpecialSymbolGroups.Where(x => x.Type == _scatterMarker).ToList();

            if (scatterGroups.Count <= 0)
            {
                return new EmptyIntervalAction();
            }

            var rainbowWildPositions = new List<int?>();

            foreach (var rainbowWild in randomWilds)
            {
                rainbowWildPositions.AddRange(rainbowWild.Positions);
            }

            SpecialSymbolGroup rainbowScatter = scatterGroups.FirstOrDefault();

            // The overlap acts only as a gate: at least one scatter position must also be a wild
            // or frozen position. The entity matching below does not use this list.
            var rainbowSelfPositions = rainbowScatter.Positions.Where(x => rainbowWildPositions.Any(y => x == y)).ToList();

            if (rainbowSelfPositions.Count <= 0)
            {
                return new EmptyIntervalAction();
            }

            var randomWildFilter = _reelsEngine.EntityEngine.GetFilterByIndex(_reelsEngine.EntityEngine.GetComponentIndex(_randomWildMarker));

            var frozenFilter = _reelsEngine.EntityEngine.GetFilterByIndex(_reelsEngine.EntityEngine.GetComponentIndex(_frozenMarker));

            var wildEntities = _reelsEngine.EntityEngine.GetEntities(randomWildFilter).Array
                .Where(x =>
                {
                    var reelIndex = x.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("ReelIndex"));
                    var lineIndex = x.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("LineIndex"));

                    var position = (int) ((reelIndex) + (lineIndex * _reelsEngine.ReelConfig.ReelCount));
                    // Entities are matched against all positions of the first scatter group, not
                    // only the overlap. A wild entity on any scatter position is transformed once
                    // the gate above has passed.
                    return rainbowScatter.Positions.Contains(position);
                })
                .ToList();

            // Frozen entities on scatter positions are appended using the same flat position
            // formula.
            wildEntities.AddRange(_reelsEngine.EntityEngine.GetEntities(frozenFilter).Array
                .Where(x =>
                {
                    var reelIndex = x.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("ReelIndex"));
                    var lineIndex = x.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("LineIndex"));

                    var position = (int) ((reelIndex) + (lineIndex * _reelsEngine.ReelConfig.ReelCount));
                    return rainbowScatter.Positions.Contains(position);
                })
                .ToList());

            if (wildEntities.Count <= 0)
            {
                return new EmptyIntervalAction();
            }

            var animationsList = new List<AbstractIntervalAction>();

            foreach (var entity in wildEntities)
            {
                // This uses the same step order as the collect sequence, but with the
                // transformScatter animation, and it sets DrawableIndex to 24 instead of 25.
                var animation = new List<AbstractIntervalAction>();

                animation.Add(new FuncIntervalAction(() =>
                {
                    _reelsEngine.IconAnimationHelper.StartAnimOnEntity(entity, "transformScatter", false);
                    entity.AddComponent<bool>("KeepLastAnimationFrame", true);
                }, true));

                animation.Add( new EmptyIntervalAction( _reelsEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "transformScatter")));
                animation.Add(new FuncIntervalAction(() => _reelsEngine.IconAnimationHelper.StopAnimOnEntity(entity, "transformScatter", false), true));
                animation.Add(new FuncIntervalAction(() => entity.Set<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"), 24), true));

                animation.Add(new FuncIntervalAction(() => { entity.RemoveComponent("KeepLastAnimationFrame"); }, true));

                animationsList.Add(new SequenceIntervalAction(animation));
            }

            return new ParallelIntervalAction(animationsList);
        }
    }
}
