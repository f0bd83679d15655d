/*
 * Lazily builds one Game86TotalWinController for a footer view. Initialize stores the view, and
 * the first read of Controller creates the controller from that view and the container; later
 * reads return the same instance.
 */
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game86
{
    class Game86TotalWinControllerProvider: ITotalWinControllerProvider
    {
        private Game86TotalWinController _totalWinController;
        private ITotalWinView _totalWinView;
        private ServiceContainer _container;

        public Game86TotalWinControllerProvider(ServiceContainer container)
        {
            this._container = container;
        }

        public ITotalWinController Controller
        {
            get
            {
                // Initialize has to run before the first read of Controller, because a view passed
                // in later never reaches a controller that already exists.
                if (this._totalWinController == null)
                {
                    this._totalWinController = new Game86TotalWinController(this._totalWinView, this._container);
                }

                return this._totalWinController;
            }
        }

        public void Initialize(ITotalWinView totalWinView)
        {
            this._totalWinView = totalWinView;
        }
    }
}
