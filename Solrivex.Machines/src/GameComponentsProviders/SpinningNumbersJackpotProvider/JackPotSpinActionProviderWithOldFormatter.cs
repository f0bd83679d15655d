/*
 * Shows a jackpot amount as a row of per-character scenes and animates each change by rolling
 * characters vertically between the top, center and bottom holder positions. Each character scene
 * has two text nodes that trade roles: one sits in the center and the other waits below, and
 * _currentNum and _nextNum record which is which at each position. UpdateJackpot returns an
 * interpolation whose value changes call drawNumbers. drawNumbers either rolls only the changed
 * characters in place or, when the length or digit count changes, hides the whole row and shows a
 * new one built from pooled scenes. Reset swaps the incoming row in and returns the old scenes to
 * their pools; InitializeStartingJackpot must run before the drawing calls, since they index the
 * lists it fills.
 */
using System;
using Pulse.Scene;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.GameStateMachine;
using ReelEngine.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.NetAPI;


namespace Solrivex.Machines.Slots.GameComponentsProviders.SpinningNumbersJackpotProvider
{
    /// <summary>
    /// Keeps pools, the active row and per-position animation state shared by every method; the
    /// per-position lists are rebuilt together in Reset so index i refers to the same character
    /// everywhere.
    /// </summary>
    public class JackPotSpinActionProviderWithOldFormatter
    {
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        private ISlotContentManagerProvider _contentManager;
        private readonly ServiceContainer _container;

        /// <summary>
        /// Root loaded from holder.scene; its NumberHolder child parents every visible character
        /// scene, and its width drives centering and right padding.
        /// </summary>
        private Node _scene;
        /// <summary>
        /// Node supplied by the caller; its Game creates every ActionActivator here, and
        /// Deinitialize detaches and deinitializes it.
        /// </summary>
        private Node _jackPotNode;
        /// <summary>
        /// Active character scenes in display order, one per character of the last formatted value;
        /// index i matches index i in _currentNum, _nextNum, _actionList and
        /// _actionActivatorsOnPosition.
        /// </summary>
        private List<Node> _numbers;
        /// <summary>
        /// Incoming row built by ShowNewNumbers; it sits beside _numbers during a swap until Reset
        /// moves it over and empties it.
        /// </summary>
        private List<Node> _newNumbers;

        /// <summary>
        /// One activator per position running that character's roll; a null Action marks the
        /// position idle, so drawNumbers may start a new roll at once.
        /// </summary>
        private List<ActionActivator> _actionActivatorsOnPosition;
        /// <summary>
        /// Run the whole-row show and hide animations; their Done handlers set Action back to null.
        /// </summary>
        private ActionActivator _showActivator;
        private ActionActivator _hideActivator;

        /// <summary>
        /// Per-position queue holding at most one pending roll, because drawNumbers clears it
        /// before adding; ActionDone starts it when the running roll ends.
        /// </summary>
        private List<List<AbstractIntervalAction>> _actionList;
        /// <summary>
        /// Set by UpdateJackpot when the duration stays under its cap; GetSpeed then gives every
        /// position the same speed of 300.
        /// </summary>
        private bool _useMaxSpeed = false;
        /// <summary>
        /// When false, drawNumbers returns at once, so interpolation steps are dropped.
        /// </summary>
        private bool _isDrawActive = true;

        /// <summary>
        /// _currentNum[i] хранит индекс TextRenderNode текущей цифры в Node _numbers[i] (1 или 2)
        /// </summary>
        private List<int> _currentNum;
        /// <summary>
        /// _nextNum[i] хранит индекс TextRenderNode следующей цифры в Node _numbers[i] (1 или 2)
        /// </summary>
        private List<int> _nextNum;

        /// <summary>
        /// Last rounded value drawn; drawNumbers formats it and compares it character by character
        /// to find which positions must roll.
        /// </summary>
        private double _num;
        /// <summary>
        /// Unrounded last value, used to compare digit counts with the next value.
        /// </summary>
        private double _prevNumber;
        /// <summary>
        /// True from the start of a full row swap until Reset; while set, drawNumbers only finishes
        /// the swap unless a bet change arrives.
        /// </summary>
        private bool _isStopped;

        /// <summary>
        /// Idle character scenes by kind; scenes leave these pools when drawn and Reset returns
        /// them, sorted by their text.
        /// </summary>
        private List<Node> _numberScenes;
        private List<Node> _punctuationScenes;
        private List<Node> _letterScenes;

        /// <summary>
        /// Both flags may be set; each shifts the row by its own padding.
        /// </summary>
        private bool _isNeedCentering;
        private bool _isNeedPadRight;

        /// <summary>
        /// Most significant digits Format shows before it switches to a suffix letter, and the
        /// bound SetTime reduces values to.
        /// </summary>
        private int _maxDigitCount;

        /// <summary>
        /// Saved by UpdateJackpot for GetSpeed.
        /// </summary>
        private double _startValue;
        private double _endValue;
        private int _duration;

