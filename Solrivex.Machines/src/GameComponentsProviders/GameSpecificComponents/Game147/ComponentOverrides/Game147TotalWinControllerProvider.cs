/*
 * Supplies one Game147TotalWinController, built on first use from the view given to Initialize,
 * the container and the ways count.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game147.ComponentOverrides
{
    using Common.Footer.Views;
    
    public class Game147TotalWinControllerProvider : ITotalWinControllerProvider
    {

        private TotalWinController _totalWinController;
        private ITotalWinView _totalWinView;
        private readonly ServiceContainer _container;
        private readonly int _waysCount;

        public Game147TotalWinControllerProvider(ServiceContainer container, int waysCount = 0)
        {
            _container = container;
            // When no value is given, the ways count defaults to 0.
            _waysCount = waysCount;
        }

        /// <summary>
        /// The controller is created on the first read and then cached. The view is captured at
        /// that moment, so Initialize must run before the first read, and a later Initialize does
        /// not reach a controller that already exists.
        /// </summary>
        public ITotalWinController Controller
        {
            get
            {
                if (_totalWinController == null)
                {
                    _totalWinController = new Game147TotalWinController(_totalWinView, _container, _waysCount);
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
