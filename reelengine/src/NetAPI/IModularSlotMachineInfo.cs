/*
 * Slot machine info extended with a modular spin result and module info keyed by string.
 */
using System.Collections.Generic;

namespace ReelEngine.NetAPI
{
    public interface IModularSlotMachineInfo : ISlotMachineInfo
    {
        IModularSpinResponse ModularSpinResult { get; set; }
        IDictionary<string, SlotMachineModuleInfo> ModulesInfo { get; set;}
    }
}
