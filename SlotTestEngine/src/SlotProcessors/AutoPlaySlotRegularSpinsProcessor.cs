/*
 * Alternates between two actions on successive events. Even-numbered calls start autoplay.
 * Odd-numbered calls read the state of "PlayBtn" and label the last spin from the current API
 * response. They then log and screenshot whether the button is enabled, and press it. The counter
 * _index persists across calls, so which action runs depends on how many times AnalyseEvent has
 * been called on this instance.
 */
using System;
using ReelEngine.GameStateMachine;
using Pulse;
using Solrivex.Machines.Slots.Common;

namespace SlotTestEngine.SlotProcessors
{
    public class AutoPlaySlotRegularSpinsProcessor : SlotRegularSpinsProcessor
    {
        /// <summary>
        /// Counts calls to AnalyseEvent, and its parity picks the action: call 0 starts autoplay,
        /// call 1 checks the button, call 2 starts autoplay again, and so on.
        /// </summary>
        private int _index = 0;
        public AutoPlaySlotRegularSpinsProcessor(ServiceContainer processorContainer) : base(processorContainer)
        {
        }

        public override void AnalyseEvent(ServiceContainer container)
        {
            if (_index % 2 == 0)
            {
                SlotClick.ClickAutoSpin(container);
            }

            if (_index % 2 == 1)
            {
                var buttCond = SlotClick.GetButtonState(container, "PlayBtn");
                var gameId = Container.GetService<SlotSession>().GameId;
                string isWinning;
                // Game ids "11", "13", "9" and "19" read the collapsing response, "14" reads the
                // poker response, and any other id reads the plain response. The poker branch has
                // no bonus check.
                if (gameId.Equals("11") || gameId.Equals("13") || gameId.Equals("9") || gameId.Equals("19"))
                {
                    var res = SlotApiService.CurrentResponseCollapsing;
                    // The checks run in priority order, bonus over winning name over free spins,
                    // and the label stays empty when none is set. For example, a response with
                    // both BonusInfo and WinningName gives "bonus".
                    isWinning = "";
                    if (res.MachineState.BonusInfo != null)
                    {
                        isWinning = "bonus";
                    }
                    else if (res.MachineState.WinningName != null)
                    {
                        isWinning = res.MachineState.WinningName;
                    }
                    else if (res.MachineState.FreeSpinsInfo != null)
                    {
                        isWinning = "freeSpinAP";
                    }
                }
                else if (gameId.Equals("14"))
                {
                    var res = SlotApiService.CurrentResponsePoker;
                    isWinning = "";
                    if (res.MachineState.WinningName != null)
                    {
                        isWinning = res.MachineState.WinningName;
                    }
                    else if (res.MachineState.FreeSpinsInfo != null)
                    {
                        isWinning = "freeSpinAP";
                    }
                }
                else
                {
                    var res = SlotApiService.CurrentResponse;
                    isWinning = "";
                    if (res.MachineState.BonusInfo != null)
                    {
                        isWinning = "bonus";
                    }
                    else if (res.MachineState.WinningName != null)
                    {
                        isWinning = res.MachineState.WinningName;
                    }
                    else if (res.MachineState.FreeSpinsInfo != null)
                    {
                        isWinning = "freeSpinAP";
                    }
                };
              // The button counts as enabled when "up3" appears anywhere in its state string.
              if (buttCond.Contains("up3"))
                {
                    Log.Info("-------------ATTENTION ------- GOOD--------------------");
                    Log.Info("Button 'PlayBtn' is enabled after " + isWinning);
                    Log.Info("-------------ATTENTION ------- GOOD--------------------");
                    // Spaces are stripped so the label fits in the screenshot name; a label "Big
                    // Win" gives "autoplay_btn_enabled_BigWin".
                    TakeScreenshot(gameId, "autoplay_btn_enabled_"+ isWinning.Replace(" ", ""));
                }
                else
                {
                    Log.Info("-------------ATTENTION ------- ERROR--------------------");
                    Log.Info("Button 'PlayBtn' is not enabled after "+ isWinning);
                    Log.Info("-------------ATTENTION ------- ERROR--------------------");
                    TakeScreenshot(gameId, "autoplay_error_btn_not_enabled_" +isWinning.Replace(" ", ""));
                }
                // Play is pressed in both branches, so the spin cycle continues even after an
                // error is logged.
                SlotClick.ClickButton(container, "PlayBtn");
            }

            // The increment runs after both checks, so each call performs exactly one of the two
            // actions.
            _index += 1;
           
        }
    }
}
