/*
 * For games listed in a client property, sets per-reel blur-icon handling each time the spin state
 * machine enters its Accelerate state. The constructor splits the semicolon-separated
 * "features.disableBluredIcons.enabledPerSlot" value. Only when the session's game id is one of
 * the entries does it resolve the reels engine and state machine and subscribe the handler;
 * otherwise those fields stay null and nothing is hooked. The handler passes true to
 * DisableBlureIconsOnReel for every reel when fast spins are off, and false when they are on.
 */
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common;
using Pulse;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class DisableBluredIconsProvider
    {
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly IClientProperties _clientProperties;
        private readonly GameTimeAccelerationProvider _fastSpinProvider;
        private ReelsEngine _reelsEngine;

        public DisableBluredIconsProvider(ServiceContainer container)
        {
            _clientProperties = container.GetService<IClientProperties>();
            var slotId = container.GetService<SlotSession>().GameId;
            _fastSpinProvider = container.GetService<GameTimeAccelerationProvider>();

            // Example: "10;42" splits to {"10","42"}, so only a game id equal to one entry enables
            // the feature.
            var enabledPerSlots = _clientProperties.Get<string>("features.disableBluredIcons.enabledPerSlot", string.Empty).Split(';');

            if (enabledPerSlots.Contains(slotId))
            {
                _reelsEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
                _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
                _gameStateMachine.Accelerate.Entered += DisableBluredIconsOnRegularSpins;
            }
        }

        private void DisableBluredIconsOnRegularSpins()
        {
            // The fast-spin flag is read again on each Accelerate entry, so a change to fast spins
            // takes effect on the next spin.
            for (var i = 0; i < _reelsEngine.InternalConfig.ReelCount; i++)
            {
                if (!_fastSpinProvider.IsFastSpinsEnabled)
                {
                    _reelsEngine.DisableBlureIconsOnReel(i, true);
                }
                else
                {
                    _reelsEngine.DisableBlureIconsOnReel(i, false);
                }
            }
        }
    }
}
