/*
 * Creates the Game146 total-win controller lazily on the first read of Controller and returns that
 * same controller afterwards.
 */
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game146
{
    public class Game146TotalWinControllerProvider : ITotalWinControllerProvider
    {
        private Game146TotalWinController _totalWinController;
        private ITotalWinView _totalWinView;
        private readonly ServiceContainer _container;

        public Game146TotalWinControllerProvider(ServiceContainer container)
        {
            _container = container;
        }

        /// <summary>
        /// Initialize has to run before the first read, because the view stored there is the one
        /// the controller is built with; later Initialize calls do not reach an existing
        /// controller.
        /// </summary>
        public ITotalWinController Controller
        {
            get 
            { 
                if (_totalWinController == null)
                {
                    _totalWinController = new Game146TotalWinController(_totalWinView, _container);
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
