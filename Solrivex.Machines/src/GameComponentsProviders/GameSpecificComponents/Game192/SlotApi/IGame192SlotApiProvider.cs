/*
 * Internal Game192 extension of ISlotApiProvider: transform info lists for activator and sticky
 * wild transforms and their reversal, reveal info, and an int from GetRandomLow.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game192.SlotApi
{
    internal interface IGame192SlotApiProvider : ISlotApiProvider
    {
        List<Game192TransformInfo> GetTransformActivatorInfo();
        List<Game192TransformInfo> GetTransformRevealInfo();
        List<Game192TransformInfo> GetDetransformActivatorInfo();
        List<Game192TransformInfo> GetTransformStickyWildInfo();
        List<Game192TransformInfo> GetDetransformStickyWildInfo();
        int GetRandomLow();
    }
}
