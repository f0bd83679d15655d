/*
 * Forwards every layering flag to the base draw-order provider and always passes false as the
 * base's last argument. It also replaces the acceleration handler with an empty body, so entering
 * acceleration leaves the draw orders as they are.
 */
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class Game79DynamicDrawOrdersProvider : DynamicDrawOrdersProvider
    {
        /// <summary>
        /// Each flag defaults to false and is passed on in the same order. Callers cannot change
        /// the eleventh base argument, which is fixed to false.
        /// </summary>
        public Game79DynamicDrawOrdersProvider(ServiceContainer container,
            bool isLogoUnderMachine = false,
            bool isLogoUnderBonus = false,
            bool isLogoUnderScatter = false,
            bool isLogoUnderGamble = false,
            bool isHudUnderCharacter = false,
            bool isHudUnderBonus = false,
            bool isHudUnderScatter = false,
            bool isHudUnderGamble = false,
            bool isBonusUnderMachine = false,
            bool isBonusUnderContest = false) : base(container, isLogoUnderMachine,
                isLogoUnderBonus,
                isLogoUnderScatter,
                isLogoUnderGamble,
                isHudUnderCharacter,
                isHudUnderBonus,
                isHudUnderScatter,
                isHudUnderGamble,
                isBonusUnderMachine,
                isBonusUnderContest,
                false)
        {
        }

        //Reimplement base functionality to do nothing on acceleration
        public override void OnAccelerateEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // Keep empty
        }
    }
}
