/*
 * Builds the total-win controller lazily. Initialize stores the view, and the first read of
 * Controller creates one Game79TotalWinController from that view and the container. Every later
 * read returns that same instance.
 */
using Solrivex.Machines.Slots.Common.Footer.Views;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game59;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    internal class Game79TotalWinControllerProvider : ITotalWinControllerProvider
    {
        private Game79TotalWinController _totalWinController;
        private ITotalWinView _totalWinView;
        private readonly ServiceContainer _container;

        public Game79TotalWinControllerProvider(ServiceContainer container)
        {
            _container = container;
        }

        public ITotalWinController Controller
        {
            get
            {
                // Initialize has to run before the first read of Controller. If it has not, the
                // controller is built with a null view and keeps it, because a later Initialize
                // never reaches an existing controller.
                if (_totalWinController == null)
                {
                    _totalWinController = new Game79TotalWinController(_totalWinView, _container);
                }

                return _totalWinController;
            }
        }

        public void Initialize(ITotalWinView totalWinView)
        {
            _totalWinView = totalWinView;
        }
    }
}
