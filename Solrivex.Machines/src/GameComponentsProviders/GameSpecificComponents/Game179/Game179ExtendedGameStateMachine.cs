/*
 * Extends the shared extended state machine so that a stop request during a spin either ends the
 * stop actions of the leading reels or posts StopEvent. It records reels as the engine reports
 * them braking, and subscribes once from whichever of DoSpin or DoStop runs first. DoStop checks
 * reels 1, 2 and 3 in turn against the current response. For the first one that matches and is
 * still spinning, it ends the stop actions of the reels up to it that have not braked. When none
 * matches, it posts StopEvent only once the stacked icons component reports all features complete.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Pulse;
using Pulse.Fsm;
using ReelEngine.GameComponents;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game179
{
    /// <summary>
    /// Special ReelEngine game state machine that will be able to provide
    /// custom action for the followup
    /// </summary>
    public class Game179ExtendedGameStateMachine<TResponse> : ExtendedGameStateMachine<TResponse> where TResponse : ISpinResponse
    {
        private MultiSceneReelsEngineV2 _reelsEngine;
        /// <summary>
        /// Holds the reels reported by ReelBraking since reel 4 last braked; DoStop reads it to
        /// skip reels that are already braking.
        /// </summary>
        private List<int> _reelStopped;
        private Game179StackedIconsComponent _stackedIconsComponent;
        private SpinViewMachineListener _spinController;
        private Game179SlotStopActionWithReplacedIconsProvider _stopSlotActionProvider;

        /// <summary>
        /// Resolved from the container on first use and cached, like the two properties below.
        /// </summary>
        private SpinViewMachineListener SpinController
        { 
            get
            {
                if (_spinController == null)
                {
                    _spinController = _container.GetService<SpinViewMachineListener>();
                }
                return _spinController;
            }
        }

        private Game179StackedIconsComponent StackedIconsComponent 
        { 
            get 
            {
                if (_stackedIconsComponent == null)
                {
                    _stackedIconsComponent = _container.GetService<Game179StackedIconsComponent>();
                }
                return _stackedIconsComponent;
            }
        }

        /// <summary>
        /// DoStop needs the registered IStopSlotActionProvider to be a
        /// Game179SlotStopActionWithReplacedIconsProvider, since the as cast otherwise gives null.
        /// </summary>
        private Game179SlotStopActionWithReplacedIconsProvider StopSlotActionProvider { 
            get 
            {
                if (_stopSlotActionProvider == null)
                {
                    _stopSlotActionProvider = _container.GetService<ReelEngine.GameComponentsProviders.IStopSlotActionProvider>() as Game179SlotStopActionWithReplacedIconsProvider;
                }
                return _stopSlotActionProvider;
            }
        }

        public Game179ExtendedGameStateMachine(ServiceContainer container, Game game, IFramePulse pulse, IResponseProvider<TResponse> responseProvider, reelengine.pcl.src.ReelNetApi.IConnectionMonitor connectionMonitor, List<string> shortWinLinesGroupNames)
            : base(container, game, pulse, responseProvider, connectionMonitor, shortWinLinesGroupNames) 
        {
            _reelStopped = new List<int>();
        }

        /// <summary>
        /// DoStop also sets this flag when it subscribes first, so AddReel is attached only once
        /// whichever method runs first.
        /// </summary>
        private bool _firstEnter = true;
        public override void DoSpin()
        {
            if (_firstEnter)
            {
                _reelsEngine = _container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngineV2;
                _reelsEngine.ReelBraking += AddReel;
                _firstEnter = false;
            }

            PostEvent(new SpinRequestEvent());
        }

        /// <summary>
        /// Reel 4 clears the list before it is added, so the braking order 0,1,2,3,4 leaves [4],
        /// and the next spin's reels are appended after it.
        /// </summary>
        private void AddReel(int reel) { if(reel == 4) _reelStopped.Clear(); _reelStopped.Add(reel); }

        /// <summary>
        /// A reel matches when the response has view reels and win lines, the reel is not stopped,
        /// and either every symbol on it is 3 or, during free spins whose event is not "started",
        /// it holds a 2. The indexing assumes at least four view reels, and FreeSpinsInfo must be
        /// set whenever IsFreeSpins is true.
        /// </summary>
        public override void DoStop()
        {
            if (_reelsEngine == null)
            {
                _reelsEngine = _container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngineV2;
                _reelsEngine.ReelBraking += AddReel;
                _firstEnter = false;
            }

            SpinController.ViewController.DisableStopButton();

            var stopActionsCount = StopSlotActionProvider.StopActionsByReel.Count;

            if (_responseHolder.CurrentResponse != null && _responseHolder.CurrentResponse.ViewReels != null && _responseHolder.CurrentResponse.ViewReels.Count > 0 &&
                _responseHolder.CurrentResponse.WinLines!= null && _responseHolder.CurrentResponse.WinLines.Any() && 
                (_responseHolder.CurrentResponse.ViewReels[1].All(v => v == 3) || 
                (_responseHolder.CurrentResponse.IsFreeSpins && _responseHolder.CurrentResponse.FreeSpinsInfo.Event != "started" && _responseHolder.CurrentResponse.ViewReels[1].Any(v => v == 2))) && !_reelsEngine.IsReelStoped(1))
            {
                // A reel's stop action is ended only if neither it nor any earlier reel has
                // braked. With [0] recorded, nothing is ended; with an empty list, reels 0 and 1
                // are ended.
                if (!_reelStopped.Contains(0)) StopSlotActionProvider.StopActionsByReel[0].End();
                if (!_reelStopped.Contains(1) && !_reelStopped.Contains(0)) StopSlotActionProvider.StopActionsByReel[1].End();
            }
            else
            {
                if (_responseHolder.CurrentResponse != null && _responseHolder.CurrentResponse.ViewReels != null && _responseHolder.CurrentResponse.ViewReels.Count > 0 &&
                    _responseHolder.CurrentResponse.WinLines != null && _responseHolder.CurrentResponse.WinLines.Any() &&
                    (_responseHolder.CurrentResponse.ViewReels[2].All(v => v == 3) ||
                    (_responseHolder.CurrentResponse.IsFreeSpins && _responseHolder.CurrentResponse.FreeSpinsInfo.Event != "started" && _responseHolder.CurrentResponse.ViewReels[2].Any(v => v == 2))) && !_reelsEngine.IsReelStoped(2))
                {
                    if (!_reelStopped.Contains(0)) StopSlotActionProvider.StopActionsByReel[0].End();
                    if (!_reelStopped.Contains(1) && !_reelStopped.Contains(0)) StopSlotActionProvider.StopActionsByReel[1].End();
                    if (!_reelStopped.Contains(2) && !_reelStopped.Contains(0) && !_reelStopped.Contains(1)) StopSlotActionProvider.StopActionsByReel[2].End();
                }
                else 
                {
                    if (_responseHolder.CurrentResponse != null && _responseHolder.CurrentResponse.ViewReels != null && _responseHolder.CurrentResponse.ViewReels.Count > 0 &&
                        _responseHolder.CurrentResponse.WinLines != null && _responseHolder.CurrentResponse.WinLines.Any() &&
                        (_responseHolder.CurrentResponse.ViewReels[3].All(v => v == 3) ||
                        (_responseHolder.CurrentResponse.IsFreeSpins && _responseHolder.CurrentResponse.FreeSpinsInfo.Event != "started" && _responseHolder.CurrentResponse.ViewReels[3].Any(v => v == 2))) && !_reelsEngine.IsReelStoped(3))
                    {
                        if (!_reelStopped.Contains(0)) StopSlotActionProvider.StopActionsByReel[0].End();
                        if (!_reelStopped.Contains(1) && !_reelStopped.Contains(0)) StopSlotActionProvider.StopActionsByReel[1].End();
                        if (!_reelStopped.Contains(2) && !_reelStopped.Contains(0) && !_reelStopped.Contains(1)) StopSlotActionProvider.StopActionsByReel[2].End();
                        if (!_reelStopped.Contains(3) && !_reelStopped.Contains(2) && !_reelStopped.Contains(0) && !_reelStopped.Contains(1)) StopSlotActionProvider.StopActionsByReel[3].End();
                    }
                    else
                    {
                        // This is the only place StopEvent is posted, so a stop request with no
                        // matching reel does nothing but disable the button until all features are
                        // complete.
                        if (StackedIconsComponent.AllFeaturesComplete)
                            PostEvent(new StopEvent());
                    }
                }

            }

        }

        /// <summary>
        /// Disposes each inherited disposable and unsubscribes AddReel if the engine was resolved.
        /// The list is then cleared, so a later call does not dispose the same objects again.
        /// </summary>
        public void Dispose()
        {
            foreach(var disposable in _disposables)
            {
                disposable.Dispose();
            }

            if (_reelsEngine != null)
                _reelsEngine.ReelBraking -= AddReel;

            _disposables.Clear();
        }
    }
}
