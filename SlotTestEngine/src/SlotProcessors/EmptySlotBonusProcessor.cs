/*
 * Base bonus processor whose members do nothing: it holds the game, services and screenshot
 * manager shared with derived processors, returns no container, does no analysis and yields an
 * empty button template.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using MetroLog;
using Pulse;
using SlotTestEngine.services;
using System;
using System.Diagnostics.CodeAnalysis;

namespace SlotTestEngine.SlotProcessors
{
    public class EmptySlotBonusProcessor
    {
        protected reelengine.pcl.ISlotGame SlotGame;
        protected ITestScreenshotManager Manager;
        protected Game Game;
        protected IPredefinedSlotApiService PredefinedSlotApiService;
        protected BonusGameProvider BonusGame;

        public virtual ServiceContainer Container
        {
            get { return null; }
        }

        public virtual void AnalyseEvent(ServiceContainer container) { }

        public virtual string GetButtonTemplate()
        {
            return String.Empty;
        }

        /// <summary>
        /// Each field is filled only while it is still null, so repeated calls keep the first
        /// values and a field already set by a derived class is not overwritten.
        /// </summary>
        public void Initialize(reelengine.pcl.ISlotGame slotGame,
            IPredefinedSlotApiService predefinedSlotApiService, BonusGameProvider bonusGame, ITestScreenshotManager manager, Game game)
        {
            if (SlotGame == null) { SlotGame = slotGame; }
            if (Manager == null) { Manager = manager; }
            if (Game == null) { Game = game; }
            if (PredefinedSlotApiService == null) { PredefinedSlotApiService = predefinedSlotApiService; }
            if (BonusGame == null) { BonusGame = bonusGame; }
        }
    }
}
