/*
 * Extends the anticipation stop by hooking the game state machine, so the shared
 * StoppingIconEnumerator can replace certain icons while the reels stop. On entering Stopping,
 * unless the free-spins type is in the skip list, the hook sets the replace id to the default or
 * to the custom id after a listed free-spins group, then turns IsStopping on. On entering
 * Accelerate it restores the default id and turns IsStopping off.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Fsm;
using Pulse.Scene;
using Solrivex.Machines.Slots.ReelsEngine.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class StopWithReplacedIconsAction : StopWithAnticipationAction
    {
        private List<string> _skipFsTypes;
        private List<string> _customReplaceFsTypes;
        private int _customReplaceId;

        public StopWithReplacedIconsAction(ServiceContainer container, ReelEngine.GameComponents.ReelsEngine engine, 
            List<List<int>> winTapes, List<Line> winLines, 
            IList<ReelWinPostion> winPositions, int spinStopDelay, IReelSoundModel reelSounds, bool useSounds, 
            bool stopReelsSoundImmediately, List<string> skipFsTypes = null, List<string> customFsReplace = null, int customReplaceId = 6) :  
            base(container, winTapes, winLines, winPositions, spinStopDelay, reelSounds, 
                    useSounds, stopReelsSoundImmediately)
        {
            _skipFsTypes = skipFsTypes;
            _customReplaceFsTypes = customFsReplace;
            _customReplaceId = customReplaceId;
            var gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            // If the engine's enumerator is of another type, no hooks are added and the action
            // behaves like its base.
            var iconEnumerator = engine.IconsEnumerator as StoppingIconEnumerator;
            
            // The lambdas read _skipFsTypes, _customReplaceFsTypes and _customReplaceId from the
            // instance that registers them.
            if (iconEnumerator != null && StateMachineHooks<StopWithReplacedIconsAction>.FirstFor(gameStateMachine, iconEnumerator))
            {
                // The handlers are added once per state machine and enumerator, so later actions
                // reuse them.
                gameStateMachine.Stopping.Entered += () =>
                {
                    // Skipped types leave IsStopping and ReplaceId as Accelerate last set them, so
                    // no icons are replaced during those free spins.
                    if ((gameStateMachine.CurrentResponse.IsFreeSpins && _skipFsTypes != null) && 
                        _skipFsTypes.Contains(gameStateMachine.CurrentResponse.FreeSpinsInfo.Name))
                        return;
                    // Also skips the first response after a group switch away from a skipped type,
                    // judged by the previous response's group name.
                    if (gameStateMachine.PreviousResponse != null 
                        && gameStateMachine.PreviousResponse.IsFreeSpins 
                        && gameStateMachine.CurrentResponse.IsFreeSpins
                        && gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched"
                        && _skipFsTypes != null
                        && _skipFsTypes.Contains(gameStateMachine.PreviousResponse.FreeSpinsInfo.Name))
                        return;
                    // Resets first, so a custom id set for an earlier group cannot carry into a
                    // spin that doesn't qualify.
                    iconEnumerator.ReplaceId = iconEnumerator.DefaultReplaceId;

                    // The custom id depends on the group of the previous response, not the current
                    // one.
                    if (gameStateMachine.PreviousResponse != null && gameStateMachine.PreviousResponse.FreeSpinsInfo != null && gameStateMachine.PreviousResponse.FreeSpinsInfo.CurrentFreeSpinsGroup != null)
                    {
                        var fsGroup = gameStateMachine.PreviousResponse.FreeSpinsInfo.CurrentFreeSpinsGroup;
                        if (gameStateMachine.PreviousResponse.IsFreeSpins &&
                            _customReplaceFsTypes != null && _customReplaceFsTypes.Contains(fsGroup.Name))
                        {
                            iconEnumerator.ReplaceId = _customReplaceId;
                        }
                    }
                        
                    iconEnumerator.IsStopping = true;
                };
                gameStateMachine.Accelerate.Entered += () =>
                {
                    iconEnumerator.ReplaceId = iconEnumerator.DefaultReplaceId;
                    iconEnumerator.IsStopping = false;
                };
            }
        }
    }
}
