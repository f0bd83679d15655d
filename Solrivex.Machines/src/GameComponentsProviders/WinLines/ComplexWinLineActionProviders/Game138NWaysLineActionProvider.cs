/*
 * Builds the win actions for Game138. The full win lines play alone as WinLineAction, and an
 * all-wins pass is used as ShortWinLineAction. When the multiplier panel reports fly actions, the
 * special action first replays that same all-wins pass. The multiplier panel controller must be
 * registered, because its FlyAction result is read on every update.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;
using System.Collections.Generic;
using Pulse;
using ReelEngine.GameComponents;
using ReelEngine.GameStateMachine;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game135;
using Pulse.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActionProviders
{
    public class Game138NWaysLineActionProvider : ComplexWinLIneActionProviderBase
    {
        public Game138NWaysLineActionProvider(ServiceContainer container, bool repeatWinLineSound = true)
            : base(container, repeatWinLineSound)
        {
        }

        public override void Update(IReelSoundModel reelSound, List<Line> winLines, List<List<int>> viewReels, IList<ReelWinPostion> winPositions, IList<SpecialSymbolGroup> specialSymbolGroups, ISpinConfig spinConfig)
        {
            base.Update(reelSound, winLines, viewReels, winPositions, specialSymbolGroups, spinConfig);

            EpicWinPopupProvider epicWinProvider = Container.GetService<EpicWinPopupProvider>();
            GameStateMachine<ISpinResponse> gameStateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
            Game138MultiplierPanelController multiplierPanelController = Container.GetService<Game138MultiplierPanelController>();

            var allWinLinesAction = new ShortNWaysLinesAction(Container, winLines, winPositions, spinConfig);
            var winLinesAction = new NWaysLinesAction(Container, winLines, winPositions, spinConfig, _repeatWinLineSound);
            var specialNWaysAction = new SpecialNWaysAction(Container, winLines, winPositions, spinConfig, "anim");

            // Unlike the other providers shown here, the short pass is not chained in front of the
            // full lines.
            WinLineAction = new SequenceAction(winLinesAction);
            ShortWinLineAction = allWinLinesAction;

            // Same as FlyAction().Count > 0. In that case the all-wins instance that is also
            // ShortWinLineAction plays before the special-symbol animation.
            if (!(multiplierPanelController.FlyAction().Count <= 0))
                SpecialLineAction = new SequenceAction(allWinLinesAction, specialNWaysAction);
            else
                SpecialLineAction = specialNWaysAction;
        }
    }
}
