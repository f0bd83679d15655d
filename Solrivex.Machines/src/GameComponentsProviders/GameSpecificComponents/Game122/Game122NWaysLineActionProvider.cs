/*
 * Builds the win-line actions for one spin result of an N-ways game. After the base update, Update
 * creates a short, a full and a special N-ways action from the same win lines and spin config, and
 * publishes them as ShortWinLineAction, WinLineAction and SpecialLineAction.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActionProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions;
using Pulse;
using Pulse.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game122
{
    public class Game122NWaysLineActionProvider : ComplexWinLIneActionProviderBase
    {
        #region Constructors

		public Game122NWaysLineActionProvider(ServiceContainer container, bool repeatWinLineSound = true) : base(container, repeatWinLineSound) { }

        #endregion


        #region Public interfaces

        public override void Update(IReelSoundModel reelSound, List<Line> winLines, List<List<int>> viewReels, IList<ReelWinPostion> winPositions, IList<SpecialSymbolGroup> specialSymbolGroups, ISpinConfig spinConfig)
        {
            base.Update(reelSound, winLines, viewReels, winPositions, specialSymbolGroups, spinConfig);

            // The short action gets a fresh empty position list, so it receives none of the spin's
            // win positions.
            var shortLineAction = new ShortNWaysLinesAction(Container, winLines, new List<ReelWinPostion>(), spinConfig);
            var lineAction = new NWaysLinesAction(Container, winLines, winPositions, spinConfig, _repeatWinLineSound);
            var specialAction = new SpecialNWaysAction(Container, winLines, winPositions, spinConfig, "anim");

            // Only the full line action goes into WinLineAction, so the short action can be
            // reached only through ShortWinLineAction.
            WinLineAction = new SequenceAction(lineAction);
            ShortWinLineAction = shortLineAction;
            SpecialLineAction = specialAction;
        }


        #endregion
    }
}
