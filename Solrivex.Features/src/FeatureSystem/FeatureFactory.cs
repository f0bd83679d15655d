/*
 * Finds feature classes by reflection over the given assemblies, creating one instance of each
 * non-abstract type that implements IFeature, and caches the list on first use. Lookups by name or
 * purchase currency return the first match in discovery order, or null.
 * FeatureFactoryFlowInterceptor resolves every interceptor type the features declare from the
 * Autofac lifetime scope once, under a lock, and then passes each flow description through all of
 * them in order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Solrivex.Common.Flows;
using Autofac;

namespace Solrivex.Features.FeatureSystem
{
	public class FeatureFactory : IFeatureFactory
	{
		private readonly List<Assembly> _featureAssemblies;
		private List<IFeature> _features;

		public FeatureFactory(List<Assembly> featureAssemblies)
		{
			_featureAssemblies = featureAssemblies;
		}

		public List<IFeature> GetFeatures()
		{
			// Built on the first call and reused afterwards; unlike the interceptor list below,
			// this path takes no lock.
			if (_features == null)
			{
				InitFeatures();
			}
			return _features;
		}

		public IFeature GetFeatureByName(string name)
		{
			return GetFeatures().FirstOrDefault(feature => feature.Name == name);
		}

		public IFeature GetFeatureByCurrencyType(string currency)
		{
			return GetFeatures().FirstOrDefault(feature => feature.PurchaseCurrency == currency);
		}



		private void InitFeatures()
		{
			var features = new List<IFeature>();
			var featureTypes =
				_featureAssemblies.SelectMany(
				assembly =>
				assembly.DefinedTypes.Where(
				t => !t.IsAbstract && t.ImplementedInterfaces.Any(i => i == typeof (IFeature)))).ToList();
			foreach (var featureType in featureTypes)
			{
				// Activator.CreateInstance needs a public parameterless constructor and throws for
				// a feature type without one.
				var feature = Activator.CreateInstance(featureType.AsType()) as IFeature;
				features.Add(feature);
			}
			_features = features;
		}
	}

	public class FeatureFactoryFlowInterceptor : IFlowInterceptor
	{
		private readonly IFeatureFactory _featureFactory;
		private readonly ILifetimeScope _lifetimeScope;
		private readonly object _syncLock = new object();
		private List<IFlowInterceptor> _interceptors = null;

		public FeatureFactoryFlowInterceptor(IFeatureFactory featureFactory, ILifetimeScope lifetimeScope)
		{
			_featureFactory = featureFactory;
			_lifetimeScope = lifetimeScope;
		}

		private List<IFlowInterceptor> GetInterceptors()
		{
			lock (_syncLock)
			{
				// Resolved only once, so later flows reuse the same interceptor instances from
				// this lifetime scope.
				if (_interceptors == null)
				{
					_interceptors = _featureFactory.GetFeatures()
						.Where(feature => feature.FlowInterceptors != null)
						.SelectMany(feature => feature.FlowInterceptors)
						.Select(interceptorType => _lifetimeScope.Resolve(interceptorType))
						.Cast<IFlowInterceptor>().ToList();
				}
				return _interceptors;
			}
		}

		public void ProcessFlow(FlowDescription description)
		{
			// Every interceptor receives the same description object, in feature order, so changes
			// made by one are seen by the next.
			GetInterceptors().ForEach(interceptor => interceptor.ProcessFlow(description));
		}
	}
}
