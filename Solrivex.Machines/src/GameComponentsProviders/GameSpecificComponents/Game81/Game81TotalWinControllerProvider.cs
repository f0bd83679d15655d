/*
 * Supplies this game's total-win controller, creating it lazily. Initialize stores the view. The
 * Controller getter builds the controller on first access from that view and the container, and
 * returns the same instance on later calls.
 */
using Solrivex.Machines.Slots.Common.Footer;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game81
{
    internal class Game81TotalWinControllerProvider : ITotalWinControllerProvider
    {
        private Game81TotalWinController _totalWinController;
        private ITotalWinView _totalWinView;
        private ServiceContainer _container;

        public Game81TotalWinControllerProvider(ServiceContainer container)
        {
            _container = container;
        }


        public ITotalWinController Controller
        {
            get
            {
                // The view is read at first access: if Controller is read before Initialize, the
                // controller is built with a null view and keeps it, because a later Initialize
                // does not reach a controller that already exists.
                if (_totalWinController == null)
                {
                    _totalWinController = new Game81TotalWinController(_totalWinView, _container);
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
