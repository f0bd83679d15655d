/*
 * Builds the reel-stop sequence for a spin. For each reel, the sequence stops it on its target
 * tape and plays the anticipation animation, with spinStopDelay between reels. After the stops it
 * checks the engine's stopped flag and, when sounds are on, silences every configured anticipation
 * sound. Begin subscribes OnSlotStoped to the engine's SlotStoped event. That handler stops the
 * spin sound, clears the anticipation visuals and unsubscribes itself, so each Begin attaches it
 * once.
 */
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using ReelEngine.GameComponentsProviders;
using Pulse.Actions.Interval;
using ReelEngine.Actions;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game103;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game103
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game103StopWithAnticipationAction : BuildAction
    {
        private ReelsEngine _reelsEngine;
        private List<List<int>> _winTapes;
        private List<Line> _winLines;
        private int _spinStopDelay;
        private readonly IReelSoundModel _reelSounds;
        private readonly AnticipationAnimationProvider _anticipationAnimationProvider;
        private readonly ServiceContainer _container;
        private readonly bool _useSounds;
        private readonly IAnticipationConfig _anticipationConfig;
        private readonly bool _stopReelsSoundImmediately;

        private IList<ReelWinPostion> _winPositions;
        private GameStateMachine<ISpinResponse> _gameStateMachine;

        public Game103StopWithAnticipationAction(ServiceContainer container, List<List<int>> winTapes, List<Line> winLines, IList<ReelWinPostion> winPositions, int spinStopDelay, IReelSoundModel reelSounds, bool useSounds, bool stopReelsSoundImmediately)
        {
            this._container = container;
            this._gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            this._reelsEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            this._anticipationConfig = container.GetService<IGameConfigProvider>().GameConfig.AnticipationConfig;
            this._anticipationAnimationProvider = container.GetService<AnticipationAnimationProvider>();
            this._winTapes = winTapes;
            // A null win-line list becomes empty, so OnSlotStoped can call Any() without a null
            // check.
            this._winLines = winLines ?? new List<Line>();
            this._winPositions = winPositions;
            this._spinStopDelay = spinStopDelay;
            this._reelSounds = reelSounds;
            this._useSounds = useSounds;
            this._stopReelsSoundImmediately = stopReelsSoundImmediately;
        }

        protected override Pulse.Actions.AbstractAction Build()
        {
            List<Pulse.Actions.AbstractAction> actionList = new List<Pulse.Actions.AbstractAction>();

            ISpinResponse ResponsePrev = _gameStateMachine.CurrentResponse;
            ISpinResponse ResponsePrevPrev = _gameStateMachine.PreviousResponse;
            // The "hot" test here reads the current group's name, not FreeSpinsInfo.Name. It
            // applies to any spin that neither starts nor adds free spins and is either in a hot
            // group or switching out of one.
            if (ResponsePrev.IsFreeSpins && ResponsePrev.FreeSpinsInfo.Event != "started" && ResponsePrev.FreeSpinsInfo.Event != "added" &&
                (ResponsePrev.FreeSpinsInfo.CurrentFreeSpinsGroup.Name.Contains("hot") || (ResponsePrev.FreeSpinsInfo.Event == "groupSwitched" && ResponsePrevPrev.FreeSpinsInfo.CurrentFreeSpinsGroup.Name.Contains("hot")))
            ) {
                // This branch covers exactly five reels. Reels 0 to 2 stop with delays and
                // anticipation. Reels 3 and 4 then stop at once, with no delay or animation. With
                // a delay d, the sequence is: stop 0, anim 0, d, stop 1, anim 1, d, stop 2, anim
                // 2, stop 3, stop 4. This branch indexes _winTapes up to 4, so it needs at least
                // five tapes.
                for (int i = 0; i < 3; i++)
                {
                    if (i > 0)
                    {
                        actionList.Add(new EmptyIntervalAction(_spinStopDelay));
                    }

                    actionList.Add(Stop(i, _winTapes[i]));
                    actionList.Add(_anticipationAnimationProvider.AnticipationAction(i));
                }
                actionList.Add(Stop(3, _winTapes[3]));
                actionList.Add(Stop(4, _winTapes[4]));
            } else {
                // The normal branch uses the engine's configured reel count. With 5 reels this
                // gives 4 delays, and _winTapes needs one entry per reel.
                for (uint reelIndex = 0; reelIndex < _reelsEngine.InternalConfig.ReelCount; reelIndex++)
                {
                    if (reelIndex > 0)
                    {
                        actionList.Add(new EmptyIntervalAction(_spinStopDelay));
                    }

                    actionList.Add(Stop((int)reelIndex, _winTapes[(int)reelIndex]));
                    actionList.Add(this._anticipationAnimationProvider.AnticipationAction((int)reelIndex));
                }
            }
            

            // The check on IsSlotStoped is queued after every stop, so the sound cleanup comes
            // after it.
            actionList.Add(new ConditionAction(() => this._reelsEngine.IsSlotStoped));
            if (this._useSounds)
            {
                actionList.Add(new FuncIntervalAction(() => {
                // Each anticipation icon is paired, by index, with a list of reels in
                // AnticipationReels. The "default" variant of each icon-and-reel sound is stopped.
                for (var anticipationIconIndex = 0; anticipationIconIndex < this._anticipationConfig.AnticipationIcons.Length; ++anticipationIconIndex)
                {
                    var iconId = this._anticipationConfig.AnticipationIcons[anticipationIconIndex];
                    foreach (var reel in this._anticipationConfig.AnticipationReels[anticipationIconIndex])
                    {
                        this._reelSounds.AnticipatorSound(iconId, reel).Stop("default");
                    }
                }
            }));
            }

            return new Pulse.Actions.SequenceAction(actionList);
        }

        protected AbstractIntervalAction Stop(int reel, List<int> winTapes)
        {
            // The stop is wrapped in an action, so StopReel runs when the sequence reaches it, not
            // when Build runs. The reel index and tape are captured per call.
            return new FuncIntervalAction(() => _reelsEngine.StopReel(reel, winTapes));
        }

        protected void OnSlotStoped()
        {
            if (this._useSounds)
            {
                // The spin sound stops with "stop_sound" if the flag is set or there is at least
                // one win line or win position. Otherwise it stops with "default".
                if (this._stopReelsSoundImmediately || this._winLines.Any() || (this._winPositions != null && this._winPositions.Any()))
                {
                    this._reelSounds.StartSpinSound.Stop("stop_sound");
                }
                else
                {
                    this._reelSounds.StartSpinSound.Stop("default");
                }
            }

            this._anticipationAnimationProvider.ClearSymbols();
            this._anticipationAnimationProvider.StopAccelerationSound();

            // The handler removes itself, so it fires for one SlotStoped only and needs another
            // Begin to be attached again.
            this._reelsEngine.SlotStoped -= OnSlotStoped;
        }

        public override void Begin()
        {
            // The handler is subscribed before base.Begin starts the built sequence, so the first
            // stop event is not missed.
            this._reelsEngine.SlotStoped += OnSlotStoped;

            base.Begin();
        }
    }
}
