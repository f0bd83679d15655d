/*
 * Maps game state-machine events to total-win display calls, subtracting the win in the shared
 * feature-win holder when one is present. Free spins after the starting spin add to a running
 * free-spin total, while other spins show their own total. The start and finish of free spins hide
 * the view or reset the win state.
 */
using ReelEngine.NetAPI;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Pulse;
using ReelEngine.GameStateMachine;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game150
{
    internal class Game150TotalWinMachineListener : TotalWinMachineListener
    {
        #region Fields

        /// <summary>
        /// The same service type that Game147BonusGameProvider adds merged bonus wins to.
        /// </summary>
        private IGame144FeatureWinHolder _featureWinHolder;

        #endregion

        #region Constructor
        
        public Game150TotalWinMachineListener(ServiceContainer container, ITotalWinController totalWinController) : base(container, totalWinController)
        {
            _featureWinHolder = container.GetService<IGame144FeatureWinHolder>();
        }

        #endregion

        #region State Machine Events
        
        /// <summary>
        /// Only stops the controller's running actions; the base handler is not called.
        /// </summary>
        public override void OnAccelerateExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            _totalWinController.StopActionsOnAccelerate();
        }
        
        public override void OnScatterEntered(ISpinResponse current, ISpinResponse previous)
        {
            if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
            {
                _totalWinController.ShowTotalWin((double)current.FreeSpinsInfo.TotalWin, 600);
            }
        }
        
        /// <summary>
        /// This override and the bonus-exit override are empty, so neither event shows or changes
        /// the win.
        /// </summary>
        public override void OnBeginScatterEntered(ISpinResponse current, ISpinResponse previous)
        {
            
        }
        
        public override void OnBonusExited(ISpinResponse current, ISpinResponse previous)
        {
           
        }
        
        /// <summary>
        /// For free spins after the starting spin, with a free-spin total of 50, a spin total of 12
        /// and a feature win of 4, this calls AddCurrentWin(38, 8, 600). Without a feature win it
        /// calls AddTotalWin(50, 12, 600). Outside that case, the same feature win gives
        /// ShowTotalWin(8, 600).
        /// </summary>
        public override void OnShortWinLinesEntered(ISpinResponse current, ISpinResponse previous)
        {
            if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
            {
                if (_featureWinHolder.HasFeatureWin)
                {
                    var featureWin = _featureWinHolder.GetCurrentFeatureWin();
                    _totalWinController.AddCurrentWin((double) current.FreeSpinsInfo.TotalWin - current.TotalWin, current.TotalWin - featureWin, 600);
                }
                else
                {
                    _totalWinController.AddTotalWin((double) current.FreeSpinsInfo.TotalWin, current.TotalWin, 600);
                }
            }
            else
            {
                if (_featureWinHolder.HasFeatureWin)
                {
                    var featureWin = _featureWinHolder.GetCurrentFeatureWin();
                    _totalWinController.ShowTotalWin(current.TotalWin - featureWin, 600);
                }
                else
                {
                    _totalWinController.ShowTotalWin(current.TotalWin, 600);
                }
            }
        }
        
        public override void OnRegularSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            // Regular spins show their total only outside free spins and when no "FSInfoRemoved"
            // group is present.
            if (!current.IsFreeSpins && (current.SpecialSymbolGroups == null || !current.SpecialSymbolGroups.Any(arg => arg.Type == "FSInfoRemoved")))
            {
                _totalWinController.ShowTotalWin(current.TotalWin, 600);
            }
        }

        public override void OnEndOfFreeSpinsEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            double current = currentResponse.TotalWin;
            _totalWinController.AddTotalWin((double)currentResponse.FreeSpinsInfo.TotalWin, current, 600); 
        }
        
        public override void OnAccelerateEntered(ISpinResponse current, ISpinResponse previous)
        {
            // Hides the view on a non-respin spin that finishes free spins. Resets the win state
            // on a respin inside free spins that are not finished.
            if (current.IsFreeSpins && !current.IsRespin && current.FreeSpinsInfo.Event == "finished")
            {
                _totalWinController.HideView();
            } else if (current.IsRespin && current.IsFreeSpins && current.FreeSpinsInfo.Event != "finished")
            {
                _totalWinController.ResetWinState();
            }
        }

        public override void OnFreeSpinEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // The starting spin of a free-spin session hides the view and clears the win state, so
            // the running total begins fresh.
            if (currentResponse.IsFreeSpins && currentResponse.FreeSpinsInfo.Event == "started")
            {
                _totalWinController.HideView();
                _totalWinController.ResetWinState();
            }
        }
        
        #endregion
    }
}
