/*
 * Base for free-spins processors. It stores the slot game, screenshot manager and game passed to
 * Initialize, and leaves AnalyseEvent empty and Container null for subclasses to override.
 */
using Pulse;
using Pulse.Scene;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using Solrivex.Machines;
using reelengine.pcl;
using ReelEngine.NetAPI;

namespace SlotTestEngine.SlotProcessors
{
    public class EmptySlotFreeSpinsProcessor
    {
        protected ISlotGame SlotGame;
        protected ITestScreenshotManager Manager;
        protected Game Game;
        public virtual ServiceContainer Container => null;

        public virtual void AnalyseEvent(ServiceContainer container)
        {
        }

        /// <summary>
        /// A field is assigned only while it is still null, so a second call keeps the first
        /// non-null values. A null argument leaves the field open for a later call.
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
