/*
 * Base for scatter mini-game processors. It stores the slot game, API service, scatter game
 * provider, screenshot manager and game through Initialize. AnalyseEvent, Container and
 * GetButtonTemplate are empty defaults for subclasses to override.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Pulse;
using Pulse.Scene;
using reelengine.pcl;
using ReelEngine.GameStateMachine;

namespace SlotTestEngine.SlotProcessors
{
    public class EmptySlotScatterProcessor
    {
        protected ISlotGame SlotGame;
        protected ITestScreenshotManager Manager;
        protected Game Game;
        protected IPredefinedSlotApiService PredefinedSlotApiService;
        /// <summary>
        /// Holds the scatter game provider passed to Initialize, under the name BonusGame.
        /// </summary>
        protected ScatterGameProvider BonusGame;
        public virtual ServiceContainer Container => null;

        public virtual void AnalyseEvent(ServiceContainer container)
        {
        }

        /// <summary>
        /// Returns an empty string unless a subclass overrides it.
        /// </summary>
        public virtual string GetButtonTemplate() { return string.Empty; }

        /// <summary>
        /// Each field is filled only while null, so the first non-null argument sticks. Fields are
        /// independent, so assigning them in a different order from the parameters changes nothing.
        /// </summary>
        public void Initialize(ISlotGame slotGame, IPredefinedSlotApiService predefinedSlotApiService, ScatterGameProvider bonusGame, ITestScreenshotManager manager, Game game)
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

            if (BonusGame == null)
            {
                BonusGame = bonusGame;
            }
        }
    }
}
