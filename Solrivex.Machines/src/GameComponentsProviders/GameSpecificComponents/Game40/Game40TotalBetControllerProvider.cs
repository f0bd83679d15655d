/*
 * Supplies the Game40 total-bet controller and its view: Initialize stores the view, and the
 * Controller getter builds a Game40TotalBetController from that view and the container on first
 * read, then returns that same instance.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game40
{
    /// <summary>
    /// Creates the Game40 controller on first access, using the view passed to Initialize
    /// beforehand.
    /// </summary>
    public class Game40TotalBetControllerProvider : ITotalBetControllerProvider
    {
        /// <summary>
        /// Stays null until Controller is first read; once set it is never replaced.
        /// </summary>
        TotalBetController _totalBetController;
        TotalBetView _totalBetView;
        ServiceContainer _container;

        public Game40TotalBetControllerProvider(ServiceContainer container)
        {
            _container = container;
        }

        public TotalBetView View
        {
            get { return _totalBetView; }
        }
        public TotalBetController Controller
        {
            get 
            {
                // Reading Controller before Initialize bakes in a null view.
                if (_totalBetController == null)
                {
                    _totalBetController = new Game40TotalBetController(_totalBetView, _container);
                }

                return _totalBetController; 
            }
        }

        public void Initialize(TotalBetView totalBetView)
        {
            // Only stores the view, so a controller built earlier keeps the view it got, while
            // View returns this new one.
            _totalBetView = totalBetView;
        }
    }
}
