namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
    using Common.Analytics;
    using Common.Assets;
    using Common.UIEngine;
    using Common.View;
    using Common.Zip;
    using Logging;

    /// <summary>
    /// Declares the provider contract with no members of its own, so it adds nothing beyond what
    /// IViewInfoProvider requires.
    /// </summary>
    public class ViewInfoProvider : IViewInfoProvider
    {
        
    }
}
