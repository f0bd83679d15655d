/*
 * Creates the travelling wilds at the start of free spins, reading how many to make from the
 * free-spin name in the current spin response. Regular wilds are created first and multiplier
 * wilds after them. Each one takes the next starting reel from the initial value set. All wilds
 * share the factory's service container and the container's multiplier generator.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.ReelsEngine.Actions;
using ReelEngine;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game188.Wild {
    internal class Game188WildFactory {
        private readonly ReelEngine.GameComponents.ReelsEngine _reelsEngine;
        protected readonly ServiceContainer ServiceContainer;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private Game188WildMultGenerator _wildMultGenerator;

        /// <summary>
        /// The last character of the name is parsed as a digit. A name ending in "3" gives three
        /// wilds. A name whose last character is not a digit throws a FormatException.
        /// </summary>
        protected virtual int GetTotalWildCount(string fsName) {
            return int.Parse("" + fsName[fsName.Length - 1]);
        }

        /// <summary>
        /// A name containing "map" turns one of the wilds into a multiplier wild.
        /// </summary>
        protected virtual int GetMultWildCount(string fsName) {
            return fsName.Contains("map") ? 1 : 0;
        }

        private System.Random _random = new System.Random();

        public Game188WildFactory(ServiceContainer serviceContainer) {
            _reelsEngine =
                (ReelEngine.GameComponents.ReelsEngine)serviceContainer.GetService<ISlotGameEngineProvider>().GameEngine;
            this.ServiceContainer = serviceContainer;
            _gameStateMachine = serviceContainer.GetService<IGameStateMachineProvider>().GameStateMachine;
            _wildMultGenerator = serviceContainer.GetService<Game188WildMultGenerator>();
        }

        protected virtual IWildReel CreateSingleWildReel(
            ServiceContainer serviceContainer,
            INextWildValueProvder valueProvder,
            int currentPosition,
            bool isMultiplier,
            Game188WildMultGenerator multGenerator,
            bool playSound
        ) {
            return new Game188TravelingWildReel(ServiceContainer, valueProvder, currentPosition, isMultiplier, _wildMultGenerator, playSound);
        }

        /// <summary>
        /// FreeSpinsInfo must be non-null when this is called. Only a null name returns an empty
        /// list. For example, a name containing "map" and ending in "3" gives 2 regular wilds and 1
        /// multiplier wild. initialValues.Positions must hold at least as many entries as there are
        /// wilds, read in that order. Only the first regular wild plays the moving sound.
        /// </summary>
        public List<IWildReel> CreateInitial(
            INextWildValueProvder valueProvder,
            WildValueSet initialValues,
            Game188WildMultGenerator multGenerator
        ) {
            var fsName = _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name;

            var reels = new List<IWildReel>();
            if (fsName == null)
                return reels;
            var totalWildCount = GetTotalWildCount(fsName);
            var multWildCount = GetMultWildCount(fsName);
            var regularWildCount = totalWildCount - multWildCount;
            int valuesCounter = 0;
            for (int i = 0; i < regularWildCount; i++, valuesCounter++) {
                reels.Add(CreateSingleWildReel(ServiceContainer, valueProvder, initialValues.Positions[valuesCounter], false,
                    multGenerator, i == 0));
            }

            for (int i = 0; i < multWildCount; i++, valuesCounter++) {
                reels.Add(CreateSingleWildReel(ServiceContainer, valueProvder, initialValues.Positions[valuesCounter], true,
                    multGenerator, false));
            }

            return reels;
        }
    }
}
