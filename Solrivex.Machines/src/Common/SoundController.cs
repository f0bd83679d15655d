/*
 * Drives slot background and win sounds from state-machine callbacks by sending configured trigger
 * strings to whichever background node is current. BaseSlotSoundController swaps
 * _currentBackgroundSound between the regular, spin and free-spins background nodes as spins,
 * bonuses, scatters and free-spin popups begin and end. SoundConfigurationProvider flags decide
 * whether the background stops at each of these points. When a spin background exists, a
 * TimeTrackingNode counts idle time after the reels stop and, after the configured delay, switches
 * back to the regular background; popups pause and restart that count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using reelengine.pcl;
using Solrivex.Machines.Slots.Common.Popups;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Common
{
    /// <summary>
    /// Scene node that adds up frame time while tracking and raises Elapsed once the total passes
    /// the threshold.
    /// </summary>
    internal class TimeTrackingNode : Node
    {
        private readonly int _threadhold;
        private bool _track;
        private int _elapsed;
        public Action Elapsed;

        public TimeTrackingNode(Game game, Pulse.Content.IContentManager manager, int threadhold) : base(game, manager)
        {
            _threadhold = threadhold;
        }

        /// <summary>
        /// Counts only while tracking is on, so StopTracking freezes the total without clearing it.
        /// </summary>
        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);
            if (_track)
            {
                _elapsed += time.ElapsedTime.Milliseconds;
                // Fires on every frame past the threshold until tracking stops, so handlers are
                // expected to call StopTracking. Example: with a threshold of 3000 and 16 ms
                // frames, it fires on the 188th frame (3008 > 3000).
                if (_elapsed > _threadhold && Elapsed != null)
                {
                    Elapsed();
                }
            }
        }

        public void StartTracking()
        {
            _track = true;
        }

        public void StopTracking()
        {
            _track = false;
        }

        /// <summary>
        /// StartTracking does not clear the total, so callers reset first to measure a fresh
        /// interval.
        /// </summary>
        public void ResetTimer()
        {
            _elapsed = 0;
        }
    }

    /// <summary>
    /// Maps slot state-machine phases to background and win sound triggers taken from the
    /// SlotSoundConfigEntry list.
    /// </summary>
    public class BaseSlotSoundController : StateMachineListener
    {
        protected readonly SlotSession _slotSession;
        protected readonly IReelSoundModel _reelSoundModel;
        protected readonly IIconsSoundModel _iconsSoundModel;
        protected readonly List<SlotSoundConfigEntry> _configEntries;
        /// <summary>
        /// Node that receives play, pause and stop triggers; it is reassigned among the regular,
        /// spin and free-spins background nodes.
        /// </summary>
        protected Node _currentBackgroundSound;
        protected readonly SoundConfigurationProvider _soundConfigurationProvider;
        protected readonly ISlotPopupCoordinator _popupCoordinator;
        private readonly TimeTrackingNode _timeTrackingNode;

        public Node CurrentBackgroundSound
        {
            get { return _currentBackgroundSound; }
        }

        public BaseSlotSoundController(Pulse.ServiceContainer container, List<SlotSoundConfigEntry> configEntries)
            : base(container)
        {
            _configEntries = configEntries;
            _slotSession = container.GetService<SlotSession>();
            _reelSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _iconsSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            _soundConfigurationProvider = container.GetService<SoundConfigurationProvider>();
            _popupCoordinator = container.GetService<ISlotPopupCoordinator>();
            _currentBackgroundSound = _reelSoundModel.BackgroundSoundNode;


            // The idle timer and popup hooks exist only when a spin background node is present;
            // elsewhere _timeTrackingNode stays null, which is why each use is null-checked.
            if (_reelSoundModel.BackgroundSpinSoundNode != null)
            {
                var game = container.GetService<ISlotGame>().GameNode;
                // With no configuration provider the delay is 0, so the switch back happens on the
                // first tracked frame.
                var delay = _soundConfigurationProvider != null ? _soundConfigurationProvider.StopSpinBackgroundSoundDelay : 0;
                _timeTrackingNode = new TimeTrackingNode(game.Game, game.ContentManager, delay);
                game.AddChild(_timeTrackingNode);

                _popupCoordinator.PopupShown += OnPopupShown;
                _popupCoordinator.PopupHidden += OnPopupHidden;
                // After the idle delay, the spin background is paused or stopped and the regular
                // background plays from then on.
                _timeTrackingNode.Elapsed += () =>
                {
                    _timeTrackingNode.StopTracking();
                    PauseBackgroundSound();
                    _currentBackgroundSound = _reelSoundModel.BackgroundSoundNode;
                    PlayBackgroundSound();
                };
            }
        }

        public void StopTimeTracking()
        {
            if (_timeTrackingNode != null)
                _timeTrackingNode.StopTracking();
        }

        public void StartTimeTracking()
        {
            if (_timeTrackingNode != null)
            {
                _timeTrackingNode.ResetTimer();
                _timeTrackingNode.StartTracking();
            }
        }

        /// <summary>
        /// Any popup except the paytable freezes the idle count.
        /// </summary>
        private void OnPopupShown(string popupId, ISlotPopupView slotPopupView)
        {
            if (_timeTrackingNode != null && popupId != SlotPopups.Paytable)
            {
                _timeTrackingNode.StopTracking();
            }
        }
        /// <summary>
        /// The count restarts from zero when a popup closes, except for the paytable and bonus
        /// recovery, and except during free spins that have not finished.
        /// </summary>
        private void OnPopupHidden(string popupId, ISlotPopupView slotPopupView)
        {
            if (_timeTrackingNode != null
                && popupId != SlotPopups.Paytable
                && popupId != SlotPopups.BonusRecovery
                && (!StateMachine.CurrentResponse.IsFreeSpins || StateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished"))
            {
                _timeTrackingNode.ResetTimer();
                _timeTrackingNode.StartTracking();
            }
        }

        public override void OnInitEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            ResetBackgroundSounds();
            PlayBackgroundSound();
        }

        /// <summary>
        /// At spin start the idle count stops and the spin background takes over. The free-spins
        /// background is kept instead while a free-spin round is running and that node exists.
        /// </summary>
        public override void OnAccelerateEntered(ISpinResponse current, ISpinResponse previous)
        {
            base.OnAccelerateEntered(current, previous);
            if (_timeTrackingNode != null)
                _timeTrackingNode.StopTracking();

            if (_reelSoundModel.BackgroundSpinSoundNode != null
                && _currentBackgroundSound != _reelSoundModel.BackgroundSpinSoundNode
                && (current.FreeSpinsInfo == null || current.FreeSpinsInfo.Event == "finished"
                || _reelSoundModel.FreeSpinsBackgroundSoundNode == null))
            {
                PauseBackgroundSound();
                _currentBackgroundSound = _reelSoundModel.BackgroundSpinSoundNode;
            }

            StopWinSounds();
            PlayBackgroundSound();
        }

        /// <summary>
        /// Starts the idle count after the reels stop, unless a free-spin round is still running.
        /// </summary>
        public override void OnStopEntered(ISpinResponse current, ISpinResponse previous)
        {
            base.OnStopEntered(current, previous);

            if (_reelSoundModel.BackgroundSpinSoundNode != null
                && _timeTrackingNode != null
                && (!current.IsFreeSpins || StateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished"))
            {
                _timeTrackingNode.ResetTimer();
                _timeTrackingNode.StartTracking();
            }
        }

        public override void OnBonusRecoveryEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            if (_timeTrackingNode != null)
                _timeTrackingNode.StopTracking();
        }

        /// <summary>
        /// A missing provider is treated as "stop on bonus", and the same default applies below.
        /// </summary>
        public override void OnBonusEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            if (_timeTrackingNode != null)
                _timeTrackingNode.StopTracking();

            if (_soundConfigurationProvider == null || _soundConfigurationProvider.StopBackgroundSoundOnBonus)
                StopBackgroundSound();
        }

        /// <summary>
        /// While a free-spin round is mid-way (event neither started nor finished), the free-spins
        /// background is swapped in. When bonuses stop the background, the regular background is
        /// restored outside free spins and playback resumes.
        /// </summary>
        public override void OnBonusExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            if (currentResponse.FreeSpinsInfo != null
                && currentResponse.FreeSpinsInfo.Event != "finished"
                && currentResponse.FreeSpinsInfo.Event != "started"
                && _reelSoundModel.FreeSpinsBackgroundSoundNode != null)
            {
                StopBackgroundSound();
                _currentBackgroundSound = _reelSoundModel.FreeSpinsBackgroundSoundNode;
                PlayBackgroundSound();
            }

            if (_soundConfigurationProvider == null || _soundConfigurationProvider.StopBackgroundSoundOnBonus)
            {
                if (_reelSoundModel.BackgroundSpinSoundNode != null && !currentResponse.IsFreeSpins)
                    _currentBackgroundSound = _reelSoundModel.BackgroundSoundNode;
                PlayBackgroundSound();
            }
        }

        public override void OnScatterEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            if (_timeTrackingNode != null)
                _timeTrackingNode.StopTracking();
            if (_soundConfigurationProvider == null || _soundConfigurationProvider.StopBackgroundSoundOnScatter)
                StopBackgroundSound();
        }

        /// <summary>
        /// The end-scatter flag decides whether the free-spins background restarts now or is only
        /// selected for the next PlayBackgroundSound call.
        /// </summary>
        public override void OnScatterExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            if (currentResponse.FreeSpinsInfo != null
                && !string.IsNullOrEmpty(currentResponse.FreeSpinsInfo.Event)
                && currentResponse.FreeSpinsInfo.Event != "finished"
                && currentResponse.FreeSpinsInfo.Event != "started"
                && _reelSoundModel.FreeSpinsBackgroundSoundNode != null)
            {
                if (_soundConfigurationProvider != null && _soundConfigurationProvider.StopBackgroundSoundOnEndScatter)
                {
                    StopBackgroundSound();
                    _currentBackgroundSound = _reelSoundModel.FreeSpinsBackgroundSoundNode;
                    PlayBackgroundSound();
                }
                else
                    _currentBackgroundSound = _reelSoundModel.FreeSpinsBackgroundSoundNode;
            }

            if (_soundConfigurationProvider == null || _soundConfigurationProvider.StopBackgroundSoundOnScatter)
            {
                if (_reelSoundModel.BackgroundSpinSoundNode != null && !currentResponse.IsFreeSpins)
                    _currentBackgroundSound = _reelSoundModel.BackgroundSoundNode;
                PlayBackgroundSound();
            }
        }

        /// <summary>
        /// A null provider short-circuits the check, so the flags are read only when it exists. The
        /// free-spins background starts on a start or add event with the matching flag, or whenever
        /// the end-popup flag is set.
        /// </summary>
        public override void OnBeginFreeSpinsPopupExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            if ((_soundConfigurationProvider == null ||
                (StateMachine.CurrentResponse.FreeSpinsInfo != null &&
                ((StateMachine.CurrentResponse.FreeSpinsInfo.Event == "started" && _soundConfigurationProvider.StopBackgroundSoundOnStartFreeSpins) ||
                (StateMachine.CurrentResponse.FreeSpinsInfo.Event == "added" && _soundConfigurationProvider.StopBackgroundSoundOnAddFreeSpins) ||
                _soundConfigurationProvider.StartFreeSpinsBackgroundOnEndFreeSpinsPopup))) &&
                _reelSoundModel.FreeSpinsBackgroundSoundNode != null)
            {

                StopBackgroundSound();
                _currentBackgroundSound = _reelSoundModel.FreeSpinsBackgroundSoundNode;
                PlayBackgroundSound();
            }
        }

        public override void OnFreeSpinRecoveryEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            if (_reelSoundModel.FreeSpinsBackgroundSoundNode != null)
            {
                StopBackgroundSound();
                _currentBackgroundSound = _reelSoundModel.FreeSpinsBackgroundSoundNode;
                PlayBackgroundSound();
            }
        }

        /// <summary>
        /// Returns to the regular background once free spins are over or the response is not a
        /// free-spin one.
        /// </summary>
        public override void OnEndFreeSpinsPopupExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            if (_reelSoundModel.FreeSpinsBackgroundSoundNode != null && (!currentResponse.IsFreeSpins || currentResponse.FreeSpinsInfo.Event == "finished"))
            {
                StopBackgroundSound();
                _currentBackgroundSound = _reelSoundModel.BackgroundSoundNode;
                PlayBackgroundSound();
            }
        }

        protected virtual void StopWinSounds()
        {
            _reelSoundModel.WinSound.Stop("");
            StopIconsSound();
        }

        /// <summary>
        /// Sends the first Background/Playing entry's trigger to the current node; with no such
        /// entry nothing is sent.
        /// </summary>
        public virtual void PlayBackgroundSound()
        {
            var paramEvent = _configEntries.FirstOrDefault(e => e.SoundType == SlotSoundType.Background && e.SoundState == SoundState.Playing);
            if (paramEvent != null)
                SendBackGroundSoundEvent(paramEvent.Trigger);
        }

        public virtual void StopBackgroundSound()
        {
            var paramEvent = _configEntries.FirstOrDefault(e => e.SoundType == SlotSoundType.Background && e.SoundState == SoundState.Stopped);
            if (paramEvent != null)
                SendBackGroundSoundEvent(paramEvent.Trigger);
        }

        /// <summary>
        /// Pauses only when the node's state machine has a "paused" state; otherwise it stops, so
        /// resuming restarts the sound.
        /// </summary>
        public virtual void PauseBackgroundSound()
        {
            if (_currentBackgroundSound != null && _currentBackgroundSound.StateMachine != null)
            {
                if (_currentBackgroundSound.StateMachine.FindStateById("paused") != null)
                {
                    var paramEvent = _configEntries.FirstOrDefault(e => e.SoundType == SlotSoundType.Background && e.SoundState == SoundState.Paused);
                    if (paramEvent != null)
                        SendBackGroundSoundEvent(paramEvent.Trigger);
                }
                else
                    StopBackgroundSound();
            }
        }
        private void SendBackGroundSoundEvent(string trigger)
        {
            if (_currentBackgroundSound != null && _currentBackgroundSound.StateMachine != null)
                _currentBackgroundSound.StateMachine.SendEvent(new ParamEvent<string>(trigger));
        }

        /// <summary>
        /// Requires a Background/Stopped entry, since its Trigger is read directly. The stop goes
        /// to the regular and free-spins nodes, not the spin node.
        /// </summary>
        private void ResetBackgroundSounds()
        {
            var paramEvent = _configEntries.FirstOrDefault(e => e.SoundType == SlotSoundType.Background && e.SoundState == SoundState.Stopped).Trigger;

            if (_reelSoundModel.BackgroundSoundNode != null
                && _reelSoundModel.BackgroundSoundNode.StateMachine != null)
                _reelSoundModel.BackgroundSoundNode.StateMachine.SendEvent(new ParamEvent<string>(paramEvent));

            if (_reelSoundModel.FreeSpinsBackgroundSoundNode != null
                && _reelSoundModel.FreeSpinsBackgroundSoundNode.StateMachine != null)
                _reelSoundModel.FreeSpinsBackgroundSoundNode.StateMachine.SendEvent(new ParamEvent<string>(paramEvent));
        }

        /// <summary>
        /// Resets every symbol's icon sound nodes to "default". Stacked symbols are looked up by
        /// Id×100, so a stacked symbol with Id 7 uses key 700.
        /// </summary>
        private void StopIconsSound()
        {
            var symbols = _slotSession.MachinesInfo.Symbols;
            foreach (var symbol in symbols)
            {
                var symbolType = symbol.Stacked != 0 ? symbol.Id * 100 : symbol.Id;
                var iconSoundNodes = _iconsSoundModel.GetIconSoundNodes(symbolType);
                if (iconSoundNodes != null)
                {
                    foreach (var node in iconSoundNodes)
                    {
                        if (node != null && node.StateMachine != null)
                            node.StateMachine.SendEvent(new ParamEvent<string>("default"));
                    }
                }
            }
        }
    }
}
