/*
 * Extends the substitute icon provider so that, before icons are substituted, the dragon element
 * plays its "fire" animation alongside the base pre-substitution action. The length of this step
 * comes from two groups of animated icons: the longest "fire" duration among icons the icon model
 * returns for 1500, and the longest "show" duration among icons it returns for 1300. The
 * per-symbol substitution sound hook is overridden to add nothing.
 */
using Solrivex.Machines.Slots.GameComponents;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class DragonSubstituteIconProvider : SubstituteIconProvider
    {
        private readonly string _marker;

        #region constructor

        /// <summary>
        /// Forwards the caller's options to the base and fixes the base's last four parameters to
        /// true, null, true and false, so they can't be set through this type.
        /// </summary>
        public DragonSubstituteIconProvider(
            ServiceContainer container,
            List<SubstituteIconItem> substituteSymbols,
            bool allowPartialSubstitution = false,
            string marker = "substituteIconGroup",
            string substituteStateName = "anim",
            Func<SubstituteIconItem, int?, int, bool> searchIconRule = null,
            bool takeFirstSubstituteIconIfNull = true,
            bool useInStrategy = false)
            : base(container,
                substituteSymbols,
                allowPartialSubstitution,
                marker,
                substituteStateName,
                searchIconRule,
                takeFirstSubstituteIconIfNull,
                useInStrategy,
                true,
                null,
                true,
                false)
        {
            _marker = marker;
        }

        #endregion


        /// <summary>
        /// Builds a parallel group of the base pre-substitution action, a one-shot start of the
        /// dragon fire animation, and an empty wait covering the gap between the two icon groups.
        /// </summary>
        protected override AbstractAction PreSubstituteAction(SpecialSymbolGroup symbol)
        {
            //char anim
            int charDuration = 0;
            foreach (var icon in ReelEngine.IconModel.GetAnimIcon(1500))
            {
                // Icons without a state machine are skipped, so they don't count toward the
                // maximum.
                if (icon != null && icon.StateMachine != null)
                {
                    var charState = icon.StateMachine.FindStateById("fire");
                    var charAnimAction = charState.EnterAction as AbstractIntervalAction;
                    charDuration = Math.Max(charDuration, charAnimAction.Duration);
                }
            }

            //fog anim
            int fogDuration = 0;
            foreach (var icon in ReelEngine.IconModel.GetAnimIcon(1300))
            {
                if (icon != null && icon.StateMachine != null)
                {
                    var fogState = icon.StateMachine.FindStateById("show");
                    var fogAnimAction = fogState.EnterAction as AbstractIntervalAction;
                    fogDuration = Math.Max(fogDuration, fogAnimAction.Duration);
                }
            }

            //calc delay
            int delay = Math.Max(0, charDuration - fogDuration);

            // Example: a longest fire of 2000 and a longest show of 1200 give an 800 wait. If show
            // is the longer one, Math.Max clamps the wait to 0.
            return new ParallelAction(
                base.PreSubstituteAction(symbol),
                new FuncIntervalAction(() =>
                {
                    // Only the first entity found for element id 4 is animated. FirstOrDefault
                    // yields null when there is none.
                    int elementId = 4;
                    var dragonEntity = IconAnimationHelper.GetEntities(elementId).FirstOrDefault();
                    ReelEngine.StartAnimation(dragonEntity, "fire");
                }, true),
                new EmptyIntervalAction(delay));
        }

        /// <summary>
        /// Left empty, so this provider adds no sound actions to symbolActions.
        /// </summary>
        protected override void ProcessSubstitudeSymbolSounds(List<AbstractAction> symbolActions, int drawId)
        {
        }
    }
}