        /// <summary>
        /// Loads and initializes the holder scene and fills the pools up front; each pool holds two
        /// rows' worth, so the outgoing and incoming rows can exist at the same time.
        /// </summary>
        public JackPotSpinActionProviderWithOldFormatter(ServiceContainer container, Node jackpotNode, int maxDigitCount = 9, bool isNeedCentering = false, bool isNeedPadRight = false)
        {
            _container = container;

            _contentManager = _container.GetService<ISlotContentManagerProvider>();

            _maxDigitCount = maxDigitCount;
            _scene = _contentManager.GetSlotContentManager().Load<Node>("holder.scene");
            _jackPotNode = jackpotNode;
            _scene.Initialize();

            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            _actionList = new List<List<AbstractIntervalAction>>();
            _actionActivatorsOnPosition = new List<ActionActivator>();

            _currentNum = new List<int>();
            _nextNum = new List<int>();

            _isStopped = false;

            _isNeedCentering = isNeedCentering;
            _isNeedPadRight = isNeedPadRight;

            _numberScenes = new List<Node>();
            _punctuationScenes = new List<Node>();
            _letterScenes = new List<Node>();


            // With the default of 9 digits this loads 18 digit scenes.
            for (int i = 0; i < maxDigitCount * 2; i++)
            {
                var node = _contentManager.GetSlotContentManager().Load<Node>("number.scene");
                _numberScenes.Add(node);
            }
            for (int i = 0; i < 2; i++)
            {
                var node = _contentManager.GetSlotContentManager().Load<Node>("letter.scene");
                _letterScenes.Add(node);
            }
            // Math.Round(9 / 3.0) * 2 gives 6 punctuation scenes for 9 digits; 10 digits also give
            // 6, since Math.Round(3.33) is 3.
            for (int i = 0; i < Math.Round(maxDigitCount / 3.0) * 2; i++)
            {
                var node = _contentManager.GetSlotContentManager().Load<Node>("punctuation.scene");
                _punctuationScenes.Add(node);
            }
        }

        public Node GetScene()
        {
            return _scene;
        }


        /// <summary>
        /// Инициализация в нулевое положение
        /// Нужно чтобы затиралась анимация при переходе на новую сцену
        /// </summary>
        public void InitializeStartingJackpot(double startValue)
        {
            // Builds the first row without animation: each character takes a scene from the pool
            // for its kind, is written into Num_1, and is laid out left to right. Entries are
            // appended to _currentNum, _nextNum and the activator lists, which start empty after
            // construction.
            _numbers = new List<Node>();
            _num = startValue;
            var formattedValue = Format(startValue).ToCharArray();
            int width = 0;

            for (int i = 0; i < formattedValue.Count(); ++i)
            {
                Node scene;
                // Separators take punctuation scenes, digits take number scenes, and anything
                // else, such as the suffix letter, takes a letter scene. An empty pool yields
                // null, and the FindById call below then throws.
                if (formattedValue[i].ToString().Contains(",") ||
                    formattedValue[i].ToString().Contains("."))
                {
                    scene = _punctuationScenes.FirstOrDefault();
                    _punctuationScenes.Remove(scene);
                }
                else if (formattedValue[i].ToString().Contains("1") ||
                    formattedValue[i].ToString().Contains("2") ||
                    formattedValue[i].ToString().Contains("3") ||
                    formattedValue[i].ToString().Contains("3") ||
                    formattedValue[i].ToString().Contains("4") ||
                    formattedValue[i].ToString().Contains("5") ||
                    formattedValue[i].ToString().Contains("6") ||
                    formattedValue[i].ToString().Contains("7") ||
                    formattedValue[i].ToString().Contains("8") ||
                    formattedValue[i].ToString().Contains("9") ||
                    formattedValue[i].ToString().Contains("0"))
                {
                    scene = _numberScenes.FirstOrDefault();
                    _numberScenes.Remove(scene);
                }
                else
                {
                    scene = _letterScenes.FirstOrDefault();
                    _letterScenes.Remove(scene);
                }

                var newActionActivatorOnPosition = new ActionActivator(_jackPotNode.Game);
                var newActionList = new List<AbstractIntervalAction>();

                var textRenderNumber = scene.FindById<TextRendererNode>("Num_1");
                textRenderNumber.Text = formattedValue[i].ToString();
                // Each scene's X is the sum of the earlier widths, so widths 20, 20 and 10 place
                // scenes at 0, 20 and 40.
                scene.TransformModel.Position = new Vector2D(width, 0);
                width += scene.BoundingRect.Width;

                // Num_1 holds the character, so it is current and Num_2 waits as next.
                _currentNum.Add(1);
                _nextNum.Add(2);
                var anotherActionActivator = new ActionActivator(_jackPotNode.Game);
                _actionActivatorsOnPosition.Add(newActionActivatorOnPosition);
                _numbers.Add(scene);
                _actionList.Add(newActionList);

                _prevNumber = startValue;

                _scene.FindById("NumberHolder").AddChild(scene);
                scene.Initialize();
            }

            if (_isNeedCentering)
            {
                // With NumberHolder 300 wide and a row 200 wide, the padding is 50, which centers
                // the row.
                int padding = (_scene.FindById("NumberHolder").BoundingRect.Width - width) / 2;
                for (int i = 0; i < _numbers.Count; ++i)
                {
                    _numbers[i].TransformModel.Position = _numbers[i].TransformModel.Position + new Vector2D(padding, 0);
                }
            }
            if (_isNeedPadRight)
            {
                // Right alignment shifts by the full free width, 100 in the same example.
                int padding = (_scene.FindById("NumberHolder").BoundingRect.Width - width);
                for (int i = 0; i < _numbers.Count; ++i)
                {
                    _numbers[i].TransformModel.Position = _numbers[i].TransformModel.Position + new Vector2D(padding, 0);
                }
            }

        }

