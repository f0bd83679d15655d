/*
 * Picks the fake reel strips that the icon enumerator spins for game 164, based on the current
 * spin response. A respin free spin with a "Stage" group uses a level-specific config. Otherwise
 * the spinning reel id decides, or, without one, the plain config is used. During an ongoing
 * free-spin round, the reels named by the previous response's round can replace that plain config.
 * A fake response, or a missing config or response, leaves the enumerator unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common.CollapseReelsEngineWithMegaways;
using Pulse;
using reelengine.pcl;
using ReelEngine.Actions;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game164
{
    public class Game164FakeReelReplacerProvider : FakeReelReplacerProvider
    {
        private MegawaySizeStorage _sizeStorage;

        public Game164FakeReelReplacerProvider(ServiceContainer container) : base(container)
        {
            _sizeStorage = container.GetService<MegawaySizeStorage>();
        }

        protected override void NewIconsDependOnSpin()
        {
            if (_gameConfigProvider?.GameConfig == null || _gameStateMachine.CurrentResponse == null ||
                _gameStateMachine.CurrentResponse.IsFakeResponse)
                return;

            int[][] fakeConfig = null;
            // Only respins past their start and outside a group switch take the staged path. If no
            // "Stage" group exists, control falls through to the general choice.
            if (_gameStateMachine.CurrentResponse.IsFreeSpins
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin"
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started"
                && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "groupSwitched")
            {
                var squarehouseStage = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?
                    .FirstOrDefault(x => x.Type == "Stage");
                if (squarehouseStage != null)
                {
                    // The level is CollectCount plus one, with a missing count read as 0.
                    // CollectCount 2 gives "staticConfig_respin_lvl_3", and no count gives
                    // "staticConfig_respin_lvl_1".
                    fakeConfig = _gameConfigProvider.GameConfig.GetFakeConfig("staticConfig_respin_lvl_" +
                        (squarehouseStage.CollectCount.GetValueOrDefault() + 1));
                    _iconEnumerator.SetSpinedReels(fakeConfig);
                    return;
                }
            }
            if (_gameStateMachine.CurrentResponse.SpinningReelId != null)
            {
                fakeConfig = _gameConfigProvider.GameConfig.GetFakeConfig("staticConfig_"
                    + _gameStateMachine.CurrentResponse.SpinningReelId);
            }
            else
            {
                fakeConfig = _gameConfigProvider.GameConfig.GetFakeConfig("staticConfig");

                // The plain config is replaced only in an ongoing free-spin round, and only when a
                // GameConfigController is registered and the previous response has FreeSpinsInfo.
                // The replacement uses that previous round's name.
                if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started") {
                    var gameConfigController = _container.GetService<GameConfigController>();
                    if (gameConfigController != null) {
                        if (_gameStateMachine.PreviousResponse != null && _gameStateMachine.PreviousResponse.FreeSpinsInfo != null) {
                            fakeConfig = gameConfigController.GetReelsByFreeSpinsName(_gameStateMachine.PreviousResponse.FreeSpinsInfo.Name);
                        }
                    }
                }
            }

            _iconEnumerator.SetSpinedReels(fakeConfig);
        }
    }
}
