/*
 * Chooses the reel-stop action for a spin mode. Respins get StopAfterRespinAction built from the
 * whole current response. Every other mode gets LongStopWithReplacedIconsAction built from the
 * response's view reels, win lines and win positions plus the stop delay, sound model and the
 * free-spin types to skip. Values are read from the current response at call time, so the call
 * must come after the spin response is in place.
 */
using Pulse;
using Pulse.Actions;
using reelengine.pcl.src.Actions;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    internal class LongStopSlotActionWithReplacedIconsProvider : StopSlotActionProvider
    {
        /// <summary>
        /// Passed unchanged to the long-stop action; null by default.
        /// </summary>
        private List<string> _skipFsTypes;

        public override AbstractAction GetStopSlotAction(SpinMode spinMode)
        {
            switch (spinMode)
            {
                case SpinMode.Spin:
                    return new LongStopWithReplacedIconsAction(container, _reelsEngine,
                        _stateMachine.CurrentResponse.ViewReels, _stateMachine.CurrentResponse.WinLines,
                        _stateMachine.CurrentResponse.WinPositions,
                        _config.RegularSpinConfig.SpinStopDelay, _regularSpinSoundModel,
                        useSounds: _useSounds,
                        stopReelsSoundImmediately: _stopReelsSoundImmediately,
                        _skipFsTypes);

                case SpinMode.ReSpin:
                    return new StopAfterRespinAction(container, _reelsEngine, _stateMachine.CurrentResponse,
                        _config.RegularSpinConfig.SpinStopDelay, _regularSpinSoundModel, useSounds: _useSounds,
                        stopReelsSoundImmediately: _stopReelsSoundImmediately);
            }

            // Any mode other than Spin or ReSpin takes the same long-stop path as Spin.
            return new LongStopWithReplacedIconsAction(container,  _reelsEngine, 
                _stateMachine.CurrentResponse.ViewReels, _stateMachine.CurrentResponse.WinLines,
                _stateMachine.CurrentResponse.WinPositions,
                _config.RegularSpinConfig.SpinStopDelay, _regularSpinSoundModel, useSounds: _useSounds,
                stopReelsSoundImmediately: _stopReelsSoundImmediately,
                _skipFsTypes);
        }

        public LongStopSlotActionWithReplacedIconsProvider(ServiceContainer container, bool useSounds = true, bool stopReelsSoundImmediately = false, List<string> skipFsTypes = null):
            base(container, useSounds, stopReelsSoundImmediately)
        {
            _skipFsTypes = skipFsTypes;
        }
    }
}
