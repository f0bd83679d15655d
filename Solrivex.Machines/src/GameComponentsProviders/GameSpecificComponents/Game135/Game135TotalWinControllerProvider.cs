/*
 * Creates the total-win controller for this game lazily on first access to Controller, using the
 * view given to Initialize. Initialize must therefore run before the first read of Controller; a
 * later call changes the stored view but not a controller already created.
 */
using Solrivex.Machines.Slots.Common;
using Pulse;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Solrivex.Machines.Slots.Common.Footer.Controllers;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game135
{
    public class Game135TotalWinControllerProvider : ITotalWinControllerProvider
    {        
        #region fields
        private Game135TotalWinController _totalWinController;
        private ITotalWinView _totalWinView;
        private ServiceContainer _container;
        #endregion
        
        #region constructors 
        public Game135TotalWinControllerProvider(ServiceContainer container)
        {
            _container = container;
        }
        #endregion
        
        #region properties 
        public ITotalWinController Controller
        {
            get
            {
                // Built once and cached; a null view at that point goes into the controller as it
                // is.
                if (_totalWinController == null)
                {
                    _totalWinController = new Game135TotalWinController(_totalWinView, _container);
                }
                return _totalWinController;
            }
        }              
        #endregion 
        
        #region methods 
        /// <summary>
        /// Stores the view only; it takes effect only if the controller has not yet been created.
        /// </summary>
        public void Initialize(ITotalWinView totalWinView)
        {
            _totalWinView = totalWinView;
        }
        #endregion 
    }
}
