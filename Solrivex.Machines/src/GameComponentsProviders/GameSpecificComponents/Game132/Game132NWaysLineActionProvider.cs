/*
 * Builds the win-line actions for one spin result of an N-ways game, and WinLineAction plays the
 * short win lines followed by the full ones. The base update and the short and full actions all
 * receive one shared empty position list, so only the special action gets the spin's real win
 * positions.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActionProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions;
using Pulse;
using Pulse.Actions;
using ReelEngine.GameComponents;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game132
{
    public class Game132NWaysLineActionProvider : ComplexWinLIneActionProviderBase
    {
        #region Constructors

		public Game132NWaysLineActionProvider(ServiceContainer container, bool repeatWinLineSound = true) : base(container, repeatWinLineSound) { }

        #endregion


        #region Public interfaces

        public override void Update(IReelSoundModel reelSound, List<Line> winLines, List<List<int>> viewReels, IList<ReelWinPostion> winPositions, IList<SpecialSymbolGroup> specialSymbolGroups, ISpinConfig spinConfig)
        {
            var zeroWinPositions = new List<ReelWinPostion>();
            
            base.Update(reelSound, winLines, viewReels, zeroWinPositions, specialSymbolGroups, spinConfig);

            var shortLineAction = new ShortNWaysLinesAction(Container, winLines, zeroWinPositions, spinConfig);
            var lineAction = new NWaysLinesAction(Container, winLines, zeroWinPositions, spinConfig, _repeatWinLineSound);
            var specialAction = new SpecialNWaysAction(Container, winLines, winPositions, spinConfig, "anim");

            // Unlike the Game122 provider, this one puts the short action ahead of the full action
            // in WinLineAction and also exposes it through ShortWinLineAction.
            WinLineAction = new SequenceAction(shortLineAction, lineAction);
            ShortWinLineAction = shortLineAction;
            SpecialLineAction = specialAction;
        }


        #endregion
    }
}
