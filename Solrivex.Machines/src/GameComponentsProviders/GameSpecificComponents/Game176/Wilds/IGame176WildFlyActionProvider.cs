/*
 * Builds Game176 wild fly and collect actions, one for each wild kind, plus multiplier and
 * collapse meter updates. Every method returns an AbstractAction.
 */
using System.Collections.Generic;
using Pulse.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Wilds
{
    internal interface IGame176WildFlyActionProvider
    {
        /// <summary>
        /// Positions are nullable ints, as in ActivatePicsSwapAction and ActivateRemoveLowAction;
        /// values is optional and defaults to null.
        /// </summary>
        AbstractAction ActivateExtraWildAction(int wildId, int wildPosition, IList<int?> iconPositions, Dictionary<int, double> values = null);
        AbstractAction CollectWildAction(int iconPosition, int wildTargetPosition, int wildId);
        AbstractAction ActivatePicsSwapAction(int replaceWith, int wildPosition, IList<int?> iconPositions);
        AbstractAction CollectAdvanceWildAction(int iconPosition);
        AbstractAction CollectCreditWildAction(int iconPosition, double value);
        AbstractAction ActivateCreditWildAction(double value);
        AbstractAction ActivateMultiplierAction(int step, int multiplier);
        /// <summary>
        /// Takes plain int positions and a step, unlike the IList&lt;int?&gt; used by the activate
        /// methods.
        /// </summary>
        AbstractAction UpdateCollapseMeter(List<int> positions, int step);
        AbstractAction ActivateRemoveLowAction(int wildPosition, IList<int?> iconPositions);
        AbstractAction ActivateAdvanceWild();
    }
}
