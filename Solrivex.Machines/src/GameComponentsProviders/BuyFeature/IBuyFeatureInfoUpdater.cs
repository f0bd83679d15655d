/*
 * Updates buy-feature info from a response's extra parameters, which arrive as string map entries.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Machines.Slots.GameComponentsProviders.BuyFeature
{
    public interface IBuyFeatureInfoUpdater
    {
        void HandleResponse(List<MapEntryStringValue> extraParams);
    }
}
