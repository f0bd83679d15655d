/*
 * Builds the win presentation for a ways game after each spin, picking the play order from the
 * current response held by the game state machine. The constructor resolves that machine once.
 * Update first lets the base class run, then creates a short preview action, a full ways action
 * and a special action named "anim" over the same lines and positions. The full action plays alone
 * for a "WmWin" group or for a free spin past its start; otherwise the preview plays first and the
 * full action follows it. The preview and special actions are stored in both cases.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActionProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions;
using Pulse;
using Pulse.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using System.Collections.Generic;
using System.Linq;


namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game142
{

    public class Game142NWaysLineActionProvider :NWaysLineActionProvider
    {
        private Game142GameStateMachine<ISpinResponse> _gameStateMachine;
        public Game142NWaysLineActionProvider(ServiceContainer container, bool repeatWinLineSound = true) : base(container, repeatWinLineSound)
        {
            // Update reads this field on every call, so the container must hold a Game142 state
            // machine by then.
            _gameStateMachine = (container.GetService<IGameStateMachineProvider>().GameStateMachine) as Game142GameStateMachine<ISpinResponse>;
        }

        public override void Update(IReelSoundModel reelSound, List<Line> winLines, List<List<int>> viewReels, IList<ReelWinPostion> winPositions, IList<SpecialSymbolGroup> specialSymbolGroups, ReelEngine.GameConfig.ISpinConfig spinConfig)
        {
            base.Update(reelSound, winLines, viewReels, winPositions, specialSymbolGroups, spinConfig);
            ShortNWaysLinesAction shortWinLineAction = new ShortNWaysLinesAction(Container, winLines, winPositions, spinConfig);
            NWaysLinesAction winLineAction = new NWaysLinesAction(Container, winLines, winPositions, spinConfig, _repeatWinLineSound);
            SpecialNWaysAction specialAction = new SpecialNWaysAction(Container, winLines, winPositions, spinConfig, "anim");
            if ((_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "WmWin")) ||
                (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started"))
            {
                WinLineAction = winLineAction;
            }
            else
            {
                WinLineAction = new SequenceAction(shortWinLineAction, winLineAction);
            }
            ShortWinLineAction = shortWinLineAction;
            SpecialLineAction = specialAction;
        }
    }
}
