/*
 * After the state machine leaves WaitRequest, overwrites the spun reels with a fake static layout
 * from the game config, for games listed under "features.replceStaticConfig.enabledPerSlot". A
 * response naming a spinning reel id selects "staticConfig_<id>", for example "staticConfig_2";
 * otherwise "staticConfig" is used. The exception is free spins past their "started" event, where
 * the reels come from GameConfigController by the previous response's free-spins name. Fake
 * responses, and a missing config or response, leave the reels untouched.
 */
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common;
using Pulse;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class FakeReelReplacerProvider
    {
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly IIconEnumerator _iconEnumerator;
        protected readonly IGameConfigProvider _gameConfigProvider;
        protected readonly IClientProperties _clientProperties;
        protected ServiceContainer _container;

        public FakeReelReplacerProvider(ServiceContainer container)
        {
            _clientProperties = container.GetService<IClientProperties>();
            var slotId = container.GetService<SlotSession>().GameId;

            var enabledPerSlots = _clientProperties.Get<string>("features.replceStaticConfig.enabledPerSlot", string.Empty).Split(';');

            if (enabledPerSlots.Contains(slotId))
            {
                _container = container;
                _iconEnumerator = container.GetService<IIconsEnumeratorProvider>().IconEnumerator;
                _gameConfigProvider = container.GetService<IGameConfigProvider>();
                _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

                _gameStateMachine.WaitRequest.Exited += NewIconsDependOnSpin;
            }
        }

        protected virtual void NewIconsDependOnSpin()
        {
            if (_gameConfigProvider?.GameConfig == null || _gameStateMachine.CurrentResponse == null || _gameStateMachine.CurrentResponse.IsFakeResponse)
            {
                return;
            }

            int[][] reels;

            if (_gameStateMachine.CurrentResponse.SpinningReelId != null)
            {
                reels = _gameConfigProvider.GameConfig.GetFakeConfig("staticConfig_" + _gameStateMachine.CurrentResponse.SpinningReelId);
            }
            else
            {
                reels = _gameConfigProvider.GameConfig.GetFakeConfig("staticConfig");

                // FreeSpinsInfo must be non-null whenever IsFreeSpins is true, or this comparison
                // throws.
                if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                {
                    var cfgController = _container.GetService<GameConfigController>();

                    if (cfgController != null)
                    {
                        // If the controller or the previous free-spins info is missing, the
                        // "staticConfig" layout loaded above stays in use.
                        if (_gameStateMachine.PreviousResponse != null && _gameStateMachine.PreviousResponse.FreeSpinsInfo != null)
                        {
                            // The previous response's free-spins name is used, so the layout
                            // follows the free-spins round the last spin belonged to.
                            reels = cfgController.GetReelsByFreeSpinsName(_gameStateMachine.PreviousResponse.FreeSpinsInfo.Name);
                        }
                    }
                }
            }

            _iconEnumerator.SetSpinedReels(reels);
        }
    }
}
