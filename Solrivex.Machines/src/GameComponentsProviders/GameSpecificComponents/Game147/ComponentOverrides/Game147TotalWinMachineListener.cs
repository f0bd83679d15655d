/*
 * Drives the footer total-win display from spin-state callbacks. Wins held by the shared
 * IGame144FeatureWinHolder are subtracted from the spin win before it is shown or added. Free
 * spins after their first spin add to a running total, while base spins and the first free spin
 * show the spin win directly. Several base handlers are replaced with empty bodies, and every
 * controller call here passes 600 as its last argument.
 */
using ReelEngine.GameConfig;
using ReelEngine.GameComponents;
// ReSharper disable RedundantOverridenMember

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game147.ComponentOverrides
{
    using System;
    using System.Linq;
    using ReelEngine.NetAPI;
    using Pulse;
    using Solrivex.Machines.Slots.Common.Footer.Controllers;
    using Solrivex.Machines.Slots.Common.Footer.Listeners;
    using GameSpecificComponents.Game144;

    internal class Game147TotalWinMachineListener : TotalWinMachineListener
    {
        private readonly IGame144FeatureWinHolder _featureWinHolder;

        public Game147TotalWinMachineListener(ServiceContainer container, ITotalWinController totalWinController) : base(container, totalWinController)
        {
            _featureWinHolder = container.GetService<IGame144FeatureWinHolder>();
        }

        /// <summary>
        /// Only stops the controller's running actions. The base handler is not called.
        /// </summary>
        public override void OnAccelerateExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            _totalWinController.StopActionsOnAccelerate();
        }

        /// <summary>
        /// The empty override means entering the begin-scatter state leaves the total-win display
        /// unchanged.
        /// </summary>
        public override void OnBeginScatterEntered(ISpinResponse current, ISpinResponse previous)
        {
        }

        /// <summary>
        /// The empty override means exiting a bonus leaves the total-win display unchanged.
        /// </summary>
        public override void OnBonusExited(ISpinResponse current, ISpinResponse previous)
        {

        }

        public override void OnShortWinLinesEntered(ISpinResponse current, ISpinResponse previous)
        {
            // This branch handles free spins after the "started" event. Example: free-spin total
            // 500, spin win 120 and feature win 20 give AddCurrentWin(380, 100, 600).
            if (current.IsFreeSpins && current.FreeSpinsInfo.Event != "started")
            {
                if (_featureWinHolder.HasFeatureWin)
                {
                    double previousFeatureWin = _featureWinHolder.GetCurrentFeatureWin();

                    _totalWinController.AddCurrentWin(current.FreeSpinsInfo.TotalWin.Value - current.TotalWin, (current.TotalWin - previousFeatureWin),
                        600);
                }
                else
                {
                    // With no feature win, the same example gives AddTotalWin(500, 120, 600).
                    _totalWinController.AddTotalWin(current.FreeSpinsInfo.TotalWin.Value, current.TotalWin,
                        600);
                }
            }
            else
            {
                // This branch handles base spins and the first free spin, showing the spin win
                // minus any feature win, for example 120 - 20 = 100.
                if (_featureWinHolder.HasFeatureWin)
                {
                    double previousFeatureWin = _featureWinHolder.GetCurrentFeatureWin();

                    _totalWinController.ShowTotalWin(current.TotalWin - previousFeatureWin,
                        600);
                }
                else
                {
                    _totalWinController.ShowTotalWin(current.TotalWin,
                        600);
                }
            }
        }

        public override void OnRegularSpinsEntered(ISpinResponse current, ISpinResponse previous)
        {
            // Shows the spin win only outside free spins, and only when no special group has type
            // "FSInfoRemoved". A null group list counts as no such group.
            if (!current.IsFreeSpins && (current.SpecialSymbolGroups == null || !current.SpecialSymbolGroups.Any(arg => arg.Type == "FSInfoRemoved")))
            {
                _totalWinController.ShowTotalWin(current.TotalWin, 600);
            }
        }

        public override void OnEndOfFreeSpinsEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // Despite its name, previousWin holds the current response's spin win, which is passed
            // alongside the free-spin total.
            var previousWin = currentResponse.TotalWin;
            _totalWinController.AddTotalWin(currentResponse.FreeSpinsInfo.TotalWin.Value, previousWin, 600);
        }

        public override void OnAccelerateEntered(ISpinResponse current, ISpinResponse previous)
        {
            // A non-respin free spin whose event is "finished" hides the view. A respin inside
            // free spins that have not finished only resets the win state.
            if ((current.IsFreeSpins && !current.IsRespin) && current.FreeSpinsInfo.Event == "finished")
            {
                _totalWinController.HideView();
            }
            else if (current.IsRespin && current.IsFreeSpins
                                      && current.FreeSpinsInfo.Event != "finished")
            {
                _totalWinController.ResetWinState();
            }
        }

        public override void OnFreeSpinEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // On the first free spin the view is hidden and the win state is cleared, so the
            // running total starts from zero.
            if (currentResponse.IsFreeSpins && currentResponse.FreeSpinsInfo.Event == "started")
            {
                _totalWinController.HideView();
                _totalWinController.ResetWinState();
            }
        }
    }
}
