/*
 * Reacts to a spin by reading the win tier name from the response that matches the current game
 * id, then capturing one to three timed screenshots of the win presentation. Container is read
 * lazily from SlotGame, so Initialize must have set SlotGame before first use. AnalyseEvent is
 * async void, so callers cannot await it or observe its exceptions. Each capture goes through
 * TakeScreenshot, which marshals it onto the game's context.
 */
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common;
using Pulse;

namespace SlotTestEngine.SlotProcessors
{
    public class SlotQuaveZasProcessor : EmptySlotQuaveZasProcessor
    {
        private ServiceContainer _container;

        public override ServiceContainer Container
        {
            get
            {
                if (_container == null)
                {
                    _container = SlotGame.SlotServiceContainer;
                }
                return _container;
            }
        }

        /// <summary>
        /// Falls back to the container's ISlotsApiService when no service was supplied; if that
        /// service does not implement IPredefinedSlotApiService, the cast yields null and so does
        /// the property. AnalyseEvent reads the field directly and does not trigger this fallback.
        /// </summary>
        public IPredefinedSlotApiService SlotApiService
        {
            get
            {
                if (PredefinedSlotApiService == null)
                {
                    var testApiService = Container.GetService<ISlotsApiService>();
                    PredefinedSlotApiService = testApiService as IPredefinedSlotApiService;
                }
                return PredefinedSlotApiService;
            }
        }
        

        public override async void AnalyseEvent(ServiceContainer container)
        {
            
            //firstly check if previous game was collapsing
            var gameId = Container.GetService<SlotSession>().GameId;

            string winningName;
            // Ids 9, 11, 13 and 19 read the collapsing response and id 14 reads the poker
            // response; any other id reads the base response.
            if (gameId == "9" || gameId == "11" || gameId == "13" || gameId == "19")
            {
                winningName = PredefinedSlotApiService.CurrentResponseCollapsing.MachineState.WinningName;
                // Spaces are stripped before matching and naming, so a name such as "Big Win"
                // becomes "BigWin", and the shot is named "BigWinBig1_".
                winningName = winningName.Replace(" ", string.Empty);
            }
            else if (gameId == "14")
            {
                winningName = PredefinedSlotApiService.CurrentResponsePoker.MachineState.WinningName;
                winningName = winningName.Replace(" ", string.Empty);
            }
            else
            {
                winningName = PredefinedSlotApiService.CurrentResponseBase.MachineState.WinningName;
                winningName = winningName.Replace(" ", string.Empty);
            }

            // The three checks are independent, so a name containing several tier words runs every
            // matching block. An Epic name alone waits 1500, 2000 and 2300 ms (5.8 s in total) and
            // captures Big1, Mega2 and Epic3 shots.
            if (winningName.Contains("Big"))
            {
                await Task.Delay(1500).ConfigureAwait(false);
                TakeScreenshot(gameId,winningName+"Big1_");
            }
            if (winningName.Contains("Mega"))
            {
                await Task.Delay(1500).ConfigureAwait(false);
                TakeScreenshot(gameId, winningName+"Big1_");
                await Task.Delay(2000).ConfigureAwait(false);
                TakeScreenshot(gameId, winningName+"Mega2_");
            }
            if (winningName.Contains("Epic"))
            {
                await Task.Delay(1500).ConfigureAwait(false);
                TakeScreenshot(gameId,winningName+"Big1_");
                await Task.Delay(2000).ConfigureAwait(false);
                TakeScreenshot(gameId,winningName+"Mega2_");
                await Task.Delay(2300).ConfigureAwait(false);
                TakeScreenshot(gameId, winningName+"Epic3_");
            }
        }

        /// <summary>
        /// After ConfigureAwait(false) the code may resume off the game's thread, so the
        /// CaptureAsync call is handed to ContextMarshaller with Game rather than run directly.
        /// </summary>
        protected void TakeScreenshot(string gameId, string name)
        {
            ContextMarshaller.Marshal(Game, () => Manager.CaptureAsync(Game, gameId, name));
        }
    }
}
