/*
 * Shows a jackpot amount as a row of glyph scenes, each holding two text renderers that slide
 * vertically, and animates the amount from one value to another. UpdateJackpot returns an
 * interpolation action that feeds rounded values into drawNumbers. When the formatted string keeps
 * its length and digit count, each changed position gets its own roll, and ActionDone starts any
 * roll that queued behind a running one. Otherwise HideAllNumbers rolls the old glyphs out,
 * ShowNewNumbers lays out and rolls in a new set, and Reset returns the old scenes to their pools.
 * InitializeStartingJackpot has to run before any drawing, because it creates _numbers and fills
 * the per-position lists, and Deinitialize tears down every scene, including the jackpot node.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Content;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.SpinningNumbersJackpotProvider
{
    /// <summary>
    /// Every glyph scene is in one of three places: its pool (number, punctuation or letter), the
    /// live row _numbers, or the incoming row _newNumbers used during a full re-layout.
    /// </summary>
    public class JackPotSpinActionProvider
    {
        protected ISlotContentManagerProvider _contentManager;
        private GameStateMachine<ISpinResponse> _gameStateMachine;

        private ServiceContainer _container;
        private Node _scene;
        /// <summary>
        /// Scenes currently displayed, one per character of the formatted value, ordered left to
        /// right; index i matches index i of _actionList, _actionActivatorsOnPosition, _currentNum
        /// and _nextNum.
        /// </summary>
        private List<Node> _numbers;
        /// <summary>
        /// Scenes being rolled in by ShowNewNumbers; Reset moves them into _numbers once the
        /// roll-in finishes.
        /// </summary>
        private List<Node> _newNumbers;
        /// <summary>
        /// Per position, at most one pending roll that waits for the running roll on that position;
        /// drawNumbers clears the list before adding, so only the latest pending roll survives.
        /// </summary>
        private List<List<AbstractIntervalAction>> _actionList;
        /// <summary>
        /// Per position, the activator that runs that position's current roll; a null Action means
        /// the position is idle and a new roll can start at once.
        /// </summary>
        private List<ActionActivator> _actionActivatorsOnPosition;
        /// <summary>
        /// Per position, 1 or 2: the suffix of the "Num_" renderer that sits at the center after
        /// the most recently started roll.
        /// </summary>
        private List<int> _currentNum;
        /// <summary>
        /// Per position, the other suffix, the renderer that slides in from the bottom on the next
        /// roll; swapped with _currentNum each time a roll starts.
        /// </summary>
        private List<int> _nextNum;
        protected List<Node> _numberScenes;
        protected List<Node> _punctuationScenes;
        protected List<Node> _letterScenes;
        /// <summary>
        /// Last value drawn, rounded; drawNumbers compares its formatted characters with the new
        /// value's to find which positions changed.
        /// </summary>
        private double _num;
        /// <summary>
        /// Last raw value drawn; its digit count is compared with the next value's to decide
        /// whether a full re-layout is needed.
        /// </summary>
        private double _prevNumber;
        /// <summary>
        /// Set by UpdateJackpot when the duration is below the cap; GetSpeed then returns a fixed
        /// roll time.
        /// </summary>
        private bool _useMaxSpeed = false;
        private Node _jackPotNode;
        /// <summary>
        /// True while a full re-layout is in progress; drawNumbers then skips per-digit rolls until
        /// Reset clears it.
        /// </summary>
        private bool _isStopped;
        private bool _isNeedCentering;
        private bool _isNeedPadRight;
        private int _maxDigitCount;
        private double _startValue;
        private double _endValue;
        private int _duration;
        /// <summary>
        /// When true, the formatted string is used with its ".0"-style fragments stripped; when
        /// false, the raw formatted string is used.
        /// </summary>
        private bool _isStatic = false;
        /// <summary>
        /// When false, drawNumbers returns at once, so interpolation updates are dropped.
        /// </summary>
        private bool _isDrawActive = true;
        /// <summary>
        /// Runs the roll-in started by ShowNewNumbers; its Done handler calls Reset.
        /// </summary>
        private ActionActivator _showActivator;
        /// <summary>
        /// Runs the roll-out started by HideAllNumbers.
        /// </summary>
        private ActionActivator _hideActivator;

        /// <summary>
        /// Loads and initializes the holder scene, reads the services it needs from the container,
        /// and preloads pooled glyph scenes so that drawing later only moves scenes between lists.
        /// </summary>
        public JackPotSpinActionProvider(ServiceContainer container, Node jackpotNode, int maxDigitCount = 9,
                                         bool isNeedCentering = false, bool isNeedPadRight = false)
        {
            _container = container;
            _contentManager = _container.GetService<ISlotContentManagerProvider>();
            _maxDigitCount = maxDigitCount;
            _scene = _contentManager.GetSlotContentManager().Load<Node>("holder.scene");
            _jackPotNode = jackpotNode;
            _scene.Initialize();
            _gameStateMachine = container.GetService<ReelEngine.GameComponentsProviders.IGameStateMachineProvider>().GameStateMachine;
            _actionList = new List<List<AbstractIntervalAction>>();
            _actionActivatorsOnPosition = new List<ActionActivator>();
            _currentNum = new List<int>();
            _nextNum = new List<int>();
            _isStopped = false;
            _isNeedCentering = isNeedCentering;
            _isNeedPadRight = isNeedPadRight;

            //Preloading numbers (each scene one by one)
            _numberScenes = new List<Node>();
            _punctuationScenes = new List<Node>();
            _letterScenes = new List<Node>();

            // Twice maxDigitCount number scenes, because during a re-layout the outgoing row and
            // the incoming row are both attached; maxDigitCount 9 gives 18.
            for (int i = 0; i < maxDigitCount * 2; i++)
            {
                Node node = _contentManager.GetSlotContentManager().Load<Node>("number.scene");
                _numberScenes.Add(node);
            }

            // Only two letter scenes are pooled, so a formatted value can use at most two
            // non-digit, non-separator characters per row.
            for (int i = 0; i < 2; i++)
            {
                Node node = _contentManager.GetSlotContentManager().Load<Node>("letter.scene");
                _letterScenes.Add(node);
            }

            // Separator pool sized as twice maxDigitCount / 3 rounded; maxDigitCount 9 gives 3 * 2
            // = 6, and 7 gives round(2.33) * 2 = 4.
            for (int i = 0; i < (int) Math.Round(maxDigitCount / 3.0) * 2; i++)
            {
                Node node = _contentManager.GetSlotContentManager().Load<Node>("punctuation.scene");
                _punctuationScenes.Add(node);
            }
        }

        public void SetStatic(bool isStatic)
        {
            _isStatic = isStatic;
        }

        public Node GetScene()
        {
            return _scene;
        }
        /// <summary>
        /// Builds the first row without animation: each character takes a scene from the matching
        /// pool, and the scene's Num_1 shows it. Per-position lists are appended to, not cleared,
        /// so they stay aligned with _numbers only when they start empty.
        /// </summary>
        public void InitializeStartingJackpot(double startValue)
        {
            _numbers = new List<Node>();
            _num = startValue;
            string value = Solrivex.Common.Util.NumberFormatter.FormatValueShortDown(startValue, _maxDigitCount);
            string removedString = value.Replace(".0", "");
            removedString = removedString.Replace(".00", "");
            removedString = removedString.Replace(".000", "");

            char[] input = removedString.ToCharArray();
            // A non-static display discards the stripped string and uses the full formatted value.
            if (!_isStatic)
            {
                input = Solrivex.Common.Util.NumberFormatter.FormatValueShortDown(startValue, _maxDigitCount).ToCharArray();
            }

            //Create all the numbers at the start of a sequence. 
            int number = 0;
            for (int i = 0; i < input.Count(); i++)
            {
                Node node;

                // Separators "," and "." go to punctuation scenes, digits to number scenes, and
                // any other character to letter scenes; FirstOrDefault returns null once a pool
                // runs out.
                if (input[i].ToString().Contains(",") || input[i].ToString().Contains("."))
                {
                    node = _punctuationScenes.FirstOrDefault();
                    _punctuationScenes.Remove(node);
                }
                else if (input[i].ToString().Contains("1") || input[i].ToString().Contains("2") ||
                         input[i].ToString().Contains("3") || input[i].ToString().Contains("3") ||
                         input[i].ToString().Contains("4") || input[i].ToString().Contains("5") ||
                         input[i].ToString().Contains("6") || input[i].ToString().Contains("7") ||
                         input[i].ToString().Contains("8") || input[i].ToString().Contains("9") ||
                         input[i].ToString().Contains("0"))
                {
                    node = _numberScenes.FirstOrDefault();
                    _numberScenes.Remove(node);
                }
                else
                {
                    node = _letterScenes.FirstOrDefault();
                    _letterScenes.Remove(node);
                }

                // Each position gets its own activator so rolls on different positions run
                // independently.
                ActionActivator action = new ActionActivator(_jackPotNode.Game);
                List<AbstractIntervalAction> actionList = new List<AbstractIntervalAction>();
                node.FindById<TextRendererNode>("Num_1").Text = input[i].ToString();
                node.TransformModel.Position = new Vector2D(number, 0);
                // x advances by each scene's width, so after the loop number holds the total row
                // width used for alignment below.
                number += node.BoundingRect.Width;
                // Num_1 holds the visible glyph, so it is current and Num_2 is next.
                _currentNum.Add(1);
                _nextNum.Add(2);
                _actionActivatorsOnPosition.Add(action);
                _numbers.Add(node);
                _actionList.Add(actionList);
                _prevNumber = startValue;
                _scene.FindById("NumberHolder").AddChild(node);
                node.Initialize();
            }

            // Shifts every glyph by half the spare width; a 400-wide holder and a 300-wide row
            // give a shift of 50.
            if (_isNeedCentering)
            {
                int centered = (_scene.FindById("NumberHolder").BoundingRect.Width - number) / 2;

                for (int i = 0; i < _numbers.Count; i++)
                {
                    _numbers[i].TransformModel.Position = _numbers[i].TransformModel.Position + new Vector2D(centered, 0);
                }
            }

            // Shifts by the whole spare width to right-align, 100 in the same example; if
            // centering is also on, both shifts add up.
            if (_isNeedPadRight)
            {
                int bonusWidthPad = (_scene.FindById("NumberHolder").BoundingRect.Width - number);

                for (int i = 0; i < _numbers.Count; i++)
                {
                    _numbers[i].TransformModel.Position = _numbers[i].TransformModel.Position + new Vector2D(bonusWidthPad, 0);
                }
            }

        }
        /// <summary>
        /// Ends any running per-position rolls, derives a duration from the shortened difference,
        /// and returns an action for the caller to run; the action calls drawNumbers with each
        /// rounded interpolated value.
        /// </summary>
        public AbstractIntervalAction UpdateJackpot(double startValue, double endValue, int time)
        {
            _startValue = startValue;
            _endValue = endValue;
            for (int i = 0; i < _actionActivatorsOnPosition.Count(); i++)
            {
                ///Stop hiding/showing animations for the numbers
                _actionActivatorsOnPosition[i].Action?.End();
                _actionActivatorsOnPosition[i].Action = null;
            }

            // SetTime compares the values after shortening to _maxDigitCount digits, so the
            // duration follows the visible change rather than the raw one.
            double jackpotDifference = SetTime(startValue, endValue); 

            // The duration is 300 per unit of visible difference, capped at 300000; a difference
            // of 500 gives 150000, and 2000 would give 600000, capped to 300000.
            if (jackpotDifference * 300 > 300000)
            {
                _duration = 300000;
            }
            else
            {
                _duration = (int)(jackpotDifference * 300);
            }

            // Only an uncapped duration turns on the fixed roll time in GetSpeed; at the cap, roll
            // times are computed per position.
            _useMaxSpeed = false;
            if (_duration != 300000)
            {
                _useMaxSpeed = true;
            }

            // Equal values yield an EmptyIntervalAction, and nothing is redrawn.
            if (startValue != endValue)
            {
                ///Animation with smooth moving number changing
                var jackpotIncrementAction = new InterpolateIntervalAction<double>
                {
                    Duration = _duration,
                    StartValue = startValue,
                    EndValue = endValue,
                    InterpolateFunction = (value1, value2, amount) => (value1 + (value2 - value1) * amount)
                };

                // Rounding here and again inside drawNumbers means fractional interpolated values
                // never reach the display.
                jackpotIncrementAction.ValueChange += (value) => drawNumbers(Math.Round(value));
                return jackpotIncrementAction;
            }

            return new EmptyIntervalAction();
        }

        /// <summary>
        /// начало анимации цифр в табло выигрыша
        /// </summary>
        /// <param name="digit">цифра в строке</param>
        /// <param name="isChangeBet">ставка изменилась?</param>
        /// <returns>скорость перемещения цифры</returns>
        private int GetSpeed(int digit, bool isChangeBet)
        {
            // The returned value becomes the Duration of a roll in UpdatePosition, so a smaller
            // number means a faster roll.
            if (_useMaxSpeed)
            {
                return 300;
            }
            else if (isChangeBet)
            {
                // A bet change uses the shortest roll time of 100.
                return 100;
            }
            else if ((_endValue - _startValue) != 0)
            {
                int maxSpeed = 100;
                int defaultSpeed = 300;

                // result is the time per unit of change; power counts positions from the right,
                // separators included.
                float result = (float)(_duration / (_endValue - _startValue));
                int power = (_numbers.Count - 1) - digit;
                // Positions further left change 10 times less often, so they get 10^power times
                // the time; for duration 300000 over 10000 units, result is 30, giving 30 for
                // power 0 and 300 for power 1.
                float speed = (int)Math.Pow(10.0, power) * result;

                // Too-fast rolls are raised to 100 plus 10 per position, so power 0 with 30
                // becomes 100, and the result is then capped at 300.
                if (speed < maxSpeed)
                {
                    speed = maxSpeed + 10 * power;
                }

                speed = Math.Min(defaultSpeed, speed);
                return (int)speed;
            }

            // Returns 0 when start and end are equal with no bet change.
            return 0;
        }

        /// <summary>
        /// Builds an action that moves one text renderer vertically from start to end over speed
        /// time units, keeping its x.
        /// </summary>
        private AbstractIntervalAction UpdatePosition(TextRendererNode number, int start, int end, int speed)
        {
            var interpolateAction = new InterpolateIntervalAction<int>
            {
                Duration = speed,
                StartValue = start,
                EndValue = end,
                InterpolateFunction = MathHelper.LinearInterpolation
            };

            interpolateAction.ValueChange += (value) => SetPosition(value, number);
            return interpolateAction;
        }
        private void SetPosition(int position, TextRendererNode node)
        {
            node.TransformModel.Position = new Vector2D(node.TransformModel.Position.X, position);
        }
        /// <summary>
        /// The TopHolder, CenterHolder and BottomHolder nodes inside a glyph scene mark the y
        /// positions a glyph leaves to, rests at, and enters from.
        /// </summary>
        private Vector2D GetTopHolderPosition(Node node)
        {
            return node.FindById("TopHolder").TransformModel.Position;
        }

        private Vector2D GetBottomHolderPosition(Node node)
        {
            return node.FindById("BottomHolder").TransformModel.Position;
        }

        private Vector2D GetCenterHolderPosition(Node node)
        {
            return node.FindById("CenterHolder").TransformModel.Position;
        }

        /// <summary>
        /// Rolls every current glyph up from center to top in parallel over 100 and ends any
        /// per-position rolls. If a previous roll-out is still active, it is ended first and Reset
        /// runs; on a bet change any non-null action counts as active, done or not.
        /// </summary>
        public void HideAllNumbers(bool isChangeBet)
        {
            if (isChangeBet)
            {
                if (_hideActivator != null && _hideActivator.Action != null && isChangeBet)
                {
                    _hideActivator.End();
                    _hideActivator.Action = null;
                    Reset();
                }
            }
            else if (_hideActivator != null && _hideActivator.Action != null && !_hideActivator.Action.IsDone)
            {
                _hideActivator.End();
                _hideActivator.Action = null;
                Reset();
            }

            AbstractIntervalAction actionNumber = new EmptyIntervalAction();

            for (int i = 0; i < _numbers.Count(); i++)
            {
                // number copies i so each closure keeps its own position index.
                int number = i;

                int currNum = _currentNum[i];
                int nextNum = _nextNum[i];

                var textAction = new SequenceIntervalAction(
                    UpdatePosition(_numbers[number].FindById<TextRendererNode>("Num_" + currNum.ToString()),
                                   (int) GetCenterHolderPosition(_numbers[number]).Y - 1,
                                   (int) GetTopHolderPosition(_numbers[number]).Y, 100)
                );

                if (_actionActivatorsOnPosition[i].Action != null &&
                    !_actionActivatorsOnPosition[i].Action.IsDone)
                {
                    _actionActivatorsOnPosition[i].End();
                    _actionActivatorsOnPosition[i].Action = null;
                }

                // Nesting each roll into a ParallelIntervalAction with the ones before it makes
                // all positions move together under one action.
                actionNumber = new ParallelIntervalAction
                (
                    (actionNumber ?? new EmptyIntervalAction()),
                    (textAction)
                );

                // Clearing the queues means no pending roll starts on the old glyphs when their
                // running rolls end.
                _actionList[i].Clear();
            }

            // The handler reads the field when Done fires, so it clears whichever activator is
            // stored at that moment.
            actionNumber.Done += () =>
            {
                _hideActivator.Action = null;
            };

            _hideActivator = new ActionActivator(_jackPotNode.Game);
            _hideActivator.Action = actionNumber;
            _hideActivator.Start();
        }

        /// <summary>
        /// перемещение извне окна на ста6тическую позицию
        /// </summary>
        /// <param name="scene"></param>
        private void SetSceneDefault(Node scene)
        {
            // Returns a pooled scene to its rest state: Num_1 at center, Num_2 at bottom, both
            // empty, and the scene at the origin, so leftovers of an earlier use do not show.
            scene.FindById<TextRendererNode>("Num_1").TransformModel.Position =
                new Vector2D(scene.FindById<TextRendererNode>("Num_1").TransformModel.Position.X,
                             GetCenterHolderPosition(scene).Y);

            scene.FindById<TextRendererNode>("Num_2").TransformModel.Position =
                new Vector2D(scene.FindById<TextRendererNode>("Num_2").TransformModel.Position.X,
                             GetBottomHolderPosition(scene).Y);

            scene.FindById<TextRendererNode>("Num_1").Text = "";
            scene.FindById<TextRendererNode>("Num_2").Text = "";

            scene.TransformModel.Position = new Vector2D(0, 0);
        }

        /// <summary>
        /// Анимация появления текста
        /// </summary>
        /// <param name="value"></param>
        /// <param name="isChangeBet"></param>
        public void ShowNewNumbers(double value, bool isChangeBet)
        {
            // On a bet change any previous roll-in is ended without Reset; otherwise an unfinished
            // roll-in is ended and Reset moves its scenes into _numbers before new ones are taken.
            if (isChangeBet)
            {
                if (_showActivator != null && _showActivator.Action != null)
                {
                    _showActivator.End();
                    _showActivator.Action = null;
                }
            }
            else if (_showActivator != null && _showActivator.Action != null && !_showActivator.Action.IsDone)
            {
                _showActivator.End();
                _showActivator.Action = null;
                Reset();
            }
            // A new incoming row is built, and the per-position state is rebuilt from scratch for
            // it.
            _newNumbers = new List<Node>();
            _currentNum.Clear();
            _nextNum.Clear();

            string valueShort = Solrivex.Common.Util.NumberFormatter.FormatValueShortDown(value, _maxDigitCount);
            string removedString = valueShort.Replace(".0", "");
            removedString = removedString.Replace(".00", "");
            removedString = removedString.Replace(".000", "");

            char[] input = removedString.ToCharArray();
            if (!_isStatic)
            {
                input = Solrivex.Common.Util.NumberFormatter.FormatValueShortDown(value, _maxDigitCount).ToCharArray();
            }

            //Create all the numbers at the start of a sequence. 
            int number = 0;
            AbstractIntervalAction actionNumber = new EmptyIntervalAction();

            for (int i = 0; i < input.Count(); i++)
            {
                Node numberScene;
                // numberCount, currNum and nextNum are per-iteration copies captured by the
                // closures, so the swap at the end of the iteration does not change which
                // renderers the roll moves.
                int numberCount = i;

                _currentNum.Add(1);
                _nextNum.Add(2);
                int nextNum = _nextNum[numberCount];
                int currNum = _currentNum[numberCount];

                if (input[i].ToString().Contains(",") || input[i].ToString().Contains("."))
                {
                    numberScene = _punctuationScenes.FirstOrDefault();

                    SetSceneDefault(numberScene);
                    _punctuationScenes.Remove(numberScene);
                }
                else if (input[i].ToString().Contains("1") || input[i].ToString().Contains("2") ||
                         input[i].ToString().Contains("3") || input[i].ToString().Contains("3") ||
                         input[i].ToString().Contains("4") || input[i].ToString().Contains("5") ||
                         input[i].ToString().Contains("6") || input[i].ToString().Contains("7") ||
                         input[i].ToString().Contains("8") || input[i].ToString().Contains("9") ||
                         input[i].ToString().Contains("0"))
                {
                    numberScene = _numberScenes.FirstOrDefault();

                    SetSceneDefault(numberScene);
                    _numberScenes.Remove(numberScene);
                }
                else
                {
                    numberScene = _letterScenes.FirstOrDefault();
                    SetSceneDefault(numberScene);
                    _letterScenes.Remove(numberScene);
                }

                // Scenes only preloaded in the constructor have not been initialized yet; scenes
                // returned to a pool already have been.
                if (!numberScene.IsInitialized)
                {
                    numberScene.Initialize();
                }

                numberScene.Visible = true;
                numberScene.TransformModel.Position = new Vector2D(number, 0);
                number += numberScene.BoundingRect.Width;
                // The current renderer starts empty, so only the incoming glyph becomes visible as
                // the roll runs.
                numberScene.FindById<TextRendererNode>("Num_" + currNum.ToString()).Text = "";
                _newNumbers.Add(numberScene);
                _scene.FindById("NumberHolder").AddChild(numberScene);

                // The roll sets the incoming text, slides the old renderer from center to top
                // while the new one rises from bottom to center over 100, then snaps the old
                // renderer to the bottom so it is ready to enter next time.
                var textAction = new SequenceIntervalAction(
                    new FuncIntervalAction(() =>
                    {
                        numberScene.FindById<TextRendererNode>("Num_" + nextNum.ToString()).Text =
                            input[numberCount].ToString();
                    }),
                    new ParallelIntervalAction
                    (
                        UpdatePosition(numberScene.FindById<TextRendererNode>("Num_" + currNum.ToString()),
                                       (int) GetCenterHolderPosition(numberScene).Y - 1,
                                       (int) GetTopHolderPosition(numberScene).Y, 100),
                        UpdatePosition(numberScene.FindById<TextRendererNode>("Num_" + nextNum.ToString()),
                                       (int) GetBottomHolderPosition(numberScene).Y,
                                       (int) GetCenterHolderPosition(numberScene).Y, 100)
                    ),
                    new FuncIntervalAction(() =>
                    {
                        numberScene.FindById<TextRendererNode>("Num_" + currNum.ToString()).TransformModel.Position =
                            new Vector2D(
                                numberScene.FindById<TextRendererNode>("Num_" + currNum.ToString()).TransformModel
                                           .Position.X, (int) GetBottomHolderPosition(numberScene).Y);
                    })
                );

                actionNumber = new ParallelIntervalAction
                (
                    (actionNumber ?? new EmptyIntervalAction()),
                    (textAction)
                );
                // After the swap, Num_2 is current for this position, matching where the roll
                // leaves the glyph.
                int temp = _currentNum[i];
                _currentNum[numberCount] = _nextNum[numberCount];
                _nextNum[numberCount] = temp;
                _num = value;
                _prevNumber = value;
            }

            if (_isNeedCentering)
            {
                int centered = (_scene.FindById("NumberHolder").BoundingRect.Width - number) / 2;

                for (int i = 0; i < _newNumbers.Count; i++)
                {
                    _newNumbers[i].TransformModel.Position = _newNumbers[i].TransformModel.Position + new Vector2D(centered, 0);
                }
            }

            if (_isNeedPadRight)
            {
                int bonusWidthPad = (_scene.FindById("NumberHolder").BoundingRect.Width - number);

                for (int i = 0; i < _newNumbers.Count; i++)
                {
                    _newNumbers[i].TransformModel.Position = _newNumbers[i].TransformModel.Position + new Vector2D(bonusWidthPad, 0);
                }
            }

            // When the roll-in ends, Reset returns the old row to the pools and makes the new row
            // live.
            actionNumber.Done += () =>
            {
                Reset();
                _showActivator.Action = null;
            };

            _showActivator = new ActionActivator(_jackPotNode.Game);
            _showActivator.Action = actionNumber;
            _showActivator.Start();
        }

        /// <summary>
        /// После окончания изменения значения в каждой позиции, нужно сделать сброс
        /// Сбрасываем так, что сначало удаляем старый экшн (ивент DoneAction)
        /// Потом удаляем старый ActionActivator(старая сцена)
        /// Потом добавляем в массив _numbers, ссылки на новую сцену(в каждой позиции свои сцены)
        /// И создаём новые экшны в DoneAction на каждой позиции
        /// Они будут работать пока данные не придут в Update(т.е. продолжаем обновлять данные)
        /// </summary>
        private void Reset()
        {
            // Detaches the old row from the holder, returns each scene to a pool chosen by its
            // text, then promotes _newNumbers to _numbers with a fresh queue and activator per
            // position.
            foreach (var digit in _numbers)
            {
                _scene.FindById("NumberHolder").RemoveChild(digit);
            }

            while (_numbers.Count() != 0)
            {
                // Either renderer may hold the glyph, depending on which one was current, so both
                // are checked.
                if (_numbers.FirstOrDefault().FindById<TextRendererNode>("Num_1").Text == "." || _numbers.FirstOrDefault().FindById<TextRendererNode>("Num_1").Text == "," ||
                    _numbers.FirstOrDefault().FindById<TextRendererNode>("Num_2").Text == "." || _numbers.FirstOrDefault().FindById<TextRendererNode>("Num_2").Text == ",")
                {
                    Node numberScene = _numbers.FirstOrDefault();
                    numberScene.Visible = false;
                    _numbers.Remove(numberScene);
                    _punctuationScenes.Add(numberScene);
                }
                else if (_numbers.FirstOrDefault().FindById<TextRendererNode>("Num_1").Text == "1" || _numbers.FirstOrDefault().FindById<TextRendererNode>("Num_2").Text == "1" ||
                         _numbers.FirstOrDefault().FindById<TextRendererNode>("Num_1").Text == "2" || _numbers.FirstOrDefault().FindById<TextRendererNode>("Num_2").Text == "2" ||
                         _numbers.FirstOrDefault().FindById<TextRendererNode>("Num_1").Text == "3" || _numbers.FirstOrDefault().FindById<TextRendererNode>("Num_2").Text == "3" ||
                         _numbers.FirstOrDefault().FindById<TextRendererNode>("Num_1").Text == "4" || _numbers.FirstOrDefault().FindById<TextRendererNode>("Num_2").Text == "4" ||
                         _numbers.FirstOrDefault().FindById<TextRendererNode>("Num_1").Text == "5" || _numbers.FirstOrDefault().FindById<TextRendererNode>("Num_2").Text == "5" ||
                         _numbers.FirstOrDefault().FindById<TextRendererNode>("Num_1").Text == "6" || _numbers.FirstOrDefault().FindById<TextRendererNode>("Num_2").Text == "6" ||
                         _numbers.FirstOrDefault().FindById<TextRendererNode>("Num_1").Text == "7" || _numbers.FirstOrDefault().FindById<TextRendererNode>("Num_2").Text == "7" ||
                         _numbers.FirstOrDefault().FindById<TextRendererNode>("Num_1").Text == "8" || _numbers.FirstOrDefault().FindById<TextRendererNode>("Num_2").Text == "8" ||
                         _numbers.FirstOrDefault().FindById<TextRendererNode>("Num_1").Text == "9" || _numbers.FirstOrDefault().FindById<TextRendererNode>("Num_2").Text == "9" ||
                         _numbers.FirstOrDefault().FindById<TextRendererNode>("Num_1").Text == "0" || _numbers.FirstOrDefault().FindById<TextRendererNode>("Num_2").Text == "0")
                {
                    Node numberScene = _numbers.FirstOrDefault();
                    numberScene.Visible = false;
                    _numbers.Remove(numberScene);
                    _numberScenes.Add(numberScene);
                }
                else
                {
                    Node numberScene = _numbers.FirstOrDefault();
                    numberScene.Visible = false;
                    _numbers.Remove(numberScene);
                    _letterScenes.Add(numberScene);
                }
            }

            // The per-position lists are rebuilt to match the new row, with every position idle.
            _numbers.Clear();
            _actionList.Clear();
            _actionActivatorsOnPosition.Clear();
            foreach (var node in _newNumbers)
            {
                _numbers.Add(node);
                List<AbstractIntervalAction> actionList = new List<AbstractIntervalAction>();
                _actionList.Add(actionList);
                ActionActivator action = new ActionActivator(_jackPotNode.Game);
                _actionActivatorsOnPosition.Add(action);
            }

            _newNumbers.Clear();
            // Clearing the flag lets drawNumbers go back to per-digit rolls.
            _isStopped = false;
        }

        public void SetDrawActive(bool active)
        {
            _isDrawActive = active;
        }

        /// <summary>
        /// Receives each interpolated value and chooses between a full re-layout and per-position
        /// rolls for only the characters that changed.
        /// </summary>
        public void drawNumbers(double value1, bool isChangeBet = false)
        {
            if (!_isDrawActive)
            {
                return;
            }

            double value = Math.Round(value1);
            // While a re-layout is in progress, values are ignored; they only trigger Reset once
            // the roll-in action reports done.
            if (_isStopped && !isChangeBet)
            {
                if (_showActivator != null && _showActivator.Action != null && _showActivator.Action.IsDone)
                    Reset();
            }
            else
            {
                string valueShort = Solrivex.Common.Util.NumberFormatter.FormatValueShortDown(value, _maxDigitCount);
                string removedString = valueShort.Replace(".0", "");
                removedString = removedString.Replace(".00", "");
                removedString = removedString.Replace(".000", "");

                char[] input = removedString.ToCharArray();
                if (!_isStatic)
                {
                    input = Solrivex.Common.Util.NumberFormatter.FormatValueShortDown(value, _maxDigitCount).ToCharArray();
                }

                // A re-layout is needed on a bet change, a different character count, or a
                // different digit count; going from 999 to 1000 changes the digit count from 3 to
                // 4 and rebuilds the row.
                if (isChangeBet || input.Count() != _numbers.Count() || Math.Floor(Math.Log10(value1) + 1) != Math.Floor(Math.Log10(_prevNumber) + 1))
                {
                    _isStopped = true;
                    HideAllNumbers(isChangeBet);
                    _currentNum.Clear();
                    _nextNum.Clear();
                    ShowNewNumbers(value, isChangeBet);
                }
                else
                {
                    // Otherwise the formatted value has the same length as the row, and each
                    // position whose character differs from the last drawn value gets a roll.
                    for (int i = 0; i < input.Count(); i++)
                    {
                        // inputRef is the formatted text of the last drawn value.
                        string numericValue = Solrivex.Common.Util.NumberFormatter.FormatValueShortDown(_num, _maxDigitCount);
                        string numericSubstring = numericValue.Replace(".0", "");
                        numericSubstring = numericSubstring.Replace(".00", "");
                        numericSubstring = numericSubstring.Replace(".000", "");
                        char[] inputRef = numericSubstring.ToCharArray();
                        if (!_isStatic)
                        {
                            inputRef = Solrivex.Common.Util.NumberFormatter.FormatValueShortDown(_num, _maxDigitCount).ToCharArray();
                        }
                        if (input[i] != inputRef[i])
                        {
                            int numberCount = i;
                            int currNum = _currentNum[i];
                            int nextNum = _nextNum[i];
                            int centerPosition = (int) GetCenterHolderPosition(_numbers[numberCount]).Y;
                            int nextTargetPosition = (int) GetBottomHolderPosition(_numbers[numberCount]).Y;
                            // offset is the gap between center and bottom minus the bottom
                            // holder's height; for center 50, bottom 150 and height 60 it is 40,
                            // and the incoming glyph starts at 150 - 80 = 70.
                            int offset = nextTargetPosition - centerPosition -
                                         _numbers[numberCount].FindById<Node>("BottomHolder").BoundingRect.Height;
                            // The incoming roll's time is scaled by bottom minus offset over
                            // bottom, which shortens it in line with the shorter path.
                            var percent = (GetBottomHolderPosition(_numbers[numberCount]).Y - offset) /
                                          GetBottomHolderPosition(_numbers[numberCount]).Y;

                            // Same three steps as the roll-in: set the incoming text, move out and
                            // in, then snap the old renderer to the bottom for reuse.
                            var textAction = new SequenceIntervalAction(
                                new FuncIntervalAction(() =>
                                {
                                    _numbers[numberCount]
                                            .FindById<TextRendererNode>("Num_" + nextNum.ToString()).Text =
                                        input[numberCount].ToString();
                                }),
                                new ParallelIntervalAction
                                (
                                    UpdatePosition(
                                        _numbers[numberCount].FindById<TextRendererNode>("Num_" + currNum.ToString()),
                                        centerPosition - 1, (int) GetTopHolderPosition(_numbers[numberCount]).Y,
                                        GetSpeed(numberCount, isChangeBet)),
                                    UpdatePosition(
                                        _numbers[numberCount].FindById<TextRendererNode>("Num_" + nextNum.ToString()),
                                        nextTargetPosition - offset * 2, centerPosition,
                                        (int) (GetSpeed(numberCount, isChangeBet) * percent))
                                ),
                                new FuncIntervalAction(() =>
                                {
                                    _numbers[numberCount]
                                            .FindById<TextRendererNode>("Num_" + currNum.ToString()).TransformModel
                                            .Position =
                                        new Vector2D(
                                            _numbers[numberCount].FindById<TextRendererNode>("Num_" + currNum.ToString())
                                                                 .TransformModel.Position.X,
                                            (int) GetBottomHolderPosition(_numbers[numberCount]).Y);
                                })
                            );

                            // When the roll ends, ActionDone starts the roll queued for this
                            // position, if there is one.
                            textAction.Done += () => ActionDone(numberCount);
                            // The queue is replaced, so a busy position keeps only the newest
                            // pending change and skips intermediate ones.
                            _actionList[i].Clear();
                            _actionList[i].Add(textAction);
                            // An idle position starts at once, and its current and next swap right
                            // away; a busy position waits for ActionDone, which swaps when it
                            // starts the queued roll.
                            if (_actionActivatorsOnPosition[i].Action == null)
                            {
                                ///Отдельное действие для каждой позиции цифры
                                _actionList[i].Clear();
                                _actionActivatorsOnPosition[i].Action = textAction;
                                _actionActivatorsOnPosition[i].Start();
                                int tempCurr = _currentNum[i];
                                _currentNum[i] = _nextNum[i];
                                _nextNum[i] = tempCurr;
                            }
                        }
                    }
                }

                // _num is stored rounded for character comparison, and _prevNumber unrounded for
                // the digit-count check.
                _num = value;
                _prevNumber = value1;
            }
        }

        /// <summary>
        /// Таким образом анимации(перемещения цифр для каждой позиции) происходят несколько раз в секунду
        /// например в секунду(60/60) 4 раза происходят анимации изменения цифр на j-ой позиции
        /// В общем получается много анимаций которые плавно изменяют значения цифр, тем самым создавая плавное перемещение цифр(вверх или вниз)
        /// </summary>
        /// <param name="number">перемещение для определённой позиции цифры j </param>
        private void ActionDone(int number)
        {
            // Runs on each finished roll; an empty _actionList means Reset or Deinitialize cleared
            // the state, so nothing is started.
            if (_actionList.Count != 0)
            {
                if (_actionList[number].Count != 0)
                {
                    // Swapping here mirrors the swap drawNumbers does when a roll starts
                    // immediately, so the queued roll's captured renderer suffixes match the glyph
                    // now at center.
                    int tempCurr = _currentNum[number];
                    _currentNum[number] = _nextNum[number];
                    _nextNum[number] = tempCurr;
                    _actionActivatorsOnPosition[number] = new ActionActivator(_jackPotNode.Game);
                    _actionActivatorsOnPosition[number].Action = _actionList[number][0];
                    _actionActivatorsOnPosition[number].Start();
                }
                else
                {
                    // With nothing queued, the position becomes idle, so the next changed
                    // character starts rolling at once.
                    _actionActivatorsOnPosition[number].Action = null;
                }

                _actionList[number].Clear();
            }
        }
        /// <summary>
        /// Formats a positive value with thousands separators; values of 10^_maxDigitCount or more
        /// are cut to _maxDigitCount digits with a suffix from prefixs, and non-positive values are
        /// returned as plain text.
        /// </summary>
        private string Format(double value)
        {
            if (value > 0)
            {
                int length = _maxDigitCount;
                bool commaFlag = true;
                bool trillion = true;
                double valueCopy = value;

                List<string> prefixs = new List<string>() { "0", "K", "M", "B", "t", "q", "Q", "s", "S", "o", "n", "d", "U", "D", "T", "A", "C", "E", "F", "O", "N", "v", "c" };
                int prefixCounter = 0;

                // Below the limit, the whole number is shown: length is its digit count and no
                // suffix is added.
                if (value < Math.Pow(10, _maxDigitCount))
                {
                    commaFlag = false;
                    trillion = false;
                    length = (int)Math.Floor(Math.Log10(value) + 1);
                }

                // Each division by 1000 moves one step along prefixs, and the value left is the
                // leading group.
                while (value >= 1000)
                {
                    value /= 1000;
                    prefixCounter++;
                }

                // Shrinks the copy so its text holds at least length leading digits before
                // Substring.
                while (valueCopy > Math.Pow(10, length + 1))
                {
                    valueCopy /= 10;
                }

                string result = valueCopy.ToString().Substring(0, length);
                value = Math.Floor(value);
                int valueLength = (int)Math.Floor(Math.Log10(value) + 1);
                int commaCounter;

                // The leftover digits after the leading group decide the separators. For 1234567
                // with limit 9, length is 7 and the leading group is "1", so 6 % 3 is 0, giving
                // two commas and "1,234,567". For 12345678901, length is 9 and the group is "12",
                // so 7 % 3 is 1, giving three separators.
                if ((length - valueLength) % 3 != 0)
                {
                    commaCounter = (length - valueLength) / 3 + 1;
                    prefixCounter = prefixCounter - commaCounter + 1;
                    
                }
                else
                {
                    commaFlag = false;
                    commaCounter = (length - valueLength) / 3;
                    prefixCounter = prefixCounter - commaCounter;
                }

                for (int i = 0; i < commaCounter; i++)
                {
                    // Each earlier insert adds one character, so separators fall every 4 positions
                    // after the leading group; the example above becomes "12,345,678.9", the last
                    // separator a point, and prefixs[1] appends "K".
                    int separatorIndex = 4 * i + valueLength;

                    if (i == commaCounter - 1 && commaFlag)
                    {
                        result = result.Insert(separatorIndex, ".");
                    }
                    else
                    {
                        result = result.Insert(separatorIndex, ",");
                    }
                }

                if (trillion)
                {
                    return result + prefixs[prefixCounter];
                }
                else
                {
                    return result;
                }
            }
            else
                return value.ToString();
        }

        /// <summary>
        /// Returns the difference between the two values after each is shortened to _maxDigitCount
        /// digits by repeated divide-by-10 and rounding. For limit 3, start 999 and end 1234, end
        /// becomes 123 with last dropped digit 3, giving 1233 - 999 = 234; start 100 and end 150
        /// give 50.
        /// </summary>
        private double SetTime(double startValue, double endValue)
        {
            double startTime = 0;
            double endTime = 0;
            int startDivisions = 0;
            int endDivisions = 0;
            while (Math.Floor(Math.Log10(startValue) + 1) > _maxDigitCount)
            {
                startValue /= 10;
                startValue = Math.Round(startValue);
                startDivisions++;
            }

            while (Math.Floor(Math.Log10(endValue) + 1) > _maxDigitCount)
            {
                endValue /= 10;
                endValue = Math.Round(endValue);
                // Keeps the last digit of the already shortened value after each division, so
                // after the loop it holds the final digit removed from the kept part.
                endTime = endValue % 10;
                endDivisions++;
            }

            // When the end needed more shortening than the start and falls below it, the end is
            // rebuilt as endValue*10 plus the last dropped digit (endTime) before subtracting.
            if (endValue < startValue && endDivisions > startDivisions)
            {
                startTime = endValue * 10 + endTime - startValue;
            }
            else
            {
                startTime = Math.Abs(endValue - startValue);
            }

            return startTime;
        }

        /// <summary>
        /// Ends queued and running rolls, detaches and deinitializes every pooled and live scene,
        /// then the holder scene and the jackpot node; both references are set to null, so no other
        /// method can run afterwards.
        /// </summary>
        public void Deinitialize()
        {
            // The activators are copied into a separate list first, and End is called on them only
            // after the queues are cleared, so a Done handler that runs ActionDone finds an empty
            // _actionList and starts nothing.
            List<ActionActivator> remove = new List<ActionActivator>();

            foreach (ActionActivator action in _actionActivatorsOnPosition)
            {
                remove.Add(action);
            }

            foreach (List<AbstractIntervalAction> action in _actionList)
            {
                foreach (var act in action)
                {
                    if (act != null)
                    {
                        act.End();
                    }
                }

                action.Clear();
            }
            _actionList.Clear();

            foreach (ActionActivator action in remove)
            {
                if (action != null && action.Action != null)
                {
                    action.End();
                }
            }
            remove.Clear();
            _actionActivatorsOnPosition.Clear();

            foreach (Node scene in _numberScenes)
            {
                if (scene.Parent != null)
                {
                    scene.Parent.RemoveChild(scene);
                }

                scene.Deinitialize();
            }

            _numberScenes.Clear();


            foreach (Node scene in _punctuationScenes)
            {
                if (scene.Parent != null)
                {
                    scene.Parent.RemoveChild(scene);
                }

                scene.Deinitialize();
            }

            _punctuationScenes.Clear();

            
            foreach (Node scene in _letterScenes)
            {
                if (scene.Parent != null)
                {
                    scene.Parent.RemoveChild(scene);
                }

                scene.Deinitialize();
            }

            _letterScenes.Clear();


            foreach (Node scene in _numbers)
            {
                if (scene.Parent != null)
                {
                    scene.Parent.RemoveChild(scene);
                }

                scene.Deinitialize();
            }

            _numbers.Clear();

            // _newNumbers stays null until ShowNewNumbers first runs.
            if (_newNumbers != null)
            {
                foreach (Node scene in _newNumbers)
                {
                    if (scene.Parent != null)
                    {
                        scene.Parent.RemoveChild(scene);
                    }

                    scene.Deinitialize();
                }

                _newNumbers.Clear();
            }


            if (_scene.Parent != null)
            {
                _scene.Parent.RemoveChild(_scene);
            }

            _scene.Deinitialize();
            _scene = null;
            // The jackpot node passed in by the caller is also detached and deinitialized here.
            if (_jackPotNode.Parent != null)
            {
                _jackPotNode.Parent.RemoveChild(_jackPotNode);
            }

            _jackPotNode.Deinitialize();
            _jackPotNode = null;
        }
    }
}
