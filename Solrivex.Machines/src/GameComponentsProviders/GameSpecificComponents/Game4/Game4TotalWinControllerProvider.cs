/*
 * Supplies game 4's total-win controller. It is created lazily on the first read of `Controller`,
 * from the view given to `Initialize` and the service container, and the same instance is reused
 * after that.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game4
{
    /// <summary>
    /// prov for game 4
    /// </summary>
	public class Game4TotalWinControllerProvider : ITotalWinControllerProvider 
    {
        private TotalWinController _totalWinController;
        private ITotalWinView _totalWinView;
        private ServiceContainer _container;
        public Game4TotalWinControllerProvider(ServiceContainer container)
        {
            _container = container;
        }

        public ITotalWinController Controller
        {
            get
            {
                // `Initialize` has to run before the first read. Once the controller exists,
                // replacing `_totalWinView` has no effect on it.
                if (_totalWinController == null)
                {
                    // This differs from the game 19 provider only in the number 108 and a false
                    // first flag.
                    _totalWinController = new TotalWinController(_totalWinView, _container, 108, false, true, true);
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
