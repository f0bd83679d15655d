/*
 * Base processor holding the slot game, screenshot manager, game and predefined API service that
 * derived processors share. By default it exposes no container and ignores events.
 */
using reelengine.pcl;
using Pulse;

namespace SlotTestEngine.SlotProcessors
{
    public class EmptySlotQuaveZasProcessor
    {
        protected ISlotGame SlotGame;
        protected ITestScreenshotManager Manager;
        protected Pulse.Game Game;
        protected IPredefinedSlotApiService PredefinedSlotApiService;

        public virtual ServiceContainer Container
        {
            get { return null; }
        }

        public virtual void AnalyseEvent(ServiceContainer container)
        {
        }

        /// <summary>
        /// Each field is set only while it is still null, so a later call never replaces a stored
        /// value, and a null argument leaves that field open for a later call to fill.
        /// </summary>
        public void Initialize(ISlotGame slotGame, IPredefinedSlotApiService predefinedSlotApiService,
            ITestScreenshotManager manager, Pulse.Game game)
        {
            if (SlotGame == null)
            {
                SlotGame = slotGame;
            }
            if (Manager == null)
            {
                Manager = manager;
            }
            if (Game == null)
            {
                Game = game;
            }
            if (PredefinedSlotApiService == null)
            {
                PredefinedSlotApiService = predefinedSlotApiService;
            }
        }
    }
}
