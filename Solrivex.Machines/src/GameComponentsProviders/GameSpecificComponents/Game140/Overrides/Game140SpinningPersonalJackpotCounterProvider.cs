/*
 * Adapts the personal jackpot counter for this game. Jackpot index 4 gets its own spin action
 * provider. Displayed values come from the InternalJackpotsSpecGroup of the current response, or
 * of the previous response when the current one has none. When the configured-bets controller has
 * current jackpots, each server value is added to the matching configured amount and a sum is
 * appended as a total. The initial-values path also resets the won jackpot inside that spec group.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.SpinningNumbersJackpotProvider;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using Pulse;
using Pulse.Scene;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game140.Overrides
{
	public class Game140SpinningPersonalJackpotCounterProvider : Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot.SpinningPersonalJackpotCounterProvider
    {
		public Game140SpinningPersonalJackpotCounterProvider(
			ServiceContainer container,
			string jackpotValueNodeIdFormat,
			string jackpotAnimNodeIdFormat,
			string bonusSelectedViewRegex,
			int textIncrementDuration,
			bool loadScene = false,
			List<int> spinningJackpotIndexes = null,
			int maxDigitCount = 9,
			bool isNeedCentering = false, 
			bool isNeedPadRight = false)
			: base(container,
			jackpotValueNodeIdFormat,
			jackpotAnimNodeIdFormat,
			bonusSelectedViewRegex,
			textIncrementDuration,
			loadScene,
			spinningJackpotIndexes,
			maxDigitCount,
			isNeedCentering,
			isNeedPadRight) { }
        protected override Solrivex.Machines.Slots.GameComponentsProviders.SpinningNumbersJackpotProvider.JackPotSpinActionProvider GetJackPotSpinActionProvider(ServiceContainer container, Node jackpotNode, int jpIndex, int maxDigitCount = 9, bool isNeedCentering = false, bool isNeedPadRight = false)
        {
			// With four server values, index 4 is where the appended total sits; every other index
			// uses the base provider.
			if(jpIndex == 4)
            {
				return new Game140TotalJPJackPotSpinActionProvider(container, jackpotNode, maxDigitCount, isNeedCentering, isNeedPadRight);
			}

			return base.GetJackPotSpinActionProvider(container, jackpotNode, jpIndex, maxDigitCount, isNeedCentering, isNeedPadRight);
		}

		/// <summary>
		/// If neither response has spec data, an empty list is returned. For example, values [10,
		/// 20] with CurrentJackpots [1, 2] give [11, 22, 33], so CurrentJackpots needs at least as
		/// many entries as JackPotValues.
		/// </summary>
		public override List<double> GetResponseJackpotValues()
		{
			var internalJackpotsSpecGroup = _gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup;
			if (internalJackpotsSpecGroup == null)
			{
				if (_gameStateMachine.PreviousResponse.AdditionalData as InternalJackpotsSpecGroup == null)
					return new List<double>();

				internalJackpotsSpecGroup = _gameStateMachine.PreviousResponse.AdditionalData as InternalJackpotsSpecGroup;
			}

			// The Any(x => false) check is always false, so this branch depends only on _jackpotConfiguredBetsController and
			// CurrentJackpots being non-null.
			if (_jackpotConfiguredBetsController != null && _jackpotConfiguredBetsController.CurrentJackpots != null && !_jackpotConfiguredBetsController.CurrentJackpots.Any(x => false))
			{
				var list = new List<double>();
				for (int i = 0; i < internalJackpotsSpecGroup.JackPotValues.Count; i++)
				{
					list.Add(internalJackpotsSpecGroup.JackPotValues[i] + (double)_jackpotConfiguredBetsController.CurrentJackpots[i]);
				}
				list.Add(list.Sum(arg => arg));

				return list;
			}
			// This returns the group's own list, not a copy.
			return internalJackpotsSpecGroup.JackPotValues;
		}

		/// <summary>
		/// The source lookup matches GetResponseJackpotValues, but JackPotInitialValues are
		/// preferred when present. If no jackpot is won, every entry uses its initial value; if one
		/// is won, only that entry does and the others keep their current value.
		/// </summary>
		protected override List<double> GetResponseInitialJackpotValues()
		{
			var internalJackpotsSpecGroup = _gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup;
			if (internalJackpotsSpecGroup == null)
			{
				if (_gameStateMachine.PreviousResponse.AdditionalData as InternalJackpotsSpecGroup == null)
					return new List<double>();

				internalJackpotsSpecGroup = _gameStateMachine.PreviousResponse.AdditionalData as InternalJackpotsSpecGroup;
			}

			if (_jackpotConfiguredBetsController != null && _jackpotConfiguredBetsController.CurrentJackpots != null && !_jackpotConfiguredBetsController.CurrentJackpots.Any(x => false))
			{
				var list = new List<double>();
				if (internalJackpotsSpecGroup.JackPotInitialValues != null &&
					internalJackpotsSpecGroup.JackPotInitialValues.Any())
				{
					// A JackpotIncrement group is added carrying the won jackpot's current value,
					// read before the reset below. A null SymbolId reads index 0 here but matches
					// no index in the loop.
					SpecialSymbolGroup jackPotWinEntry = null;
					if (_gameStateMachine.CurrentResponse != null &&
						_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
						_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "JackPotWin"))
					{
						jackPotWinEntry = _gameStateMachine.CurrentResponse.SpecialSymbolGroups
							.FirstOrDefault(x => x.Type == "JackPotWin");
						_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Add(new SpecialSymbolGroup
						{
							Type = "JackpotIncrement",
							TotalJackPotWin = internalJackpotsSpecGroup.JackPotValues[jackPotWinEntry.SymbolId.GetValueOrDefault()]
						});
					}
					// For example, initial [5, 5], values [8, 9], configured [1, 1] and SymbolId 1
					// give entries 8+1=9 and 5+1=6.
					for (int i = 0; i < internalJackpotsSpecGroup.JackPotInitialValues.Count; i++)
					{
						if (jackPotWinEntry != null && jackPotWinEntry.SymbolId != i)
						{
							list.Add(internalJackpotsSpecGroup.JackPotValues[i] + (double)_jackpotConfiguredBetsController.CurrentJackpots[i]);
						}
						else if (jackPotWinEntry != null && jackPotWinEntry.SymbolId == i)
						{
							list.Add(internalJackpotsSpecGroup.JackPotInitialValues[i] + _jackpotConfiguredBetsController.CurrentJackpots[i]);
							// The won slot's JackPotValues entry is overwritten with its initial
							// value in whichever response supplied the group, so later reads of
							// JackPotValues see the reset value.
							if ((_gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup) == null)
							{
								if (_gameStateMachine.PreviousResponse.AdditionalData is InternalJackpotsSpecGroup)
									(_gameStateMachine.PreviousResponse.AdditionalData as InternalJackpotsSpecGroup).JackPotValues[i] = (_gameStateMachine.PreviousResponse.AdditionalData as InternalJackpotsSpecGroup).JackPotInitialValues[i];
							}
							else
								(_gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup).JackPotValues[i] = (_gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup).JackPotInitialValues[i];
						}
						else
						{
							list.Add(internalJackpotsSpecGroup.JackPotInitialValues[i] + _jackpotConfiguredBetsController.CurrentJackpots[i]);
						}
					}
					list.Add(list.Sum());
				}
				else
				{
					for (int i = 0; i < internalJackpotsSpecGroup.JackPotValues.Count; i++)
					{
						list.Add(internalJackpotsSpecGroup.JackPotValues[i] + (double)_jackpotConfiguredBetsController.CurrentJackpots[i]);
					}
				}
				list.Add(list.Sum(arg => arg));

				return list;
			}
			else
			{
				// Without configured jackpots, the same choice is made on raw server values. For
				// example, initial [5, 5], values [8, 9] and SymbolId 1 give [8, 5, 13]; with no
				// JackPotWin group they give [5, 5, 10].
				if (internalJackpotsSpecGroup.JackPotInitialValues != null &&
					internalJackpotsSpecGroup.JackPotInitialValues.Any())
				{
					var ret = new List<double>();
					SpecialSymbolGroup jackPotWinEntry = null;
					if (_gameStateMachine.CurrentResponse != null &&
						_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
						_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "JackPotWin"))
					{
						jackPotWinEntry = _gameStateMachine.CurrentResponse.SpecialSymbolGroups
							.FirstOrDefault(x => x.Type == "JackPotWin");
					}
					for (int i = 0; i < internalJackpotsSpecGroup.JackPotInitialValues.Count; i++)
					{
						if (jackPotWinEntry != null && jackPotWinEntry.SymbolId != i)
						{
							ret.Add(internalJackpotsSpecGroup.JackPotValues[i]);
						}
						else if (jackPotWinEntry != null && jackPotWinEntry.SymbolId == i)
						{
							ret.Add(internalJackpotsSpecGroup.JackPotInitialValues[i]);
							if ((_gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup) == null)
							{
								if (_gameStateMachine.PreviousResponse.AdditionalData is InternalJackpotsSpecGroup)
									(_gameStateMachine.PreviousResponse.AdditionalData as InternalJackpotsSpecGroup).JackPotValues[i] = (_gameStateMachine.PreviousResponse.AdditionalData as InternalJackpotsSpecGroup).JackPotInitialValues[i];
							}
							else
								(_gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup).JackPotValues[i] = (_gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup).JackPotInitialValues[i];
						
						}
						else
						{
							ret.Add(internalJackpotsSpecGroup.JackPotInitialValues[i]);
						}
					}
					ret.Add(ret.Sum());

					return ret;
				}
				else
				{
					// The group's own JackPotValues list is returned, with no total appended.
					return internalJackpotsSpecGroup.JackPotValues;
				}
			}

		}
	}
}
