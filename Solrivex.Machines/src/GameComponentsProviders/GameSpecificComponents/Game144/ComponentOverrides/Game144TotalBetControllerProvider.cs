/*
 * Hands out the game's total-bet view and a lazily built Game144TotalBetController that gets the
 * respin and free spins names given to the provider.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144.ComponentOverrides
{
    class Game144TotalBetControllerProvider : ITotalBetControllerProvider
    {
        private TotalBetController _totalBetController;
        private TotalBetView _totalBetView;
        private ServiceContainer _container;
        private readonly string _respinName;
        private readonly string[] _freeSpinsNames;

        public Game144TotalBetControllerProvider(ServiceContainer container, string respinName, string[] freeSpinsNames)
        {
            _container = container;
            _respinName = respinName;
            _freeSpinsNames = freeSpinsNames;
        }

        public TotalBetView View => _totalBetView;
        public TotalBetController Controller
        {
            get
            {
                // The controller is built on the first read and reused after that. It captures
                // whatever view Initialize has assigned by then, so Initialize must run before the
                // first read or the controller gets a null view.
                if (_totalBetController == null)
                {
                    _totalBetController = new Game144TotalBetController(_totalBetView, _container, _respinName, _freeSpinsNames);
                }

                return _totalBetController;
            }
        }

        public void Initialize(TotalBetView totalBetView)
        {
            _totalBetView = totalBetView;
        }
    }
}
