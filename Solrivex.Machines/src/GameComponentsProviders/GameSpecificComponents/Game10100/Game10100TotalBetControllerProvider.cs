/*
 * Supplies the total-bet view and a Game10100TotalBetController to callers. Initialize stores the
 * view, and the first read of Controller builds the controller from whatever view is stored at
 * that moment, so Initialize must run before that read.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game10100
{
    using Pulse;
    using Solrivex.Machines.Slots.Common.Footer.Controllers;
    using Solrivex.Machines.Slots.Common.Footer.Views;

    public class Game10100TotalBetControllerProvider : ITotalBetControllerProvider
    {
        TotalBetController _totalBetController;
        TotalBetView _totalBetView;
        ServiceContainer _container;

        public Game10100TotalBetControllerProvider(ServiceContainer container)
        {
            _container = container;
        }

        public TotalBetController Controller
        {
            get
            {
                // Built once and cached; calling Initialize later does not rebuild it.
                if (_totalBetController == null)
                {
                    _totalBetController = new Game10100TotalBetController(_totalBetView, _container);
                }

                return _totalBetController;
            }
        }

        public TotalBetView View
        {
            get { return _totalBetView; }
        }

        public void Initialize(TotalBetView totalBetView)
        {
            _totalBetView = totalBetView;
        }
    }
}
