/*
 * Supplies the footer total-win controller for this game. It builds a
 * Game199CollapseTotalWinWithDynamicWinController on the first request and returns that same
 * instance afterwards. Initialize only stores the view, and the controller takes whatever view is
 * stored at the first read of Controller. So Initialize has to run before that read, and a later
 * Initialize does not reach a controller that is already built.
 */
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game199
{
    public class Game199CollapseTotalWinControllerWithDynamicWinProvider: ITotalWinControllerProvider
    {
        /// <summary>
        /// Typed as the base TotalWinController and stays null until Controller is first read.
        /// </summary>
        private TotalWinController _totalWinController;
        private ITotalWinView _totalWinView;
        private ServiceContainer _container;
        private int _waysCount;
        private bool _isNeedLinesText;

        public Game199CollapseTotalWinControllerWithDynamicWinProvider
            (ServiceContainer container, int waysCount = 0, bool isNeedLinesText = true)
        {
            _container = container;
            _waysCount = waysCount;
            _isNeedLinesText = isNeedLinesText;
        }
        
        public ITotalWinController Controller
        {
            get
            {
                if (_totalWinController == null)
                {
                    _totalWinController = 
                        new Game199CollapseTotalWinWithDynamicWinController
                            (_totalWinView, _container, _waysCount, false, _isNeedLinesText);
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
