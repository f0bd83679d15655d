/*
 * Supplies a total win controller that is created on the first read of Controller and reused after
 * that. Initialize stores the view. It has to run before that first read, because the cached
 * controller keeps whatever view was stored when it was built, even null.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game59;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    class Game93TotalWinControllerProvider : ITotalWinControllerProvider
    {
        Game93TotalWinController _totalWinController;
        Machines.Slots.Common.Footer.Views.ITotalWinView _totalWinView;
        ServiceContainer _container;

        public Game93TotalWinControllerProvider(ServiceContainer container)
        {
            _container = container;
        }

        public ITotalWinController Controller
        {
            get
            {
                if (_totalWinController == null)
                {
                    _totalWinController = new Game93TotalWinController(_totalWinView, _container);
                }

                return _totalWinController;
            }
        }

        public void Initialize(Solrivex.Machines.Slots.Common.Footer.Views.ITotalWinView totalWinView)
        {
            _totalWinView = totalWinView;
        }
    }

}
