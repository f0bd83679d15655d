/*
 * Rewrites the fake reel layout shown while reels spin, but only for games listed in a client
 * property. The constructor checks the current game id against that semicolon-separated list. If
 * it is listed, it resolves the icon enumerator, the game config and the state machine, and
 * subscribes to the WaitRequest exit. On each exit for a real response, the handler chooses a
 * layout: the per-reel static config, the default static config, or the reel set of the free-spins
 * mode still running. It fills placeholder codes from the response's substitute reel views, and
 * sets any placeholders left over to a fixed default. It then passes the grid to the icon
 * enumerator, with a one-second delay when free spins carry "credits" symbol groups.
 */
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common;
using Pulse;
using Pulse.Actions.Interval;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game130
{
    public class Game130FakeMultiReelReplacerProvider
    {

        /// <summary>
        /// Set only when the game is enabled. Otherwise these fields stay null and the handler is
        /// never attached.
        /// </summary>
        protected GameStateMachine<ISpinResponse> _gameStateMachine;
        protected IIconEnumerator _iconEnumerator;
        protected IGameConfigProvider _gameConfigProvider;
        protected IClientProperties _clientProperties;
        /// <summary>
        /// Kept so the handler can resolve GameConfigController when a spin result arrives, not
        /// only at construction.
        /// </summary>
        protected ServiceContainer _container;

        public Game130FakeMultiReelReplacerProvider(Pulse.ServiceContainer container)
        {
            _container = container;

            _clientProperties = container.GetService<IClientProperties>();
            string gameId = container.GetService<SlotSession>().GameId;
            // The property holds ids separated by semicolons; for example "a;b" becomes ["a",
            // "b"].
            string[] enabledSlots = _clientProperties.Get("features.multiReplaceStaticConfig.enabledPerSlot", string.Empty).Split(';');

            // LINQ Contains on the array needs an exact, case-sensitive match of the whole id.
            if (enabledSlots.Contains(gameId))
            {
                _iconEnumerator = container.GetService<IIconsEnumeratorProvider>().IconEnumerator;
                _gameConfigProvider = container.GetService<IGameConfigProvider>();

                _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
                // Runs on every WaitRequest exit for the life of this object. There is no matching
                // unsubscribe.
                _gameStateMachine.WaitRequest.Exited += NewIconsDependOnSpin;
            }
        }

        protected virtual async void NewIconsDependOnSpin()
        { 
            // The null-conditional on the config provider also covers the case where the game was
            // not enabled, since the provider is then never set.
            if (_gameConfigProvider?.GameConfig != null && _gameStateMachine.CurrentResponse != null)
            {
                // Fake responses keep whatever layout the enumerator already has.
                if (_gameStateMachine.CurrentResponse.IsFakeResponse) return;

                int[][] fakeConfig;

                // A response that names a spinning reel gets its own key. For example, id "2"
                // reads "staticConfig_2".
                if (_gameStateMachine.CurrentResponse.SpinningReelId != null)
                {
                     fakeConfig = _gameConfigProvider.GameConfig.GetFakeConfig("staticConfig_" +
                        _gameStateMachine.CurrentResponse.SpinningReelId);
                }
                else
                {
                    fakeConfig =
                    _gameConfigProvider.GameConfig.GetFakeConfig("staticConfig");
                    // Only free spins already under way (any event except "started") switch to the
                    // mode's reel set. On the starting spin, the plain static config stays.
                    if (_gameStateMachine.CurrentResponse.IsFreeSpins)
                    {
                        if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                        {
                            GameConfigController configController = _container.GetService<GameConfigController>();
                            if (configController != null)
                            {
                                // The mode name comes from the previous response. If no
                                // GameConfigController is registered, the static config is kept.
                                fakeConfig = configController.GetReelsByFreeSpinsName(_gameStateMachine.PreviousResponse.FreeSpinsInfo.Name);
                            }
                        }
                    }
                }

                // Without substitute views, both placeholder passes are skipped. Any 1000–1010
                // codes then reach the enumerator unchanged.
                var views = _gameStateMachine.CurrentResponse.SubstituteReelViews;
                if (views != null)
                {
                    for (int i = 0; i < views.Count(); i++)
                    {
                        // Each view rewrites only the column given by its ReelId. A cell code in
                        // 1000..1010 is an index into that view's Symbols, taken as code minus
                        // 1000. For example, 1003 becomes Symbols[3].
                        for (int j = 0; j < fakeConfig[views[i].ReelId].Count(); j++)
                        {
                            if (fakeConfig[views[i].ReelId][j] >= 1000 && fakeConfig[views[i].ReelId][j] <= 1010)
                            {
                                fakeConfig[views[i].ReelId][j] = views[i].Symbols[fakeConfig[views[i].ReelId][j] - 1000];
                            }
                        }
                    }

                    //после того как подсчитали показ и дефолт отдаем дефолт
                    for (int i = 0; i < fakeConfig.Count(); i++)
                    {
                        for (int j = 0; j < fakeConfig[i].Count(); j++)
                        {
                            // The second pass checks every column with the same range. This
                            // catches placeholders in reels that had no view, so none are left.
                            if (fakeConfig[i][j] >= 1000 && fakeConfig[i][j] <= 1010)
                            {
                                fakeConfig[i][j] = 18;
                            }
                        }
                    }
                }

                // The delay applies only to free spins that have a "credits" group. Because the
                // method is async void, the await hands control back to the event raiser. The
                // state machine moves on and the reels are set about one second later.
                if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(arg => arg.SubType == "credits"))
                {
                    await Task.Delay(1000);
                    _iconEnumerator.SetSpinedReels(fakeConfig);
                }
                else
                {
                    _iconEnumerator.SetSpinedReels(fakeConfig);
                }
            }
        }
    }
}
