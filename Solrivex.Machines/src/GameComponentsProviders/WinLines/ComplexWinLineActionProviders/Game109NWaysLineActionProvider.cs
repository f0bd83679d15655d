/*
 * Builds the N-ways win presentation for game 109 using its own short and per-line actions, plus
 * the shared special-symbol action with the animation name anim. Update runs the base update for
 * fading and logo order, then creates all three actions. It builds them through the container
 * captured at construction, which is the same one given to the base class.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game109;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;
using System.Collections.Generic;
using Pulse;
using ReelEngine.GameStateMachine;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Entities;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActionProviders
{
    public class Game109NWaysLineActionProvider : ComplexWinLIneActionProviderBase
    {
        /// <summary>
        /// Same instance as the base Container; the actions in Update are built from this field.
        /// </summary>
        private ServiceContainer _container;

        public Game109NWaysLineActionProvider(ServiceContainer container, bool repeatWinLineSound = true)
            : base(container, repeatWinLineSound)
        {
            _container = container;
        }

        public override void Update(IReelSoundModel reelSound, List<Line> winLines, List<List<int>> viewReels, IList<ReelWinPostion> winPositions, IList<SpecialSymbolGroup> specialSymbolGroups, ISpinConfig spinConfig)
        {
            base.Update(reelSound, winLines, viewReels, winPositions, specialSymbolGroups, spinConfig);

            var shortWinLinesAction = new Game109ShortNWaysLinesAction(_container, winLines, winPositions, spinConfig);
            var winLinesAction = new Game109NWaysLinesAction(_container, winLines, winPositions, spinConfig, _repeatWinLineSound);
            var specialNWaysAction = new SpecialNWaysAction(_container, winLines, winPositions, spinConfig, "anim");

            // The full presentation plays the short pass first and then cycles each line.
            WinLineAction = new SequenceAction(shortWinLinesAction, winLinesAction);
            // The same short action instance is published on its own and as the first step of
            // WinLineAction.
            ShortWinLineAction = shortWinLinesAction;
            SpecialLineAction = specialNWaysAction;
        }
    }
}
