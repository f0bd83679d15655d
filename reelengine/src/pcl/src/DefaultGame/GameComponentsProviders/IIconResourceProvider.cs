/*
 * Disposable source of icon nodes by id, both normal and blurred. It also collects dependency
 * nodes into a caller's list by name or by type.
 */
using Pulse;
using Pulse.Scene;
using System;
using System.Collections.Generic;

namespace reelengine.pcl.src.DefaultGame.GameComponentsProviders
{
    public interface IIconResourceProvider : IDisposable
    {
        List<Node> GetIconNodes(string iconId);
        List<Node> GetBlurIconNodes(string iconId);
        void CollectIconsDependency(List<Node> dependencies, params string[] dependencyNode);
        void CollectIconsDependencyByType<T>(List<Node> dependencies) where T : Node;
    }
}
