using Autofac;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.GabyTutorial.BaseViews
{
    /// <summary>
    /// Has no members; it only supplies an IViewInfoProvider implementation.
    /// </summary>
    public class ViewInfoProvider : IViewInfoProvider
    {
    }
}
