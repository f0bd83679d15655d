using Solrivex.Shared;

namespace Solrivex.Features.GWheels
{
    /// <summary>
    /// Settings keys for the wheel feature.
    /// </summary>
    public static class GWheelsConstants
    {
        public const string HidePaidWheels = "gWheels.hidePaidWheels";

        public static class SceneTypes
        {
            public const string BundleItem = "gWheels.bundleItem";
        }
    }
}
