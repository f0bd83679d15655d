/*
 * Chooses the stop animation for a spin. Re-spins get StopAfterRespinAction built from the current
 * response. Plain spins and any other mode get StopWithReplacedIconsAction, fed with the current
 * view reels, win lines and win positions plus the constructor's skip list, custom-replace list
 * and replace id.
 */
using System.Collections.Generic;
using Pulse;
using Pulse.Actions;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class StopSlotActionWithReplacedIconsProvider : StopSlotActionProvider
    {
        private List<string> _skipFsTypes;
        private List<string> _customFsReplace;

        public override AbstractAction GetStopSlotAction(SpinMode spinMode)
        {
            switch (spinMode)
            {
                case SpinMode.Spin:
                    // The response is read when the action is requested, so each call reflects
                    // whatever response is current at that moment.
                    return new StopWithReplacedIconsAction(container, _reelsEngine, _stateMachine.CurrentResponse.ViewReels,
                        _stateMachine.CurrentResponse.WinLines, _stateMachine.CurrentResponse.WinPositions,
                        _config.RegularSpinConfig.SpinStopDelay,
                        _regularSpinSoundModel, _useSounds, _stopReelsSoundImmediately, _skipFsTypes, _customFsReplace, _customReplaceId);
                case SpinMode.ReSpin:
                    return new reelengine.pcl.src.Actions.StopAfterRespinAction(container, _reelsEngine,
                        _stateMachine.CurrentResponse,
                        _config.RegularSpinConfig.SpinStopDelay, _regularSpinSoundModel, _useSounds,
                        _stopReelsSoundImmediately);
            }
            
            // Built the same way as the Spin case, so modes without their own branch also stop
            // with icon replacement.
            return new StopWithReplacedIconsAction(container, _reelsEngine, _stateMachine.CurrentResponse.ViewReels,
                _stateMachine.CurrentResponse.WinLines, _stateMachine.CurrentResponse.WinPositions,
                _config.RegularSpinConfig.SpinStopDelay,
                _regularSpinSoundModel, _useSounds, _stopReelsSoundImmediately, _skipFsTypes, _customFsReplace, _customReplaceId);

        }

        /// <summary>
        /// The initializer runs before the constructor body, which always overwrites it with
        /// customReplaceId (default 6).
        /// </summary>
        private int _customReplaceId = 6;

        public StopSlotActionWithReplacedIconsProvider(ServiceContainer container, bool useSounds = true, bool stopReelsSoundImmediately = false, List<string> skipFsTypes = null, List<string> customFsReplace = null, int customReplaceId = 6) : base(container, useSounds, stopReelsSoundImmediately)
        {
            _skipFsTypes = skipFsTypes;
            _customReplaceId = customReplaceId;
            _customFsReplace = customFsReplace;
        }
    }
}
