/*
 * Base for loaded-screen processors. It keeps the container given to the constructor and takes the
 * slot game, screenshot manager and game through Initialize; AnalyseEvent does nothing.
 */
using Pulse;
using reelengine.pcl;

namespace SlotTestEngine.SlotProcessors
{
    public class EmptySlotLoadedProcessor
    {
        protected readonly ServiceContainer ProcessorContainer;
        protected ISlotGame SlotGame;
        protected ITestScreenshotManager Manager;
        protected Game Game;

        public EmptySlotLoadedProcessor(ServiceContainer processorContainer)
        {
            ProcessorContainer = processorContainer;
        }

        public virtual void AnalyseEvent(ServiceContainer _container)
        {
        }

        public bool TakeScreenshotsWhenAnalyzeEvent { get; set; }

        /// <summary>
        /// Each field takes the first non-null value it is given, and later calls do not replace
        /// it.
        /// </summary>
        public void Initialize(ISlotGame slotGame, ITestScreenshotManager manager, Game game)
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
        }
    }
}
