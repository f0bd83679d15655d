/*
 * Overrides the bonus enter and exit hooks so that they only switch off the reel fade in chosen
 * cases, without calling the base handlers.
 */
using System.Linq;
using Pulse;
using Pulse.Actions;
using Solrivex.Machines.Slots.Common;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game147.ComponentOverrides
{
    public class Game147SlotAnimationController : SlotAnimationController
    {
        public Game147SlotAnimationController(ServiceContainer container) : base(container)
        {
        }
        
        /// <summary>
        /// On entry, the fade is disabled only outside free spins and for bonus types other than
        /// "BonusGame".
        /// </summary>
        public override void OnBonusEntered(ReelEngine.NetAPI.ISpinResponse current, ReelEngine.NetAPI.ISpinResponse previous)
        {
            if (!current.IsFreeSpins && current.BonusInfo.type != "BonusGame")
            {
                DisableFade();
            }
        }
        
        public override void OnBonusExited(ReelEngine.NetAPI.ISpinResponse current, ReelEngine.NetAPI.ISpinResponse previous)
        {
            // On exit outside free spins, the fade is disabled unless the spin carries
            // "BonusSelectedButtons" groups from a merged pick round.
            if (!current.IsFreeSpins && (current.SpecialSymbolGroups == null || !current.SpecialSymbolGroups.Any(group => group.Type == "BonusSelectedButtons")))
            {
                DisableFade();
            }
        }
    }
}
