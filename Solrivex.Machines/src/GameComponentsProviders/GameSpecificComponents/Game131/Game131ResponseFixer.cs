/*
 * Rewrites the current spin response in place each time the state machine leaves WaitRequest.
 * Symbol index 8 is replaced by 11 in win-line icon lists and in the JackPotWin group's positions.
 * Three fixed ViewReels cells are also overwritten, with values chosen by whether the spin is a
 * continuing free spin.
 */
using Pulse;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using System.Linq;
using ReelEngine.GameComponents;
using Pulse.Entities;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game131
{
	public class Game131ResponseFixer
	{
		public Game131ResponseFixer(ServiceContainer c)
		{
			var gameStateMachine = c.GetService<IGameStateMachineProvider>().GameStateMachine;

			// The handler is attached in the constructor, so the rewrite only happens once an
			// instance exists.
			gameStateMachine.WaitRequest.Exited += () =>
				{
					var response = gameStateMachine.CurrentResponse;

					if (response.WinLines != null && response.WinLines.Count > 0)
					{
						// The Any check only gates the pass; once some line holds 8, every line is
						// scanned.
						if (response.WinLines.Any(l => l.IconsIndexes.Contains(8)))
						{
							foreach (var line in response.WinLines)
							{
								for (int i = 0; i < line.IconsIndexes.Count; i++)
								{
									if (line.IconsIndexes[i] == 8)
									{
										line.IconsIndexes[i] = 11;
									}
								}
							}
						}
					}

					if (response.SpecialSymbolGroups != null && response.SpecialSymbolGroups.Any(g=>g.Type=="JackPotWin"))
					{
						var fsGroup = response.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "JackPotWin");
						for (int i = 0; i < fsGroup.Positions.Count; i++)
						{
							// Null positions compare as 0 and stay null.
							if ((fsGroup.Positions[i] ?? 0) == 8)
							{
								fsGroup.Positions[i] = 11;
							}
						}
					}

					if (response.ViewReels != null)
					{
						// Base-game spins and the spin that starts free spins get one set of
						// values, and later free spins get the other. Indexes [2][1], [5][0] and
						// [5][2] need at least six outer entries and three in the sixth.
						if (!response.IsFreeSpins || response.FreeSpinsInfo.Event=="started")
						{
							response.ViewReels[2][1] = 10;
							response.ViewReels[5][0] = 29;
							response.ViewReels[5][2] = 29;
						}
						else
						{
							response.ViewReels[2][1] = 20;
							response.ViewReels[5][0] = 31;
							response.ViewReels[5][2] = 31;
						}
					}
				};
		}
	}
}