        public AbstractIntervalAction UpdateJackpot(double startValue, double endValue, int time)
        {
            _startValue = startValue;
            _endValue = endValue;
            // Ends any per-position roll still running, so the new interpolation starts from a
            // still row.
            for (int i = 0; i < _actionActivatorsOnPosition.Count(); i++)
            {
                _actionActivatorsOnPosition[i].Action?.End();
                _actionActivatorsOnPosition[i].Action = null;
            }
            // diff measures the gap in the shown digits rather than the raw gap, because SetTime
            // first cuts both values to at most _maxDigitCount digits.
            double diff = SetTime(startValue, endValue);



            // 300 per unit of difference, capped at 300000: a diff of 500 gives 150000, and a diff
            // of 2000 hits the cap.
            if (diff * 300 > 300000)
            {
                _duration = 300000;
            }
            else
            {
                _duration = (int)(diff * 300);
            }

            // Only an uncapped duration selects the flat speed; in the capped case GetSpeed scales
            // speed by position.
            _useMaxSpeed = false;

            if (_duration != 300000)
            {
                _useMaxSpeed = true;
            }

            // Linear interpolation whose every value change is rounded and drawn. The caller has
            // to run the returned action, since nothing is started here; equal values give an
            // empty action.
            if (startValue != endValue)
            {
                var interpolateAction = new InterpolateIntervalAction<double>
                {
                    Duration = _duration,
                    StartValue = startValue,
                    EndValue = endValue,
                    InterpolateFunction = (value1, value2, amount) => value1 + (value2 - value1) * amount
                };
                interpolateAction.ValueChange += value => drawNumbers(Math.Round(value));
                return interpolateAction;
            }
            else return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Roll duration for the given position. Otherwise it scales delayMid, the duration per
        /// unit of value, by 10 to the power of the position counted from the right, lifts small
        /// results to 100 plus 10 per place and caps them at 300. Example: a duration of 300000
        /// over a gap of 10000000 gives delayMid 0.03; the last position gets 100, three from the
        /// right gets 30 raised to 130, and four from the right gets 300.
        /// </summary>
        private int GetSpeed(int digit, bool isChangeBet)
        {
            if (_useMaxSpeed)
                return 300;

            if (isChangeBet)
                return 100;

            if (_endValue - _startValue != 0)
            {
                var delayA = 100;
                var delayB = 300;
                var delayMid = (float)(_duration / (_endValue - _startValue));
                // Counts scenes, not digits, so separators and the suffix letter also add to the
                // exponent.
                int argument = _numbers.Count - 1 - digit;

                var delay = (int)Math.Pow(10, argument) * delayMid;

                if (delay < delayA)
                {
                    delay = delayA + 10 * argument;
                }

                delay = Math.Min(delayB, delay);

                return (int)delay;
            }
            // Zero when the start and end values are equal.
            return 0;
        }

        /// <summary>
        /// Animates only the Y of a text node from start to end over speed; SetPosition keeps X
        /// unchanged.
        /// </summary>
        private AbstractIntervalAction UpdatePosition(TextRendererNode number, int start, int end, int speed)
        {
            var action = new InterpolateIntervalAction<int>
            {
                Duration = speed,
                StartValue = start,
                EndValue = end,
                InterpolateFunction = MathHelper.LinearInterpolation
            };
            action.ValueChange += value => SetPosition(value, number);
            return action;
        }

        private void SetPosition(int position, TextRendererNode node)
        {
            node.TransformModel.Position = new Vector2D(node.TransformModel.Position.X, position);
        }

        /// <summary>
        /// Every character scene must contain TopHolder, BottomHolder and CenterHolder children;
        /// their Y values are the stops of a roll.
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
        /// Сдвигает все текущие ноды(цифры) в TopHolder.
        /// </summary>
        public void HideAllNumbers(bool isChangeBet)
        {
            // A previous hide is cut short, and Reset moves any pending incoming row into _numbers
            // before this hide targets it. On a bet change this happens whenever a hide action is
            // still attached; otherwise it happens only while that action is unfinished.
            if (isChangeBet)
            {
                if (_hideActivator != null && _hideActivator.Action != null && isChangeBet)
                {
                    _hideActivator.End();
                    _hideActivator.Action = null;
                    Reset();
                }
            }
            else
            {
                if (_hideActivator != null && _hideActivator.Action != null && !_hideActivator.Action.IsDone)
                {
                    _hideActivator.End();
                    _hideActivator.Action = null;
                    Reset();
                }
            }

            // Slides every current text from just off center up to TopHolder over 100, with all
            // positions in parallel.
            AbstractIntervalAction hideNumbers = new EmptyIntervalAction(0);
            for (int i = 0; i < _numbers.Count(); i++)
            {
                var numIndex = i;
                int currentNum = _currentNum[i];
                int nextNum = _nextNum[i];

                var numberAction = new SequenceIntervalAction(
                    UpdatePosition(_numbers[numIndex].FindById<TextRendererNode>("Num_" + currentNum), (int)GetCenterHolderPosition(_numbers[numIndex]).Y - 1, (int)(GetTopHolderPosition(_numbers[numIndex]).Y), 100)
                );

                // Running per-position rolls are ended and queued ones dropped, so they cannot
                // move texts during the hide.
                if (_actionActivatorsOnPosition[i].Action != null && !_actionActivatorsOnPosition[i].Action.IsDone)
                {
                    _actionActivatorsOnPosition[i].End();
                    _actionActivatorsOnPosition[i].Action = null;
                }

                hideNumbers = new ParallelIntervalAction(hideNumbers ?? new EmptyIntervalAction(0), numberAction);
                _actionList[i].Clear();
            }
            // The handler reads _hideActivator when the action finishes, and by then it holds the
            // activator created below.
            hideNumbers.Done += () =>
            {
                _hideActivator.Action = null;
            };
            _hideActivator = new ActionActivator(_jackPotNode.Game);
            _hideActivator.Action = hideNumbers;
            _hideActivator.Start();
        }

        private void SetSceneDefault(Node scene)
        {
            // Returns a pooled scene to rest for a new row: Num_1 at the center, Num_2 below, both
            // empty, and the scene origin at zero. This matches index 1 as current and 2 as next,
            // which ShowNewNumbers assigns.
            scene.FindById<TextRendererNode>("Num_" + 1).TransformModel.Position
                    = new Vector2D(scene.FindById<TextRendererNode>("Num_" + 1).TransformModel.Position.X, GetCenterHolderPosition(scene).Y);
            scene.FindById<TextRendererNode>("Num_" + 2).TransformModel.Position
                = new Vector2D(scene.FindById<TextRendererNode>("Num_" + 2).TransformModel.Position.X, GetBottomHolderPosition(scene).Y);
            scene.FindById<TextRendererNode>("Num_1").Text = "";
            scene.FindById<TextRendererNode>("Num_2").Text = "";
            scene.TransformModel.Position = new Vector2D(0, 0);
        }

        /// <summary>
        /// Создает _newNumbers для value и выдвигает новые цифры из BottomHolder в CenterHolder.
        /// </summary>
        public void ShowNewNumbers(double value, bool isChangeBet)
        {
            // On a bet change a previous show is ended without Reset; otherwise an unfinished show
            // is ended and Reset swaps its row in first.
            if (isChangeBet)
            {
                if (_showActivator != null && _showActivator.Action != null)
                {
                    _showActivator.End();
                    _showActivator.Action = null;
                }
            }
            else
            {
                if (_showActivator != null && _showActivator.Action != null && !_showActivator.Action.IsDone)
                {
                    _showActivator.End();
                    _showActivator.Action = null;
                    Reset();
                }
            }

            // Indices restart at 1 and 2 for every position, because SetSceneDefault resets every
            // scene taken below.
            _newNumbers = new List<Node>();

            _currentNum.Clear();
            _nextNum.Clear();
            var input = Format(value).ToCharArray();
            int width = 0;
            AbstractIntervalAction moveNode = new EmptyIntervalAction(0);

            int numberCount = 0;
            while (numberCount < input.Count())
            {
                int index = numberCount;
                _currentNum.Add(1);
                _nextNum.Add(2);
                int nextNum = _nextNum[numberCount];
                int currNum = _currentNum[numberCount];

                Node number;
                if (input[numberCount].ToString().Contains(",") ||
                    input[numberCount].ToString().Contains("."))
                {
                    number = _punctuationScenes.FirstOrDefault();
                    SetSceneDefault(number);
                    _punctuationScenes.Remove(number);
                }
                else if (input[numberCount].ToString().Contains("1") ||
                    input[numberCount].ToString().Contains("2") ||
                    input[numberCount].ToString().Contains("3") ||
                    input[numberCount].ToString().Contains("3") ||
                    input[numberCount].ToString().Contains("4") ||
                    input[numberCount].ToString().Contains("5") ||
                    input[numberCount].ToString().Contains("6") ||
                    input[numberCount].ToString().Contains("7") ||
                    input[numberCount].ToString().Contains("8") ||
                    input[numberCount].ToString().Contains("9") ||
                    input[numberCount].ToString().Contains("0"))
                {
                    number = _numberScenes.FirstOrDefault();
                    SetSceneDefault(number);
                    _numberScenes.Remove(number);
                }
                else
                {
                    number = _letterScenes.FirstOrDefault();
                    SetSceneDefault(number);
                    _letterScenes.Remove(number);
                }

                // Scenes loaded in the constructor are initialized here on first use.
                if (!number.IsInitialized)
                {
                    number.Initialize();
                }
                number.Visible = true;
                number.TransformModel.Position = new Vector2D(width, 0);
                width += number.BoundingRect.Width;

                // Num_1 is emptied, so the roll shows only the incoming character rising into
                // place.
                number.FindById<TextRendererNode>("Num_" + currNum).Text = "";
                _newNumbers.Add(number);
                _scene.FindById("NumberHolder").AddChild(number);

                // For each character: write it into Num_2, slide Num_1 up to TopHolder while Num_2
                // rises from BottomHolder to the center over 100, then park Num_1 below for the
                // next roll.
                var numberAction = new SequenceIntervalAction(
                    new FuncIntervalAction(() =>
                    {
                        // index is copied per iteration, so the closure reads this character and
                        // not the final loop counter.
                        number.FindById<TextRendererNode>("Num_" + nextNum).Text = input[index].ToString();
                    }, true),
                    new ParallelIntervalAction(
                        UpdatePosition(number.FindById<TextRendererNode>("Num_" + currNum), (int)GetCenterHolderPosition(number).Y - 1, (int)GetTopHolderPosition(number).Y, 100),
                        UpdatePosition(number.FindById<TextRendererNode>("Num_" + nextNum), (int)GetBottomHolderPosition(number).Y, (int)GetCenterHolderPosition(number).Y, 100)
                        ),
                    new FuncIntervalAction(() =>
                    {
                        number.FindById<TextRendererNode>("Num_" + currNum).TransformModel.Position
                            = new Vector2D(number.FindById<TextRendererNode>("Num_" + currNum).TransformModel.Position.X, (int)GetBottomHolderPosition(number).Y);
                    }, true)
                );

                // All positions roll together, and the combined action ends when the slowest one
                // does.
                moveNode = new ParallelIntervalAction(moveNode ?? new EmptyIntervalAction(0), numberAction);
                // Swapped at once, so afterwards Num_2 counts as current, which matches where the
                // animation leaves it.
                int tmp = _currentNum[numberCount];
                _currentNum[numberCount] = _nextNum[numberCount];
                _nextNum[numberCount] = tmp;

                _num = value;
                _prevNumber = value;

                ++numberCount;
            }

            if (_isNeedCentering)
            {
                int padding = (_scene.FindById("NumberHolder").BoundingRect.Width - width) / 2;
                for (int i = 0; i < _newNumbers.Count; ++i)
                {
                    _newNumbers[i].TransformModel.Position = _newNumbers[i].TransformModel.Position + new Vector2D(padding, 0);
                }
            }
            if (_isNeedPadRight)
            {
                int padding = _scene.FindById("NumberHolder").BoundingRect.Width - width;
                for (int i = 0; i < _newNumbers.Count; ++i)
                {
                    _newNumbers[i].TransformModel.Position = _newNumbers[i].TransformModel.Position + new Vector2D(padding, 0);
                }
            }

            // When the show ends, Reset returns the old row to the pools and makes _newNumbers the
            // active row; until then both rows sit under NumberHolder.
            moveNode.Done += () =>
            {
                Reset();
                _showActivator.Action = null;
            };

            _showActivator = new ActionActivator(_jackPotNode.Game);
            _showActivator.Action = moveNode;
            _showActivator.Start();
        }

        /// <summary>
        /// Возвращает сцены _numbers в пулы и заменяет их на _newNumbers.
        /// </summary>
        private void Reset()
        {
            // Detaches each old scene, hides it and returns it to a pool chosen by the text in
            // Num_1 or Num_2. It then adopts _newNumbers as the active row with new empty queues
            // and idle activators, so _newNumbers must already be built; _currentNum and _nextNum
            // stay as ShowNewNumbers left them.
            foreach (var number in _numbers)
            {
                _scene.FindById("NumberHolder").RemoveChild(number);
            }
            // Both texts are checked because, after a roll, the character may sit in either node.
            while (_numbers.Count() != 0)
            {
                if (_numbers.FirstOrDefault().FindById<TextRendererNode>("Num_" + 1).Text == (".") ||
                    _numbers.FirstOrDefault().FindById<TextRendererNode>("Num_" + 1).Text == (",") ||
                    _numbers.FirstOrDefault().FindById<TextRendererNode>("Num_" + 2).Text == (".") ||
                    _numbers.FirstOrDefault().FindById<TextRendererNode>("Num_" + 2).Text == (","))
                {
                    var number = _numbers.FirstOrDefault();
                    number.Visible = false;
                    _numbers.Remove(number);
                    _punctuationScenes.Add(number);
                }
                else if (_numbers.FirstOrDefault().FindById<TextRendererNode>("Num_" + 1).Text == ("1") ||
                _numbers.FirstOrDefault().FindById<TextRendererNode>("Num_" + 2).Text == ("1") ||
                _numbers.FirstOrDefault().FindById<TextRendererNode>("Num_" + 1).Text == ("2") ||
                _numbers.FirstOrDefault().FindById<TextRendererNode>("Num_" + 2).Text == ("2") ||
                _numbers.FirstOrDefault().FindById<TextRendererNode>("Num_" + 1).Text == ("3") ||
                _numbers.FirstOrDefault().FindById<TextRendererNode>("Num_" + 2).Text == ("3") ||
                _numbers.FirstOrDefault().FindById<TextRendererNode>("Num_" + 1).Text == ("4") ||
                _numbers.FirstOrDefault().FindById<TextRendererNode>("Num_" + 2).Text == ("4") ||
                _numbers.FirstOrDefault().FindById<TextRendererNode>("Num_" + 1).Text == ("5") ||
                _numbers.FirstOrDefault().FindById<TextRendererNode>("Num_" + 2).Text == ("5") ||
                _numbers.FirstOrDefault().FindById<TextRendererNode>("Num_" + 1).Text == ("6") ||
                _numbers.FirstOrDefault().FindById<TextRendererNode>("Num_" + 2).Text == ("6") ||
                _numbers.FirstOrDefault().FindById<TextRendererNode>("Num_" + 1).Text == ("7") ||
                _numbers.FirstOrDefault().FindById<TextRendererNode>("Num_" + 2).Text == ("7") ||
                _numbers.FirstOrDefault().FindById<TextRendererNode>("Num_" + 1).Text == ("8") ||
                _numbers.FirstOrDefault().FindById<TextRendererNode>("Num_" + 2).Text == ("8") ||
                _numbers.FirstOrDefault().FindById<TextRendererNode>("Num_" + 1).Text == ("9") ||
                _numbers.FirstOrDefault().FindById<TextRendererNode>("Num_" + 2).Text == ("9") ||
                _numbers.FirstOrDefault().FindById<TextRendererNode>("Num_" + 1).Text == ("0") ||
                _numbers.FirstOrDefault().FindById<TextRendererNode>("Num_" + 2).Text == ("0"))
                {
                    var number = _numbers.FirstOrDefault();
                    number.Visible = false;
                    _numbers.Remove(number);
                    _numberScenes.Add(number);
                }
                else
                {
                    var number = _numbers.FirstOrDefault();
                    number.Visible = false;
                    _numbers.Remove(number);
                    _letterScenes.Add(number);
                }
            }

            _numbers.Clear();
            _actionList.Clear();
            _actionActivatorsOnPosition.Clear();
            foreach (var newNumber in _newNumbers)
            {
                _numbers.Add(newNumber);
                var newActionList = new List<AbstractIntervalAction>();
                _actionList.Add(newActionList);
                var newActionActivatorOnPosition = new ActionActivator(_jackPotNode.Game);
                _actionActivatorsOnPosition.Add(newActionActivatorOnPosition);
            }
            _newNumbers.Clear();
            // Clears the stopped state, so drawNumbers resumes per-character rolls.
            _isStopped = false;
        }

        public void SetDrawActive(bool active)
        {
            _isDrawActive = active;
        }


        /// <summary>
        /// Создает сцены, в которых будут находиться цифры с анимацией, если они новые в value.
        /// </summary>
        public void drawNumbers(double value1, bool isChangeBet = false)
        {
            // Takes one of three paths. While a swap is running it only finishes the swap. A bet
            // change or a change in length or digit count triggers a full hide and show. Otherwise
            // only positions whose character differs from the last drawn value roll.
            if (!_isDrawActive)
                return;

            double value = Math.Round(value1);
            // During a swap, values that are not bet changes are dropped; Reset runs here once the
            // show action is attached and done.
            if (_isStopped && !isChangeBet)
            {
                if (_showActivator != null && _showActivator.Action != null && _showActivator.Action.IsDone)
                    Reset();
            }
            else
            {
                var input = Format(value).ToCharArray();
                // Example: going from 999 to 1000 changes both the digit count and the formatted
                // length, from 999 to 1,000, so the row is rebuilt rather than rolled.
                if (isChangeBet || (input.Count() != _numbers.Count()) || ((Math.Floor(Math.Log10(value1) + 1) != Math.Floor(Math.Log10(_prevNumber) + 1))))
                {
                    _isStopped = true;
                    HideAllNumbers(isChangeBet);

                    _currentNum.Clear();
                    _nextNum.Clear();
                    ShowNewNumbers(value, isChangeBet);
                }

                else
                {
                    for (var i = 0; i < input.Count(); i++)
                    {
                        // Compared against Format(_num), the row now on screen, so each index
                        // lines up with a scene in _numbers.
                        if (input[i] != Format(_num).ToString().ToCharArray()[i])
                        {
                            int numberCount = i;
                            var number = _numbers[numberCount];

                            int currNum = _currentNum[numberCount];
                            int nextNum = _nextNum[numberCount];

                            int centerY = (int)GetCenterHolderPosition(_numbers[numberCount]).Y;
                            int bottomY = (int)GetBottomHolderPosition(_numbers[numberCount]).Y;
                            // Example: centerY 0, bottomY 60 and a BottomHolder height of 20 give
                            // holderHeight 40; the next text then starts at 60 - 80 = -20, and its
                            // roll takes (60 - 40) / 60, a third of the current text's time.
                            int holderHeight = bottomY - centerY - _numbers[numberCount].FindById("BottomHolder").BoundingRect.Height;
                            float delayMid = (float)(GetBottomHolderPosition(_numbers[numberCount]).Y - holderHeight) / GetBottomHolderPosition(_numbers[numberCount]).Y;

                            var numberAction = new SequenceIntervalAction(
                                new FuncIntervalAction(() =>
                                {
                                    _numbers[numberCount].FindById<TextRendererNode>("Num_" + nextNum).Text = input[numberCount].ToString();
                                }, true),
                                new ParallelIntervalAction(
                                    UpdatePosition(number.FindById<TextRendererNode>("Num_" + currNum), centerY - 1, (int)GetTopHolderPosition(_numbers[numberCount]).Y, GetSpeed(numberCount, isChangeBet)),
                                    UpdatePosition(number.FindById<TextRendererNode>("Num_" + nextNum), bottomY - holderHeight * 2, centerY, (int)(GetSpeed(numberCount, isChangeBet) * delayMid))
                                    ),
                                new FuncIntervalAction(() =>
                                {
                                    _numbers[numberCount].FindById<TextRendererNode>("Num_" + currNum).TransformModel.Position
                                        = new Vector2D(_numbers[numberCount].FindById<TextRendererNode>("Num_" + currNum).TransformModel.Position.X, (int)GetBottomHolderPosition(_numbers[numberCount]).Y);
                                }, true)
                            );
                            // When this roll ends, ActionDone starts whatever was queued for the
                            // position in the meantime.
                            numberAction.Done += () => ActionDone(numberCount);
                            // Only the latest roll per position is kept, so fast value changes
                            // skip intermediate characters instead of piling up.
                            _actionList[numberCount].Clear();
                            _actionList[numberCount].Add(numberAction);
                            // An idle position starts the roll at once and swaps its indices now;
                            // a busy one leaves the roll queued, and ActionDone swaps the indices
                            // when it starts it.
                            if (_actionActivatorsOnPosition[numberCount].Action == null)
                            {
                                _actionList[numberCount].Clear();
                                _actionActivatorsOnPosition[numberCount].Action = numberAction;
                                _actionActivatorsOnPosition[numberCount].Start();
                                int tmp = _currentNum[numberCount];
                                _currentNum[numberCount] = _nextNum[numberCount];
                                _nextNum[numberCount] = tmp;
                            }
                        }
                    }
                }
                // _num keeps the rounded value for the next character comparison; _prevNumber
                // keeps value1 for the digit-count test.
                _num = value;
                _prevNumber = value1;
            }
        }

        /// <summary>
        /// Runs when a position's roll finishes. An empty _actionList, as after Deinitialize, skips
        /// everything. If a roll is queued, the indices swap and it starts on a new activator;
        /// otherwise nulling the activator's action marks the position idle.
        /// </summary>
        private void ActionDone(int number)
        {
            if (_actionList.Count != 0)
            {
                if (_actionList[number].Count != 0)
                {
                    int tmp = _currentNum[number];
                    _currentNum[number] = _nextNum[number];
                    _nextNum[number] = tmp;
                    _actionActivatorsOnPosition[number] = new ActionActivator(_jackPotNode.Game);
                    _actionActivatorsOnPosition[number].Action = _actionList[number][0];
                    _actionActivatorsOnPosition[number].Start();
                }
                else
                {
                    _actionActivatorsOnPosition[number].Action = null;
                }
                _actionList[number].Clear();
            }
        }

        /// <summary>
        /// Values of zero or less come back as plain ToString. Positive values below 10 to the
        /// _maxDigitCount show every digit with comma groups. Larger values keep the first
        /// _maxDigitCount digits, group them by thousands, put a dot before the last group and
        /// append a letter chosen by how many thousands were divided out.
        /// </summary>
        private string Format(double value)
        {
            if (value > 0)
            {
                var numbs = _maxDigitCount;
                bool isDot = true;
                bool isLetter = true;
                double oldValue = value;
                var letters = new List<string> { "0", "K", "M", "B", "t", "q", "Q", "s", "S", "o", "n", "d", "U", "D", "T", "A", "C", "E", "F", "O", "N", "v", "c" };
                var index = 0;
                if (value < Math.Pow(10, _maxDigitCount))
                {
                    isDot = false;
                    isLetter = false;
                    numbs = (int)Math.Floor(Math.Log10(value) + 1);
                }
                // index counts the thousands removed, leaving value below 1000.
                while (value >= 1000)
                {
                    value /= 1000;
                    index++;
                }
                while (oldValue > Math.Pow(10, numbs + 1))
                {
                    oldValue /= 10;
                }

                int iteration;
                // Example with 9 digits and 12345678901: value becomes 12.345678901 with index 3,
                // oldValue becomes 1234567890.1, and number takes its first 9 characters,
                // 123456789.
                var number = oldValue.ToString().Substring(0, numbs);

                value = Math.Floor(value);
                var numbsBeforePoint = (int)Math.Floor(Math.Log10(value) + 1);

                // Continuing: 12 has 2 digits before the point, and 9 - 2 = 7 is not a multiple of
                // 3, so iteration is 3 and index is 3 - 3 + 1 = 1. For 1234567 with 9 digits, 7 -
                // 1 = 6 divides by 3, which gives two commas, no dot and index 0.
                if ((numbs - numbsBeforePoint) % 3 != 0)
                {
                    iteration = (numbs - numbsBeforePoint) / 3 + 1;
                    index = index - iteration + 1;
                }
                else
                {
                    isDot = false;
                    iteration = (numbs - numbsBeforePoint) / 3;
                    index -= iteration;
                }
                for (int i = 0; i < iteration; ++i)
                {
                    // Each earlier insertion shifts later positions by one, hence the step of 4:
                    // 123456789 becomes 12,345,678.9, and letters[1] is appended.
                    var distanceFromLeft = 4 * i + numbsBeforePoint;
                    if (i == iteration - 1 && isDot) number = number.Insert(distanceFromLeft, ".");
                    else number = number.Insert(distanceFromLeft, ",");
                }
                if (isLetter)
                {


                    return number + letters[index];
                }
                else
                {
                    return number;
                }
            }
            else return value.ToString();
        }

        /// <summary>
        /// Measures a change as Format will show it: each value is divided by 10 and rounded until
        /// it has at most _maxDigitCount digits, and the divisions are counted.
        /// </summary>
        private double SetTime(double startValue, double endValue)
        {
            double diff = 0;
            double temp = 0;
            int startDivisions = 0;
            int endDivisions = 0;

            while (Math.Floor(Math.Log10(startValue) + 1) > _maxDigitCount)
            {
                startValue = Math.Round(startValue / 10);
                startDivisions++;
            }
            while (Math.Floor(Math.Log10(endValue) + 1) > _maxDigitCount)
            {
                endValue = Math.Round(endValue / 10);
                temp = endValue % 10;
                endDivisions++;
            }

            // When the end value needed more divisions yet reduced below the start, it is scaled
            // back up by 10 plus temp. Example with 9 digits: a start of 999999999 and an end of
            // 1000000500, which reduces to 100000050 with temp 0, give a diff of 1000000500 -
            // 999999999 = 501.
            if (endValue < startValue && endDivisions > startDivisions)
            {
                diff = endValue * 10 + temp - startValue;
            }
            else
            {
                diff = Math.Abs(endValue - startValue);
            }

            return diff;
        }

        /// <summary>
        /// Ends queued rolls and running activators first, so no action moves nodes while they are
        /// torn down. It then detaches and deinitializes every pooled, active and incoming scene,
        /// the holder root and the jackpot node. The instance cannot be used afterwards because
        /// _scene and _jackPotNode are null.
        /// </summary>
        public void Deinitialize()
        {
            var actionActivatorsOnPosition = new List<ActionActivator>();
            foreach (var node in _actionActivatorsOnPosition)
            {
                actionActivatorsOnPosition.Add(node);
            }

            foreach (var list in _actionList)
            {
                foreach (var node in list)
                {
                    node?.End();
                }
                list.Clear();
            }
            // _actionList is emptied before the activators end, so any ActionDone that still runs
            // finds no queue and starts nothing.
            _actionList.Clear();

            foreach (var node in actionActivatorsOnPosition)
            {
                if (node != null && node.Action != null)
                {
                    node.End();
                }
            }
            actionActivatorsOnPosition.Clear();
            _actionActivatorsOnPosition.Clear();

            foreach (var node in _numberScenes)
            {
                if (node.Parent != null)
                {
                    node.Parent.RemoveChild(node);
                }
                node.Deinitialize();
            }
            _numberScenes.Clear();

            foreach (var node in _punctuationScenes)
            {
                if (node.Parent != null)
                {
                    node.Parent.RemoveChild(node);
                }
                node.Deinitialize();
            }
            _punctuationScenes.Clear();

            foreach (var node in _letterScenes)
            {
                if (node.Parent != null)
                {
                    node.Parent.RemoveChild(node);
                }
                node.Deinitialize();
            }
            _letterScenes.Clear();

            foreach (var node in _numbers)
            {
                if (node.Parent != null)
                {
                    node.Parent.RemoveChild(node);
                }
                node.Deinitialize();
            }
            _numbers.Clear();

            if (_newNumbers != null)
            {
                foreach (var node in _newNumbers)
                {
                    if (node.Parent != null)
                    {
                        node.Parent.RemoveChild(node);
                    }
                    node.Deinitialize();
                }
                _newNumbers.Clear();
            }

            if (_scene.Parent != null)
            {
                _scene.Parent.RemoveChild(_scene);
            }
            _scene.Deinitialize();
            _scene = null;

            if (_jackPotNode.Parent != null)
            {
                _jackPotNode.Parent.RemoveChild(_jackPotNode);
            }
            _jackPotNode.Deinitialize();
            _jackPotNode = null;
        }

    }
}
