/*
 * Builds the win-line presentation actions for an N-ways slot game after each spin. The base
 * update runs first; then a short, a full and a special "anim" action are built from the same win
 * lines and positions. When the current spin response holds a "KindBonusTotalWin" special symbol
 * group, only the full action plays; otherwise the short one plays before it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActionProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions;
using Pulse;
using Pulse.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game145
{
    public class Game145NWaysLineActionProvider : NWaysLineActionProvider
    {
        private Game145GameStateMachine<ISpinResponse> _gameStateMachine;

		public Game145NWaysLineActionProvider(ServiceContainer container, bool repeatWinLineSound = true) : base(container, repeatWinLineSound)
        {
            // Requires the registered state machine to be a Game145GameStateMachine, because the
            // as cast leaves the field null for any other type.
            _gameStateMachine =  container.GetService<IGameStateMachineProvider>().GameStateMachine as Game145GameStateMachine<ISpinResponse>;
        }

		public override void Update(IReelSoundModel reelSound, List<Line> winLines, List<List<int>> viewReels, 
                                    IList<ReelWinPostion> winPositions, IList<SpecialSymbolGroup> specialSymbolGroups, ISpinConfig spinConfig)
		{
			base.Update(reelSound, winLines, viewReels, winPositions, specialSymbolGroups, spinConfig);

			var shortWinLineAction = new ShortNWaysLinesAction(Container, winLines, winPositions, spinConfig);
			var winLineAction = new NWaysLinesAction(Container, winLines, winPositions, spinConfig, _repeatWinLineSound);

			var specialLineAction = new SpecialNWaysAction(Container, winLines, winPositions, spinConfig, "anim");

			// Reads the groups from the state machine's current response, not from the
			// specialSymbolGroups argument, and treats a null list as having no bonus group.
			if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "KindBonusTotalWin"))
			{
				WinLineAction = winLineAction;
			}
			else
			{
				WinLineAction = new SequenceAction(shortWinLineAction, winLineAction);
			}

			// The same short action instance that may sit inside the sequence is exposed here.
			ShortWinLineAction = shortWinLineAction;

            SpecialLineAction = specialLineAction;
		}
    }
}
