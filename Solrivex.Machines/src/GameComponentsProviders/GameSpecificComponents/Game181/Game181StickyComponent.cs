/*
 * Manages sticky icons: overlay entities drawn on top of stopped reel symbols and tracked by
 * position in a dictionary. CreateStickyIcons builds one animated sequence per position and runs
 * them in parallel. Each sequence freezes the symbol underneath, reveals a hidden overlay, may
 * show floating text, and finally records the overlay. RemoveStickyIcons reverses this with an
 * unfreeze animation, restores the underlying symbol and unregisters the overlay.
 * RemoveStickyIconsWithoutAnimation does the same cleanup at once. Two entity systems registered
 * at construction act on entities carrying the sticky marker, and SwitchAnticipation drives the
 * shared anticipation node.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.Transform;
using Pulse;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Index = Pulse.Entities.Index;
using reelengine.pcl;
using reelengine.pcl.EntitySystems;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.ReelsEngine;
using Pulse.Actions;
using Pulse.Scene;
using Pulse.Fsm;
using ReelEngine.Actions.Infra;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game181
{
    /// <summary>
    /// Класс реализует поведение Sticky иконок
    /// </summary>
    public class Game181StickyComponent : IconTransformProviderBase
    {
        /// <summary>
        /// Exposes the live dictionary, not a copy. The slot controller reads it to decide whether
        /// to turn anticipation on after Init.
        /// </summary>
        public Dictionary<int, Entity> StickyIcons => _stickyIcons;

        /// <summary>
        /// Метка, по которой определяем, что иконка является Sticky
        /// </summary>
        private readonly string StickyIconMarker = "StickyMarker";

        private readonly ServiceContainer _container;
        private RemoveComponentsSystem _frozenWildSystem;
        private readonly Index _drawIdIndex;

        /// <summary>
        /// Список замороженных иконок, индент - позиция
        /// </summary>
        private Dictionary<int, Entity> _stickyIcons = new Dictionary<int, Entity>();

        /// <summary>
        /// Провайдер изображений для иконок по нескольким сценам
        /// </summary>
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;

        private UpdateEntityCacheSystem _updateEntityCacheSystem;

        /// <summary>
        /// Модель звуков для барабана
        /// </summary>
        private readonly IReelSoundModel _reelsSoundModel;

        private readonly Index _iconNodeIndex;
        private readonly Index _reelIndex;
        private readonly Index _lineIndex;
        private readonly Index _iconValueIndex;

        private readonly Node _gameNode;
        private readonly Node _anticipation_new;
        private readonly Node _floatingText;

        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        public Game181StickyComponent(ServiceContainer container) : base(container)
        {
            _container = container;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            // The `as` cast yields null if the registered provider is not multi-scene. That value
            // is then passed to CreateEntity for every overlay.
            _iconResourceProvider =
                container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _gameNode = container.GetService<ISlotGame>().GameNode;
            // Both nodes are looked up once by id. SwitchAnticipation and the floating-text steps
            // dereference them without checks.
            _anticipation_new = _gameNode.FindById("anticipation_new");
            _floatingText = _gameNode.FindById("floatingText");

            _drawIdIndex = reelEngine.EntityEngine.GetComponentIndex("DrawableIndex");
            _iconNodeIndex = reelEngine.EntityEngine.GetComponentIndex("IconNode");
            _reelIndex = reelEngine.EntityEngine.GetComponentIndex("ReelIndex");
            _lineIndex = reelEngine.EntityEngine.GetComponentIndex("LineIndex");
            _iconValueIndex = reelEngine.EntityEngine.GetComponentIndex("IconValue");
            CreateSystems();
        }

        public void SwitchAnticipation(bool enable)
        {
            var animName = enable ? "on" : "off";
            _anticipation_new.StateMachine.SwitchToState(animName);
        }

        /// <summary>
        /// Создания системы для удаления сущностей sticky иконок
        /// </summary>
        protected virtual void CreateSystems()
        {
            // Both systems are keyed on the same marker that CreateStickyIcons attaches through
            // CreateEntity, so they act only on sticky overlays.
            _frozenWildSystem = new RemoveComponentsSystem(reelEngine.EntityEngine, StickyIconMarker, "AccelerationInterpolate", "BrakingCalculationInfo")
            {
                UpdateOrder = 101
            };
            _frozenWildSystem.Register();

            // Marker entities go into EntityCacheHolder as AddAsEquitable. This is why both
            // removal methods explicitly remove overlays from that cache.
            _updateEntityCacheSystem = new UpdateEntityCacheSystem(reelEngine.EntityEngine,
                reelEngine.EntityCacheHolder,
                new[] { reelEngine.EntityEngine.GetComponentIndex(StickyIconMarker) },
                UpdateEntityCacheMode.AddAsEquitable,
                UpdateEntityCacheMode.AddAsEquitable)
            { UpdateOrder = 502 };

            _updateEntityCacheSystem.Register();
        }

        /// <summary>
        /// Создать замороженные иконки
        /// </summary>
        /// <param name="stickyInfo">Данные по иконкам, которые должны быть замороженными</param>
        public AbstractAction CreateStickyIcons(Game181StickyInfo stickyInfo, bool isRecovery = false)
        {
            // On null or empty input in the base game, or on the spin where free spins have just
            // started, existing stickies are removed with animation. During ongoing free spins
            // they are kept and a no-op action is returned.
            if (stickyInfo == null || !stickyInfo.Positions.Any())
            {
                if (!_gameStateMachine.CurrentResponse.IsFreeSpins || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
                {
                    return RemoveStickyIcons();
                }

                return new EmptyIntervalAction();
            }

            // Each position gets its own sequence, and all sequences run in parallel, so several
            // stickies freeze at the same time.
            var actions = new List<AbstractAction>();

            //проходим по позициям, на которых должны отображаться новые sticky иконки
            foreach (var position in stickyInfo.Positions)
            {
                var posActions = new List<AbstractAction>();

                //определяем индексы барабана и линии по позиции
                var reelIndex = reelEngine.GetReelByPosition(position);
                var lineIndex = reelEngine.GetLineByPosition(position);

                //ищем сущность, которая отображалась в остановленном барабане и определяем, по какой она позиции расположена
                //именно этот entity скроем и именно по его местоположению нарисуется sticky иконка
                Entity oldEntity = reelEngine.GetReelStopedEntities(reelIndex, lineIndex)
                    .FirstOrDefault();

                // The overlay is created at the same reel and line with draw index 11 and the
                // marker. It is registered hidden so the freeze animation on the old symbol plays
                // first.
                Entity newEntity = reelEngine.CreateEntity(reelIndex, lineIndex,
                    11, _iconResourceProvider, StickyIconMarker);

                // позиция зависит от смещения в конфиге
                var offset = reelEngine.InternalConfig.ReelsOffset[reelIndex];
                newEntity.AddComponent("Position",
                    new Vector2D(reelEngine.ReelConfig.SymbolSize.X * reelIndex + offset.X,
                                 reelEngine.ReelConfig.SymbolSize.Y * lineIndex + offset.Y));

                newEntity.AddComponent("Visible", false);
                newEntity.Register();

                posActions.Add(new FuncIntervalAction(() =>
                {
                    // All parallel sequences share one sound instance, and stopping before playing
                    // restarts it rather than leaving it running.
                    _reelsSoundModel.GetSoundInstance("Wild_transform_in").Stop();
                    _reelsSoundModel.GetSoundInstance("Wild_transform_in").Play();
                    reelEngine.StartAnimation(oldEntity, "freeze");
                }));

                // The wait lasts as long as the old entity's freeze animation, so the overlay
                // appears only when that animation ends.
                posActions.Add(new EmptyIntervalAction(reelEngine.IconAnimationHelper.GetEntityAnimDuration(oldEntity, "freeze")));

                posActions.Add(new FuncIntervalAction(() =>
                {
                    newEntity.AddComponent("Visible", true);
                    _reelsSoundModel.GetSoundInstance("Wild_transform_in").Stop();
                    reelEngine.StopAnimation(oldEntity, "freeze");
                    // The old symbol's DrawableIndex is set to the same value 11 given to the
                    // overlay.
                    oldEntity.AddComponent("DrawableIndex", 11);
                }));

                // The floating text is shown only in the base game, outside recovery, when no
                // stickies exist yet. The dictionary is checked while building, before any entry
                // from this batch is added, so every position in a first batch gets these steps.
                if (!_gameStateMachine.CurrentResponse.IsFreeSpins && !_stickyIcons.Any() && !isRecovery)
                {
                    posActions.Add(new FuncIntervalAction(() => { _floatingText.StateMachine.SwitchToState("show"); }));
                    posActions.Add(new EmptyIntervalAction(_floatingText.StateMachine.GetStateDuration("show")));
                    posActions.Add(new FuncIntervalAction(() => {
                        SwitchAnticipation(true);
                        _floatingText.StateMachine.SwitchToState("hide"); 
                    }));
                }

                posActions.Add(new FuncIntervalAction(() =>
                {
                    // The entry is added only when its sequence finishes. Dictionary.Add throws if
                    // that position is already present.
                    _stickyIcons.Add(position, newEntity);
                }));

                actions.Add(new SequenceAction(posActions));
            }

            return new ParallelAction(actions);
        }

        /// <summary>
        /// Убрать замороженные иконки
        /// </summary>
        public AbstractAction RemoveStickyIcons()
        {
            var actions = new List<AbstractAction>();
            foreach (var stickyIcon in _stickyIcons)
            {
                var posActions = new List<AbstractAction>();
                var position = stickyIcon.Key;
                var reelIndex = reelEngine.GetReelByPosition(position);
                var lineIndex = reelEngine.GetLineByPosition(position);

                var stickyEntity = stickyIcon.Value;
                //Убираем стики иконку из кэша
                reelEngine.EntityCacheHolder.RemoveEntity(reelIndex, lineIndex, stickyEntity);

                // The underlying symbol is the first stopped entity at this position that is not
                // the overlay. It gets its DrawableIndex restored at the end.
                Entity entity = reelEngine.GetReelStopedEntities(position)
                    .FirstOrDefault(e => e != stickyEntity);

                posActions.Add(new FuncIntervalAction(() =>
                {
                    SwitchAnticipation(false);
                    _reelsSoundModel.GetSoundInstance("Wild_transform_out").Stop();
                    _reelsSoundModel.GetSoundInstance("Wild_transform_out").Play();
                    reelEngine.StartAnimation(stickyEntity, "unfreeze");
                    // In the base game the anticipation node goes on to "default" right after
                    // being switched "off"; during free spins it stays "off".
                    if (!_gameStateMachine.CurrentResponse.IsFreeSpins)
                    {
                        _anticipation_new.StateMachine.SwitchToState("default");
                    }
                }));

                posActions.Add(new EmptyIntervalAction(reelEngine.IconAnimationHelper.GetEntityAnimDuration(stickyEntity,
                    "unfreeze")));

                posActions.Add(new FuncIntervalAction(() =>
                {
                    // DrawableIndex 2 is given back to the underlying symbol, and the overlay is
                    // unregistered only after the unfreeze animation ends.
                    entity.AddComponent("DrawableIndex", 2);
                    _reelsSoundModel.GetSoundInstance("Wild_transform_out").Stop();
                    reelEngine.StopAnimation(stickyEntity, "unfreeze");
                    stickyEntity.Unregister();
					// удаляем entity из кеша. Без этого анимированные иконки выигрыша отображались не на месте
					int reelIndexStickyEntity = stickyEntity.Get<int>(reelEngine.EntityEngine.GetComponentIndex("ReelIndex"));
                    int lineIndexStickyEntity = stickyEntity.Get<int>(reelEngine.EntityEngine.GetComponentIndex("LineIndex"));
                    reelEngine.EntityCacheHolder.RemoveEntity(reelIndexStickyEntity, lineIndexStickyEntity, stickyEntity);
                }));

                actions.Add(new SequenceAction(posActions));
            }

            // The dictionary is cleared at once while the lambdas still hold their entities. A
            // following CreateStickyIcons therefore sees no stickies even if the unfreeze
            // animations are still running.
            _stickyIcons.Clear();

            return new ParallelAction(actions);
        }

        /// <summary>
        /// Synchronous variant with no sounds, animations or anticipation change. It removes the
        /// overlay from the cache only by its position-derived reel and line.
        /// </summary>
        public void RemoveStickyIconsWithoutAnimation()
        {
            foreach (var stickyIcon in _stickyIcons)
            {
                var position = stickyIcon.Key;
                var reelIndex = reelEngine.GetReelByPosition(position);
                var lineIndex = reelEngine.GetLineByPosition(position);

                var stickyEntity = stickyIcon.Value;
                reelEngine.EntityCacheHolder.RemoveEntity(reelIndex, lineIndex, stickyEntity);
                Entity entity = reelEngine.GetReelStopedEntities(position)
                    .FirstOrDefault(e => e != stickyEntity);
                entity.AddComponent("DrawableIndex", 2);
                stickyEntity.Unregister();
            }

            _stickyIcons.Clear();
        }
    }
}
