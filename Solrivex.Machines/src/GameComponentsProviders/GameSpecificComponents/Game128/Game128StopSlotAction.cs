/*
 * Stops the reels for this game and, per spin, marks which reels the icon enumerator should treat
 * as long-stopping. The constructor attaches Stopping and Accelerate handlers to the shared game
 * state machine once per machine and enumerator pair. Stopping scans the response's view reels and
 * sets IsStopping, ReplaceOnReels and the reel-stop sound skip list. Accelerate clears those
 * values before the next spin. Begin subscribes to the engine's slot and reel stop events before
 * running the base, and OnSlotStoped picks the spin-sound ending and then unsubscribes.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.ReelsEngine.Actions;
using Pulse;
using Pulse.Fsm;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.States;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game128
{
    public class Game128StopSlotAction : StopWithAnticipationAction
    {
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly AnticipationAnimationProvider _anticipationAnimationProvider;
        private readonly ServiceContainer _container;
        private readonly bool _useSounds;
        private readonly bool _stopReelsSoundImmediately;
        private List<List<int>> _winTapes;
        private List<Line> _winLines;
        private IList<ReelWinPostion> _winPositions;
        private readonly IReelSoundModel _reelSounds;
        private ReelEngine.GameComponents.ReelsEngine _reelsEngine;
        private readonly Game128ProgressComponent _progressComponent;
        private List<Pulse.Actions.ActionActivator> _activators = new List<Pulse.Actions.ActionActivator>();
        /// <summary>
        /// The reels engine is taken from the container rather than from the engine argument, and
        /// it is cast directly, so a game engine of another type throws here.
        /// </summary>
        public Game128StopSlotAction(ServiceContainer container, ReelEngine.GameComponents.ReelsEngine engine, List<List<int>> winTapes, List<Line> winLines, IList<ReelWinPostion> winPositions, int spinStopDelay, IReelSoundModel reelSounds, bool useSounds, bool stopReelsSoundImmediately) : base(container, winTapes, winLines, winPositions, spinStopDelay, reelSounds, useSounds, stopReelsSoundImmediately)
        {
            _container = container;
            _anticipationAnimationProvider = container.GetService<AnticipationAnimationProvider>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelsEngine = (ReelEngine.GameComponents.ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _useSounds = useSounds;
            _winTapes = winTapes;
            // A null line list is replaced with an empty one so the Any() call in OnSlotStoped
            // does not throw.
            _winLines = winLines ?? new List<Line>();
            _winPositions = winPositions;
            _reelSounds = reelSounds;
            _stopReelsSoundImmediately = stopReelsSoundImmediately;
            _progressComponent = container.GetService<Game128ProgressComponent>();
			var engine2 = (ReelEngine.GameComponents.ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            // With any other enumerator type this is null, and no Stopping or Accelerate handlers
            // are attached.
            var iconEnumerator = engine2.IconsEnumerator as LongStoppingIconEnumerator;
            if (iconEnumerator != null && StateMachineHooks<Game128StopSlotAction>.FirstFor(_gameStateMachine, iconEnumerator))
            {
                // The handlers are added once per state machine and enumerator, so later actions
                // reuse them.
                _gameStateMachine.Stopping.Entered += () =>
                {
                    // && binds tighter than ||, so a "started" free-spins event skips the sound
                    // even outside free spins. FreeSpinsInfo is null on a regular spin.
                    if(_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name != "free" || _gameStateMachine.CurrentResponse.FreeSpinsInfo != null && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
                    {
                        // Reel index 5 is put on the engine's skip list for stop sounds on this
                        // spin. Every other case below clears the list.
                        _reelsEngine.SkipStopSounOnReels = new List<int> { 5 };
                    }
                    else
                        _reelsEngine.SkipStopSounOnReels = null;
                    
                    // Collects the indexes of the view reels that meet the edge-symbol test below.
                    var reelFlags = new List<int>();

                    // For the "free_monster_upgraded" free-spins name no reels are flagged, so the
                    // enumerator keeps whatever Accelerate last reset.
                    if(_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "free_monster_upgraded")
                    {}
                    else
                    {
                        for (int i = 0; i < _gameStateMachine.CurrentResponse.ViewReels.Count; i++)
                        {
                            var currentReel = _gameStateMachine.CurrentResponse.ViewReels[i];
                            // A reel qualifies when neither its first nor its last symbol is in 1
                            // or 3 to 9, and at least one of them is between 14 and 18. For
                            // example, [15, 2, 10] qualifies, while [15, 2, 3] does not because
                            // the last symbol is 3. An empty reel makes First() throw.
                            if (
                                currentReel.First() != 1 && currentReel.Last() != 1 &&
                                currentReel.First() != 3 && currentReel.Last() != 3 &&
                                currentReel.First() != 4 && currentReel.Last() != 4 &&
                                currentReel.First() != 5 && currentReel.Last() != 5 &&
                                currentReel.First() != 6 && currentReel.Last() != 6 &&
                                currentReel.First() != 7 && currentReel.Last() != 7 &&
                                currentReel.First() != 8 && currentReel.Last() != 8 &&
                                currentReel.First() != 9 && currentReel.Last() != 9 &&
                                ((currentReel.First() >= 14 && currentReel.First() <= 18) ||
                                 (currentReel.Last() >= 14 && currentReel.Last() <= 18))
                            )
                            {
                                // The flag is only ever set to true here. Once any reel qualifies
                                // it stays on until the Accelerate handler clears it.
                                iconEnumerator.IsStopping = true;
                                reelFlags.Add(i);
                            }       
                        }
						// When no reel qualifies, ReplaceOnReels is left as it is, which after
						// Accelerate is null.
						if(reelFlags.Count > 0)
						{
							iconEnumerator.ReplaceOnReels = reelFlags;
						}   
                    }
                };
                // Clears the sound skip list, the stopping flag and the reel list as the next spin
                // accelerates, so values from one spin's Stopping never carry into the next.
                _gameStateMachine.Accelerate.Entered += () =>
                {
                    _reelsEngine.SkipStopSounOnReels = null;
                    iconEnumerator.IsStopping = false;
                    iconEnumerator.ReplaceOnReels = null;
                };
            }
        }

        /// <summary>
        /// || binds looser than &amp;&amp;, so "stop_sound" plays when sounds are not stopped
        /// immediately and there are no win lines, or whenever win positions exist. For example,
        /// with stopReelsSoundImmediately true, no lines and no positions, the spin sound fades out
        /// instead. Both engine handlers are then removed so the next Begin can add them again
        /// without doubling up.
        /// </summary>
        protected void OnSlotStoped()
        {
            if (_useSounds)
            {
                if (!_stopReelsSoundImmediately && !_winLines.Any() || _winPositions != null && _winPositions.Any())
                    _reelSounds.StartSpinSound.Stop("stop_sound");
                else
                    _reelSounds.StartSpinSound.Stop("fade_out");
            }
            _reelsEngine.SlotStoped -= OnSlotStoped;
            _reelsEngine.ReelStoped -= OnReelStoped;
        }

        protected void OnReelStoped(int reel)
        {
        }
        
        /// <summary>
        /// Subscribing before base.Begin means a stop raised while the base starts is still seen by
        /// these handlers.
        /// </summary>
        public override void Begin()
        {
            _reelsEngine.SlotStoped += OnSlotStoped;
            _reelsEngine.ReelStoped += OnReelStoped;
            base.Begin();
        }
    }
}
