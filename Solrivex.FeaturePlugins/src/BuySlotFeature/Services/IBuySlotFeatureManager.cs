/*
 * Exposes a single member, SessionMachines, which is a list of strings.
 */
using System.Collections.Generic;

namespace Solrivex.FeaturePlugins.BuySlotFeature.Services
{
    public interface IBuySlotFeatureManager
    {
        List<string> SessionMachines { get; }
        
    }
}
