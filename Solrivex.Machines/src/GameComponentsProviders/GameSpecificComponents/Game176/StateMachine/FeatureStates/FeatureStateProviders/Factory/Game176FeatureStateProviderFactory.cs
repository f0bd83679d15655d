/*
 * Maps a feature type string to a new feature state provider, passing it the shared service
 * container so the provider can resolve its own dependencies. Each plain name and its
 * "Feature_tripleFeature_" form map to the same provider class.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.StateMachine.FeatureStates.FeatureStateProviders.Interfaces;
using Pulse;
using System;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.StateMachine.FeatureStates.FeatureStateProviders.Factory
{
	public class Game176FeatureStateProviderFactory : IGame176FeatureStateProviderFactory
	{
		#region Fields

		private readonly ServiceContainer _serviceContainer;

		#endregion Fields

		#region Constructors

		public Game176FeatureStateProviderFactory(ServiceContainer serviceContainer)
		{
			_serviceContainer = serviceContainer;
		}

		#endregion Constructors

		public IGame176FeatureStateProvider CreateInstance(string featureType)
		{
			// A new provider is built on every call, so nothing is cached or shared between calls
			// apart from the container. A null featureType matches no case and falls through to
			// the default.
			switch (featureType)
			{
				case "Feature_extraWildsWild":
				case "Feature_tripleFeature_extraWildsWild":
					return new Game176ExtraWildsFeatureStateProvider(_serviceContainer);

				case "Feature_removeLowWild":
				case "Feature_tripleFeature_removeLowWild":
					return new Game176RemoveLowFeatureStateProvider(_serviceContainer);

				case "Feature_picsSwapWild":
				case "Feature_tripleFeature_picsSwapWild":
					return new Game176PicsSwapFeatureStateProvider(_serviceContainer);

				// Any unknown type throws NotImplementedException, with the type string as its
				// message.
				default:
					throw new NotImplementedException(featureType);
			}
		}
	}
}
