/*
 * Indicator panel contract that exposes only an update event.
 */
using System;

namespace Solrivex.FeaturePlugins.FreeSpinsLevelUp.Slots
{
    public interface IFreeSpinsLevelUpPanel
    {
        event Action OnUpdate;
    }
}
