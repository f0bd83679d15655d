/*
 * Shows the value of each present symbol when free spins begin, by chaining a sequence after the
 * BeginFreeSpins enter action. Present groups are taken from the current response and ordered by
 * reel. For each one, a fresh gift number scene is loaded and its text is set to the formatted
 * jackpot win. The present animation and sound are played, the number is shown, and an
 * IconValueDescription component flagged as dirty is attached to the symbol's entity. After a wait
 * of the animation's length, the animation stops and the loaded scene is disposed. A group is
 * skipped when the icon model has no anim icons for its draw index or the scene does not load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Pulse;
using Pulse.Actions;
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
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using Pulse.Actions.Interval;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game97
{
    using Index = Pulse.Entities.Index;
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game97IconTextProvider : GameComponentProvider
    {
        private readonly IconAnimationHelper _iconAnimationHelper;
        private readonly IIconModel _iconModel;
        private readonly IReelSoundModel _reelsSoundModel;
        private readonly ISlotContentManagerProvider _slotContentManagerProvider;
        /// <summary>
        /// The component index is looked up once so later checks for IconValueDescription need no
        /// name lookup.
        /// </summary>
        private readonly Index _iconValueDescriptionIndex;

        public Game97IconTextProvider(ServiceContainer container) : base(container)
        {
            var gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            var reelsEngine = (ReelsEngine)container.GetService<global::reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
            _iconAnimationHelper = reelsEngine.IconAnimationHelper;
            _iconModel = container.GetService<IIconModelProvider>().IconModel;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            _iconValueDescriptionIndex = reelsEngine.EntityEngine.GetComponentIndex(nameof(IconValueDescription));
            // A missing enter action is replaced by a zero-length one so the sequence always has a
            // first step. LazyAction builds the present steps only when the state is entered, from
            // the response current at that time.
            gameStateMachine.BeginFreeSpins.EnterAction =
                new SequenceAction(gameStateMachine.BeginFreeSpins.EnterAction ??
                                   new EmptyIntervalAction(0), new LazyAction(() =>
                        SetFreeSpinsActions(gameStateMachine.CurrentResponse)));
        }

        private AbstractAction SetFreeSpinsActions(ISpinResponse? currentResponse)
        {
            // A null response or group list ends in null here and leads to the empty result below.
            // Groups are ordered by the reel index of their first position.
            var containPresents = currentResponse?.SpecialSymbolGroups?.Where(x => x.Type == Game97Constants.PresentFeatureGroup).OrderBy(x => _iconAnimationHelper.GetReelIndex(x.Positions[0].Value)).ToList();
            if (containPresents == null || containPresents.Count == 0)
            {
                return new EmptyIntervalAction(0);
            }

            var presentAnimations = new List<AbstractAction>();
            foreach (var present in containPresents)
            {
                var presentActions = new List<AbstractAction>();
                var position = present.Positions.First();
                // Only the first entity and first draw index at the group's first position are
                // used.
                var presentEntity = _iconAnimationHelper.GetEntities(position.GetValueOrDefault()).FirstOrDefault();
                var drawIndexes = _iconAnimationHelper.GetDrawIndexes(position.GetValueOrDefault()).FirstOrDefault();
                var iconValues = _iconModel.GetAnimIcon(drawIndexes);
                // A null or empty anim icon list skips this present.
                if (iconValues is not { Count: > 0 })
                {
                    continue;
                }

                var giftNumberNode = _slotContentManagerProvider.GetIconsContentManager().Load<Node>(Game97Constants.GiftNumberSceneName);
                if (giftNumberNode == null)
                {
                    continue;
                }

                // The text is set when the step runs, not when the sequence is built.
                presentActions.Add(new FuncIntervalAction(() =>
                    giftNumberNode.FindById<BitmapTextNode>(Game97Constants.PresentsValueTextNodeId)!.Text =
                        NumberFormatter.Format(present.TotalJackPotWin!.Value, 2)));
                    
                var animationSoundInstance =
                    _reelsSoundModel.GetSoundInstance($"icon_{present.SymbolId}");
                // The animation, sound, number display and component update start together as one
                // parallel step.
                presentActions.Add(new ParallelAction(
                    new FuncIntervalAction(() => _iconAnimationHelper.StartAnimOnEntity(presentEntity, Game97Constants.PresentIconAnimState)),
                    new FuncIntervalAction(() =>
                    {
                        animationSoundInstance!.Stop();
                        animationSoundInstance!.Play();
                    }, false),
                    new FuncIntervalAction(() => giftNumberNode.StateMachine
                        .SendEvent(new ParamEvent<string>(Game97Constants.ShowNumberSceneStateName))),
                    new FuncIntervalAction(() =>
                    {
                        // Any existing description is removed first so the entity never carries
                        // two.
                        if (presentEntity!.HasComponent<IconValueDescription>(_iconValueDescriptionIndex))
                        {
                            presentEntity.RemoveComponent(nameof(IconValueDescription));
                        }

                        presentEntity.AddComponent(nameof(IconValueDescription),
                            new IconValueDescription(Game97Constants.PresentsIconValueScenePath,
                                Game97Constants.PresentsValueTextNodeId,
                                Convert.ToInt32(present.TotalJackPotWin!.Value), position,
                                Game97Constants.ShowNumberSceneStateName));
                        // The dirty flag is added with the new description.
                        presentEntity.AddComponent<bool>("DirtyIconValue", true);
                    })
                ));
                // Waiting for the full animation length keeps the stop and dispose steps from
                // cutting the present animation short.
                presentActions.Add(new EmptyIntervalAction(_iconAnimationHelper.GetEntityAnimDuration(presentEntity,
                    Game97Constants.PresentIconAnimState)));
                presentActions.Add(new FuncIntervalAction(() =>
                    _iconAnimationHelper.StopAnimOnEntity(presentEntity, Game97Constants.PresentIconAnimState, false)));
                // Each present loads its own scene, and this step releases it at the end of its
                // own sequence.
                presentActions.Add(new FuncIntervalAction(() => giftNumberNode.Dispose()));

                presentAnimations.Add(new SequenceAction(presentActions));
                
            }

            // When every group was skipped, a sequence with one zero-length step is returned
            // instead.
            return presentAnimations.Count > 0
                ? new SequenceAction(presentAnimations)
                : new SequenceAction(new EmptyIntervalAction(0));
        }
    }
}
