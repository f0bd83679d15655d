/*
 * Exposes a list of bundle names marked high priority.
 */
using System.Collections.Generic;

namespace Solrivex.Common.FeatureSustem
{
    public interface IFeatureResourceManager
    {
        List<string> HighPriorityBundles { get; }
    }
}
