/*
 * Maps integer keys to per-icon value settings, alongside the special group type names.
 */
using System.Collections.Generic;

namespace ReelEngine.GameConfig
{
    public interface IIconWithValuesConfig
    {
        List<string> SpecGroupTypeNames { get; }
        Dictionary<int, IIconWithValueConfig> IconWithValueConfigs { get; }
    }
}
