/*
 * Decides whether balance updating resumes when an animation exits: it returns false if the spin
 * response has a special symbol group typed "Activated", and true otherwise, including when the
 * group list is null.
 */
using Solrivex.Machines.Slots;
using Solrivex.Machines.Slots.Common;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game158
{
    internal class Game158CustomUpdateBalanceConditionComponent : ICustomUpdateBalanceConditionComponent
    {
        public bool ResumeOnAnimationExited(ReelEngine.NetAPI.ISpinResponse current)
        {
            bool containsActivatedGroup = current.SpecialSymbolGroups != null &&
                current.SpecialSymbolGroups.Any(s => !string.IsNullOrEmpty(s.Type) && s.Type == "Activated");

            return !containsActivatedGroup;
        }
    }
}
