/*
 * Once the state machine leaves WaitRequest, rewrites symbol ids in the current spin response.
 * Every id found among the _iconIds keys is replaced by its value directly in
 * CurrentResponse.ViewReels, so later states see the substituted symbols.
 */
using Pulse;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.Common
{
    public class ChangeViewReelsProvider
    {
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        // [Start view - viewState]
        private Dictionary<int, int> _iconIds;

        public ChangeViewReelsProvider(
            ServiceContainer container,
            Dictionary<int, int> iconIds)
        {
            _iconIds = iconIds;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _gameStateMachine.WaitRequest.Exited += ChangeViewReels;
        }

        private void ChangeViewReels()
        {
            var view = _gameStateMachine.CurrentResponse;
            // Entries are applied one after another. With mappings 1 to 2 and 2 to 3, a 1 may end
            // as 2 or as 3, depending on the dictionary's enumeration order.
            foreach (var entry in _iconIds)
            {
                for (int r = 0; r < view.ViewReels.Count; r++)
                {
                    for (int i = 0; i < view.ViewReels[r].Count; i++)
                    {
                        if (entry.Key == view.ViewReels[r][i])
                        {
                            view.ViewReels[r][i] = entry.Value;
                        }
                    }
                }
            }
        }
    }
}
