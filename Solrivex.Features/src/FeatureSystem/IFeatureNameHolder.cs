/*
 * Exposes a feature name; ISlotPanel extends it, so each slot panel carries one.
 */
namespace Solrivex.Features.FeatureSystem
{
    public interface IFeatureNameHolder
    {
        string FeatureName { get; }
    }
}
