/*
 * Exposes an integer inbox count for a feature.
 */
namespace Solrivex.Features.FeatureSystem
{
    public interface IFeatureInboxCountConfiguration
    {
        int Count { get; }
    }
}
