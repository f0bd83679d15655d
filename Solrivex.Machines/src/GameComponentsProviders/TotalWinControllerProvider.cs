/*
 * Creates the total-win controller on first access to Controller, from the view given to
 * Initialize plus the ways count and lines-text flag from the constructor. Later reads return the
 * same instance.
 */
using Pulse;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class TotalWinControllerProvider : ITotalWinControllerProvider
    {
        protected TotalWinController _totalWinController;
        protected ITotalWinView _totalWinView;
        protected ServiceContainer _container;
        protected int _waysCount;
        protected bool _isNeedLinesText;

        public TotalWinControllerProvider(ServiceContainer container, int waysCount = 0, bool isNeedLinesText = true)
        {
            _container = container;
            _waysCount = waysCount;
            _isNeedLinesText = isNeedLinesText;
        }

        /// <summary>
        /// Initialize must run before the first read. The view is taken once at creation, and a
        /// later Initialize does not reach an existing controller.
        /// </summary>
        public virtual ITotalWinController Controller
        {
            get
            {
                if (_totalWinController == null)
                {
                    _totalWinController = new TotalWinController(_totalWinView, _container, _waysCount,
                        isMatch3Game: false, isNeedLinesText: _isNeedLinesText);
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
