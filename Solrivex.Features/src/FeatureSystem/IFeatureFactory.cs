/*
 * Declares lookups of features: all as a list, one by name, or one by currency type.
 */
using System.Collections.Generic;

namespace Solrivex.Features.FeatureSystem
{
    public interface IFeatureFactory
    {
        List<IFeature> GetFeatures();
        IFeature GetFeatureByName(string name);
        IFeature GetFeatureByCurrencyType(string currency);
    }
}
