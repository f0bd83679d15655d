/*
 * Creates one Game111TotalWinController on first access to Controller and returns the same one
 * afterwards, using the view given to Initialize.
 */
using Solrivex.Machines.Slots.Common.Footer;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game111
{

    internal class Game111TotalWinControllerProvider : ITotalWinControllerProvider
    {
        private Game111TotalWinController _totalWinController;
        private ITotalWinView _totalWinView;
        private ServiceContainer _container;


        public Game111TotalWinControllerProvider(ServiceContainer container)
        {
            _container = container;
        }

        /// <summary>
        /// Lazily creates the controller once; a view given to Initialize after that first access
        /// is not passed to the existing controller.
        /// </summary>
        public ITotalWinController Controller
        {
            get
            {
                if (_totalWinController == null)
                {
                    _totalWinController = new Game111TotalWinController(_totalWinView, _container);
                }
                return _totalWinController;
            }
        }

        /// <summary>
        /// Must be called before the first read of Controller, or the controller is created with a
        /// null view.
        /// </summary>
        public void Initialize(ITotalWinView totalWinView)
        {
            _totalWinView = totalWinView;
        }
    }
}
