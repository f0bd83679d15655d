/*
 * Builds the action played for one bonus symbol group: it picks a feature provider by the group's
 * subtype, lets that provider build its action, and follows it with a pause whose length comes
 * from Game184Constants.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.BonusFeatures
{
	using System;
	using Pulse;
	using Pulse.Actions;
	using Pulse.Actions.Interval;
	using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.Constants;
	using ReelEngine.Actions.Infra;
	using ReelEngine.GameComponents;
	using ReelEngine.NetAPI;
	using reelengine.pcl.src.GameComponentsProviders;

	using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.Jackpot;
	using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Wilds;
	using ReelEngine.GameComponentsProviders;
	using ReelEngine.GameStateMachine;

	public class Game184BonusFeatureProviderFactory
	{
		private readonly ServiceContainer _serviceContainer;
		private readonly Game184Constants _constants;

	    public Game184BonusFeatureProviderFactory(ServiceContainer serviceContainer)
		{
			_serviceContainer = serviceContainer;
			_constants = serviceContainer.GetService<Game184Constants>();
		}

		public AbstractAction CreateFeatureAction(SpecialSymbolGroup currentBonusGroup, SpecialSymbolGroup firstBonusGroup, bool isLast)
		{
			var afterDelay = 0;

		    // The last-feature delays apply only when UseAfterLastFeatureDelay is set; otherwise
		    // the last feature gets the same delay as any other. In both cases a per-subtype entry
		    // in the custom dictionary, when that dictionary exists, overrides the shared value.
		    if (_constants.UseAfterLastFeatureDelay && isLast)
		    {
		        afterDelay = (_constants.CustomAfterLastFeatureDelay != null && _constants.CustomAfterLastFeatureDelay.TryGetValue(currentBonusGroup.SubType, out var last))
		            ? last
		            : _constants.AfterLastFeatureDelay;
		    }
		    else
		    {
		        afterDelay = (_constants.CustomAfterFeatureDelay != null && _constants.CustomAfterFeatureDelay.TryGetValue(currentBonusGroup.SubType, out var other))
		            ? other
		            : _constants.AfterFeaturesDelay;
		    }


            IGame184BonusFeatureProvider featureProvider;

			// Each call builds a fresh provider from the container; the numbers given for respins
			// and fg are passed to AnimateIconFeatureProvider as they are.
			switch (currentBonusGroup.SubType)
			{
				case "addWilds":
					featureProvider = new AddWildsBonusFeatureProvider(_serviceContainer);
					break;
				case "jp":
					featureProvider = new JackpotBonusFeatureProvider(_serviceContainer);
					break;
				case "coins":
					featureProvider = new CoinsBonusFeatureProvider(_serviceContainer);
					break;
				case "respins":
					featureProvider = new AnimateIconFeatureProvider(_serviceContainer, 20);
					break;
				case "fg":
					featureProvider = new AnimateIconFeatureProvider(_serviceContainer, 19);
					break;
				default:
					// An unknown subtype throws with the subtype as the message, so each subtype
					// that reaches this method needs a case.
					throw new NotImplementedException(currentBonusGroup.SubType);
			}

			// The delay is appended after the feature action in a SequenceAction rather than run
			// alongside it.
			return new SequenceAction(featureProvider.CreateFeatureAction(currentBonusGroup, firstBonusGroup), new EmptyIntervalAction(afterDelay));
		}
	}
}
