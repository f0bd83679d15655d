/*
 * Exposes the list of modules that make up a modular slot game.
 */
using reelengine.pcl.src.GameComponents;
using System.Collections.Generic;

namespace reelengine.pcl
{
    public interface IModularSlotGame
    {
        List<ISlotGameModule> Modules { get; }
    }
}
