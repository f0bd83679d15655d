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

        /// <summary>
        /// Events of a wheel's price states node: the spins counter reads "spins" while more than
        /// one attempt is left and "spin" for the last one.
        /// </summary>
        public static class Events
        {
            public const string Spin = "spin";
            public const string Spins = "spins";
        }
    }
}
