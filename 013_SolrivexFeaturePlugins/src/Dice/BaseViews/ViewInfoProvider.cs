using Solrivex.Common.Data.Predefined;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Dice.BaseViews
{
    /// <summary>
    /// Empty on purpose here; every member comes from the IViewInfoProvider contract as it stands.
    /// </summary>
    public class ViewInfoProvider : IViewInfoProvider
    {
    }
}
