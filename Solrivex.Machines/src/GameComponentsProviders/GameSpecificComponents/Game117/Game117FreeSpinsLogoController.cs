/*
 * Keeps a free-spins coin panel and prize amounts in step with the current spin response held by
 * the game state machine. The listener created in the constructor calls these methods as the game
 * changes state. Each method reads SpecialSymbolGroups from CurrentResponse, filters them by a
 * Type string, and hands the values to the view by casting View to Game117FreeSpinsLogoView.
 * ResetProgress clears the coins and seeds the prize texts, UpdateProgressOnStop fills coins by
 * position, and SetWinAmount writes the prize amounts, counting green up when asked.
 */
using System.Linq;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;
using MetroLog;
using Pulse;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game117
{
    internal class Game117FreeSpinsLogoController : FreeSpinsLogoController
    {
        private GameStateMachine<ISpinResponse> _gameStateMachine;
        public Game117FreeSpinsLogoController(Game117FreeSpinsLogoView view, ServiceContainer container)
            : base(view, container)
        {
            // The listener is given this controller so its state callbacks can call back into the
            // methods below.
            StateMachineListener = new Game117FreeSpinsLogoMachineListener(container, this);
            // Fetched once; every method reads CurrentResponse at call time, so each call reflects
            // the latest response.
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
        }

        public void ShowTable()
        {
            (View as Game117FreeSpinsLogoView).ShowTable();
        }
        
        public void HideTable()
        {
            (View as Game117FreeSpinsLogoView).HideTable();
        }

        /// <summary>
        /// Clears all coins, then shows gold's NextPrice times ten for both gold and green.
        /// </summary>
        public void ResetProgress()
        {
            (View as Game117FreeSpinsLogoView).ResetProgress();
            var groups = _gameStateMachine.CurrentResponse?.SpecialSymbolGroups
                ?.Where(x => x.Type == "NextPrice").ToList();
            if (groups == null)
                return;
            foreach (var group in groups)
            {
                // Example: a gold group with TotalJackPotWin 50 writes 500 to both the gold and
                // green texts, and a missing value writes 0. Because green is set directly, the
                // view also stores 500 as the start of the next green count-up.
                if (group.SubType == "gold")
                {
                    (View as Game117FreeSpinsLogoView).SetTextWin("gold", group.TotalJackPotWin.GetValueOrDefault() * 10);
                    (View as Game117FreeSpinsLogoView).SetTextWin("green", group.TotalJackPotWin.GetValueOrDefault() * 10);
                }
            }
        }

        /// <summary>
        /// Fills one coin per held position, with colour taken from the SymbolPrice group at the
        /// same index; a missing subtype counts as orange.
        /// </summary>
        public void UpdateProgressOnStop(bool isStop)
        {
            var groups = _gameStateMachine.CurrentResponse?.SpecialSymbolGroups
                ?.Where(x => x.Type == "HoldPositions").ToList();
            var symbolPrices = _gameStateMachine.CurrentResponse?.SpecialSymbolGroups
                ?.Where(x => x.Type == "SymbolPrice").ToList();

            // Nothing is drawn when no HoldPositions group is present.
            if (groups == null || groups.Count == 0)
                return;
            // The index is 1-based to match coin ids; it walks the positions of the first
            // HoldPositions group, and coin i takes its colour from SymbolPrice group i-1. For
            // example, three held positions fill coin_1 to coin_3.
            for (var i = 1; i <= groups.FirstOrDefault().Positions.Count; i++)
            {
                var color = symbolPrices[i - 1].SubType ?? "orange";
                // On entering a switched group, only orange coins are restored; the other colours
                // wait for the stop.
                if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched" && !isStop)
                {
                    if (color == "orange")
                    {
                        (View as Game117FreeSpinsLogoView).SetOneProgressStep(i, color);
                    }
                }
                else
                {
                    (View as Game117FreeSpinsLogoView).SetOneProgressStep(i, color);
                }
            }
        }

        /// <summary>
        /// The listener passes true after the reels stop, and false when the begin popup closes or
        /// free spins are recovered.
        /// </summary>
        public void SetWinAmount(bool withAnimation)
        {
            var groups = _gameStateMachine.CurrentResponse?.SpecialSymbolGroups
                ?.Where(x => x.Type == "NextPrice").ToList();
            if (groups == null)
                return;
            // Each NextPrice group writes to the text nodes whose id equals its SubType. Setting a
            // green value directly, without animation, also stops any running count and makes that
            // value the next count-up start.
            foreach (var group in groups)
            {
                // Only green counts up with animation; the other colours are set straight away.
                if (withAnimation)
                    if (group.SubType == "green")
                        (View as Game117FreeSpinsLogoView).SetWinInterpolate(group.SubType,
                            group.TotalJackPotWin.GetValueOrDefault(), false);
                    else
                        (View as Game117FreeSpinsLogoView).SetTextWin(group.SubType,
                            group.TotalJackPotWin.GetValueOrDefault(), false);
                else
                    (View as Game117FreeSpinsLogoView).SetTextWin(group.SubType,
                        group.TotalJackPotWin.GetValueOrDefault(), false);
            }
        }
    }
}
