/*
 * Builds the fake reel strips shown while Game169 reels spin, taking each of six reels from a
 * named fake config chosen by a per-reel size and by whether free spins are under way.
 */
using System.Collections.Generic;
using System.Linq;
using reelengine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game169
{
    public class Game169FakeReelReplacerProvider : FakeReelReplacerProvider
    {
        public Game169FakeReelReplacerProvider(ServiceContainer container)
            : base(container)
        {
        }

        protected override void NewIconsDependOnSpin()
        {
            int[][] reelIds = new int[6][];
            for (int index = 0; index < 6; index++)
            {
                int size = 2;
                // A non-empty "Sizes" group gives each reel's size by reel index, and a null entry
                // becomes 0; with no such group the size stays 2.
                List<int?> sizes = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "Sizes")?.Positions.ToList();
                if (sizes != null && sizes.Count != 0)
                    size = sizes[index] ?? default(int);
                // Free-spin strips apply on free-spin responses except the one whose event is
                // "started", e.g. size 3 mid free spins takes this reel's entry of "freeConfig3".
                if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                {
                    reelIds[index] = _gameConfigProvider.GameConfig.GetFakeConfig("freeConfig" + size)[index];
                }
                else
                {
                    reelIds[index] = _gameConfigProvider.GameConfig.GetFakeConfig("staticConfig" + size)[index];
                }
            }
            _iconEnumerator.SetSpinedReels(reelIds);
        }
    }
}
