/*
 * Gives every Game180 bonus feature a shared flow. CreateFeatureAction runs, in sequence, the
 * bonus icon's open animation, the subclass's feature body, the close animation, then net-state
 * changes for deactivation. The helpers build actions against the first stopped-reel entity at a
 * reel position: icon animations, displayed value updates and the "net" child's state. Subclasses
 * supply the feature body and the use sound, and can override the activation position, closing and
 * deactivation rules. Entities and nodes are looked up when each action is built, so the reels
 * must already be stopped at that point.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game172;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Wilds;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.Constants;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.EngineComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.ReelsEngine.Actions.NodeActions;
using MetroLog;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Index = Pulse.Entities.Index;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.BonusFeatures
{
    public abstract class Game180FeatureProviderBase : IGame180FeatureProvider
    {
        protected readonly MultiSceneReelsEngineV2 ReelsEngine;
        protected readonly Index IconComponentIndex;
        protected readonly Index IconValueComponentIndex;
        protected readonly ServiceContainer ServiceContainer;
        /// <summary>
        /// Not readonly so that subclasses can swap in their own helper, as the collector does.
        /// </summary>
        protected IFlyActionHelper FlyActionHelper;
        protected readonly Game180InternalReelsConfig ReelsConfig;
        protected readonly IReelSoundModel ReelsSoundModel;
        protected readonly Node Root;
        protected readonly ISoundPlayer SoundPlayer;
        /// <summary>
        /// One sound instance, fetched once per provider and reused by every UpdateIconValue call
        /// that plays sound.
        /// </summary>
        private readonly ISoundInstance _updateSoundInstance;

        public Game180FeatureProviderBase(ServiceContainer serviceContainer)
        {
            SoundPlayer = serviceContainer.GetService<ISoundPlayer>();
            ServiceContainer = serviceContainer;
            // A direct cast, so construction throws if the engine is not a
            // MultiSceneReelsEngineV2. The config below uses `as` and becomes null if its type
            // differs.
            ReelsEngine = (MultiSceneReelsEngineV2) serviceContainer.GetService<ISlotGameEngineProvider>().GameEngine;
            ReelsConfig = ReelsEngine.InternalConfig as Game180InternalReelsConfig;
            IconComponentIndex = ReelsEngine.EntityEngine.GetComponentIndex("IconNode");
            IconValueComponentIndex = ReelsEngine.EntityEngine.GetComponentIndex("IconValue");
            FlyActionHelper = serviceContainer.GetService<IFlyActionHelper>();
            Root = serviceContainer.GetService<reelengine.pcl.ISlotGame>().GameNode;
            ReelsSoundModel = serviceContainer.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _updateSoundInstance = ReelsSoundModel.GetSoundInstance("update");
        }

        /// <summary>
        /// The icon that activates a group sits at the group's PreviousSymbolId; a null id maps to
        /// position 0.
        /// </summary>
        public virtual int GetActivatedPosition(SpecialSymbolGroup specialSymbolGroup) => specialSymbolGroup.PreviousSymbolId.GetValueOrDefault();

        protected virtual bool ShouldDeactivate(SpecialSymbolGroup current)
        {
            return !Game180BonusTypes.IsPersist(current.SubType);
        }

        /// <summary>
        /// True only when the previous group has the exact subtype "Necromancer", collected
        /// nothing, and covers the position that activated the current group.
        /// </summary>
        protected virtual bool ShouldDeactivatePrevious(SpecialSymbolGroup current, SpecialSymbolGroup previous)
        {
            return previous?.SubType == "Necromancer" 
                   && previous.CollectCount.GetValueOrDefault() == 0
                   && previous.Positions.Contains(GetActivatedPosition(current));
        }

        /// <summary>
        /// Either, both or neither net change may apply. With neither, the parallel action has no
        /// children.
        /// </summary>
        protected virtual AbstractAction Deactivate(SpecialSymbolGroup current, SpecialSymbolGroup previous)
        {
            var actions = new List<AbstractAction>();
            if (ShouldDeactivate(current))
            {
                actions.Add(ChangeNetState(GetActivatedPosition(current), "on"));
            }

            if (ShouldDeactivatePrevious(current, previous))
            {
                actions.Add(ChangeNetState(GetActivatedPosition(previous), "on"));
            }
            
            return new ParallelAction(actions);
        }

        /// <summary>
        /// Looks up the child node with id "net" under the icon. Icons without one get a no-op.
        /// First() throws if no stopped entity exists at the position.
        /// </summary>
        protected AbstractAction ChangeNetState(int position, string state)
        {
            var sourceEntity = ReelsEngine.GetReelStopedEntities(position).First();
            var sourceNode = sourceEntity.Get<Node>(IconComponentIndex);
            var net = sourceNode.FindById("net");

            if (net == null)
                return new EmptyIntervalAction();

            return new ChangeStateAction(net, state);
        }

        /// <summary>
        /// The activated position is computed separately for each step, so subclasses overriding
        /// GetActivatedPosition affect all of them.
        /// </summary>
        public AbstractAction CreateFeatureAction(SpecialSymbolGroup current, SpecialSymbolGroup previous)
        {
            return new SequenceAction(
                Open(GetActivatedPosition(current)),
                CreateFeatureActionInternal(current),
                Close(GetActivatedPosition(current)),
                Deactivate(current, previous)
            );
        }

        public abstract AbstractAction CreateFeatureActionInternal(SpecialSymbolGroup specialSymbolGroup);

        /// <summary>
        /// The "open" animation is only started; it is neither waited for nor stopped here.
        /// </summary>
        private AbstractAction Open(int position)
        {
            return new ParallelAction(
                SoundPlayer.PlayAfterStop(ActivationSound),
                new FuncIntervalAction(() => Logger.Trace($"Bonus icon at position {position} is opening")),
                PlayIconAnimation(position, "open", stop: false, stopPrevious: false)
            );
        }

        protected virtual string ActivationSound => "open";

        /// <summary>
        /// Runs in order: sound, trace, the "close" animation (waited for, then stopped), and
        /// finally a reset of the icon node to its "default" state.
        /// </summary>
        protected virtual AbstractAction Close(int position)
        {
            var entity = ReelsEngine.GetReelStopedEntities(position).First();
            var node = entity.Get<Node>(IconComponentIndex);
            
            return new SequenceAction(
                SoundPlayer.PlayAfterStop(DeactivationSound),
                new FuncIntervalAction(() => Logger.Trace($"Bonus icon at position {position} is closing")),
                PlayIconAnimation(position, "close"),
                new ChangeStateAction(node, "default")
            );
        }

        /// <summary>
        /// Four outcomes. If wait and stop are both false, the animation is just started. If only
        /// stop is true, it is started and stopped once the state's enter action signals Done. If
        /// only wait is true, it is started alongside a delay equal to the state's duration. If
        /// both are true, the delay is followed by a stop.
        /// </summary>
        protected AbstractAction PlayIconAnimation(int position, string animation, bool wait = true, bool stop = true, bool stopPrevious = false)
        {
            var entity = ReelsEngine.GetReelStopedEntities(position).First();
            var node = entity.Get<Node>(IconComponentIndex);
            var reel = ReelsEngine.GetReelByPosition(position);
            var state = node.StateMachine.FindStateById(animation);

            var startAnimationAction = new FuncIntervalAction(() => ReelsEngine.StartAnimation(entity, animation));
            Action stopAnimation = () => ReelsEngine.StopAnimation(entity, animation);
            var stopAnimationAction = new FuncIntervalAction(stopAnimation);
            if (!wait && !stop)
            {
                return startAnimationAction;
            }

            if (!wait && stop)
            {
                // The handler is declared first so that the lambda can refer to itself and
                // unsubscribe after its first run.
                Action stopAnimationAndUnsubscribe = null;
                stopAnimationAndUnsubscribe = () =>
                {
                    stopAnimation.Invoke();
                    state.EnterAction.Done -= stopAnimationAndUnsubscribe;
                };
                state.EnterAction.Done += stopAnimationAndUnsubscribe;
                
                return startAnimationAction;
            }
            
            var waitAnimationEnd = new ParallelAction(startAnimationAction,
                new EmptyIntervalAction(node.GetStateDuration(animation)));
            
            if (wait && !stop)
            {
                return waitAnimationEnd;
            }

            return new SequenceAction(waitAnimationEnd, stopAnimationAction);
        }

        /// <summary>
        /// The "use" animation is never stopped here; `wait` only decides whether its duration is
        /// awaited.
        /// </summary>
        protected virtual AbstractAction Use(int position, bool wait = true)
        {
            return new ParallelAction(
                PlayIconAnimation(position, "use", wait, false),
                SoundPlayer.PlayAfterStop(UseSound)
            );
        }

        protected abstract string UseSound { get; }
        protected virtual string DeactivationSound => "close";

        /// <summary>
        /// Writes a new value into the icon's value component when the action runs. Deltas are
        /// therefore added to whatever value is present at that moment, so earlier updates in the
        /// same sequence are included. The animation and sound run on top of that write.
        /// </summary>
        protected AbstractAction UpdateIconValue(int position, double value, bool isDelta = false, bool wait = true, bool anim = true, string customAnim = null, bool playSound = true)
        {
            var targetAnim = customAnim ?? "update";
            AbstractAction sound = playSound ? new PlaySoundAction(_updateSoundInstance) : new EmptyIntervalAction();
            var entity = ReelsEngine.GetReelStopedEntities(position).First();
            var updateValueAction = new FuncIntervalAction(() =>
            {
                // Deltas below 0.1 are skipped: 0 and negatives do nothing.
                if (isDelta && value < 0.1)
                    return;
                var iconValue = entity.Get<MultiSceneIconValueDescription>(IconValueComponentIndex);
                // Applying a delta needs NumberValue to hold a value.
                var newValue = isDelta ? iconValue.NumberValue.Value + value : value;
                var newIconValue = new MultiSceneIconValueDescription(iconValue.ValueTextNodeId, newValue, iconValue.PositionOnReels, iconValue.State);
                // Replaces the component with a copy that keeps the text node, position and state,
                // then flags the entity with "NeedUpdate".
                entity.AddComponent(IconValueComponentIndex.ComponentName, newIconValue);
                entity.AddComponent("NeedUpdate", true);
            });
            if (!anim)
            {
                if (wait)
                {
                    // Without animation, the target state's duration can still be waited for, so
                    // the timing matches the animated path.
                    var waitAnimDurationAction = new EmptyIntervalAction(entity.Get<Node>(IconComponentIndex).GetStateDuration(targetAnim));
                    return new ParallelAction(
                        new ParallelAction(
                            new SequenceAction(updateValueAction),
                            waitAnimDurationAction
                        ), sound
                    );
                }

                return new ParallelAction(
                    new SequenceAction(updateValueAction), sound
                );
            }
            // Fetches the node lazily when the action runs, after the value has been written. With
            // `wait`, the action also waits out the state's duration.
            var newValueAction = new LazyAction(() =>
            {
                var node = entity.Get<Node>(IconComponentIndex);
                if (wait)
                {
                    return new ChangeStateAndWaitDurationAction(node, targetAnim);
                }

                return new ChangeStateAction(node, targetAnim);
            });
            return new ParallelAction(
                new SequenceAction(
                    updateValueAction,
                    newValueAction
                ),
                sound
            );
        }

        private static readonly ILogger Logger = LogManagerFactory.DefaultLogManager.GetLogger("Game180LampsController");
    }
}
