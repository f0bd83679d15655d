/*
 * Rebuilds the win-line presentation actions after the base provider has updated for a spin. When
 * any special symbol group has Type "Net" and SubType "New", the main win action plays only the
 * full N-ways action, and if a list of win-position types was given, that action sees only
 * positions of those types. Otherwise the short N-ways action plays first and the full one
 * follows. The short action and a special action built with "anim" are published in both cases.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActionProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions;
using Pulse;
using Pulse.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game185
{
	public class Game185ExtendedNWaysLineActionProvider : NWaysLineActionProvider
	{
		/// <summary>
		/// Win-position types kept for the full N-ways action when a "Net"/"New" group is present;
		/// null keeps every position.
		/// </summary>
		private readonly List<string> _playWinPositionsTypes;

		public Game185ExtendedNWaysLineActionProvider(ServiceContainer container, bool repeatWinLineSound = true, List<string> skipShorWinLinesGroup = null, List<string> playWinPositionsTypes = null) : base(container, repeatWinLineSound)
		{
			_playWinPositionsTypes = playWinPositionsTypes;
		}

		public override void Update(IReelSoundModel reelSound, List<Line> winLines, List<List<int>> viewReels, IList<ReelWinPostion> winPositions, IList<SpecialSymbolGroup> specialSymbolGroups, ISpinConfig spinConfig)
		{
			// The three action properties are assigned after this call, so the values set below
			// are the ones left in place.
			base.Update(reelSound, winLines, viewReels, winPositions, specialSymbolGroups, spinConfig);

			var shortNwaysAction = new ShortNWaysLinesAction(Container, winLines, winPositions, spinConfig);
			var nWaysAction = new NWaysLinesAction(Container, winLines, winPositions, spinConfig, _repeatWinLineSound);

			if (specialSymbolGroups != null && specialSymbolGroups.Any(arg => arg.Type == "Net" && arg.SubType == "New"))
			{
				if (_playWinPositionsTypes != null)
				{
					// Only the positions are filtered, not the lines: with types ["a"], positions
					// of type "a" and "b" reduce to the "a" ones.
					nWaysAction = new NWaysLinesAction(Container, winLines, winPositions.Where(p => _playWinPositionsTypes.Contains(p.Type)).ToList(), spinConfig, _repeatWinLineSound);
				}
				else
				{
					nWaysAction = new NWaysLinesAction(Container, winLines, winPositions, spinConfig, _repeatWinLineSound);
				}
			}

			var specialWinLineAction = new SpecialNWaysAction(Container, winLines, winPositions, spinConfig, "anim");

			// The same "Net"/"New" test is evaluated again here to choose between one step and two
			// steps.
			if (specialSymbolGroups != null && specialSymbolGroups.Any(arg => arg.Type == "Net" && arg.SubType == "New"))
			{
				WinLineAction = new SequenceAction(nWaysAction);
			}
			else
			{
				WinLineAction = new SequenceAction(shortNwaysAction, nWaysAction);
			}

			ShortWinLineAction = shortNwaysAction;
			SpecialLineAction = specialWinLineAction;
		}
	}
}
