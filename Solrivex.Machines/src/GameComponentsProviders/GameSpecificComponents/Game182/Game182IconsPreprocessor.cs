/*
 * Rewrites symbol draw ids for free-spin rounds in two places: in the server response's view reels
 * when the acceleration wait ends, and in the stopped reel entities when free-spins recovery
 * starts. Both passes read their flags from the current response, or from the previous one when
 * the current response is fake. In a round with two free-spin groups or a group switch, ids 13 and
 * 33 become 53. Otherwise, once free spins are past their "started" event, id 3 becomes 43. The
 * pick case applies only to the response pass and sends it down the 3-to-43 path instead.
 */
using System.Linq;
using Pulse;
using Pulse.Entities;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameStateMachine;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game182
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game182IconsPreprocessor
    {
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly ReelsEngine _reelsEngine;

        private readonly Index _drawIdComponentIndex;

        public Game182IconsPreprocessor(ServiceContainer serviceContainer)
        {
            _gameStateMachine = serviceContainer.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelsEngine = serviceContainer.GetService<ISlotGameEngineProvider>().GameEngine as ReelsEngine;
            // The index is looked up once by name and is then used to read and write each entity's
            // draw id.
            _drawIdComponentIndex = _reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex");
            CreateSubscriptions();
        }

        private void PreprocessIcons()
        {
            // A fake current response carries no real round data, so the flags come from the
            // previous response.
            ISpinResponse response = _gameStateMachine.CurrentResponse.IsFakeResponse ? _gameStateMachine.PreviousResponse : _gameStateMachine.CurrentResponse;
            // Excluding the "started" event leaves the spin that opens free spins unmapped.
            var fsInProgress = response.IsFreeSpins && response.FreeSpinsInfo.Event != "started";
            var isRespinForRound = fsInProgress && (response.FreeSpinsInfo.FreeSpinGroups.Count == 2 || response.FreeSpinsInfo.Event == "groupSwitched");

            for (int reel = 0; reel < _reelsEngine.ReelConfig.ReelCount; reel++)
            {
                for (int row = 0; row < _reelsEngine.ReelConfig.LineCount; row++)
                {
                    Entity reelEntity = _reelsEngine.GetReelStopedEntities(reel, row, true).FirstOrDefault();

                    if (reelEntity == null)
                    {
                        // A missing entity ends the whole pass, so any reels and rows after it
                        // keep their ids.
                        return;
                    }

                    int drawId = reelEntity.Get<int>(_drawIdComponentIndex);
                    
                    // The branches exclude each other, so during a respin round id 3 is left as it
                    // is.
                    if (isRespinForRound)
                    {
                        if (drawId == 13 || drawId == 33)
                        {
                            reelEntity.Set(_drawIdComponentIndex, 53);
                        }
                    }
                    else if (fsInProgress)
                    {
                        if (drawId == 3)
                        {
                            reelEntity.Set(_drawIdComponentIndex, 43);
                        }
                    }
                }
            }
        }

        private void PreprocessResponse()
        {
            ISpinResponse response = _gameStateMachine.CurrentResponse.IsFakeResponse ? _gameStateMachine.PreviousResponse : _gameStateMachine.CurrentResponse;
            var fsInProgress = response.IsFreeSpins && response.FreeSpinsInfo.Event != "started";
            // As an example, with two groups, the name "freeRespin" and the event "groupSwitched",
            // this is true. That makes the respin flag false, so the loop maps 3 to 43 rather than
            // 13 and 33 to 53.
            var isPickForRound = fsInProgress && response.FreeSpinsInfo.FreeSpinGroups.Count == 2 && response.FreeSpinsInfo.Name == "freeRespin" && response.FreeSpinsInfo.Event == "groupSwitched";
            var isRespinForRound = !isPickForRound && fsInProgress && (response.FreeSpinsInfo.FreeSpinGroups.Count == 2 || response.FreeSpinsInfo.Event == "groupSwitched");

            // Edits go in place into the current response's reels, even when the flags came from
            // the previous response.
            var viewReels = _gameStateMachine.CurrentResponse.ViewReels;

            if (viewReels == null)
            {
                return;
            }

            for (int reel = 0; reel < viewReels.Count; reel++)
            {
                var reelIcons = viewReels[reel];
                for (int row = 0; row < reelIcons.Count; row++)
                {
                    if (isRespinForRound)
                    {
                        if (viewReels[reel][row] == 13 || viewReels[reel][row] == 33)
                        {
                            viewReels[reel][row] = 53;
                        }
                    }
                    else if (fsInProgress)
                    {
                        if (viewReels[reel][row] == 3)
                        {
                            viewReels[reel][row] = 43;
                        }
                    }
                }
            }
        }

        private void CreateSubscriptions()
        {
            // The response's icons are mapped before the reels stop on them.
            _gameStateMachine.WaitAccelerationComplete.Exited += PreprocessResponse;
            // Recovery rebuilds the view from entities, so their ids are mapped directly.
            _gameStateMachine.FreeSpinsRecovery.Entered += PreprocessIcons;

        }
    }
}
