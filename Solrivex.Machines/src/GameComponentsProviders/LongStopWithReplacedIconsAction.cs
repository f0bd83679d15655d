/*
 * Stop action that hooks the game state machine so a long-stopping icon enumerator switches to
 * stopping mode when Stopping is entered. It switches back when Accelerate is entered. Free-spin
 * types listed in skipFsTypes leave the flag untouched on stop.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Pulse;
    using Pulse.Entities;
    using Pulse.Actions;
    using Pulse.Fsm;
    using ReelEngine.GameStateMachine;
    using ReelEngine.GameComponents;
    using ReelEngine.NetAPI;

    using Solrivex.Machines.Slots.ReelsEngine.Actions;

    class LongStopWithReplacedIconsAction : StopWithAnticipationAction
    {
        /// <summary>
        /// Free-spin names compared with FreeSpinsInfo.Name; null means no type is skipped.
        /// </summary>
        private List<string> _skipFsTypes;
        public LongStopWithReplacedIconsAction(
            ServiceContainer container,
            ReelEngine.GameComponents.ReelsEngine engine,
            List<System.Collections.Generic.List<int>> winTapes,
            List<ReelEngine.NetAPI.Line> winLines,
            System.Collections.Generic.IList<ReelEngine.NetAPI.ReelWinPostion> winPositions,
            int spinStopDelay,
            ReelEngine.GameComponents.IReelSoundModel reelSounds,
            bool useSounds,
            bool stopReelsSoundImmediately,
            List<string> skipFsTypes = null)
            : base(container, winTapes, winLines, winPositions, spinStopDelay, reelSounds, useSounds, stopReelsSoundImmediately)
        {
            _skipFsTypes = skipFsTypes;
            var gameStateMachine = container.GetService<ReelEngine.GameComponentsProviders.IGameStateMachineProvider>().GameStateMachine;
            var iconEnumerator = engine.IconsEnumerator as Solrivex.Machines.Slots.GameComponentsProviders.LongStoppingIconEnumerator;
            // Handlers are attached only when the engine's enumerator is a
            // LongStoppingIconEnumerator and FirstFor returns true for this state machine and
            // enumerator. The handlers capture this instance's _skipFsTypes.
            if (iconEnumerator != null && StateMachineHooks<LongStopWithReplacedIconsAction>.FirstFor(gameStateMachine, iconEnumerator))
            { 
                gameStateMachine.Stopping.Entered += () =>
                {
                    // No stopping mode while the current spin is a free spin of a skipped type.
                    if(!(gameStateMachine.CurrentResponse.IsFreeSpins && _skipFsTypes != null && _skipFsTypes.Contains(gameStateMachine.CurrentResponse.FreeSpinsInfo.Name)))
                    {
                        // Also no stopping mode when both the previous and current spins are free
                        // spins, the previous type is skipped, and the event is anything but
                        // "groupSwitched".
                        if (!(gameStateMachine.PreviousResponse != null && gameStateMachine.PreviousResponse.IsFreeSpins && gameStateMachine.CurrentResponse.IsFreeSpins 
                        && (gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "groupSwitched") && _skipFsTypes != null && _skipFsTypes.Contains(gameStateMachine.PreviousResponse.FreeSpinsInfo.Name)))
                            iconEnumerator.IsStopping = true;
                    }
                };
                // The reset is unconditional, so the flag is cleared at every acceleration
                // whatever the free-spin type.
                gameStateMachine.Accelerate.Entered += () => iconEnumerator.IsStopping = false;
            }
        }

        
    }
}
