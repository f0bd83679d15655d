/*
 * The main game config, plus a list of module game configs.
 */
using System.Collections.Generic;

namespace reelengine.pcl.src.GameConfig
{
    public interface IModularGameConfig
    {
        ReelEngine.GameConfig.IGameConfig GameConfig { get; }
        List<ReelEngine.GameConfig.IGameConfig> ModuleConfigs { get; }
    }
}
