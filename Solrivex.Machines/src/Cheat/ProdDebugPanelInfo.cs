/*
 * A do-nothing debug panel provider: construction and Init do nothing, and GetLines returns null
 * rather than an empty list.
 */
using System.Collections.Generic;
using Pulse;

namespace Solrivex.Machines.Slots.Cheat
{
    public class ProdDebugPanelInfo: IDebugPanelInfo
    {
        public ProdDebugPanelInfo(ServiceContainer container)
        {

        }

        public void Init()
        {
        }

        public List<string> GetLines()
        {
            return null;
        }
    }
}
