using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.FeatureSustem;
using Solrivex.Common.Services;

namespace Solrivex.Features.FeatureSystem
{
	/// <summary>
	/// The resource bundles of the enabled features, in the order the feature factory gives the
	/// features; the downloadable resources take them first when no preferred bundles are set.
	/// </summary>
	public class FeatureResourceManager : IFeatureResourceManager
	{
		private readonly IFeatureFactory _featureFactory;
		private readonly IClientProperties _clientProperties;

		public FeatureResourceManager(IFeatureFactory featureFactory, IClientProperties clientProperties)
		{
			_featureFactory = featureFactory;
			_clientProperties = clientProperties;
		}

		public List<string> HighPriorityBundles =>
			_featureFactory.GetFeatures()
				.Where(f => !string.IsNullOrEmpty(f.ResourceBundleName) && f.IsEnabled(_clientProperties))
				.Select(f => f.ResourceBundleName)
				.Distinct()
				.ToList();
	}
}
