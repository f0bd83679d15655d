/*
 * Answers, for a given spin response, whether to resume when an animation exits.
 */
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Common
{
    interface ICustomUpdateBalanceConditionComponent
    {
        bool ResumeOnAnimationExited(ISpinResponse current);
    }
}
