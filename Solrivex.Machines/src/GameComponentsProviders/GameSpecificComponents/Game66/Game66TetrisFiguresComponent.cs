/*
 * Drives the Game66 cell-grid effects from the spin's special symbol groups. The constructor wraps
 * the Stopping and Accelerate enter actions in lazy actions. These build the cell actions from the
 * current and previous responses at the moment each state is entered, and run them in parallel
 * with whatever action the state already had. On stopping, "TetrisFigure" cells are revealed row
 * by row in per-figure colours. On accelerate, they are reset one by one. An immediate stop
 * instead marks one cell per "ReplaceSymbol" group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Machines.Slots.Common;
using reelengine.pcl;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game66
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game66TetrisFiguresComponent : StateMachineListener, IDisposable
    {
        private readonly Node _cellScene;
        private ReelsEngine _reelEngine;

        public Game66TetrisFiguresComponent(ServiceContainer container) :
            base(container)
        {
            {
                var game = container.GetService<ISlotGame>();
                _cellScene = game.GameNode.FindById("cells");
                // The engine is cast to the concrete ReelsEngine type to reach ReelConfig for the
                // grid dimensions.
                _reelEngine = (ReelsEngine)container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
                

                // The existing action is captured before the state's enter action is replaced. A
                // null action is replaced with a zero-length one, so the parallel action always
                // has two parts.
                var stopAction = StateMachine.Stopping.EnterAction ?? new EmptyIntervalAction(0);
                // LazyAction defers the call to OnStopping until the state runs, so it sees the
                // response of that spin and not the one current at construction.
                StateMachine.Stopping.EnterAction = new LazyAction(() => new ParallelAction(OnStopping(StateMachine.CurrentResponse, StateMachine.PreviousResponse), stopAction));

                var accelerateAction = StateMachine.Accelerate.EnterAction ?? new EmptyIntervalAction(0);
                StateMachine.Accelerate.EnterAction = new LazyAction(() => new ParallelAction(OnAccelerate(StateMachine.CurrentResponse, StateMachine.PreviousResponse), accelerateAction));
            }
        }
        public override void OnImmediatelyStopEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            var specialSymbolGroups = currentResponse.SpecialSymbolGroups?.Where(p => p.Type == "ReplaceSymbol").ToList();

            if (specialSymbolGroups != null && specialSymbolGroups.Count > 0)
            {
                foreach (var spinGroup in specialSymbolGroups)
                {                    
                       // Only the first position of each group gets the "win" event. A group with
                       // no positions would make First throw.
                       _cellScene.FindById($"cell_{spinGroup.Positions.First()}").StateMachine.SendEvent(new ParamEvent<string>("win"));                   
                }
                _cellScene.StateMachine.SendEvent(new ParamEvent<string>("play"));
            }
        }
        public AbstractAction OnStopping(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            var actions = new List<AbstractAction>();

            var specialSymbolGroups = currentResponse.SpecialSymbolGroups?.Where(x => x.Type == "TetrisFigure").ToList();

            if (specialSymbolGroups != null && specialSymbolGroups.Count > 0)
            {
                actions.Add(new FuncIntervalAction(() =>
                {
                    _cellScene.StateMachine.SendEvent(new ParamEvent<string>("wave"));
                }, true));

                // Rows are walked top to bottom, and the flat position is row times reel count
                // plus column. With 5 reels, row 1, column 3 gives position 8.
                for (int i = 0; i < _reelEngine.ReelConfig.LineCount; i++)
                {
                    var lineactions = new List<AbstractAction>();

                    for (int j = 0; j < _reelEngine.ReelConfig.ReelCount; j++)
                    {
                        long position = i * _reelEngine.ReelConfig.ReelCount + j;
                        var positionSpecialSymbolGroups = specialSymbolGroups.Where(x => x.Positions.Any(y => y == position)).ToList();

                        if (positionSpecialSymbolGroups != null && positionSpecialSymbolGroups.Count > 0)
                        {
                            var curCell = _cellScene.FindById($"cell_{position}");
                            // The colour is taken from the index of the first figure containing
                            // this cell in the filtered list, so all cells of one figure share a
                            // colour. A cell shared by two figures takes the earlier figure's
                            // colour.
                            var index = specialSymbolGroups.IndexOf(positionSpecialSymbolGroups.First());
                            lineactions.Add(new FuncIntervalAction(() =>
                             {
                                 curCell.FindById("colors").StateMachine.SendEvent(new ParamEvent<string>($"color_{index}"));
                                 curCell.StateMachine.SendEvent(new ParamEvent<string>("show"));
                             }, true));                            
                        }
                    }

                    // A row's cells show at once, followed by a 100 pause before the next row,
                    // which gives a top-to-bottom reveal.
                    actions.Add(new ParallelAction(lineactions));
                    actions.Add(new EmptyIntervalAction(100));
                }
            }

            // An empty grid still returns a valid, zero-length sequence, so the parallel action in
            // the constructor always has an action to run.
            return actions.Count > 0 ? new SequenceAction(actions) : new SequenceAction(new EmptyIntervalAction(0));
        }

        public AbstractAction OnAccelerate(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            var actions = new List<AbstractAction>();

            var specialSymbolGroups = currentResponse.SpecialSymbolGroups?.Where(x => x.Type == "TetrisFigure").ToList();

            if (specialSymbolGroups != null && specialSymbolGroups.Count > 0)
            {                
                foreach (var group in specialSymbolGroups)
                {
                    // Each foreach iteration captures its own position in the lambda. Cells go
                    // back to "default" one at a time, 100 apart, figure by figure.
                    foreach (var position in group.Positions)
                    {
                        actions.Add(new FuncIntervalAction(() =>
                        {
                            _cellScene.FindById($"cell_{position}").StateMachine.SendEvent(new ParamEvent<string>("default"));
                        }, true));

                        actions.Add(new EmptyIntervalAction(100));
                    }
                }
            }

            return actions.Count > 0 ? new SequenceAction(actions) : new SequenceAction(new EmptyIntervalAction(0));
        }
        public void Dispose()
        {
        }
    }
}
