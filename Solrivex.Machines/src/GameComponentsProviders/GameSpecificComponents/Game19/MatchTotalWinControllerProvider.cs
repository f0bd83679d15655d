/// <summary>
/// prov for game 19
/// </summary>
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game19
{
    /// <summary>
    /// Creates a single `TotalWinController` for game 19 on the first read of `Controller` and
    /// returns that same instance afterwards.
    /// </summary>
    public class MatchTotalWinControllerProvider : ITotalWinControllerProvider
    {
        private TotalWinController _totalWinController;
        private ITotalWinView _totalWinView;
        private ServiceContainer _container;
        public MatchTotalWinControllerProvider(ServiceContainer container)
        {
            _container = container;
        }

        public ITotalWinController Controller
        {
            get
            {
                // `Initialize` must be called before the first read of `Controller`. The view is
                // handed over only when the controller is created, so a later `Initialize` never
                // reaches an existing controller.
                if (_totalWinController == null)
                {
                    // These are the same arguments as the game 4 provider, except for the number 0
                    // and a true first flag.
                    _totalWinController = new TotalWinController(_totalWinView, _container, 0, true, true, true);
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
