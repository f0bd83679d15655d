/*
 * Builds the jackpot bonus step as an icon animation, a 100 ms pause, then the jackpot popup and
 * the win update run together. The base class captures the activated symbol before this action is
 * built. The popup reads the current response when the lazy action starts, not when the feature is
 * created.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.BonusFeatures
{
	using Pulse;
	using Pulse.Actions;
	using Pulse.Actions.Interval;
	using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.Jackpot;
	using ReelEngine.GameComponentsProviders;
	using ReelEngine.GameStateMachine;
	using ReelEngine.NetAPI;

	/// <summary>
	/// Plays the jackpot icon animation, pauses 100 ms, then shows the jackpot popup while the win
	/// is applied.
	/// </summary>
	public class JackpotBonusFeatureProvider : Game184FeatureProviderBase
	{
		private readonly ISelectiveJackPotPopupProvider _jackPotPopupProvider;

	    private readonly GameStateMachine<ISpinResponse> _gameStateMachineProvider;

		protected override int IconId => 14;

		public JackpotBonusFeatureProvider(ServiceContainer serviceContainer) : base(serviceContainer)
		{
		    _gameStateMachineProvider = serviceContainer.GetService<IGameStateMachineProvider>().GameStateMachine;
			_jackPotPopupProvider = serviceContainer.GetService<ISelectiveJackPotPopupProvider>();
		}

		protected override AbstractAction CreateFeatureActionInternal(SpecialSymbolGroup bonusGroup, SpecialSymbolGroup firstBonusGroup)
		{
            // The controller cast yields null unless it is a SelectiveMultiJackpotPopupController,
            // and the popup call would then throw.
            return new SequenceAction(
				IconAnimation(),
				new EmptyIntervalAction(100),
                new ParallelAction((_jackPotPopupProvider.Controller as SelectiveMultiJackpotPopupController).BuildManualPopupAction(_gameStateMachineProvider.CurrentResponse), ApplyWin(bonusGroup, firstBonusGroup)));

		}
	}
}
