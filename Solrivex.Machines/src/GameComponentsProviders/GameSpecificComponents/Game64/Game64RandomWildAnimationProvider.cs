/*
 * Adds wild icons on the reels after the stop state's existing enter action, at the positions
 * listed in substitution groups of the current response. The constructor appends a lazily built
 * action to the stop state and registers two entity systems keyed on the marker component. One
 * removes entities that carry the marker, and the other updates the entity cache for them. The
 * built action pauses sound time tracking while it runs. In parallel, it sets a progress indicator
 * state and adds then animates one wild entity per listed position, and plays the wild sound once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common.Popups;
using Solrivex.Machines.Slots.GameComponentsProviders.CharacterController;
using Solrivex.Machines.Slots.ReelsEngine;
using Solrivex.Machines.Slots.ReelsEngine.Systems;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.EntitySystems;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game64
{
    internal class Game64RandomWildAnimationProvider : GameComponentProvider
    {
        private readonly global::ReelEngine.GameComponents.ReelsEngine _reelsEngine;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly string _marker = "substituteIconGroup";
        private readonly int _wildIconId = 2;
        private readonly string _showWildAnimName = "anim";
        private readonly string _progressIndicatorId = "iconProgress_12";
        private readonly string _animStarStateFormat = "star_anim_{0}";
        private readonly int _maxCollectCount = 5;

        private readonly ISoundInstance _wildIconSound;
        private readonly Solrivex.Machines.Slots.Common.BaseSlotSoundController _slotSoundController;

        private readonly UpdateEntityCacheMode _updateSoundEntityCacheMode = UpdateEntityCacheMode.AddAsEquitable;
        private readonly UpdateEntityCacheMode _updateAnimEntityCacheMode = UpdateEntityCacheMode.AddAsEquitable;

        public Game64RandomWildAnimationProvider(ServiceContainer container) : base(container)
        {
            // The cast requires the registered game engine to be this ReelsEngine type, or the
            // constructor throws.
            _reelsEngine = (global::ReelEngine.GameComponents.ReelsEngine)Container.GetService<ISlotGameEngineProvider>().GameEngine;
            _gameStateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;

            _slotSoundController = container.GetService<Solrivex.Machines.Slots.Common.BaseSlotSoundController>();
            var iconsSoundModel = Container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            // The sound is resolved once, for the wild icon id, and reused each spin.
            _wildIconSound = iconsSoundModel.GetIconSound(_wildIconId);

            // The wild action is appended after the existing stop enter action, and is built
            // lazily so it reads the response of the spin that is stopping.
            _gameStateMachine.Stop.EnterAction =
                new SequenceAction(_gameStateMachine.Stop.EnterAction,
                    new LazyAction(() => BuildRandomWildAction()));

            CreateSystems();
        }

        private void CreateSystems()
        {
            // Removes entities that carry the marker component, so wilds created here are tied to
            // that component.
            var entityRemovalSystem = new EntityRemovalSystem(_reelsEngine.EntityEngine, _reelsEngine.InternalConfig, _marker)
            {
                UpdateOrder = 601
            };
            entityRemovalSystem.Register();

            // Watches only the marker component's index, with the same cache mode for animation
            // and sound. Its update order of 600 sits just below the removal system's 601.
            var animationCacheSystem = new UpdateEntityCacheSystem(_reelsEngine.EntityEngine, _reelsEngine.EntityCacheHolder,
                new[] {_reelsEngine.EntityEngine.GetComponentIndex(_marker)}, _updateAnimEntityCacheMode, _updateSoundEntityCacheMode)
            {
                UpdateOrder = 600
            };
            animationCacheSystem.Register();
        }

        private AbstractAction BuildRandomWildAction()
        {
            // Any group of this type counts, regardless of symbol id.
            var specialSymbolGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(g =>g.Type == _marker).ToArray();

            if (specialSymbolGroups == null || !specialSymbolGroups.Any())
            {
                return new EmptyIntervalAction(0);
            }

            // Every listed position is kept, including repeats across groups, and a null position
            // becomes 0.
            var wildPositions = specialSymbolGroups.SelectMany(s => s.Positions.Select(p => p.GetValueOrDefault())).ToList();
            if (!wildPositions.Any())
            {
                return new EmptyIntervalAction(0);
            }

            var addIconActions = new List<AbstractAction>();
            var animationActions = new List<AbstractAction>();
            foreach (var wildPosition in wildPositions)
            {
                int reel = _reelsEngine.GetReelByPosition(wildPosition);
                int line = _reelsEngine.GetLineByPosition(wildPosition);

                // The entity is created here, but it is registered only when its add action runs.
                var entity = _reelsEngine.CreateEntity(reel, line, _wildIconId, _marker);

                var offset = _reelsEngine.InternalConfig.ReelsOffset[reel];
                // Pixel position is symbol size times reel or line plus that reel's offset.
                // Example: symbol width 200, reel 2 and offset X 30 give X = 430.
                entity.AddComponent("Position",
                    new Vector2D(_reelsEngine.ReelConfig.SymbolSize.X * reel + offset.X,
                        _reelsEngine.ReelConfig.SymbolSize.Y * line + offset.Y));

                addIconActions.Add(new FuncIntervalAction(() => entity.Register(), true));
                // Starts the show animation, waits its duration for the wild icon, then stops it.
                animationActions.Add(new SequenceAction(
                    new FuncIntervalAction(()=>_reelsEngine.IconAnimationHelper.StartAnimOnEntity(entity, _showWildAnimName, false), true),
                    new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetAnimDurationByIconId(_wildIconId, _showWildAnimName)),
                    new FuncIntervalAction(() => _reelsEngine.IconAnimationHelper.StopAnimOnEntity(entity, _showWildAnimName, false), true)));
            }

            // Added to the parallel animation group, so the sound is stopped and restarted once
            // however many wilds there are.
            animationActions.Add(new FuncIntervalAction(() =>
            {
                _wildIconSound.Stop("");
                _wildIconSound.Play("");
            }, true));

            // Time tracking stops before the wilds appear and starts again after all adds and
            // animations end.
            return new SequenceAction(
                new FuncIntervalAction(()=>_slotSoundController.StopTimeTracking(), true),
                new ParallelAction(
                    new FuncIntervalAction(() =>
                    {
                        // The state name uses the wild count capped at 5. Example: 7 positions
                        // give "star_anim_5" and 3 give "star_anim_3".
                        var animState = string.Format(_animStarStateFormat,wildPositions.Count > _maxCollectCount ? _maxCollectCount : wildPositions.Count);
                        var progressIndicator = Container.GetService<ISlotGame>().GameNode.FindById(_progressIndicatorId);
                        // If the indicator node is not found, no event is sent.
                        progressIndicator?.StateMachine.SendEvent(new ParamEvent<string>(animState));
                    }, true),
                    new SequenceAction(
                        new ParallelAction(addIconActions),
                        new ParallelAction(animationActions))),
                new FuncIntervalAction(() => _slotSoundController.StartTimeTracking(), true));
        }
    }
}
