/*
 * Specialises the Game188 wild factory. A free-spin name containing "0" yields one wild in total
 * and any other name yields none. Multiplier wild counts are always zero. Single wild reels are
 * always built as non-multiplier traveling reels from the factory's own container.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game188.Wild;
using Pulse;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game190.Wild
{
    class Game190WildFactory:Game188WildFactory
    {
        protected override int GetTotalWildCount(string fsName)
        {
            // Any name that contains the character '0' anywhere gives 1, and all other names give
            // 0. A null name throws.
            return fsName.Contains("0")? 1 : 0;
        }

        protected override int GetMultWildCount(string fsName)
        {
            return 0;
        }

        

        /// <summary>
        /// Always a plain (not multiplier) wild reel, and the service container comes from the
        /// instance rather than the parameter.
        /// </summary>
        protected override Game188.IWildReel CreateSingleWildReel(
            ServiceContainer serviceContainer, 
            Game188.INextWildValueProvder valueProvder, 
            int currentPosition, 
            bool isMultiplier, 
            Game188WildMultGenerator multGenerator,
            bool playSound)
        {
            return new Game188.Game188TravelingWildReel(ServiceContainer, valueProvder, currentPosition, false, multGenerator, playSound);
        }

        public Game190WildFactory(ServiceContainer serviceContainer)
            : base(serviceContainer)
        {
        }
    }
}
