/*
 * Builds the win presentation for ways wins on top of the base provider. Each Update call rebuilds
 * every action from the given win lines and positions: a short ways action, a full ways action, a
 * special "anim" action, and the top reel's multiplier and special win-line animations.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActionProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.GameComponents;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game159
{
    public class Game159NWaysLineActionProvider : ComplexWinLIneActionProviderBase
    {
        private IGame159SlotAPI _slotApi;
        private IGame159TopReelComponent _topReelComponent;
        public Game159NWaysLineActionProvider(ServiceContainer container, bool repeatWinLineSound = true) : base(container, repeatWinLineSound)
        {
            _slotApi = container.GetService<IGame159SlotAPI>();
            _topReelComponent = container.GetService<IGame159TopReelComponent>();
        }
        
        

        /// <summary>
        /// Runs the base Update first, then replaces WinLineAction, ShortWinLineAction and
        /// SpecialLineAction with game-specific ones.
        /// </summary>
        public override void Update(IReelSoundModel reelSound, List<Line> winLines, List<List<int>> viewReels, IList<ReelWinPostion> winPositions,
            IList<SpecialSymbolGroup> specialSymbolGroups, ISpinConfig spinConfig)
        {
            base.Update(reelSound, winLines, viewReels, winPositions, specialSymbolGroups, spinConfig);
            ShortNWaysLinesAction linesAction =
                new ShortNWaysLinesAction(Container, winLines, winPositions, spinConfig);
            NWaysLinesAction baseLineAction =
                new NWaysLinesAction(Container, winLines, winPositions, spinConfig, _repeatWinLineSound);
            
            SpecialNWaysAction specLineAction =
                new SpecialNWaysAction(Container, winLines, winPositions, spinConfig,"anim");
            
               // The same short action object serves as ShortWinLineAction and as the first step
               // of the full sequence, which is followed by the full ways action.
               WinLineAction = new SequenceAction(linesAction,
                baseLineAction);
            ShortWinLineAction = linesAction;
            List<AbstractAction> actions = new List<AbstractAction>();
            // A zero-length placeholder keeps the sequence non-empty when there are no win
            // positions. The multiplier win animation is appended only when positions exist.
            actions.Add( new EmptyIntervalAction(0)); 
            if (winPositions!=null&&winPositions.Any())
            {
                actions.Add( new FuncIntervalAction(_topReelComponent.PlayWinAnimOnMult,true)); 
            }
            
            
            // The special presentation runs three things at once: the optional multiplier
            // animation, the special ways action and the top reel's special win lines, which are
            // built from the current top reel info.
            SpecialLineAction = new ParallelAction(new SequenceAction(actions), 
                specLineAction,_topReelComponent.PlaySpecWinLinesOnTopReel(_slotApi.GetBaseTopReelInfo()));
        }
    }
}
