/*
 * Keeps a list of session machine identifiers; the list itself can be changed by any caller.
 */
using System;
using System.Collections.Generic;

namespace Solrivex.FeaturePlugins.BuySlotFeature.Services
{
    public class BuySlotFeatureManager : IBuySlotFeatureManager, IDisposable
    {
        public List<string> SessionMachines { get; } = new List<string>();

        public void Dispose()
        {
        }
    }
}
