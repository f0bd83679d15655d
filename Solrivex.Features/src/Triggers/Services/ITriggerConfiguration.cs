/*
 * Gives the list of action names configured for a trigger.
 */
using System.Collections.Generic;

namespace Solrivex.Features.Triggers.Services
{
    public interface ITriggerConfiguration
    {
        List<string> GetActionsForTrigger(Trigger trigger);
    }
}
