/*
 * Extends IFeatureNameHolder with the IndicatorsPositionsPlace that a feature's indicator uses by
 * default.
 */
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.IndicatorsPositions.Services;

namespace Solrivex.Machines.Common
{
    public interface IIndicatorsPositionsSupport : IFeatureNameHolder
    {
        IndicatorsPositionsPlace DefaultPlace { get; }
    }
}
