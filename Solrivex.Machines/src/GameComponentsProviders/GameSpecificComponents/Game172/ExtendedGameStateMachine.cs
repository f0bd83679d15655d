/*
 * Extends the shared game state machine so that a stop request during a spin can, in one case,
 * brake the first three reels one by one instead of posting a stop event. Whichever of DoSpin or
 * DoStop runs first looks up the multi-scene reels engine and subscribes AddReel to its
 * ReelBraking event, and AddReel then records which reels have begun braking. DoStop reads that
 * list together with the current response's view reels to choose between stopping reels 0–2
 * directly and posting StopEvent. Dispose disposes and clears the inherited disposables and
 * unsubscribes AddReel.
 */
using System;
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Pulse;
using Pulse.Events;
using ReelEngine.GameComponents;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;
using reelengine.pcl.src.ReelNetApi;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game172
{
    public class
        Game172ExtendedGameStateMachine<TResponse> : ExtendedGameStateMachine<TResponse> where TResponse : ISpinResponse
    {
        /// <summary>
        /// Resolved on the first DoSpin or DoStop call rather than in the constructor.
        /// </summary>
        private MultiSceneReelsEngineV2 _reelsEngine;
        /// <summary>
        /// Guards the one-time engine lookup and subscription in DoSpin, so AddReel is never
        /// attached twice.
        /// </summary>
        private bool _firstEnter = true;
        /// <summary>
        /// Reels that have raised ReelBraking since reel 4 last did; braking 0,1,2,3 gives
        /// [0,1,2,3], then reel 4 resets it to [4].
        /// </summary>
        private List<int> _reelStopped;

        public Game172ExtendedGameStateMachine(ServiceContainer container, Game game, IFramePulse pulse,
            IResponseProvider<TResponse> responseProvider,
            IConnectionMonitor connectionMonitor, List<string> shortWinLinesGroupNames) : base(container, game,
            pulse,
            responseProvider, connectionMonitor, shortWinLinesGroupNames)
        {
            _reelStopped = new List<int>();
        }
        
        public override void DoSpin()
        {
            // A second subscription would call AddReel twice per braking reel and double the list
            // entries.
            if (_firstEnter)
            {
                _reelsEngine =
                    _container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngineV2;
                _reelsEngine.ReelBraking += AddReel;
                _firstEnter = false;
            }
            PostEvent(new SpinRequestEvent());
        }

        private void AddReel(int reel)
        {
            // Reel 4 starts a fresh record, so the list keeps only reels braked after it, plus 4
            // itself.
            if(reel == 4) _reelStopped.Clear();
            _reelStopped.Add(reel);
        }

        public override void DoStop()
        {
            // Same setup as in DoSpin for when DoStop runs first; clearing _firstEnter stops
            // DoSpin from subscribing again.
            if (_reelsEngine == null)
            {
                _reelsEngine =
                    _container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngineV2;
                _reelsEngine.ReelBraking += AddReel;
                _firstEnter = false;
            }
            
            // Special case: the response has view reels, reels 1 and 2 both contain symbol id 1,
            // and reel 2 is still spinning; the same condition selects the idleIn state in the
            // Game172 stop behaviour provider.
            if (_responseHolder.CurrentResponse != null && _responseHolder.CurrentResponse.ViewReels != null && _responseHolder.CurrentResponse.ViewReels.Count > 0 && 
                _responseHolder.CurrentResponse.ViewReels[1].Contains(1) && _responseHolder.CurrentResponse.ViewReels[2].Contains(1)
                                                                         && !_reelsEngine.IsReelStoped(2))
            {
                // A reel is stopped on its response column only if neither it nor the reel before
                // it has begun braking; with the list at [0], reels 0 and 1 are skipped and only
                // reel 2 gets StopReel.
                if(!_reelStopped.Contains(0)) _reelsEngine.StopReel(0, _responseHolder.CurrentResponse.ViewReels[0]);
                if(!_reelStopped.Contains(1) && !_reelStopped.Contains(0)) _reelsEngine.StopReel(1, _responseHolder.CurrentResponse.ViewReels[1]);
                if(!_reelStopped.Contains(2) && !_reelStopped.Contains(1)) _reelsEngine.StopReel(2, _responseHolder.CurrentResponse.ViewReels[2]);
                // Returning here means no StopEvent is posted for this request.
                return;
            }

            PostEvent(new StopEvent());
        }

        public void Dispose()
        {
            // Disposes every inherited disposable before detaching from the reels engine; the list
            // is cleared afterwards so a repeated call finds nothing to dispose.
            foreach (var disposable in _disposables)
            {
                disposable.Dispose();
            }

            _reelsEngine.ReelBraking -= AddReel;
            _disposables.Clear();
        }
    }
}
