/*
 * Animates the winning special symbols of the game's expanding feature and reveals the extra
 * jackpot win at the same moment. When the machine enters the short-win-lines or end-of-free-spins
 * state, UpdateBalance takes the extra-win amount out of both response totals. WinAnimation,
 * appended to the same states' enter actions, adds the amount back and counts the display up while
 * it fades the reels and starts each winning icon's animation. The fade is cleared after the
 * parallel group ends.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game70
{
	using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
	public class Game70ExpandingWinAnimationProvider : GameComponentProvider
	{
		protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
		private readonly IFadeReelsProvider _fadeReelsProvider;
		private readonly IconAnimationHelper _iconAnimationHelper;
		private readonly ITotalWinControllerProvider _totalWinControllerProvider;
		protected readonly IIconsSoundModel _iconSoundModel;
		private readonly string _marker;
		private readonly ReelsEngine _reelEngine;
		/// <summary>
		/// Group type of the special symbol that carries the extra jackpot amount.
		/// </summary>
		private readonly string _extraWinMarker = "ExpandingExtraWin";

		public Game70ExpandingWinAnimationProvider(ServiceContainer container, string marker) 
			: base(container)
		{
			_gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
			_fadeReelsProvider = Container.GetService<IFadeReelsProvider>();
			_reelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
			_iconAnimationHelper = _reelEngine.IconAnimationHelper;
			_totalWinControllerProvider = Container.GetService<ITotalWinControllerProvider>();
			_iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
			_marker = marker;
			// WinAnimation is built lazily so it reads the response that is current when the state
			// runs.
			_gameStateMachine.ShortWinLines.EnterAction = new SequenceAction(_gameStateMachine.ShortWinLines.EnterAction ?? new EmptyIntervalAction(),new LazyAction(()=>WinAnimation(_gameStateMachine.CurrentResponse, marker)));
			_gameStateMachine.EndFreeSpins.EnterAction = new SequenceAction(_gameStateMachine.EndFreeSpins.EnterAction ?? new EmptyIntervalAction(), new LazyAction(()=>WinAnimation(_gameStateMachine.CurrentResponse, marker)));
			_gameStateMachine.ShortWinLines.Entering += UpdateBalance;
			_gameStateMachine.EndFreeSpins.Entering += UpdateBalance;
		}

		private void UpdateBalance()
		{
			// Example: a TotalWin of 500 with a jackpot of 200 drops to 300 here, until
			// WinAnimation adds the 200 back. Without an extra-win group or amount nothing
			// changes.
			var symbols = _gameStateMachine.CurrentResponse.SpecialSymbolGroups;
			var extraWinSymbol = symbols?.FirstOrDefault(p => p.Type == _extraWinMarker);

			if (extraWinSymbol != null && extraWinSymbol.TotalJackPotWin.HasValue)
			{
				// FreeSpinsInfo must be non-null whenever an extra-win amount is present.
				_gameStateMachine.CurrentResponse.TotalWin -= extraWinSymbol.TotalJackPotWin.Value;
				_gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin -= extraWinSymbol.TotalJackPotWin.Value;
			}
		}

		protected AbstractAction WinAnimation(ISpinResponse response, string marker)
		{
			var symbols = response.SpecialSymbolGroups;
			var filteredSymbols = symbols?.Where(p => p.Type == marker);
			// Nothing is shown unless a group matches marker. The first matching group must have a
			// SymbolId, which sets both the animation length and the sound.
			if (filteredSymbols != null && filteredSymbols.Any())
			{
				var actions = new List<AbstractAction>();

				var extraWinSymbol = symbols?.FirstOrDefault(p => p.Type == _extraWinMarker);
				actions.Add(new FuncIntervalAction(()=>
				{
					if (extraWinSymbol != null && extraWinSymbol.TotalJackPotWin.HasValue)
					{
						// The spin total and the free-spins total both regain the amount
						// removed in UpdateBalance.
						_gameStateMachine.CurrentResponse.TotalWin += extraWinSymbol.TotalJackPotWin.Value;
						_gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin += extraWinSymbol.TotalJackPotWin.Value;
						// Counts the displayed total up over 600, showing the jackpot as the added win.
						_totalWinControllerProvider.Controller.AddTotalWin(_gameStateMachine.CurrentResponse.FreeSpinsInfo.TotalWin ?? 0, extraWinSymbol.TotalJackPotWin.Value, 600);
					}
				}
					, true));

				actions.Add(new FuncIntervalAction(() => _fadeReelsProvider.EnableFade(true),true));
				// An idle action as long as that symbol's anim keeps the parallel group, and with
				// it the fade, running for the whole animation.
				actions.Add(new EmptyIntervalAction(_iconAnimationHelper.GetAnimDurationByIconId(filteredSymbols.First().SymbolId.Value, "anim")));

				foreach (var specialSymbol in filteredSymbols)
				{
					if (specialSymbol != null && specialSymbol.Positions != null)
					{
						foreach (var position in specialSymbol.Positions)
						{
							// One animation starts per position of every matching group. Positions
							// are read with Value, so a null entry throws.
							actions.Add(GetAnimWinAction(position.Value));
						}
					}
				}

				actions.Add(new FuncIntervalAction(() =>
				{
					_iconSoundModel.GetIconSound(filteredSymbols.First().SymbolId.Value).Stop("");
					_iconSoundModel.GetIconSound(filteredSymbols.First().SymbolId.Value).Play("");
				}, false));

				if (actions.Any())
				{
					// The fade is switched off only after every action in the parallel group has
					// finished.
					return new SequenceAction(new ParallelAction(actions),new FuncIntervalAction(()=>_fadeReelsProvider.EnableFade(false),true));
				}

			}
			return new EmptyIntervalAction();
		}

		private AbstractIntervalAction GetAnimWinAction(int position)
		{
			// Starts the anim clip on the icon at the given flat board position.
			return new FuncIntervalAction(() => _iconAnimationHelper.StartAnimOnIcon(position, "anim"),true);
		}
	}
}
