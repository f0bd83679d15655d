/*
 * Opens the paytable and screenshots each page, paging forward until "next" reports "dis" and then
 * back until "back" reports "dis". It then closes the paytable, treats a missing close button as
 * proof it closed, presses play, and logs the result. Because AnalyseEvent is async void, the
 * caller regains control at the first await and the remaining steps run afterwards.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Machines.Slots.Common;
using Pulse;
using Pulse.Scene;

namespace SlotTestEngine.SlotProcessors
{
    public class PaytableSlotRegularSpinsProcessor : SlotRegularSpinsProcessor
    {
        public PaytableSlotRegularSpinsProcessor(ServiceContainer processorContainer) : base(processorContainer)
        {
        }
        /// <summary>
        /// Holds the result of the current run only: true when the "backtogame" node could not be
        /// found after closing.
        /// </summary>
        private bool _isPaytableClose;
        /// <summary>
        /// async void means the caller cannot await completion or catch exceptions thrown after the
        /// first await.
        /// </summary>
        public async override void AnalyseEvent(ServiceContainer container)
        {
            SlotClick.ClickButton(container, "PayTableBtn");
            // The 2.5 seconds in total let the paytable appear before the first screenshot. Awaits
            // with ConfigureAwait(false) may resume off the game context, and TakeScreenshot
            // marshals back to it.
            await Task.Delay(500);
            await Task.Delay(2000).ConfigureAwait(false);
            var gameId = Container.GetService<SlotSession>().GameId;
            TakeScreenshot(gameId, "paytable");

            // Each press returns the button's state, and the loop screenshots a page after every
            // press until that state is "dis". The loop has no other exit.
            var state = SlotClick.ClickButtonGetState(container, "next");
            while (!state.Equals("dis"))
            {
                await Task.Delay(1000).ConfigureAwait(false);
                TakeScreenshot(gameId, "paytable");
                state = SlotClick.ClickButtonGetState(container, "next");
            }

            // Paging back the same way screenshots the pages again in reverse order.
            state = SlotClick.ClickButtonGetState(container, "back");
            while (!state.Equals("dis"))
            {
                await Task.Delay(1000).ConfigureAwait(false);
                TakeScreenshot(gameId, "paytable");
                state = SlotClick.ClickButtonGetState(container, "back");
            }
          
            SlotClick.ClickButton(container, "backtogame");
            await Task.Delay(1000).ConfigureAwait(false);
            // A null node after closing is taken to mean the paytable screen has gone. The flag is
            // reset first, so each run reports only its own result.
            _isPaytableClose = false;
            var screen = SlotClick.GetButtonNode(container, "backtogame");
            if (screen == null)
            {
                _isPaytableClose = true;
            }

            // Play is pressed whether or not the paytable closed.
            SlotClick.ClickButton(container, "PlayBtn");
            await Task.Delay(2000).ConfigureAwait(false);
            if (_isPaytableClose)
            {
                Log.Info("-------------ATTENTION ------- GOOD--------------------");
                Log.Info("Paytable was closed");
                Log.Info("-------------ATTENTION ------- GOOD--------------------");
            }
            else
            {
                Log.Info("-------------ATTENTION ------- ERROR--------------------");
                Log.Info("Error, Paytable wasn't closed");
                Log.Info("-------------ATTENTION ------- ERROR--------------------");
            }
        }
    }
}
