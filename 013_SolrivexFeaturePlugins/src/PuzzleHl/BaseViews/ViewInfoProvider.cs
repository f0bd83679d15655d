using Pulse.Factories;
using Solrivex.Common.View;

using Autofac;
using MetroLog;

namespace Solrivex.FeaturePlugins.PuzzleHl.BaseViews
{
    /// <summary>
    /// Adds no members of its own; it only implements the view info interface.
    /// </summary>
    public class ViewInfoProvider : IViewInfoProvider
    {
    }
}
