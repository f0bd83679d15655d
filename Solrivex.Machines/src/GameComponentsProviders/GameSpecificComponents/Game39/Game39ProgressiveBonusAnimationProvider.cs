/*
 * Ties the progressive feature display to the free-spin flow: it is switched on once free-spins
 * recovery or the opening free-spins popup is left, and switched off when the closing popup is
 * entered.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus;
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game39
{
	public class Game39ProgressiveBonusAnimationProvider : ProgressiveBonusAnimationProvider
	{
		public Game39ProgressiveBonusAnimationProvider(ServiceContainer container, string marker, int maxCollectCount, bool resetWhenCollectingComplete, int minimalDuration = 0)
			: base(container,
			marker,
			maxCollectCount,
			resetWhenCollectingComplete,
			minimalDuration)
		{
			_gameStateMachine.FreeSpinsRecovery.Exited += () => _progressiveBonusActionsProvider.EnableFeature(true);
			_gameStateMachine.BeginFreeSpinsPopup.Exited += () => _progressiveBonusActionsProvider.EnableFeature(true);
			// Hooked to entry rather than exit, so the feature is already off while the closing
			// popup is on screen.
			_gameStateMachine.EndFreeSpinsPopup.Entered += () => _progressiveBonusActionsProvider.EnableFeature(false);
		}
	}
}
