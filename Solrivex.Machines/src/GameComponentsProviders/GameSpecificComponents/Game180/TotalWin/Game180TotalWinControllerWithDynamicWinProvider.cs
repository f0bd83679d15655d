/*
 * Supplies the Game180 total-win controller and a footer listener that applies Game180 rules.
 */
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Solrivex.Machines.Slots.Common.Footer.Views;
using Pulse;
using ReelEngine.NetAPI;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.TotalWin
{
    public class Game180TotalWinControllerWithDynamicWinProvider : ITotalWinControllerProvider
    {
        private TotalWinController _totalWinController;
        private ITotalWinView _totalWinView;
        private readonly ServiceContainer _container;
        private readonly int _waysCount;

        public Game180TotalWinControllerWithDynamicWinProvider(ServiceContainer container, int waysCount = 0)
        {
            _container = container;
            _waysCount = waysCount;
        }

        /// <summary>
        /// Created on first read and cached, so Initialize must run before that read; a later
        /// Initialize does not reach an existing controller.
        /// </summary>
        public ITotalWinController Controller
        {
            get
            {
                if (_totalWinController == null)
                {
                    _totalWinController = new Game180TotalWinController(_totalWinView, _container, _waysCount);
                }

                return _totalWinController;
            }
        }

        public void Initialize(ITotalWinView totalWinView)
        {
            _totalWinView = totalWinView;
        }
    }

    /// <summary>
    /// Footer listener that narrows which state-machine events update the total win.
    /// </summary>
    class Game180TotalWinMachineListener : TotalWinMachineListener
    {
        public Game180TotalWinMachineListener(ServiceContainer container, ITotalWinController totalWinController) : base(container, totalWinController)
        {
        }

        /// <summary>
        /// Responses carrying a BonusActivated group skip the base regular-spins handling.
        /// </summary>
        public override void OnRegularSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            if (current?.SpecialSymbolGroups != null && current.SpecialSymbolGroups.Any(specialSymbolGroup => specialSymbolGroup.Type == "BonusActivated"))
            {
                return;
            }
            base.OnRegularSpinsEntered(current,previous);
        }

        /// <summary>
        /// Left empty, so the base short-win-lines handling does not run for this listener.
        /// </summary>
        public override void OnShortWinLinesEntered(ISpinResponse current, ISpinResponse previous)
        {
            
        }

        /// <summary>
        /// Likewise left empty for the end of free spins.
        /// </summary>
        public override void OnEndOfFreeSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            
        }
    }
}
