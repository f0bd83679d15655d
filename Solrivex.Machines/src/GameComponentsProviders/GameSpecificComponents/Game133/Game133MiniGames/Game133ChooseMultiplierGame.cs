/*
 * Drives the choose_multiplier scene. StartGame colours the result by how many total bets the win
 * is worth. It then returns a sequence that writes the multiplier labels, starts a random idle
 * animation together with the chosen cell's state, and waits a fixed 4600. The colour event is
 * sent as soon as StartGame runs, while the labels and cell state change only when the returned
 * action is played. Rotate only sends the rotate event and is separate from this sequence.
 */
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using System.Collections.Generic;
using Pulse.Events;
using Pulse.Scene;
using reelengine.pcl;
using ReelEngine.Actions;
using ReelEngine.DefaultGame;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.Common;
using System;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game133.Game133MiniGames
{
    internal class Game133ChooseMultiplierGame : ResponseDependentGameComponentProvider
    {
        private readonly Node _root;
        private readonly Node _chooseMultiplierGame;
        private readonly Node _multiplierAnimation;
        private readonly Node _multColor;
        private readonly SlotSession _slotSession;

        public Game133ChooseMultiplierGame(ServiceContainer container) : base(container)
        {
            _root = container.GetService<ISlotGame>().GameNode;
            _chooseMultiplierGame = _root.FindById("choose_multiplier");
            _multColor = _chooseMultiplierGame.FindById("multresult_stm");
            _multiplierAnimation = _chooseMultiplierGame.FindById("multiplier_animations");
            _slotSession = container.GetService<SlotSession>();
        }

        public void Rotate()
        {
            _chooseMultiplierGame.StateMachine.SendEvent(new ParamEvent<string>("rotate"));
        }


        public AbstractAction StartGame(int cellId, double win)
        {
            var actions = new List<AbstractAction>();

            // A new generator seeded from the current ticks is made per call; Next(0, 2) yields 0
            // or 1, so the idle state is default_0 or default_1.
            var random = new System.Random(DateTime.Now.Ticks.GetHashCode());
            var rand = random.Next(0, 2);
            var defaultState = "default_" + rand;
            var chooseState = "cell_" + cellId;
            
            // The win is expressed in whole total bets, e.g. win 300 on total bet 100 gives 3 and
            // result_2; 1 maps to result_1, 2 to 4 map to result_2, 5 maps to result_3, and
            // anything else, including 0 or more than 5, falls back to result_1.
            var mult = (int)Math.Round(win/_slotSession.TotalBet);
            switch (mult)
            {
                case 1:
                    _multColor.StateMachine.SendEvent(new ParamEvent<string>("result_1"));
                    break;
                
                case 2:
                case 3:
                case 4:
                    _multColor.StateMachine.SendEvent(new ParamEvent<string>("result_2"));
                    break;
                
                case 5:
                    _multColor.StateMachine.SendEvent(new ParamEvent<string>("result_3"));
                    break;
                
                default:
                    _multColor.StateMachine.SendEvent(new ParamEvent<string>("result_1"));
                    break;
             }
            

             actions.Add(new FuncIntervalAction(() =>
             {
                // Labels mult_0 to mult_5 show i times the total bet, e.g. with total bet 100
                // every mult_3 label gets Format(300); ids with no labels are skipped.
                for (var i = 0; i <= 5; i++)
                {
                    var mults = _chooseMultiplierGame.FindAllById<TextRendererNode>("mult_" + i);
                    if (mults == null || mults.Count == 0) continue;

                    var mTotalBet = i * _slotSession.TotalBet;
                    foreach (var m in mults)
                    {
                        m.Text = Game133HelperComponent.Format(mTotalBet);
                    }
                }

                // Every mult_result label shows the actual win, not the rounded multiplier.
                var resultBlocks = _chooseMultiplierGame.FindAllById<TextRendererNode>("mult_result");
                if (resultBlocks != null)
                {
                    foreach (var resultBlock in resultBlocks)
                    {
                        resultBlock.Text = Game133HelperComponent.Format(win);
                    }
                }
             }));


            actions.Add(new FuncIntervalAction(() =>
            {
                // The idle animation and the cell state start together in one step.
                _multiplierAnimation.StateMachine.SendEvent(new ParamEvent<string>(defaultState));
                _chooseMultiplierGame.StateMachine.SendEvent(new ParamEvent<string>(chooseState));
            }));
            // Fixed wait; unlike the chest game, its length is not read from a state's enter
            // action.
            actions.Add(new EmptyIntervalAction(4600));

            return new SequenceAction(actions);
        }
    }
}
