/*
 * Shows a jackpot amount as a row of per-character symbol scenes inside a holder view and animates
 * changes by sliding characters vertically, odometer style. InitializeStartingJackpot builds the
 * first row. UpdateJackpot returns an interpolation whose steps call DrawNumbers. DrawNumbers
 * rolls each changed character in place, or, when the symbol count changes or a bet change is
 * flagged, hides the row with HideAllNumbers and animates a new one in with ShowNewNumbers, which
 * Reset then makes current. Format produces the displayed string, and symbol scenes are pooled per
 * view type until Deinitialize disposes them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.View;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;

namespace Solrivex.Features.ProgressiveJackpot.UI
{
    public class SpinningJackpotActionsProvider
    {
        /// <summary>
        /// Digit limit of the display. From 10^9 up, Format keeps this many leading digits plus a
        /// suffix, and SetTime shrinks values to at most this many characters.
        /// </summary>
        private static int JackpotDigitCount = 9;

        /// <summary>
        /// Cap on the duration of the whole-value interpolation built by UpdateJackpot. Reaching it
        /// is the only case that leaves _useMaxSpeed false.
        /// </summary>
        private const int _numberChangingDuration = 300000;
        /// <summary>
        /// Full-speed duration of one character roll. A third of it is used for bet changes and for
        /// the relayout in ShowNewNumbers, and UpdateJackpot also uses it as the multiplier per
        /// estimated step.
        /// </summary>
        private const int _numberSlidingSpeed = 300;
        private const int _numberHidingDuration = 100;

        private readonly IViewFactory _viewFactory;

        private readonly Node _scene;

        private readonly Node _jackPotNode;

        /// <summary>
        /// These four lists run parallel, indexed by position in the displayed string. They hold
        /// the activator running that symbol's roll, a queue with at most one pending roll, and
        /// which text node (1 or 2, for Num_1 and Num_2) is showing and which slides in next.
        /// </summary>
        private readonly List<ActionActivator> _actionActivatorsOnPosition;
        private readonly List<List<AbstractIntervalAction>> _actionList;
        private readonly List<int> _currentNum;
        private readonly List<int> _nextNum;

        /// <summary>
        /// Maps every scene handed out by GetSymbolScene to its cache key, the view type's string.
        /// PutSceneToCache needs this entry to return a scene, and Deinitialize disposes whatever
        /// is still listed.
        /// </summary>
        private readonly Dictionary<Node, string> _symbolsScenesInUse;
        private readonly Dictionary<string, List<Node>> _symbolsCache;

        private readonly Type _numberType;
        private readonly Type _letterType;
        private readonly Type _punctuationType;
        
        /// <summary>
        /// _numbers is the row on screen. _newNumbers is the row built by ShowNewNumbers, which
        /// Reset moves into _numbers.
        /// </summary>
        private List<Node> _numbers;
        private List<Node> _newNumbers;

        private ActionActivator _showActivator;
        private ActionActivator _hideActivator;

        /// <summary>
        /// Last value drawn. DrawNumbers compares the new string with Format of this value
        /// character by character.
        /// </summary>
        private double _num;
        /// <summary>
        /// True from the start of a relayout in DrawNumbers until Reset, while DrawNumbers drops
        /// incoming values.
        /// </summary>
        private bool _isStopped;
        private bool _useMaxSpeed;
        /// <summary>
        /// Truncated bounds from the last UpdateJackpot call. GetSpeed scales durations by their
        /// difference.
        /// </summary>
        private double _startValue;
        private double _endValue;
        private int _duration;
        private bool _isDrawActive = true;

        /// <summary>
        /// Creates and initializes the holder view from holderType and attaches it under the
        /// placeholder. The other three types are instantiated per character for digits, separators
        /// and any other character.
        /// </summary>
        public SpinningJackpotActionsProvider(IViewFactory viewFactory,
             Node placeholder,
            Type holderType,
            Type numberType,
            Type letterType,
            Type punctuationType)
        {
            _viewFactory = viewFactory;
            _scene = _viewFactory.CreateView(holderType);
            _scene.Initialize();

            _jackPotNode = placeholder;
            _jackPotNode.AddChild(_scene);

            _actionList = new List<List<AbstractIntervalAction>>();
            _actionActivatorsOnPosition = new List<ActionActivator>();
            _currentNum = new List<int>();
            _nextNum = new List<int>();

            _symbolsCache = new Dictionary<string, List<Node>>();
            _symbolsScenesInUse = new Dictionary<Node, string>();

            _isStopped = false;

            _numberType = numberType;
            _letterType = letterType;
            _punctuationType = punctuationType;
        }
        
        /// <summary>
        /// Subtracts a tiered offset and truncates. For example, 120 gives 120, 500 gives 400,
        /// 50,000 gives 49,000 and 2,000,000 gives 1,998,000.
        /// </summary>
        public static double CalculateInitialValueWithOffset(double startValue)
        {
            var offset = CalculateOffsetForInitialValue(startValue);

            return Math.Truncate(startValue - offset);
        }

        /// <summary>
        /// Must run before DrawNumbers, UpdateJackpot or HideAllNumbers, which read _numbers. The
        /// index lists are appended to, not cleared, so one call per instance keeps them the same
        /// length as the row.
        /// </summary>
        public void InitializeStartingJackpot(double startValue)
        {
            _numbers = new List<Node>();

            startValue = Math.Truncate(startValue);
            _num = startValue;

            var array = Format(startValue).ToCharArray();

            var currentPos = 0;

            for (var i = 0; i < array.Count(); i++)
            {
                Node number;

                // Commas and points get the punctuation view, digits the number view, and anything
                // else, such as a suffix letter, the letter view.
                if (array[i].ToString().Contains(",") || array[i].ToString().Contains("."))
                {
                    number = GetSymbolScene(_punctuationType);
                }
                else if (array[i].ToString().Contains("1") ||
                    array[i].ToString().Contains("2") ||
                    array[i].ToString().Contains("3") ||
                    array[i].ToString().Contains("3") ||
                    array[i].ToString().Contains("4") ||
                    array[i].ToString().Contains("5") ||
                    array[i].ToString().Contains("6") ||
                    array[i].ToString().Contains("7") ||
                    array[i].ToString().Contains("8") ||
                    array[i].ToString().Contains("9") ||
                    array[i].ToString().Contains("0"))
                {
                    number = GetSymbolScene(_numberType);
                }
                else
                {
                    number = GetSymbolScene(_letterType);
                }

                var numberActivator = new ActionActivator(_jackPotNode.Game);
                var actions = new List<AbstractIntervalAction>();

                number.FindById<TextRendererNode>("Num_1").Text = array[i].ToString();

                number.TransformModel.Position = new Vector2D(currentPos, 0);
                // Symbols are laid out left to right, each offset by the widths of the ones before
                // it.
                currentPos = currentPos + number.BoundingRect.Width;

                // Num_1 holds the character, so it starts as current and Num_2 as the node that
                // slides in next.
                _currentNum.Add(1);
                _nextNum.Add(2);

                _actionActivatorsOnPosition.Add(numberActivator);

                _numbers.Add(number);

                _actionList.Add(actions);

                _scene.FindById("NumberHolder").AddChild(number);
            }

            // Centres the row. For example, a 300-wide holder with a 240-wide row gets X = (300 -
            // 240) / 2 = 30.
            var numbersHolder = _scene.FindById("NumberHolder");
            numbersHolder.TransformModel.Position = new Vector2D(
                (numbersHolder.BoundingRect.Width - currentPos) / 2,
                numbersHolder.TransformModel.Position.Y
            );
        }

        /// <summary>
        /// The teardown is passed to ContextMarshaller with the game. It detaches and disposes
        /// every scene in use, every cached scene, and finally the holder view.
        /// </summary>
        public void Deinitialize()
        {
            ContextMarshaller.Marshal(_jackPotNode.Game, () =>
            {
                foreach (var scene in _symbolsScenesInUse)
                {
                    scene.Key.Parent?.RemoveChild(scene.Key, ComponentRemoveMode.Remove);
                    scene.Key.Dispose();
                }

                foreach (var cache in _symbolsCache)
                {
                    foreach (var scene in cache.Value)
                    {
                        scene.Parent?.RemoveChild(scene, ComponentRemoveMode.Remove);
                        scene.Dispose();
                    }
                }

                _scene?.Parent.RemoveChild(_scene, ComponentRemoveMode.Remove);
                _scene?.Dispose();
            });
        }

        /// <summary>
        /// Returns an action without starting it. The action interpolates linearly from startValue
        /// to endValue over _duration and draws the rounded value at each step, and equal values
        /// give an empty action. Rolls still running on any symbol are ended first.
        /// </summary>
        public AbstractIntervalAction UpdateJackpot(double startValue, double endValue, int time)
        {
            _startValue = Math.Truncate(startValue);
            _endValue = Math.Truncate(endValue);

            for (var i = 0; i < _actionActivatorsOnPosition.Count(); i++)
            {
                _actionActivatorsOnPosition[i].Action?.End();
                _actionActivatorsOnPosition[i].Action = null;
            }

            var calculatedTime = SetTime(startValue, endValue);

            // Each unit of SetTime's estimate buys _numberSlidingSpeed time units, capped at
            // _numberChangingDuration. Any duration below the cap makes every digit slide at full
            // speed.
            _duration = Math.Min((int)calculatedTime * _numberSlidingSpeed, _numberChangingDuration);
            _useMaxSpeed = false;

            // For example, an estimate of 300 gives min(90000, 300000) = 90000, so full speed is
            // used. An estimate of 1,000 or more hits the cap and lets GetSpeed grade durations by
            // place.
            if (_duration != _numberChangingDuration)
            {
                _useMaxSpeed = true;
            }

            if (startValue != endValue)
            {
                var numbersAction = new InterpolateIntervalAction<double>
                {
                    Duration = _duration,
                    StartValue = startValue,
                    EndValue = endValue,
                    InterpolateFunction = (value1, value2, amount) => value1 + (value2 - value1) * amount
                };

                numbersAction.ValueChange += (value) => 
                { 
                    DrawNumbers(Math.Round(value)); 
                };

                return numbersAction;
            }
            else
            {
                return new EmptyIntervalAction();
            }
        }

       
        /// <summary>
        /// Returns the slide duration for the symbol at index digit; a smaller value means a faster
        /// slide. Full speed applies when the cap was not reached, and a third of it for bet
        /// changes. Otherwise the time per unit of change is multiplied by 10 to the power of the
        /// symbol's place from the right, counting separators and suffix. A result under 100 is
        /// raised to 100 + 10 × place, and the result is capped at 300.
        /// </summary>
        private int GetSpeed(int digit, bool isChangeBet)
        {
            if (_useMaxSpeed)
            {
                return _numberSlidingSpeed;
            }

            if (isChangeBet)
            {
                return _numberSlidingSpeed / 3;
            }

            if (_endValue - _startValue != 0)
            {
                var minSpeed = _numberSlidingSpeed / 3;
                var maxSpeed = _numberSlidingSpeed;

                // For example, 300000 over a change of 100,000 gives 3 per unit. Place 0 gives 3,
                // raised to 100; place 1 gives 30, raised to 110; place 2 gives 300.
                var basicSpeed = (float)(_duration / (_endValue - _startValue));

                var place = _numbers.Count - 1 - digit;
                var placeFactor = (int)Math.Pow(10, place);

                var speed = placeFactor * basicSpeed;
                // When the value falls, basicSpeed is negative, so every symbol takes this branch
                // and gets 100 + 10 × place.
                if (speed < minSpeed)
                {
                    speed = minSpeed + (10 * place);
                }

                speed = Math.Min(maxSpeed, speed);
                
                return (int)speed;
            }
            else
            {
                // With no recorded change, the slide gets zero duration.
                return 0;
            }
        }

        /// <summary>
        /// Builds, without starting, an integer interpolation of the node's Y from start to end
        /// over the given duration. SetPosition keeps X unchanged.
        /// </summary>
        private AbstractIntervalAction UpdatePosition(TextRendererNode number, int start, int end, int speed)
        {
            var numbersAction = new InterpolateIntervalAction<int>
            {
                Duration = speed,
                StartValue = start,
                EndValue = end,
                InterpolateFunction = MathHelper.LinearInterpolation
            };

            numbersAction.ValueChange += (value) => { SetPosition(value, number); };

            return numbersAction;
        }

        private void SetPosition(int position, TextRendererNode node)
        {
            node.TransformModel.Position = new Vector2D(node.TransformModel.Position.X, position);
        }

        /// <summary>
        /// TopHolder, CenterHolder and BottomHolder in a symbol scene mark the Y of the slots
        /// above, at and below the visible place. Rolls move text between them.
        /// </summary>
        private Vector2D GetTopHolderPosition(Node node)
        {
            var holder = node.FindById("TopHolder");
            return holder.TransformModel.Position;
        }
        
        private Vector2D GetBottomHolderPosition(Node node)
        {
            var holder = node.FindById("BottomHolder");
            return holder.TransformModel.Position;
        }

        private Vector2D GetCenterHolderPosition(Node node)
        {
            var holder = node.FindById("CenterHolder");
            return holder.TransformModel.Position;
        }

        /// <summary>
        /// Ends and resets a hide still running, then slides each current text node from just above
        /// centre to the top over _numberHidingDuration. Any roll on that symbol is ended and its
        /// queued roll dropped. The slides accumulate into one parallel action, and each iteration
        /// creates and starts a new activator with the accumulation so far, so _hideActivator ends
        /// up holding all slides.
        /// </summary>
        public void HideAllNumbers()
        {
            if (_hideActivator != null && _hideActivator.Action != null && !_hideActivator.Action.IsDone)
            {
                _hideActivator.End();
                _hideActivator.Action = null;
                Reset();
            }

            AbstractIntervalAction showNumbers = new EmptyIntervalAction();
            for (var i = 0; i < _numbers.Count(); i++)
            {
                var numberCount = i;
                var currNum = _currentNum[i];
                var nextNum = _nextNum[i];

                var show =
                    new SequenceIntervalAction(UpdatePosition(_numbers[numberCount].FindById<TextRendererNode>("Num_" + currNum), (int)GetCenterHolderPosition(_numbers[numberCount]).Y - 1, (int)GetTopHolderPosition(_numbers[numberCount]).Y, _numberHidingDuration));

                if (_actionActivatorsOnPosition[i].Action != null && !_actionActivatorsOnPosition[i].Action.IsDone)
                {
                    _actionActivatorsOnPosition[i].End();
                    _actionActivatorsOnPosition[i].Action = null;
                }

                showNumbers = new ParallelIntervalAction(showNumbers ?? new EmptyIntervalAction(),
                        show);

                _hideActivator = new ActionActivator(_jackPotNode.Game);
                _hideActivator.Action = showNumbers;
                _hideActivator.Start();

                _actionList[i].Clear();
            }
        }

        /// <summary>
        /// Builds a row for value next to the old one and animates it in over a third of
        /// _numberSlidingSpeed per symbol. Each symbol's roll sets Num_2 to its character, slides
        /// Num_1 from centre to top and Num_2 from bottom to centre, then parks Num_1 at the
        /// bottom. All rolls run in parallel under _showActivator, and Reset swaps the row in when
        /// they finish.
        /// </summary>
        public void ShowNewNumbers(double value)
        {
            // A relayout still running is ended and its row swapped in by Reset before this one
            // starts.
            if (_showActivator != null && _showActivator.Action != null && !_showActivator.Action.IsDone)
            {
                _showActivator.End();
                _showActivator.Action = null;
                Reset();
            }

            _newNumbers = new List<Node>();
            _currentNum.Clear();
            _nextNum.Clear();

           var array = Format(value).ToString().ToCharArray();
            var pos = 0;

            AbstractIntervalAction smooth = new EmptyIntervalAction();
            for (var i = 0; i < array.Count(); i++)
            {
                Node number;
            
                var numberCount = i;

                _currentNum.Add(1);
                _nextNum.Add(2);

                var nextNum = _nextNum[numberCount];
                var currNum = _currentNum[numberCount];

                if (array[i].ToString().Contains(",") || array[i].ToString().Contains("."))
                {
                    number = GetSymbolScene(_punctuationType);
                }
                else if (array[i].ToString().Contains("1") ||
                    array[i].ToString().Contains("2") || 
                    array[i].ToString().Contains("3") || 
                    array[i].ToString().Contains("3") || 
                    array[i].ToString().Contains("4") || 
                    array[i].ToString().Contains("5") || 
                    array[i].ToString().Contains("6") || 
                    array[i].ToString().Contains("7") || 
                    array[i].ToString().Contains("8") ||
                    array[i].ToString().Contains("9") ||
                    array[i].ToString().Contains("0"))
                {
                    number = GetSymbolScene(_numberType);
                }
                else
                {
                    number = GetSymbolScene(_letterType);
                }

                number.TransformModel.Position = new Vector2D(pos, 0);
                pos = pos + number.BoundingRect.Width;

                // Num_1 is blanked, so only the new character is visible sliding in.
                number.FindById<TextRendererNode>("Num_" + currNum).Text = "";

                _newNumbers.Add(number);
                _scene.FindById("NumberHolder").AddChild(number);

                var changePosition = new SequenceIntervalAction(
                        
                    new FuncIntervalAction(() =>
                    {
                        number.FindById<TextRendererNode>("Num_" + nextNum).Text = array[numberCount].ToString();
                    }, true),

                    new ParallelIntervalAction(
                        UpdatePosition(number.FindById<TextRendererNode>("Num_" + currNum), 
                            (int)GetCenterHolderPosition(number).Y - 1, 
                            (int)GetTopHolderPosition(number).Y, _numberSlidingSpeed / 3),
                        UpdatePosition(number.FindById<TextRendererNode>("Num_" + nextNum), 
                            (int)GetBottomHolderPosition(number).Y, 
                            (int)GetCenterHolderPosition(number).Y, 
                            _numberSlidingSpeed / 3)),

                    new FuncIntervalAction(() =>
                    {
                        number.FindById<TextRendererNode>("Num_" + currNum).TransformModel.Position = new Vector2D(0, (int)GetBottomHolderPosition(number).Y);
                    }, true));

                smooth = new ParallelIntervalAction(smooth ?? new EmptyIntervalAction(),
                    changePosition);

                // After the roll Num_2 is current and Num_1 is next, matching the state Reset
                // hands to DrawNumbers.
                var temp = _currentNum[i];
                _currentNum[numberCount] = _nextNum[numberCount];
                _nextNum[numberCount] = temp;

                _num = value;
            }

            var holder = _scene.FindById("NumberHolder");
            holder.TransformModel.Position = new Vector2D(
                (holder.BoundingRect.Width - pos) / 2,
                holder.TransformModel.Position.Y
            );

            // Reset runs only once the whole parallel show action is done. Until then DrawNumbers
            // stays stopped.
            smooth.Done += () =>
            {
                Reset();
            };

            _showActivator = new ActionActivator(_jackPotNode.Game);
            _showActivator.Action = smooth;
            _showActivator.Start();
        }
        
        /// <summary>
        /// Removes the old row's scenes from the holder and returns them to the cache. It then
        /// makes the row from ShowNewNumbers current, with a fresh activator and empty queue per
        /// symbol, and clears _isStopped. _currentNum and _nextNum already match the new row, since
        /// ShowNewNumbers rebuilt them.
        /// </summary>
        private void Reset()
        {
            foreach (var number in _numbers)
            {
                _scene.FindById("NumberHolder").RemoveChild(number, ComponentRemoveMode.Remove);
                PutSceneToCache(number);
            }

            _numbers.Clear();
            _actionList.Clear();
            _actionActivatorsOnPosition.Clear();

            foreach (var number in _newNumbers)
            {
                _numbers.Add(number);

                var actions = new List<AbstractIntervalAction>();
                _actionList.Add(actions);

                var numberActivator = new ActionActivator(_jackPotNode.Game);
                _actionActivatorsOnPosition.Add(numberActivator);
            }

            _isStopped = false;
        }

        /// <summary>
        /// While false, DrawNumbers ignores every value and the row keeps its last string.
        /// </summary>
        public void SetDrawActive(bool active)
        {
            _isDrawActive = active;
        }

        /// <summary>
        /// Draws value rounded to whole units. When the formatted string is as long as the row,
        /// each character that differs from Format(_num) at the same index rolls: next gets the
        /// character, current slides up and out, next slides from bottom to centre, and current is
        /// parked at the bottom. Otherwise, or when isChangeBet is set, the row is rebuilt.
        /// </summary>
        public void DrawNumbers(double value1, bool isChangeBet = false)
        {
            if (!_isDrawActive)
            {
                return;
            }

            var value = Math.Round(value1);

            // During a relayout, values are dropped. If the show action has finished by now, Reset
            // swaps the new row in here.
            if (_isStopped)
            {
                if (_showActivator != null && _showActivator.Action != null && _showActivator.Action.IsDone)
                {
                    Reset();
                }

                return;
            }

            var array = Format(value).ToString().ToCharArray();

            // For example, 999,999 to 1,000,000 goes from 7 to 9 symbols, so the row is rebuilt
            // rather than rolled.
            if (isChangeBet || array.Count() != _numbers.Count())
            {
                _isStopped = true;
                HideAllNumbers();

                _currentNum.Clear();
                _nextNum.Clear();

                ShowNewNumbers(value);
                return;
            }

            for (var i = 0; i < array.Count(); i++)
            {
                if (array[i] != Format(_num).ToString().ToCharArray()[i])
                {
                    var numberCount = i;
                    var currNum = _currentNum[i];
                    var nextNum = _nextNum[i];

                    var centerY = (int)GetCenterHolderPosition(_numbers[numberCount]).Y;
                    var bottomY = (int) GetBottomHolderPosition(_numbers[numberCount]).Y;

                    // With topY at 0, topSpeedRatio is bottomY / bottomY = 1 and the incoming text
                    // starts at bottomY. Both halves of the roll therefore share one duration.
                    var topY = 0;

                    var topSpeedRatio = (GetBottomHolderPosition(_numbers[numberCount]).Y - topY) / GetBottomHolderPosition(_numbers[numberCount]).Y;

                    var changePosition = new SequenceIntervalAction(

                        new FuncIntervalAction(() =>
                        {
                            _numbers[numberCount].FindById<TextRendererNode>("Num_" + nextNum).Text = array[numberCount].ToString();
                        }, true),

                        new ParallelIntervalAction(
                           UpdatePosition(_numbers[numberCount].FindById<TextRendererNode>("Num_" + currNum),
                                centerY - 1,
                                (int)GetTopHolderPosition(_numbers[numberCount]).Y,
                                GetSpeed(numberCount, isChangeBet)),
                            UpdatePosition(_numbers[numberCount].FindById<TextRendererNode>("Num_" + nextNum),
                                bottomY - (topY * 2),
                                centerY,
                                (int)(GetSpeed(numberCount, isChangeBet) * topSpeedRatio))),

                        new FuncIntervalAction(() =>
                        {
                            _numbers[numberCount].FindById<TextRendererNode>("Num_" + currNum).TransformModel.Position = new Vector2D(0, (int)GetBottomHolderPosition(_numbers[numberCount]).Y);
                        }, true)

                        );

                    // ActionDone starts the queued roll for this symbol if a newer change arrived
                    // meanwhile.
                    changePosition.Done += () => { ActionDone(numberCount); };

                    // The queue keeps only the latest roll, so a newer change replaces a pending
                    // one and intermediate characters can be skipped.
                    _actionList[i].Clear();
                    _actionList[i].Add(changePosition);

                    // A roll starts directly only on an idle symbol. The current and next indices
                    // swap when a roll starts, so a queued roll has already captured the indices
                    // it will start with.
                    if (_actionActivatorsOnPosition[i].Action == null)
                    {
                        _actionList[i].Clear();
                        _actionActivatorsOnPosition[i].Action = changePosition;
                        _actionActivatorsOnPosition[i].Start();

                        var temp = _currentNum[i];
                        _currentNum[i] = _nextNum[i];
                        _nextNum[i] = temp;
                    }
                }
            }

            // _num advances even when a roll is only queued, so the next call compares against
            // this value.
            _num = value;
        }

        /// <summary>
        /// Starts the pending roll on a new activator and swaps current and next as it starts. With
        /// nothing pending, it marks the symbol idle by nulling the action, which lets DrawNumbers
        /// start the next roll directly.
        /// </summary>
        private void ActionDone(int number)
        {
            if (_actionList[number].Count != 0)
            {
                var temp = _currentNum[number];
                _currentNum[number] = _nextNum[number];
                _nextNum[number] = temp;

                _actionActivatorsOnPosition[number] = new ActionActivator(_jackPotNode.Game);
                _actionActivatorsOnPosition[number].Action = _actionList[number].First();
                _actionActivatorsOnPosition[number].Start();
            }
            else
            {
                _actionActivatorsOnPosition[number].Action = null;
            }

            _actionList[number].Clear();
        }

        /// <summary>
        /// Below 10^9, prints every integer digit with a comma every three places. From 10^9 up,
        /// keeps the first 9 digits, inserts commas and a final decimal point, and appends the
        /// character of suffixes at suffixIndex.
        /// </summary>
        private string Format(double value)
        {
            var digitCount = JackpotDigitCount;
            var useDecimalPoint = true;
            var useSuffix = true;
            var integerValue = (long)value;
            var suffixes = "0KMBTPQACDEFGHIJLNORSUVWXYZ";
            var suffixIndex = 0;

            if (value < Math.Pow(10, JackpotDigitCount))
            {
                useDecimalPoint = false;
                useSuffix = false;
                digitCount = ((int)value).ToString().ToCharArray().Count();
            }

            // Counts the thousand groups; the truncated quotient gives the number of leading digits
            // before the first separator.
            while (value > 1000)
            {
                value = value / 1000;
                suffixIndex++;
            }

            // The first digitCount digits of the integer part; below 10^9, that is the whole
            // integer.
            string jackpot = integerValue.ToString().Substring(0, digitCount);

            value = Math.Truncate(value);
            var leadingDigits = value.ToString().ToCharArray().Count();

            int separatorCount;
            // For 12,345,678,901: leadingDigits is 2 and 9 - 2 = 7 is not a multiple of 3, so
            // separatorCount is 3 and suffixIndex is 3 - 3 + 1 = 1. The result is "12,345,678.9"
            // plus the suffix. For 1,234,567, 7 - 1 = 6 is a multiple of 3, so there are two
            // commas and no point.
            if ((digitCount - leadingDigits) % 3 != 0)
            {
                separatorCount = (digitCount - leadingDigits) / 3 + 1;
                suffixIndex = suffixIndex - separatorCount + 1;
            }
            else
            {
                useDecimalPoint = false;
                separatorCount = (digitCount - leadingDigits) / 3;
                suffixIndex = suffixIndex - separatorCount;
            }

            for (var i = 0; i < separatorCount; i++)
            {
                // Every earlier separator adds a character, hence the stride of 4: positions 1 and
                // 5 turn "1234567" into "1,234,567".
                var position = 4 * i + leadingDigits;

                if (i == separatorCount - 1 && useDecimalPoint)
                {
                    jackpot = jackpot.Insert(position, ".");
                }
                else
                {
                    jackpot = jackpot.Insert(position, ",");
                }
            }

            if (useSuffix)
            {
                return jackpot + suffixes[suffixIndex].ToString();
            }

            return jackpot;
        }

        /// <summary>
        /// Estimates a change in display steps. Each value is divided by 10 and rounded until its
        /// string has at most JackpotDigitCount characters, and then the difference is taken. If
        /// end is below start after shrinking, end is scaled back up by 10 plus prev, the last
        /// digit of the shrunk end (0 if it was not shrunk). For example, 1,000 to 1,300 gives 300.
        /// </summary>
        private double SetTime(double startValue, double endValue)
        {
            double animationTime = 0;
            double prev = 0;

            while (startValue.ToString().ToCharArray().Count() > JackpotDigitCount)
            {
                startValue = startValue / 10;
                startValue = Math.Round(startValue);
            }

            while (endValue.ToString().ToCharArray().Count() > JackpotDigitCount)
            {
                endValue = endValue / 10;
                endValue = Math.Round(endValue);

                prev = endValue % 10;
            }

            if (endValue < startValue)
            {
                animationTime = endValue * 10 + prev - startValue;
            }
            else
            {
                animationTime = endValue - startValue;
            }

            return animationTime;
        }

        /// <summary>
        /// Moves a scene from the in-use map to its type's idle list. The scene must come from
        /// GetSymbolScene, because the dictionary indexer throws for a key it does not hold.
        /// </summary>
        private void PutSceneToCache(Node scene)
        {
            var view = _symbolsScenesInUse[scene];
            if (!_symbolsCache.ContainsKey(view))
            {
                _symbolsCache[view] = new List<Node>();
            }

            _symbolsScenesInUse.Remove(scene);
            _symbolsCache[view].Add(scene);
        }

        /// <summary>
        /// Reuses the first idle scene of the type, or else creates and initializes a new view. A
        /// reused scene is returned without resetting its text or positions, and either way it is
        /// recorded as in use under the type's string.
        /// </summary>
        private Node GetSymbolScene(Type sceneType)
        {
            Node scene;

            var key = sceneType.ToString();

            if (_symbolsCache.ContainsKey(key) && _symbolsCache[key].Any())
            {
                scene = _symbolsCache[key].First();
                _symbolsCache[key].Remove(scene);
            }
            else
            {
                scene = _viewFactory.CreateView(sceneType);
                scene.Initialize();
            }
            
            _symbolsScenesInUse[scene] = key;

            return scene;
        }

        private static double CalculateOffsetForInitialValue(double startValue)
        {
            if (startValue < 150) 
            {
                return 0;
            } 

            if (startValue < 1000)
            {
                return 100;
            }

            if (startValue < 100000)
            {
                return 1000;
            }

            return startValue * 0.001;
        }
    }
}
