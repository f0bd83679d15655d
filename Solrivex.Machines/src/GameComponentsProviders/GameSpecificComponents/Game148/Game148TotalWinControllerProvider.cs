/*
 * Provides game 148's total win controller, created lazily from the view set by Initialize, the
 * service container and a ways count that defaults to 0.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game148
{
    public class Game148TotalWinControllerProvider : ITotalWinControllerProvider
    {
        private TotalWinController _totalWinController;
        private ITotalWinView _totalWinView;
        private readonly ServiceContainer _container;
        private int _waysCount;

        public Game148TotalWinControllerProvider(
            ServiceContainer container,int waysCount = 0
        )
        {
            _container = container;
            _waysCount = waysCount;
        }

        public ITotalWinController Controller
        {
            // Built once on first access and cached; Initialize must run before that, because a
            // view set afterwards never reaches the cached controller.
            get { return _totalWinController ??= new Game148TotalWinController(_totalWinView, _container, _waysCount); }
        }

        public void Initialize(ITotalWinView totalWinView)
        {
            _totalWinView = totalWinView;
        }
    }
}
