/*
 * Switches on reel fading when a spin has something to highlight, and asks the draw-order provider
 * to put the logo under the machine. Update sets none of the action properties itself. Each
 * derived provider shown here calls it first and then assigns WinLineAction, ShortWinLineAction
 * and SpecialLineAction from the same spin data.
 */
using Pulse;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System.Collections.Generic;
using System.Linq;
using Pulse.Actions;


namespace Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActionProviders
{
    public class ComplexWinLIneActionProviderBase : GameComponentProvider, IComplexWinLineActionProvider
    {
        /// <summary>
        /// Derived providers hand this flag to NWaysLinesAction when they build the full win-line
        /// action.
        /// </summary>
        protected readonly bool _repeatWinLineSound;

        public ComplexWinLIneActionProviderBase(ServiceContainer container, bool repeatWinLineSound = true)
            : base(container)
        {
            _repeatWinLineSound = repeatWinLineSound;
        }

        public AbstractAction WinLineAction { get; set; }

        public AbstractAction ShortWinLineAction { get; set; }

        public AbstractAction ExtraShortWinLineAction { get; set; }

        public AbstractAction SpecialLineAction { get; set; }

        public virtual void Update(IReelSoundModel reelSound, List<Line> winLines, List<List<int>> viewReels, IList<ReelWinPostion> winPositions, IList<SpecialSymbolGroup> SpecialSymbolGroups, ISpinConfig spinConfig)
        {
            GameStateMachine<ISpinResponse> gameStateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
            IFadeReelsProvider fadeReelsProvider = Container.GetService<IFadeReelsProvider>();
            // Any win line is enough to fade. Win positions alone fade only on bonus, scatter or
            // free-spins responses, or when a position has type "PayingSpecSymbol". For example,
            // no lines and one position of another type on a plain spin gives no fade. The state
            // machine is only read once win lines are absent and positions exist.
            if (fadeReelsProvider != null && (winLines != null && winLines.Count > 0 || winPositions != null && winPositions.Count > 0 && (gameStateMachine.CurrentResponse.IsBonus ||
                 gameStateMachine.CurrentResponse.IsScatter || gameStateMachine.CurrentResponse.IsFreeSpins || winPositions.Any(x => x.Type == "PayingSpecSymbol"))))
            {
                fadeReelsProvider.EnableFade(true);
            }

            // The draw-order provider is optional; when it is not registered, the logo step is
            // skipped.
            if (Container.GetService<DynamicDrawOrdersProvider>() != null)
            {
                Container.GetService<DynamicDrawOrdersProvider>().ShowLogoUnderMachine();
            }
        }
    }
}
