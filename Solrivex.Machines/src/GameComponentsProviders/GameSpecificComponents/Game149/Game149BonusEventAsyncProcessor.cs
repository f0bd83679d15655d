/*
 * Supplies this game's bonus-event hooks. Three of the four hooks return an already completed
 * task, so the bonus flow goes on at once. Only the hook that runs before a bonus update waits for
 * scatter-game work. The scatter provider is fetched from the service container on first use and
 * then cached in a field.
 */
using System.Threading.Tasks;
using Pulse;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game149
{
    public class Game149BonusEventAsyncProcessor : ResponseDependentGameComponentProvider, IBonusExternalEventAsyncProcessor
    {
        private Game149ScatterGameProvider _scatterGameProvider;
        private ServiceContainer _container;
        /// <summary>
        /// Resolved lazily from the container stored at construction. Once a lookup returns a
        /// non-null instance, later reads return the cached instance without another lookup.
        /// </summary>
        private Game149ScatterGameProvider ScatterGameProvider
        {
            get
            {
                if (_scatterGameProvider == null)
                {
                    _scatterGameProvider = _container.GetService<Game149ScatterGameProvider>();
                }

                return _scatterGameProvider;
            }
        }

        public Game149BonusEventAsyncProcessor(ServiceContainer container) : base(container)
        {
            _container = container;
        }

        public Task ProcessActionsBeforeWin(IBonusResponse bonusResponse, Node bonusScene)
        {
            return Task.FromResult(true);
        }

        public Task ProcessActionsAfterBonusClose(IBonusResponse bonusResponse, Node bonusScene)
        {
            return Task.FromResult(true);
        }

        public Task ProcessActionsBeforeBonusClose(IBonusResponse bonusResponse, Node bonusScene)
        {
            return Task.FromResult(true);
        }

        public Task ProcessActionsBeforeBonusUpdate(IBonusResponse bonusResponse, Node bonusScene)
        {
            Task delayTask = null;

            // For any bonus type except "MapBonusGame", both scatter tasks are started here, and
            // the returned task completes only after both have finished. A map bonus goes on
            // immediately.
            if (bonusResponse.type != "MapBonusGame")
            {
                delayTask = Task.WhenAll(ScatterGameProvider.PlayBonuses(), ScatterGameProvider.WaitActivator());
            }
            else
            {
                delayTask = Task.FromResult(true);
            }

            return delayTask;
        }
    }
}
