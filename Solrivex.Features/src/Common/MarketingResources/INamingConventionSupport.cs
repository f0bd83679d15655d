/*
 * Registers a suffix per scene type and exposes all registered suffixes read-only.
 */
using System.Collections.Generic;

namespace Solrivex.Features.Common.MarketingResources
{
    public interface INamingConventionSupport
    {
        void RegisterSceneTypeSuffix(string sceneType, string suffix);
        IReadOnlyDictionary<string, string> GetSceneTypeSuffixes();
    }
}
