/*
 * Builds the Game117 total-win controller lazily from the view given to Initialize and reuses that
 * one instance.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game117
{
   
	internal class Game117TotalWinControllerProvider : ITotalWinControllerProvider
	{
		private Game117TotalWinController _totalWinController;
		private ITotalWinView _totalWinView;
		private ServiceContainer _container;

		public Game117TotalWinControllerProvider (ServiceContainer container)
		{
			_container = container;
		}

        /// <summary>
        /// The first read builds and caches the controller with whatever view is stored then, so
        /// Initialize must run before it; a later Initialize does not reach the cached controller.
        /// </summary>
        public ITotalWinController Controller {
			get {
				if (_totalWinController == null){
                    _totalWinController = new Game117TotalWinController (_totalWinView, _container);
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
