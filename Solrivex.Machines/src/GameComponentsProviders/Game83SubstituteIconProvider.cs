/*
 * Extends the substitute-icon step so that wild icons animate before the base substitution. For
 * each "wildIconsGroup" group in the current response, the icon at the group's first position
 * plays "anim", the "icon_23" sound starts, and the step waits for that animation's duration.
 * After all wild groups, the "wild_show" sound plays once. Everything runs in one sequence, and
 * the base SubstituteAction for the given marker and state name comes last. The constructor passes
 * every option to the base unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using Solrivex.Machines.Slots.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class Game83SubstituteIconProvider : SubstituteIconProvider
    {
        public Game83SubstituteIconProvider(ServiceContainer container,
            List<SubstituteIconItem> substituteSymbols,
            bool allowPartialSubstitution = false,
            string marker = "substituteIconGroup",
            string substituteStateName = "anim",
            Func<SubstituteIconItem, int?, int, bool> searchIconRule = null,
            bool takeFirstSubstituteIconIfNull = true,
            bool useInStrategy = false,
            bool hideBeforeAnimation = true,
            string soundName = null,
            bool playSubstituteSound = false,
            bool substituteOnRespin = false)
            : base(container, substituteSymbols, allowPartialSubstitution,
                marker,
                  substituteStateName,
                  searchIconRule,
                  takeFirstSubstituteIconIfNull,
                  useInStrategy,
                  hideBeforeAnimation,
                  soundName,
                  playSubstituteSound,
                  substituteOnRespin)
        {
        }

        protected override AbstractAction SubstituteAction(string marker, string substituteStateName)
        {
            var wilds = GetSpecialSymbolsByMarker(CurrentResponse, "wildIconsGroup").ToArray();
            var actionList = new List<AbstractAction>();
            if (wilds != null && wilds.Any())
            {
                foreach (var wild in wilds)
                {
                    // Only the first position of each wild group is animated. An empty group
                    // yields a null position, which GetValueOrDefault turns into 0.
                    var position = wild.Positions.FirstOrDefault();
                    var drawIndex = IconAnimationHelper.GetDrawIndexes(position.GetValueOrDefault())
                        .FirstOrDefault();
                    var stoppedEntity = IconAnimationHelper.GetEntities(position.GetValueOrDefault())
                        .FirstOrDefault();
                    actionList.Add(new FuncIntervalAction(() =>
                        ReelEngine.StartAnimation(stoppedEntity, "anim")));

                    // A sound instance is fetched for each wild. Stopping before playing restarts
                    // it, so back-to-back wilds each start the sound from the beginning.
                    var santaSound = _reelsSoundModel.GetSoundInstance("icon_23");
                    actionList.Add(new FuncIntervalAction(() =>
                    {
                        santaSound.Stop();
                        santaSound.Play();
                    }));
                    // The wait comes after the sound starts, so the sound overlaps the animation.
                    // The next wild begins only once this animation's duration has passed.
                    actionList.Add(new EmptyIntervalAction(
                        ReelEngine.IconAnimationHelper.GetAnimDurationByIconId(drawIndex, "anim")));
                }

                // "wild_show" plays only when at least one wild group exists, after the last
                // wild's wait.
                var wildSound = _reelsSoundModel.GetSoundInstance("wild_show");
                actionList.Add(new FuncIntervalAction(() =>
                {
                    wildSound.Stop();
                    wildSound.Play();
                }));
            }

            // The base substitution always runs, even without wilds, and only after all wild steps
            // have finished.
            actionList.Add(base.SubstituteAction(marker, substituteStateName));
            return new SequenceAction(actionList);
        }
    }
}
