/*
 * Keeps slot game modules in insertion order. GetModule returns the first module whose
 * ModuleParams.GameId equals the id, or null when none does, so a later module with the same id is
 * never returned.
 */
namespace Solrivex.Machines.Slots.GameComponents {
    using System.Collections.Generic;
    using System.Linq;

    using reelengine.pcl.src.GameComponents;

    public class SlotGameModuleContainer {
        private readonly List<ISlotGameModule> _modules = new List<ISlotGameModule>();

        public void AddModule(ISlotGameModule module) {
            _modules.Add(module);
        }

        public ISlotGameModule GetModule(string moduleId) {
            return _modules.FirstOrDefault(m => m.ModuleParams.GameId == moduleId);
        }
    }
}
