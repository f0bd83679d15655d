/*
 * After the state machine leaves WaitRequest, replaces placeholder symbol ids 1000 to 1010 in the
 * spun reels with symbols from the current response's substitute reel views, for games listed
 * under "features.multiReplaceStaticConfig.enabledPerSlot". The handler first resolves
 * placeholders on each reel that a view names. It then turns any placeholder still left into id 18
 * and writes the reels back through the icon enumerator. When the response has no substitute
 * views, the reels are left untouched.
 */
using ReelEngine.NetAPI;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common;
using Pulse;
using ReelEngine.GameComponents;
using ReelEngine.GameStateMachine;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class FakeMultireelReplacerProvider
    {
        protected GameStateMachine<ISpinResponse> _gameStateMachine;
        protected IIconEnumerator _iconEnumerator;
        protected IGameConfigProvider _gameConfigProvider;
        protected IClientProperties _clientProperties;
        protected ServiceContainer _container;

        public FakeMultireelReplacerProvider(ServiceContainer container)
        {
            _container = container;
            _clientProperties = container.GetService<IClientProperties>();
            var slotId = container.GetService<SlotSession>().GameId;

            var enabledPerSlots = _clientProperties.Get<string>("features.multiReplaceStaticConfig.enabledPerSlot", string.Empty).Split(';');

            if (enabledPerSlots.Contains(slotId))
            {
                _iconEnumerator = container.GetService<IIconsEnumeratorProvider>().IconEnumerator;
                _gameConfigProvider = container.GetService<IGameConfigProvider>();
                _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

                _gameStateMachine.WaitRequest.Exited += NewIconsDependOnSpin;
            }
        }

        protected virtual void NewIconsDependOnSpin()
        {
            var multiReelViews = _gameStateMachine.CurrentResponse.SubstituteReelViews;

            if (multiReelViews != null)
            {
                var reels = _iconEnumerator.GetSpinedReels();

                for (int i = 0; i < multiReelViews.Count(); i++)
                {
                    // Each view's ReelId indexes the spun reels, and a placeholder value minus
                    // 1000 indexes that view's Symbols. So 1003 on reel 2 becomes Symbols[3] of
                    // the view whose ReelId is 2, and Symbols needs an entry for every offset that
                    // occurs.
                    for (int j = 0; j < reels[multiReelViews[i].ReelId].Count(); j++)
                    {
                        if (reels[multiReelViews[i].ReelId][j] >= 1000 && reels[multiReelViews[i].ReelId][j] <= 1010)
                        {
                            reels[multiReelViews[i].ReelId][j] = multiReelViews[i].Symbols[reels[multiReelViews[i].ReelId][j] - 1000];
                        }
                    }
                    
                }

                // This pass must run after the substitution, or every placeholder would become 18;
                // it catches placeholders on reels no view names.
                for (int i = 0; i < reels.Count(); i++)
                {
                    for (int j = 0; j < reels[i].Count(); j++)
                    {
                        if (reels[i][j] >= 1000 && reels[i][j] <= 1010)
                        {
                            reels[i][j] = 18;
                        }
                    }

                }

                _iconEnumerator.SetSpinedReels(reels);
            }
        }
    }
}
