/*
 * Game170 feature mode with three values: Disable, Enable and the big variant.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game170.Api
{
    internal enum FeatureType
    {
        Disable,
		Enable,
		EnableBig
	}
}
