/*
 * Base for regular-spin processors. It holds the constructor's container and the services passed
 * to Initialize, and has an empty AnalyseEvent. SlotRegularSpinsProcessor overrides Container and
 * fills PredefinedSlotApiService on demand.
 */
using Pulse;
using Pulse.Scene;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using Solrivex.Machines;
using reelengine.pcl;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common;
using ReelEngine.NetAPI;

namespace SlotTestEngine.SlotProcessors
{
    public class EmptySlotRegularSpinsProcessor
    {
        protected readonly ServiceContainer ProcessorContainer;
        protected ISlotGame SlotGame;
        protected ITestScreenshotManager Manager;
        protected Game Game;
        /// <summary>
        /// SlotRegularSpinsProcessor.SlotApiService also fills this from the container when
        /// Initialize left it null.
        /// </summary>
        protected IPredefinedSlotApiService PredefinedSlotApiService;

        public EmptySlotRegularSpinsProcessor(ServiceContainer processorContainer)
        {
            ProcessorContainer = processorContainer;
        }

        /// <summary>
        /// Returns null here; subclasses return the slot game's container.
        /// </summary>
        public virtual ServiceContainer Container => null;


        public virtual void AnalyseEvent(ServiceContainer container)
        {
        }

        /// <summary>
        /// Each of the four fields is set only if it is still null, so the first non-null value
        /// passed wins, and repeat calls change nothing already set.
        /// </summary>
        public void Initialize(ISlotGame slotGame, IPredefinedSlotApiService predefinedSlotApiService, ITestScreenshotManager manager, Game game)
        {
            if (SlotGame == null)
            {
                SlotGame = slotGame;
            }

            if (PredefinedSlotApiService == null)
            {
                PredefinedSlotApiService = predefinedSlotApiService;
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
