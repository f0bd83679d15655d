/*
 * Supplies this game's total-win controller on demand. Initialize stores the view. The first read
 * of Controller builds the controller from that view and the container, and later reads return the
 * same instance.
 */
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game126
{
	public class Game126TotalWinControllerProvider : ITotalWinControllerProvider
	{
	    ITotalWinView _totalWinView;		
	    ServiceContainer _container;
	    Game126TotalWinController _totalWinController;


        public Game126TotalWinControllerProvider(ServiceContainer container)
        {
            _container = container;
        }
        
        public ITotalWinController Controller
        {
	        get
	        {
	            // Initialize must run before the first read. A view set afterwards never reaches a
	            // controller that has already been built.
	            if (_totalWinController == null)
	            {
	                _totalWinController = new Game126TotalWinController(_totalWinView, _container);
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
