/*
 * Builds the symbol grid shown on the reels during a spin from a fake reel config and hands it to
 * the icon enumerator. The config is chosen by spinning reel id, then by free-spin name.
 * Placeholder entries from 1000 to 1998 are filled from the response's substitute reel views, and
 * any that are left become 7. Nothing is handed over when the response has no substitute reel
 * views.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game121
{
    internal class Game121FakeMultiReelReplacerProvider : FakeMultireelReplacerProvider
    {
        private ServiceContainer _container;

        public Game121FakeMultiReelReplacerProvider(ServiceContainer container) : base(container)
        {
            _container = container;
        }

        protected override void NewIconsDependOnSpin()
        {
            int[][] result;
            if (_gameStateMachine.CurrentResponse.SpinningReelId != null)
            {
                result = _gameConfigProvider.GameConfig.GetFakeConfig("staticConfig_" + _gameStateMachine.CurrentResponse.SpinningReelId);
            }
            else
            {
                result = _gameConfigProvider.GameConfig.GetFakeConfig("staticConfig");

                // During free spins after the starting response, the previous response's free-spin
                // name selects the reels; without a GameConfigController the static config stays.
                if (_gameStateMachine.CurrentResponse.IsFreeSpins &&
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                {
                    var configController = _container.GetService<GameConfigController>();
                    if (configController != null)
                    {
                        result = configController.GetReelsByFreeSpinsName(_gameStateMachine.PreviousResponse.FreeSpinsInfo.Name);
                    }
                }
            }

            IList<SubstituteReelViews> reels = _gameStateMachine.CurrentResponse.SubstituteReelViews;
            if (reels != null)
            {
                for (int j = 0; j < reels.Count(); j++)
                {
                    for(int i = 0; i < result[reels[j].ReelId].Count(); i++)
                    {
                        // A placeholder indexes the substitute symbols by its offset from 1000, so
                        // 1002 takes Symbols[2]; if that reel's symbols hold 3 or 30, all of its
                        // placeholders are left for the pass below.
                        if (result[reels[j].ReelId][i] > 999 && result[reels[j].ReelId][i] < 1999)
                        {
                            if (reels[j].Symbols.Any(x => (x == 3 || x == 30)))
                            {
                                continue;
                            }
                            
                            result[reels[j].ReelId][i] = reels[j].Symbols[result[reels[j].ReelId][i] - 1000];
                        }
                    }
                }

                // Placeholders still left on any reel are set to 7.
                for (int i = 0; i < result.Count(); i++)
                {
                    for(int j = 0; j < result[i].Count(); j++)
                    {
                        if (result[i][j] > 999 && result[i][j] < 1999)
                        {
                            result[i][j] = 7;
                        }
                    }
                }
                _iconEnumerator.SetSpinedReels(result);
            }
        }
    }
}
