/*
 * Swaps in placeholder icon columns for all six reels each time the wait-for-acceleration state
 * exits, taking them from named static configs in the game config and passing the full set to the
 * icon enumerator. For real responses, each reel's height comes from the Megaways size storage.
 * The base class supplies the state machine, config provider and icon enumerator that this
 * override works with.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.Common.CollapseReelsEngineWithMegaways;
using Pulse;
using Pulse.Fsm;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game159
{
    public class Game159FakeReelReplacerProvider : FakeReelReplacerProvider
    {
        private MegawaySizeStorage _sizeStorage;
        
        public Game159FakeReelReplacerProvider(ServiceContainer container) : base(container)
        {
            _sizeStorage = container.GetService<MegawaySizeStorage>();
            // Subscribed once in the constructor and never removed, so the handler runs on every
            // exit of that state for the life of this object.
            _gameStateMachine.WaitAccelerationComplete.Exited += NewIconsDependOnSpin;
        }

        protected override void NewIconsDependOnSpin()
        {
            // With no config the reels are left as they are.
            if (_gameConfigProvider?.GameConfig == null) return;
            // The six reels are fixed here and in every loop below. A config or size list with
            // fewer than six entries would fail on indexing.
            int[][] newReels = new int[6][];
            // With no response or a fake response, no-win reels of height 6 are used.
            if (_gameStateMachine.CurrentResponse == null ||
                _gameStateMachine.CurrentResponse.IsFakeResponse)
            {
                // Even for a fake response, the reels stay untouched when the previous spin was a
                // free respin.
                if(_gameStateMachine.PreviousResponse != null && _gameStateMachine.PreviousResponse.FreeSpinsInfo != null &&
                        _gameStateMachine.PreviousResponse.FreeSpinsInfo.Name == "freeRespin") return;

                for (int i = 0; i < 6; i++)
                {
                    int count = 6;

                    // The key is built from the height, so this always asks for "staticConfig6".
                    newReels[i] = _gameConfigProvider.GameConfig.GetFakeNoWinReels("staticConfig" + count)[i];
                }

                _iconEnumerator.SetSpinedReels(newReels);
            }

            else
            {
                // Free respin rounds after the starting one keep the reels already on screen. The
                // round whose event is "started" is still replaced.
                if(_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin" &&
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started") return;

                if (_gameStateMachine.CurrentResponse.SpinningReelId != null)
                {
                    for (int i = 0; i < 6; i++)
                    {
                        // The height falls back to 3 when the size storage has no counts.
                        int count = 3;

                        List<int> megawayCount = _sizeStorage.LinesCount;

                        // Reel i uses its own height. For example, LinesCount [2, 7, 4, 4, 5, 3]
                        // makes reel 0 read "staticConfig2" and reel 1 read "staticConfig7".
                        if (megawayCount != null && megawayCount.Count != 0) count = megawayCount[i];

                        newReels[i] = _gameConfigProvider.GameConfig.GetFakeConfig("staticConfig" + count)[i];
                    }
                }
                else
                {
                    for (int i = 0; i < 6; i++)
                    {
                        int count = 3;

                        List<int> megawayCount = _sizeStorage.LinesCount;

                        if (megawayCount != null && megawayCount.Count != 0) count = megawayCount[i];

                        newReels[i] = _gameConfigProvider.GameConfig.GetFakeConfig("staticConfig" + count)[i];
                    }
                }

                _iconEnumerator.SetSpinedReels(newReels);
            }
        }
    }
}
