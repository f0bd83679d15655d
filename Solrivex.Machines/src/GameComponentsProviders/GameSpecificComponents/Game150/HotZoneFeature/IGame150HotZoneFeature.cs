/*
 * Game 150 hot zone. HotZoneGeneration yields a map as nested int sequences for a given type. That
 * map is then passed to the fake, real, anticipation and hide actions, and IsHotZoneIsEmpty checks
 * it, so the same map value links the calls together.
 */
using System;
using System.Collections.Generic;
using Pulse.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game150.HotZoneFeature
{
    public interface IGame150HotZoneFeature
    {
        /// <summary>
        /// Only the fake variant takes a callback to run when the hot zone is reached, and the
        /// fake, real and anticipation variants take a fast-spins flag.
        /// </summary>
        AbstractAction FakeHotZoneFeatureAction(IEnumerable<IEnumerable<int>> hotZoneMap, Action onHotZoneReached, bool fastSpins);
        AbstractAction RealHotZoneFeatureAction(IEnumerable<IEnumerable<int>> hotZoneMap, bool fastSpins);
        AbstractAction AnticipationHotZoneFeatureAction(IEnumerable<IEnumerable<int>> hotZoneMap, bool fastSpins);
        AbstractAction HideActiveHotZoneFeatureAction(IEnumerable<IEnumerable<int>> hotZoneMap);

        IEnumerable<IEnumerable<int>> HotZoneGeneration(string type);
        bool IsHotZoneIsEmpty(IEnumerable<IEnumerable<int>> hotZoneMap);
    }
}
