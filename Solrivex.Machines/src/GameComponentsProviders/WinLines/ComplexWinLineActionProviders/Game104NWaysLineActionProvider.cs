/*
 * Builds the N-ways win presentation for game 104 from its own short and per-line actions plus the
 * shared special-symbol action. Update runs the base update first, then creates the three actions
 * from the spin's win lines and positions. It publishes a full sequence of the short pass followed
 * by the per-line pass.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;
using System.Collections.Generic;
using Pulse;
using ReelEngine.GameComponents;
using ReelEngine.GameStateMachine;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game104;
using Pulse.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActionProviders
{
    public class Game104NWaysLineActionProvider : ComplexWinLIneActionProviderBase
    {
        protected Game104FloatingFeatureProvider _game104FloatingFeatureProvider;
        /// <summary>
        /// Holds the same container passed to the base constructor; here it is used only for the
        /// later feature provider lookup in Update.
        /// </summary>
        protected ServiceContainer _container;

        public Game104NWaysLineActionProvider(ServiceContainer container, bool repeatWinLineSound = true)
            : base(container, repeatWinLineSound)
        {
            _container = container;
            _game104FloatingFeatureProvider = container.GetService<Game104FloatingFeatureProvider>();
        }

        public override void Update(IReelSoundModel reelSound, List<Line> winLines, List<List<int>> viewReels, IList<ReelWinPostion> winPositions, IList<SpecialSymbolGroup> specialSymbolGroups, ISpinConfig spinConfig)
        {
            base.Update(reelSound, winLines, viewReels, winPositions, specialSymbolGroups, spinConfig);

            var shortWinLinesAction = new Game104ShortNWaysLinesAction(Container, winLines, winPositions, spinConfig);
            // Only the per-line action is given the repeat-sound flag.
            var winLinesAction = new Game104NWaysLinesAction(Container, winLines, winPositions, spinConfig, _repeatWinLineSound);
            var specialNWaysAction = new SpecialNWaysAction(Container, winLines, winPositions, spinConfig, "anim");

            // The floating feature provider may not be registered yet when the constructor runs,
            // so lookup is retried on each update.
            if (_game104FloatingFeatureProvider == null)
            {
                _game104FloatingFeatureProvider = _container.GetService<Game104FloatingFeatureProvider>();
            }

            // The same short action object is both the first step of the full sequence and the
            // standalone short action.
            WinLineAction = new SequenceAction(shortWinLinesAction, winLinesAction);
            ShortWinLineAction = shortWinLinesAction;
            SpecialLineAction = specialNWaysAction;
        }
    }
}
