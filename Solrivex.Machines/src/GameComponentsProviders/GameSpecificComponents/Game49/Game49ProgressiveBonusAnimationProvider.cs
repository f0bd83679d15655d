/*
 * Ties the progressive feature to the free spins flow. The actions provider is enabled when free
 * spins recovery or the begin popup exits, and disabled when the end popup is entered. Everything
 * else comes from the base animation provider.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine;
using ReelEngine.Actions.Infra;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents;


namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game49
{
	internal class Game49ProgressiveBonusAnimationProvider: ProgressiveBonusAnimationProvider
	{
		public Game49ProgressiveBonusAnimationProvider(ServiceContainer container, string marker, int maxCollectCount, bool resetWhenCollectingComplete, int minimalDuration = 0)
			: base(container, marker, maxCollectCount, resetWhenCollectingComplete, minimalDuration)
		{
			_gameStateMachine.FreeSpinsRecovery.Exited += () => _progressiveBonusActionsProvider.EnableFeature(true);
			_gameStateMachine.BeginFreeSpinsPopup.Exited += () => _progressiveBonusActionsProvider.EnableFeature(true);
			_gameStateMachine.EndFreeSpinsPopup.Entered += () => _progressiveBonusActionsProvider.EnableFeature(false);
		}
	}
}
