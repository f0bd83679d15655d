/*
 * Drives the on-screen win multiplier indicator by building animation actions that the caller then
 * runs. SetMultiplier turns a map of values into flights of a multiplier icon from an unlock
 * holder into the indicator, plus text updates and state switches. CollectMultiplier flies the
 * indicator's value to the footer's total-win holder and then adds the win, and ResetMultiplier
 * clears the indicator. All three share _currentMult, which decides which values are skipped and
 * how much each flight shows. The constructor looks up the scene nodes once and sets the curve
 * every flight follows.
 */
using System;
using System.Collections.Generic;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game171
{
    public class Game171MultiplierController : FlyActionHelper
    {
        private Node _ui_mult;

        private Node _center_holder;

        private BitmapTextNode _Mult_txt;

        /// <summary>
        /// Last value shown by the indicator; it starts at 0, resets set it to 1, and SetMultiplier
        /// treats both as no active multiplier when sizing a flight.
        /// </summary>
        private int _currentMult;

        private Node _gameNode;

        private ITotalWinController _totalWinController;

        /// <summary>
        /// Resolved on first use rather than in the constructor.
        /// </summary>
        private ITotalWinController TotalWinController
        {
            get
            {
                if (_totalWinController == null)
                {
                    _totalWinController = _container.GetService<ITotalWinControllerProvider>().Controller;
                }
                return _totalWinController;
            }
        }

        public Game171MultiplierController(ServiceContainer container) : base(container)
        {
            Solrivex.Machines.Slots.FreeFallReelsEngine.FreeFallReelsEngineV2 reelsEngine = (Solrivex.Machines.Slots.FreeFallReelsEngine.FreeFallReelsEngineV2)container.GetService<ISlotGameEngineProvider>().GameEngine;
            Node gameNode = container.GetService<ISlotGame>().GameNode;
            _ui_mult = gameNode.FindById("ui_mult");
            _center_holder = gameNode.FindById("center_holder");
            _ui_mult.StateMachine.SwitchToState("default");
            _Mult_txt = gameNode.FindById<BitmapTextNode>("Mult_txt");
            _Mult_txt.Text = "";
            _gameNode = container.GetService<ISlotGame>().GameNode;
            // Flights follow a quadratic Bezier curve whose control point sits at half the slot
            // width and y = 0; with a slot width of 800 the curve bends toward (400, 0).
            InterpolationFunction = (Vector2D start, Vector2D end, float value) => Vector2D.SquaredBezieInterpolation(start, new Vector2D(reelsEngine.InternalConfig.SlotSize.X / 2f, 0f), end, value);
        }

        public AbstractAction SetMultiplier(Dictionary<int, int> multInfo, bool needFlyAnim = true, bool isRecovery = false)
        {
            // A null map yields an action that only clears the indicator and leaves _currentMult
            // unchanged.
            if (multInfo == null)
            {
                return new FuncIntervalAction(delegate
                {
                    _ui_mult.StateMachine.SwitchToState("default");
                    _Mult_txt.Text = "";
                });
            }
            List<AbstractAction> list = new List<AbstractAction>();
            foreach (KeyValuePair<int, int> mult in multInfo)
            {
                // An unchanged value or a value of 1 is skipped; the entries around it still show.
                if (_currentMult == mult.Value || mult.Value == 1)
                {
                    continue;
                }
                // The key picks one of four unlock holders by remainder; key 6 starts at
                // unlock_holder_2.
                Node startPos = _gameNode.FindById($"unlock_holder_{mult.Key % 4}");
                // The flight shows the full value when nothing was active, otherwise the increase:
                // current 2 and new 5 fly 3.
                int needValue = ((_currentMult <= 1) ? mult.Value : (mult.Value - _currentMult));
                Tuple<AbstractAction, AbstractAction> tuple = CollectFromHolderToMachineHolderWithMiddlePoint(startPos, _center_holder, _ui_mult, needValue, showValueOnScene: true, isMultiplier: true, "feature_mult.scene", "icon_txt", "text1", "text2", loadFromAdditional: true, isNeedToSwapNodeDrawOrder: true, 4, 500, fromSourceCenter: false, toTargetCenter: false);
                // Only a rise plays the flight and switches state, "update" during play or
                // "active" when restoring; a drop only changes the text.
                if (_currentMult < mult.Value)
                {
                    if (needFlyAnim)
                    {
                        list.Add(tuple.Item1);
                    }
                    list.Add(new FuncIntervalAction(delegate
                    {
                        if (!isRecovery)
                        {
                            _ui_mult.StateMachine.SwitchToState("update");
                        }
                        else
                        {
                            _ui_mult.StateMachine.SwitchToState("active");
                        }
                    }));
                }
                list.Add(new FuncIntervalAction(delegate
                {
                    _Mult_txt.Text = mult.Value.ToString();
                }));
                // Updated while the sequence is built, not when it plays, so later entries in the
                // same map compare against this value.
                _currentMult = mult.Value;
                if (needFlyAnim)
                {
                    list.Add(tuple.Item2);
                }
            }
            // A map whose every entry is skipped gives an empty action; otherwise, an empty map
            // included, a 1000 ms pause follows the updates.
            if (list.Count == 0 && multInfo.Count > 0)
            {
                return new EmptyIntervalAction(0);
            }
            list.Add(new EmptyIntervalAction(1000));
            return new SequenceAction(list);
        }

        public AbstractAction CollectMultiplier(int mult, double totalWin, double curWin, bool isFreeSpins)
        {
            // A multiplier of 0 or 1 flies nothing; free spins with a win still show the total,
            // with 600 passed.
            if (mult == 0 || mult == 1)
            {
                if (!isFreeSpins || totalWin == 0.0)
                {
                    return new SequenceAction(new EmptyIntervalAction(0));
                }
                return new SequenceAction(new FuncIntervalAction(delegate
                {
                    TotalWinController.ShowTotalWin(totalWin, 600);
                }));
            }
            List<AbstractAction> list = new List<AbstractAction>();
            SolrivexGameResourcesProvider solrivexGameResourcesProvider = _container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider;
            Node footer = solrivexGameResourcesProvider?.Footer;
            Node destinationPoint = footer?.FindById("TotalWinHolder");
            Tuple<AbstractAction, AbstractAction> tuple = CollectFromHolderToMachineHolder(_ui_mult, destinationPoint, mult, showValueOnScene: true, isMultiplier: true, "feature_mult.scene", "icon_txt", "text2", loadFromAdditional: true, isNeedToSwapNodeDrawOrder: true, 4, fromSourceCenter: false, toTargetCenter: false);
            // Outside free spins the indicator is cleared before the flight starts; in free spins
            // it keeps its value.
            if (!isFreeSpins)
            {
                list.Add(new FuncIntervalAction(delegate
                {
                    _currentMult = 1;
                    _ui_mult.StateMachine.SwitchToState("default");
                    _Mult_txt.Text = "";
                }));
            }
            list.Add(tuple.Item1);
            list.Add(tuple.Item2);
            list.Add(new FuncIntervalAction(delegate
            {
                // The win is added only after the multiplier icon has landed, and an 800 pause
                // then ends the sequence.
                TotalWinController.AddTotalWin(totalWin, curWin, 600);
            }));
            list.Add(new EmptyIntervalAction(800));
            return new SequenceAction(list);
        }

        public AbstractAction ResetMultiplier()
        {
            return new FuncIntervalAction(delegate
            {
                // Runs when the action plays, unlike the update in SetMultiplier.
                _currentMult = 1;
                _ui_mult.StateMachine.SwitchToState("default");
                _Mult_txt.Text = "";
            });
        }

        private static Vector2D EaseOutCubic(Vector2D value1, Vector2D value2, float amount)
        {
            return value1 + (value2 - value1) * GetTimeAmount(amount);
        }

        private static float GetTimeAmount(float x)
        {
            return (float)Math.Sqrt(Math.Sqrt(x));
        }
    }
}
