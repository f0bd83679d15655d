/*
 * Extends ISlotApiProvider with Game161 spin data: transform info lists, the FS trigger group, and
 * locked and extra-wild positions as integer lists.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game161
{
    public interface IGame161SlotAPI : ISlotApiProvider
    {
        List<Game161TransformInfo> GetTransformPositions();
        List<Game161TransformInfo> GetTransformInfo();
        SpecialSymbolGroup GetFsTriggerInfo();
        List<int> GetLockedPositions();
        List<int> GetExtraWildPositions();
    }
}
