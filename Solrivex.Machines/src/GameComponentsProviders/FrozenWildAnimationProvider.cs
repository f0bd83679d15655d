/*
 * Keeps frozen wild entities on the reels during free spins. The constructor registers systems for
 * the marker component and puts WildAction before the existing enter actions of FreeSpinsRecovery,
 * without animation, and of Stop, animated when animateIcon is set. Entering EndFreeSpinsPopup
 * removes every entity carrying the marker. WildAction creates one entity per position of the
 * first group of the marker type and per configured drawable animation index, skipping any that
 * already exist.
 */
using System.Linq;
using Solrivex.Machines.Slots.ReelsEngine;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameStateMachine.States;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.NetAPI;
using reelengine.pcl.EntitySystems;
using ReelEngine.GameComponentsProviders;
using ReelEngine.Utils;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class FrozenWildAnimationProvider : GameComponentProvider
    {
        /// <summary>
        /// Every index yields its own entity at each frozen position; with no indexes passed,
        /// WildAction creates nothing.
        /// </summary>
        private readonly int[] _drawableAnimationIndexes;
        private readonly ReelEngine.GameComponents.ReelsEngine _reelEngine;
        private readonly IconAnimationHelper _iconAnimationHelper;
        private readonly IIconModel _iconModel;
        private readonly IIconsSoundModel _iconSoundModel;
        private readonly string _marker;

        public FrozenWildAnimationProvider(ServiceContainer container, string marker = "FrozenWild", bool animateIcon = true, params int[] drawableAnimationIndexes)
            : base(container)
        {
            var gameStateMachineProvider = container.GetService<IGameStateMachineProvider>();
            var gameStateMachine = gameStateMachineProvider.GameStateMachine;
            _drawableAnimationIndexes = drawableAnimationIndexes;
            var engineProvider = container.GetService<ISlotGameEngineProvider>();
            _reelEngine = (ReelEngine.GameComponents.ReelsEngine)engineProvider.GameEngine;
            _iconAnimationHelper = _reelEngine.IconAnimationHelper;
            _iconModel = container.GetService<IIconModelProvider>().IconModel;
            _iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            _marker = marker;
            CreateSystems(marker);

            gameStateMachine.EndFreeSpinsPopup.Entered += () =>
            {
                // Frozen wilds are removed only here, when the end-of-free-spins popup opens.
                _reelEngine.RemoveEntitiesByFilter(_marker);
            };

            // After recovery the entities are rebuilt from the response with no animation and no
            // sound.
            gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(
                new LazyAction(() => WildAction(gameStateMachine.CurrentResponse, false)),
                gameStateMachine.FreeSpinsRecovery.EnterAction ?? new EmptyIntervalAction());

            // Each provider that wraps Stop.EnterAction this way puts its action first, so among
            // such providers the one constructed last runs first.
            gameStateMachine.Stop.EnterAction = new SequenceAction(
                new LazyAction(() => WildAction(gameStateMachine.CurrentResponse, animateIcon)),
                gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction());
        }

        void CreateSystems(string marker)
        {
            // At UpdateOrder 101, entities with the marker have their AccelerationInterpolate and
            // BrakingCalculationInfo components removed.
            var removeComponentsSystem = new RemoveComponentsSystem(_reelEngine.EntityEngine, _marker, new[] { "AccelerationInterpolate", "BrakingCalculationInfo" }) { UpdateOrder = 101 };
            removeComponentsSystem.Register();

            var updateEntitiesCacheSystem = new UpdateEntityCacheSystem(
             _reelEngine.EntityEngine,
             _reelEngine.EntityCacheHolder,
             new[] { _reelEngine.EntityEngine.GetComponentIndex(marker) },
             UpdateEntityCacheMode.AddAsForeground, UpdateEntityCacheMode.AddAsForeground)
             { UpdateOrder = 501 };
            updateEntitiesCacheSystem.Register();
        }


        AbstractAction WildAction(ISpinResponse response, bool animated)
        {
            // This empty action serves only as a wait: its Duration is overwritten for each
            // animated entity, so it ends up equal to the last one's "anim" length, or zero if
            // nothing animated.
            var actions = new EmptyIntervalAction();
            var specialSymbolGroups = response.SpecialSymbolGroups;
            // Only the first group of the marker type is used; any later ones are ignored.
            var group = specialSymbolGroups != null ? specialSymbolGroups.FirstOrDefault(p => p.Type == _marker) : null;
            if (group != null)
                foreach (var positions in _drawableAnimationIndexes)
                    foreach (var position in group.Positions)
                    {
                        // Same row-major mapping as elsewhere: with 5 reels, position 7 gives reel
                        // 2 and row 1.
                        int xIndex = (int)(position % _reelEngine.ReelConfig.ReelCount);
                        int yIndex = (int)(position / _reelEngine.ReelConfig.ReelCount);
                        int drawableAnimationIndex = positions;

                        // An entity already present for this cell, index and marker is left as is,
                        // so wilds that stay across free spins are neither duplicated nor animated
                        // again.
                        if (_reelEngine.GetEntity(xIndex, yIndex, drawableAnimationIndex, _marker) == null)
                        {
                            var entity = _reelEngine.CreateEntity(xIndex, yIndex, drawableAnimationIndex, _marker);
                            var offset = _reelEngine.InternalConfig.ReelsOffset[xIndex];
                            // Pixel position is symbol size times reel and row plus the reel's
                            // offset: size 200x180, reel 2, row 1, offset (10, 0) gives (410,
                            // 180).
                            entity.AddComponent("Position", new Vector2D(_reelEngine.ReelConfig.SymbolSize.X * xIndex + offset.X, _reelEngine.ReelConfig.SymbolSize.Y * yIndex + offset.Y));
                            // Registering comes after the Position component is added, so the
                            // entity is complete when it is registered.
                            entity.Register();
                            if (animated)
                            {
                                _reelEngine.StartAnimation(entity, "anim");
                                _iconSoundModel.GetIconSound(drawableAnimationIndex).Play("");
                                actions.Duration = _iconAnimationHelper.GetEntityAnimDuration(entity, "anim");
                            }
                        }
                    }
            return actions;
        }
    }
}
