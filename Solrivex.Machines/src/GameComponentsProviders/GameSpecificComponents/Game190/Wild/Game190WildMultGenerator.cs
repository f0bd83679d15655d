/*
 * Specialises the Game188 multiplier generator so that, on a real spin, a random value never
 * repeats a reference index. The index is read from the response when acceleration completes. It
 * is taken as the first previous position of the TravellingWildReel group that has no subtype. It
 * is cleared on every Accelerate entry, so each spin starts unrestricted.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game188.Wild;
using Pulse;
using ReelEngine.NetAPI;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game190.Wild
{
    class Game190WildMultGenerator:Game188WildMultGenerator
    {
        /// <summary>
        /// Null means no value is excluded. It is set only when the response has a matching wild
        /// group.
        /// </summary>
        private int? finalIndex;

        public Game190WildMultGenerator(ServiceContainer serviceContainer)
            : base(serviceContainer)
        {
            _gameStateMachine.WaitAccelerationComplete.Entered +=OnWaitAccelerationComplete;
            _gameStateMachine.Accelerate.Entered += OnAccelerateEntered;
        }

        private void OnAccelerateEntered()
       {
            finalIndex = null;
        }

        private void OnWaitAccelerationComplete()
        {
            // Fake responses leave finalIndex cleared, so their values are unrestricted.
            if (_gameStateMachine.CurrentResponse.IsFakeResponse)
                return;

            var specialSymbol = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(group => 
            
                    group.Type == "TravellingWildReel" && group.SubType ==null);

            if (specialSymbol!=null)
            {
                finalIndex = specialSymbol.PreviousPositions.FirstOrDefault();
            }
        }

        /// <summary>
        /// Rerolls the base value until it differs from the stored index. With final 2, base draws
        /// of 2 and then 3 return 3.
        /// </summary>
        public override int GetRandomMult()
        {
            if (!finalIndex.HasValue)
            {
                return base.GetRandomMult();
            }

            var final = finalIndex.Value;

            int value;
            do
            {
                value = base.GetRandomMult();

            } while (final == value);

            return value;
        }


        protected override (int, int)? GetBounds()
        {
            // Restricts base draws to the range from the first to the last index of
            // WildReelPrizes. Four prizes give (0, 3).
            return (0, Game190Constants.WildReelPrizes.Count - 1);
        }
    }
}
