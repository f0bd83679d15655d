/*
 * Supplies a single Game155TotalWinController per provider, created on the first read of
 * Controller from the stored container, ways count and view.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game155
{
    public class Game155TotalWinControllerProvider : ITotalWinControllerProvider
    {
        private Game155TotalWinController _totalWinController;

        /// <summary>
        /// Set by Initialize. Controller reads this field only on its first access, so Initialize
        /// must run before then or the controller is created with a null view.
        /// </summary>
        private ITotalWinView _totalWinView;

        private readonly ServiceContainer _container;

        private readonly int _waysCount;
        
        public Game155TotalWinControllerProvider(ServiceContainer container, int waysCount = 0)
        {
            _container = container;
            _waysCount = waysCount;
        }

        public ITotalWinController Controller
        {
            get
            {
                if (_totalWinController == null)
                {
                    // Created once; later reads return the same instance even if Initialize later
                    // supplies another view.
                    _totalWinController = new Game155TotalWinController(_totalWinView, _container, _waysCount);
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
