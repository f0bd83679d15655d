/*
 * Adds client-side special symbol groups for wild substitution. When the Stop state is entered,
 * each visible symbol whose id matches one of the three configured items gets its own group. That
 * group has type ClientSubstityteSymbol, the same marker passed to the substitute-icon base along
 * with the show state.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions.Infra;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game49
{
	internal class Game49WildSubstituteIconProvider : SubstituteIconProvider
	{
		private const string ClientSubstituteSymbol = "ClientSubstityteSymbol";
		private const string SubstituteIconStateName = "show";

		public Game49WildSubstituteIconProvider(ServiceContainer container)
			: base(container,
				   new List<SubstituteIconItem>
			       {
				       new SubstituteIconItem(2, 22, 1, 1),
				       new SubstituteIconItem(14, 24, 1, 1),
				       new SubstituteIconItem(15, 25, 1, 1)
			       },
			       marker: ClientSubstituteSymbol,
			       substituteStateName: SubstituteIconStateName)
		{
			var gameStateMachine = container.GetService<ReelEngine.GameComponentsProviders.IGameStateMachineProvider>().GameStateMachine;

			// The generator runs before any enter action Stop already had, which is kept (or
			// replaced by a zero-length empty action if there was none). LazyAction defers reading
			// CurrentResponse until Stop is entered.
			gameStateMachine.Stop.EnterAction = new SequenceAction(
				new LazyAction(() => GenerateRequest(gameStateMachine.CurrentResponse)),
				gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction(0));
		}

		public AbstractAction GenerateRequest(ISpinResponse currentResponse)
		{
			return new FuncIntervalAction(() =>
			{
				// Positions are row-major using the response's reel count: with 5 reels, reel 2
				// row 1 gives 1 * 5 + 2 = 7. Each matching cell gets its own group.
				for (int rn = 0; rn < currentResponse.ViewReels.Count; rn++)
				{
					List<int> reelSymbols = currentResponse.ViewReels[rn];

					for (int ri = 0; ri < reelSymbols.Count; ri++)
					{
						int iconId = reelSymbols[ri];

						SubstituteIconItem substituteItem = _substituteSymbols.FirstOrDefault(item => item.SymbolId == iconId);

						if (substituteItem != null)
						{
							// Groups are appended to the response itself, and the list is created
							// when the response has none.
							if (currentResponse.SpecialSymbolGroups == null)
							{
								currentResponse.SpecialSymbolGroups = new List<SpecialSymbolGroup>();
							}
							currentResponse.SpecialSymbolGroups.Add(new SpecialSymbolGroup()
							{
								Positions = new List<int?> { ri * currentResponse.ViewReels.Count + rn },
								SymbolId = substituteItem.SymbolId,
								Type = ClientSubstituteSymbol
							});
						}
					}
				}
			}, doActionOnEnd: true);
		}
	}
}
