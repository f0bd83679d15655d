/*
 * Builds the win line animations for each spin result in ways mode. The short and full line
 * actions are chained as the main win sequence, the short one is also kept alone, and a special
 * action plays the "anim" state. For scatter responses the special action is preceded by the short
 * line action.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActionProviders;
using Pulse;
using Pulse.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game149
{
    public class Game149NWaysLineActionProvider : ComplexWinLIneActionProviderBase
    {
        private GameStateMachine<ISpinResponse> _gameStateMachine;
        /// <summary>
        /// The state machine is kept to read the current response on every Update.
        /// </summary>
        public Game149NWaysLineActionProvider(ServiceContainer container, bool repeatWinLineSound = true) : base(container, repeatWinLineSound)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
        }

        public override void Update(IReelSoundModel reelSound, List<Line> winLines, List<List<int>> viewReels, IList<ReelWinPostion> winPositions, IList<SpecialSymbolGroup> specialSymbolGroups, ISpinConfig spinConfig)
        {
            // The base update runs first, then the three actions are rebuilt from this spin's
            // lines and positions.
            base.Update(reelSound, winLines, viewReels, winPositions, specialSymbolGroups, spinConfig);

            var shortWinLinesAction = new ShortNWaysLinesAction(Container, winLines, winPositions, spinConfig);
            var nWinLinesAction = new NWaysLinesAction(Container, winLines, winPositions, spinConfig, _repeatWinLineSound);
            var specialAction = new SpecialNWaysAction(Container, winLines, winPositions, spinConfig, "anim");

            // The same short action instance is reused in the main sequence, as ShortWinLineAction
            // and, for scatters, in the special sequence.
            WinLineAction = new SequenceAction(shortWinLinesAction, nWinLinesAction);
            ShortWinLineAction = shortWinLinesAction;
            SpecialLineAction = specialAction;

            // IsScatter is read from the state machine's current response, not from the arguments
            // passed in.
            if (_gameStateMachine.CurrentResponse.IsScatter)
                SpecialLineAction = new SequenceAction(shortWinLinesAction, specialAction);
        }
    }
}
