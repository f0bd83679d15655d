/*
 * Builds the animation for a wild that expands over its whole reel, and for locking reels in
 * place. ExpandWild finds the reel and line of the landed wild and gives that line's icon a
 * zero-length DrawAnimation. It then transforms every other line on the reel to drawId 20 or 21,
 * with rising delays. In parallel it restarts the expand sound, fires the reel's win_wild state on
 * the wildAnim node after a wait, waits for that state's duration and then resets each line's
 * animation to default. FreezeWild and UnfreezeWild return actions that add the reel to, or remove
 * it from, the engine's FrozenReels list when they run.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.Transform;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using reelengine.pcl;
using ReelEngine.Actions;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game143.ExpandFeature
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game143ExpandFeature: IconTransformProviderBase, IGame143ExpandFeature
    {
        private ServiceContainer _container;
        /// <summary>
        /// Node found by the id wildAnim in the game scene; its state machine holds a
        /// win_wild_&lt;reel&gt; state for each reel, used both as the event to send and as the
        /// source of the wait duration.
        /// </summary>
        private readonly Node _reelAnimatioNode;

        public Game143ExpandFeature(ServiceContainer container) : base(container)
        {
            _container = container;

            var gameNode = container.GetService<ISlotGame>().GameNode;
            _reelAnimatioNode = gameNode.FindById<Node>("wildAnim");
        }

        public AbstractAction ExpandWild(int initialPos, bool iconWithText, string text)
        {
            var mainSequences = new List<AbstractAction>();
            var reel = reelEngine.GetReelByPosition(initialPos);
            var line = reelEngine.GetLineByPosition(initialPos);
            // Icons that carry a text value use drawId 21, which is the id the Game143 values
            // provider attaches icon_txt values to.
            var drawId = iconWithText ? 21 : 20;

            var entities = reelEngine.GetStopedEntities(reel, line, true);

            var originalEntity = entities?.FirstOrDefault();
            var parallels = new List<AbstractAction>();
            var delayCounter = 0;
            
            for(int i = 0; i < reelEngine.ReelConfig.LineCount; i++)
            {
                var sequences = new List<AbstractAction>();
                if (i == line)
                {
                    mainSequences.Add(new Pulse.Actions.Interval.FuncIntervalAction(() =>
                    {
                        originalEntity.AddComponent<AbstractAction>("DrawAnimation", new EmptyIntervalAction(0));
                    }));
                }
                else
                {
                    delayCounter += 1;
                    var pos = reelEngine.GetPosition(reel, i);
                    sequences.Add(new EmptyIntervalAction((delayCounter) * 125));
                    sequences.Add(CreateHoverTransformationIcon(pos, drawId, text, defaultTransfromedState: "transform", animatedUnderTransform: true, animatedResultIcon: true));
                    parallels.Add(new SequenceAction(sequences));
                }
            }
            
            // Falls back to 100 when the state's enter action is not an interval action and so has
            // no duration.
            var winDuration = ((_reelAnimatioNode.StateMachine.FindStateById("win_wild_" + reel).EnterAction as AbstractIntervalAction))?.Duration ?? 100;

            mainSequences.Add(new Pulse.Actions.Interval.FuncIntervalAction(() =>
            {
                reelsSoundModel.GetSoundInstance("expand")?.Stop("");
                reelsSoundModel.GetSoundInstance("expand")?.Play("");
            }));
            mainSequences.Add(new ParallelAction(parallels));
            // Runs alongside the transforms: the 450 wait comes before the reel's win animation
            // starts, and the reset to default comes only after that animation's full duration.
            mainSequences.Add(new SequenceAction(
                new AbstractAction[]
                {
                    new EmptyIntervalAction(450),
                    new Pulse.Actions.Interval.FuncIntervalAction(() =>
                    {
                        _reelAnimatioNode.StateMachine.SendEvent(new ParamEvent<string>($"win_wild_{reel}"));

                    }),
                    new EmptyIntervalAction(winDuration),
                    new Pulse.Actions.Interval.FuncIntervalAction(() =>
                    {
                        reelsSoundModel.GetSoundInstance("expand")?.Stop("");
                        for (int i = 0; i < reelEngine.ReelConfig.LineCount; i++)
                        {
                            var e = reelEngine.GetStopedEntities(reel, i, true).FirstOrDefault();
                            reelEngine.StopAnimation(e, "default");
                        }
                    })
                }));

            return new ParallelAction(mainSequences);
        }

        /// <summary>
        /// The Contains check keeps the reel from being listed twice; the list changes only when
        /// the returned action runs, not when this method is called.
        /// </summary>
        public AbstractAction FreezeWild(int reel)
        {
            return new Pulse.Actions.Interval.FuncIntervalAction(()=>{
                if(!reelEngine.FrozenReels.Contains(reel))
                    reelEngine.FrozenReels.Add(reel);
            });
        }

        public  AbstractAction UnfreezeWild(int reel)
        {
            return new Pulse.Actions.Interval.FuncIntervalAction(()=>{
                if(reelEngine.FrozenReels.Contains(reel))
                    reelEngine.FrozenReels.Remove(reel);
            });
        }
    }
}
