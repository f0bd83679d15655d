/*
 * No-op IBuyFeatureInfoUpdater: HandleResponse returns without reading the extra params it
 * receives, so nothing changes when a response arrives.
 */
using Solrivex.Machines.Slots.Common;
using Solrivex.Network.Api.Common.Dto;
using Pulse;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.BuyFeature
{
    internal class StubBuyFeatureInfoUpdater : IBuyFeatureInfoUpdater
    {
        public StubBuyFeatureInfoUpdater(ServiceContainer container)
        {            
        }

        public void HandleResponse(List<MapEntryStringValue> extraParams)
        {
            
        }
    }
}
