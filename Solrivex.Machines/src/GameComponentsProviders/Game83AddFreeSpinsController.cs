/*
 * Adds a step after the Animation state's existing enter action. The step animates the icons of
 * special symbol groups whose type appears in the marker list given at construction. For each
 * matching group, every position's icon plays "anim_0" for "FreeSpinsAdded", "anim_1" for
 * "FreeSpinsMultiplied" or "anim" for any other type. Each animation is followed by a wait as long
 * as the animation and a further fixed wait of 1000. A sound is started next to the icon
 * animations. The groups run in parallel with each other. Without markers or groups the step is a
 * zero-length wait.
 */
using System.Collections.Generic;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;

using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;

using reelengine.pcl.src.GameComponentsProviders;
using System.Linq;

using ReelEngine.DefaultGame.GameComponents;


namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game83AddFreeSpinsController : GameComponentProvider
    {
        /// <summary>
        /// The fields are protected so that subclasses overriding StartIconAnimAction can use the
        /// same services.
        /// </summary>
        protected readonly ServiceContainer _container;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly IReelSoundModel _reelsSoundModel;
        protected readonly ReelsEngine ReelEngine;
        protected readonly IIconModel _iconModel;
        protected readonly IconAnimationHelper IconAnimationHelper;

        public Game83AddFreeSpinsController(
            ServiceContainer container,
            List<string> markers = null)
            : base(container)
        {
            _container = container;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            // The cast assumes the registered game engine is a ReelsEngine; any other engine type
            // throws here.
            ReelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _iconModel = container.GetService<IIconModelProvider>().IconModel;
            IconAnimationHelper = ReelEngine.IconAnimationHelper;
            // The markers list is captured once, and the icon step is rebuilt from the current
            // response each time Animation is entered, after that state's original enter action.
            _gameStateMachine.Animation.EnterAction = new SequenceAction(
                _gameStateMachine.Animation.EnterAction ?? new EmptyIntervalAction(0),
                new LazyAction(() => StartIconAnimAction(_gameStateMachine.CurrentResponse, markers))
            );
        }
        
        protected virtual AbstractAction StartIconAnimAction(ISpinResponse response, List<string> markers)
        {
            var actionList = new List<AbstractAction>();
            var groups = response.SpecialSymbolGroups;
            var filteredGroups = new List<SpecialSymbolGroup>();
            // Groups are collected marker by marker, so their order follows the markers list. A
            // marker listed twice adds its groups twice, and they then animate twice in parallel.
            if (groups != null && markers != null)
            {
                foreach (var filter in markers)
                {
                    filteredGroups.AddRange(groups.Where(p => p.Type == filter));
                }
            }
            else
            {
                return new EmptyIntervalAction(0);
            }

            if (filteredGroups != null && filteredGroups.Any())
            {
                foreach (var group in filteredGroups)
                {
                    var iconActions = new List<AbstractAction>();
                    // Types other than the two handled cases keep "anim". Because the variable is
                    // reset for each group, one group's choice never carries over to the next.
                    string animName = "anim";
                    foreach (var position in group.Positions)
                    {
                        // A null position becomes position 0 through GetValueOrDefault. Only the
                        // first draw index and the first entity at a position are used.
                        var drawIndex = IconAnimationHelper.GetDrawIndexes(position.GetValueOrDefault())
                            .FirstOrDefault();
                        var animActionList = new List<AbstractAction>();
                        var anim = _iconModel.GetAnimIcon(drawIndex);
                        var stoppedEntity = IconAnimationHelper.GetEntities(position.GetValueOrDefault())
                            .FirstOrDefault();
                        // An icon without an animation still adds an empty sequence, so it costs
                        // no time.
                        if (anim != null && anim.Any())
                        {
                            switch (group.Type)
                            {
                                case "FreeSpinsAdded":
                                    animName = "anim_0";
                                    break;
                                case "FreeSpinsMultiplied":
                                    animName = "anim_1";
                                    break;
                            }

                            animActionList.Add(new FuncIntervalAction(() =>
                                ReelEngine.StartAnimation(stoppedEntity, animName)));
                            animActionList.Add(new EmptyIntervalAction(
                                ReelEngine.IconAnimationHelper.GetAnimDurationByIconId(drawIndex, animName)));
                            // This fixed extra wait keeps each icon's sequence running for 1000
                            // beyond the animation's own duration.
                            animActionList.Add(new EmptyIntervalAction(1000));
                        }

                        iconActions.Add(new SequenceAction(animActionList));
                    }

                    var count = group.Positions.Count;

                    // More than one position selects "icon_3", for example a group of 3 positions.
                    // A single position, or none, selects "icon_0".
                    var sound = count > 1
                        ? _reelsSoundModel.GetSoundInstance("icon_3")
                        : _reelsSoundModel.GetSoundInstance("icon_0");
                    // The sound action sits in the same parallel set as the icons, so it starts
                    // together with the animations. Stopping before playing restarts the sound if
                    // it is already playing.
                    iconActions.Add(new FuncIntervalAction(() =>
                    {
                        sound.Stop();
                        sound.Play();
                    }));

                    actionList.Add(new SequenceAction(
                        new ParallelAction(iconActions)));
                }

                return actionList.Count > 0 ? new ParallelAction(actionList) :
                    new ParallelAction(new AbstractAction[] {new EmptyIntervalAction(0)});
            }
            else
            {
                return new EmptyIntervalAction(0);
            }
        }
    }
}
