/*
 * Replaces the reel strips the icon enumerator spins through, choosing them from each spin
 * response, but only for games enabled by a client property. When the session's game id matches
 * that property, the constructor resolves the services and subscribes NewIconsDependOnSpin to the
 * exit of the state machine's WaitRequest state; otherwise every field stays null and nothing is
 * subscribed. One run of the handler may call SetSpinedReels more than once, so the last call made
 * decides the strips.
 */
using System;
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
    public class Game129FakeReelReplacerProvider
    {
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly IIconEnumerator _iconEnumerator;
        protected readonly IGameConfigProvider _gameConfigProvider;
        protected readonly IClientProperties _clientProperties;
        protected ServiceContainer _container;

        public Game129FakeReelReplacerProvider(ServiceContainer container)
        {
            _clientProperties = container.GetService<IClientProperties>();
            var slotSession = container.GetService<SlotSession>();
            // The property holds game ids separated by ';', so "129;131" yields two entries; a
            // game is enabled only by an exact match with one of them.
            var enabledSlotDemo = _clientProperties.Get<string>("features.replceStaticConfig.enabledPerSlot", string.Empty).Split(';');
            if (enabledSlotDemo.Contains(slotSession.GameId))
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
            // A missing config or a missing current response ends the handler without touching the
            // enumerator.
            if (_gameConfigProvider?.GameConfig == null || _gameStateMachine.CurrentResponse == null)
            {
                return;
            }

            int[][] reelStrips;
            // A fake response with view reels that has a previous response gets the no-win reels,
            // unless that previous response was a "freeRespin" free spin. A previous response with
            // no free-spin info counts as not being one. Later steps skip their static-config
            // assignment for fake responses, so these reels stay unless the free-spin step below
            // replaces them.
            if (_gameStateMachine.CurrentResponse != null &&
                _gameStateMachine.PreviousResponse != null &&
                _gameStateMachine.CurrentResponse.IsFakeResponse &&
                _gameStateMachine.CurrentResponse?.ViewReels != null)
            {
                if (_gameStateMachine.PreviousResponse.FreeSpinsInfo?.Name != "freeRespin")
                {
                    reelStrips = _gameConfigProvider.GameConfig.StaticConfig.NoWinReels;
                    _iconEnumerator.SetSpinedReels(reelStrips);
                }
            }

            if (_gameStateMachine.CurrentResponse.SpinningReelId != null)
            {
                // A response naming a spinning reel set selects the fake config keyed
                // "staticConfig_" plus that id, and passes it to the enumerator unless the
                // response is fake.
                reelStrips = _gameConfigProvider.GameConfig.GetFakeConfig(
                    "staticConfig_" + _gameStateMachine.CurrentResponse.SpinningReelId);
                if (!_gameStateMachine.CurrentResponse.IsFakeResponse)
                {
                    _iconEnumerator.SetSpinedReels(reelStrips);
                }
            }
            else
            {
                reelStrips = _gameConfigProvider.GameConfig.GetFakeConfig("staticConfig");
                // A "groupSwitched" event in the "free" free spins returns before any assignment,
                // leaving the enumerator with whatever strips it already had, including no-win
                // reels set above.
                if (_gameStateMachine.CurrentResponse.IsFreeSpins &&
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched" &&
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "free")
                {
                    return;
                }

                if (!_gameStateMachine.CurrentResponse.IsFakeResponse)
                {
                    _iconEnumerator.SetSpinedReels(reelStrips);
                }

                // Free spins past their "started" event, other than "freeRespin", take the reels
                // named by the previous response's free-spin name, so PreviousResponse and its
                // FreeSpinsInfo must be present here. This replaces any strips set above, even for
                // fake responses.
                if (_gameStateMachine.CurrentResponse.IsFreeSpins &&
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started" &&
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name != "freeRespin")
                {
                    var gameConfigProv = _container.GetService<GameConfigController>();
                    if (gameConfigProv != null)
                    {
                        reelStrips =
                            gameConfigProv.GetReelsByFreeSpinsName(_gameStateMachine.PreviousResponse.FreeSpinsInfo
                                .Name);
                        _iconEnumerator.SetSpinedReels(reelStrips);
                    }
                }
            }
        }
    }
}
