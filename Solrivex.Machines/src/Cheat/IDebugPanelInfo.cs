/*
 * Supplies debug panel content as text lines, with a separate initialisation step.
 */
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.Cheat {
    public interface IDebugPanelInfo {
        void Init();
        List<string> GetLines();
    }
}
