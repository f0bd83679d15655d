/*
 * Shows a loading splash scene whose state machine is driven by string events ("preloader",
 * "buttons", "preparing", "ready" and others), and fills its progress bar one step at a time with
 * flying coin animations. UpdateProgress floors the reported value to a whole number of steps into
 * _toUpdateValue. Update then launches one coin per step, spaced by a short delay; each coin moves
 * a pooled coin scene and, on arrival, sets the bar value. Once no coin is in flight and the
 * target reaches the last step, the finished-loading task completes, and deinitializing cancels it
 * if it is still pending. A timer started by SetWelcomeBonusPreparing completes the
 * bonus-preparing task.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Content;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions.Infra;

namespace Solrivex.Common
{
    public class AnimatedSplash : AbstractPreloader
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AnimatedSplash");

        private readonly IContentManager _defaultContentManager;
        private readonly string _sceneName;
        private readonly string _coinSceneName;

        private Node _soundView;

        private Node _stateControllerNode;
        private BitmapTextNode _welcomeBonusTextNode;
        private BitmapTextNode _welcomeFsTextNode;
        private BitmapTextNode _welcomeFsInboxTextNode;
        private ProgressBarNode _progressNode;
        private ButtonNode _connectBtn;
        private ButtonNode _laterBtn;
        private Node _startHolderNode;
        private Node _endHolderNode;

        private int _progressBarStepsCount;
        private double _progressBarStepValue;
        private int _coinAnimDuration;
        private int _coinFlyDelayInMilliseconds;
        private Vector2D _coinFlyDistance;
        /// <summary>
        /// Pool of reusable coin scenes; every access locks on the list, because pooled scenes are
        /// taken and returned from separate actions.
        /// </summary>
        private readonly List<Node> _coinSceneCache = new List<Node>();
        /// <summary>
        /// Minimum gap in milliseconds between two coin launches; _waitCoinsDelay accumulates frame
        /// time and is reset each time it passes this gap.
        /// </summary>
        private int _nextCoinsDelay = 30;
        private int _waitCoinsDelay = 0;
        /// <summary>
        /// Coin animations currently running; each one removes itself from this list when its
        /// action is done.
        /// </summary>
        private readonly List<ActionActivator> _addCoinActionActivators = new List<ActionActivator>();
        /// <summary>
        /// Progress already claimed by launched coins, advanced by one step per coin before that
        /// coin reaches the bar; _toUpdateValue is the floored target it chases.
        /// </summary>
        private double _currentValue;
        private double _toUpdateValue;
        private readonly TaskCompletionSource<VoidType> _bonusPreparingTimerTaskCompletionSource;
        private readonly TaskCompletionSource<VoidType> _loadingTaskCompletionSource;
        private GameTimer _timer;

        public event Action ConnectBtnClicked;
        public event Action LaterBtnClicked;

        public AnimatedSplash(Game game, IContentManager contentManager, IContentManager defaultContentManager, string sceneName, string coinSceneName)
            : base(game, contentManager)
        {
            _defaultContentManager = defaultContentManager;
            _sceneName = sceneName;
            _coinSceneName = coinSceneName;
            _bonusPreparingTimerTaskCompletionSource = new TaskCompletionSource<VoidType>();
            _loadingTaskCompletionSource = new TaskCompletionSource<VoidType>();
        }

        public void StartShowingProgress()
        {
            _stateControllerNode?.StateMachine.SendEvent(new ParamEvent<string>("preloader"));
        }

        public void ShowLoginButtons()
        {
            _stateControllerNode?.StateMachine.SendEvent(new ParamEvent<string>("buttons"));
        }

        public void ShowLoginButtonsNoAnimation()
        {
            _stateControllerNode?.StateMachine.SendEvent(new ParamEvent<string>("buttonsOnly"));
        }

        public void HideLoginButtons()
        {
            _stateControllerNode?.StateMachine.SendEvent(new ParamEvent<string>("buttonsToPreloader"));
        }

        /// <summary>
        /// Must be called after OnInitialize, because _timer is only created there.
        /// </summary>
        public void SetWelcomeBonusPreparing(int freeSpinsBonus)
        {
            if (_welcomeFsTextNode != null)
            {
                _welcomeFsTextNode.Text = NumberFormatter.Format(freeSpinsBonus, 2);
            }

            if (_welcomeFsInboxTextNode != null)
            {
                _welcomeFsInboxTextNode.Text = NumberFormatter.Format(freeSpinsBonus, 2);
            }

            _stateControllerNode?.StateMachine.SendEvent(new ParamEvent<string>("preparing"));
            // The timer's Elapsed handler completes the task returned by
            // GetWelcomeBonusPreparingTimerTask and then stops the timer.
            _timer.Start();
        }

        public void SetWelcomeBonusReady(double coinsBonus, int freeSpinsBonus)
        {
            if (_welcomeBonusTextNode != null)
            {
                _welcomeBonusTextNode.Text = NumberFormatter.Format(coinsBonus, 2);
            }

            if (_welcomeFsTextNode != null)
            {
                _welcomeFsTextNode.Text = NumberFormatter.Format(freeSpinsBonus, 2);
            }
            if (_welcomeFsInboxTextNode != null)
            {
                _welcomeFsInboxTextNode.Text = NumberFormatter.Format(freeSpinsBonus, 2);
            }

            _stateControllerNode?.StateMachine.SendEvent(new ParamEvent<string>("ready"));
        }

        protected override void OnInitialize()
        {
            // Most nodes looked up here are optional and are null-checked where they are used; the
            // CoinCount text is read without a check.
            var rootSceneNode = ContentManager.Load<Node>(_sceneName);
            _stateControllerNode = rootSceneNode.FindById("LoaderStates");
            _welcomeBonusTextNode = rootSceneNode.BfSearch<BitmapTextNode>("coinsLoginText");
            _welcomeFsTextNode = rootSceneNode.BfSearch<BitmapTextNode>("spinsFreeText_1");
            _welcomeFsInboxTextNode = rootSceneNode.BfSearch<BitmapTextNode>("spinsFreeText_2");
            _progressNode = rootSceneNode.BfSearch<ProgressBarNode>("Preloader");
            // Falls back to the default content manager when the current one returns no sounds
            // scene.
            _soundView = ContentManager.Load<Node>("sounds.scene")
                         ?? _defaultContentManager.Load<Node>("sounds.scene");
            if (_soundView != null)
            {
                rootSceneNode.AddChild(_soundView);
            }
            _connectBtn = rootSceneNode.BfSearch<ButtonNode>("ConnectBtn");
            _laterBtn = rootSceneNode.BfSearch<ButtonNode>("LaterBtn");
            if (_connectBtn != null)
            {
                _connectBtn.Clicked += OnConnectBtnClicked;
            }
            if (_laterBtn != null)
            {
                _laterBtn.Clicked += OnLaterBtnClicked;
            }
            _startHolderNode = rootSceneNode.FindById("start_holder");
            _endHolderNode = rootSceneNode.FindById("end_holder");
            // Offset that a coin covers, from the start holder to the end holder in world space;
            // it is the zero vector when either holder is missing.
            _coinFlyDistance = _startHolderNode == null || _endHolderNode == null ? default(Vector2D) : Vector2D.Subtract(_endHolderNode.GetWorldPosition(), _startHolderNode.GetWorldPosition());

            var countText = rootSceneNode.FindById<MultilineTextRendererNode>("CoinCount");
            // Number of bar steps, taken from the CoinCount text; text that is non-numeric or
            // below 1 gives 50. For example, "20" gives 20 steps and a step value of 0.05.
            _progressBarStepsCount = int.TryParse(countText.Text, out _progressBarStepsCount) && _progressBarStepsCount >= 1 ? _progressBarStepsCount : 50;
            _progressBarStepValue = 1d / _progressBarStepsCount;

            AddChild(rootSceneNode);

            // One coin scene is built up front to read the length of its animation, and is then
            // placed in the pool for the first coin.
            var coinsSceneNode = GetCoinScene();
            if (coinsSceneNode != null)
            {
                // The flight time of each coin is the Duration of the enter action of the coin's
                // "anim" state.
                _coinAnimDuration = (coinsSceneNode.FindById("Coin").StateMachine.FindStateById("anim").EnterAction as Pulse.Actions.Interval.AbstractIntervalAction).Duration;
                _coinFlyDelayInMilliseconds = _coinAnimDuration/2;
                PutCoinScene(coinsSceneNode);
            }

            // The timer is created stopped and runs only after SetWelcomeBonusPreparing starts it.
            _timer = new GameTimer(2000f, 2000f);
            _timer.Stop();
            _timer.Elapsed+=OnBonusPreparingTimerElapsed;

            base.OnInitialize();
        }

        protected override float ToProgress(float value)
        {
            // Clamps the value to [0,1] and interpolates between 0.1 and 1, so the result never
            // falls below 0.1; for example, 0.5 maps to 0.55.
            return MathHelper.LinearInterpolation(0.1f, 1f, MathHelper.Clamp(value, 0f, 1f));
        }

        protected override void UpdateProgress(float value)
        {
            // Rounds down to a multiple of the step value: with 50 steps (0.02), 0.537 gives
            // floor(26.85) = 26, so the target is 0.52.
            var toUpdateValue = Math.Floor((double)value / _progressBarStepValue) * _progressBarStepValue;

            _toUpdateValue = toUpdateValue;
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            _waitCoinsDelay += time.ElapsedTime.Milliseconds;
            // Coins are launched only while a progress bar exists and the target is ahead of the
            // progress already claimed.
            if (_progressNode != null && _toUpdateValue > _currentValue)
            {
                // With nothing in flight the first coin starts at once; later coins wait until
                // more than _nextCoinsDelay ms have built up, so at most one coin starts per
                // frame.
                if (_addCoinActionActivators.Count == 0)
                {
                    // start 1st animation
                   CreateAndRunCoin();
                }
                else if (_currentValue < _toUpdateValue)
                {
                    // start next animation while indicator is not full
                    if (_nextCoinsDelay < _waitCoinsDelay)
                    {
                        CreateAndRunCoin();
                    }
                }
            }
            // The gap counter resets whenever it passes the delay, even in frames that launched no
            // coin.
            if (_nextCoinsDelay < _waitCoinsDelay)
            {
                _waitCoinsDelay = 0;
            }

            // wait for animation complete after the full indicator
            if (_addCoinActionActivators.All(a => a.Action.IsDone) 
                && _toUpdateValue >= 1-_progressBarStepValue/2)
            {
                // All() is true on an empty list, so the task completes once no coin is running
                // and the target lies within half a step of 1 (0.99 with 50 steps). The status
                // check keeps SetResult from running again on later frames.
                if (!_loadingTaskCompletionSource.Task.IsCompleted && !_loadingTaskCompletionSource.Task.IsCanceled)
                {
                    _loadingTaskCompletionSource.SetResult(VoidType.Value);
                }
            }

            base.Update(time, transformModel, customModels);
        }

        private void CreateAndRunCoin()
        {
            // Counts the steps that were launched before this coin. With an offset of (200,0), 50
            // steps and count 2, end is (8,0) and start is (208,0).
            var count = Math.Round(_currentValue/_progressBarStepValue);
            // (_coinFlyDistance / _progressBarStepsCount) * count
            var endPosition = Vector2D.Multiply(Vector2D.Divide(_coinFlyDistance, _progressBarStepsCount), (float) count);
            Vector2D startPosition = Vector2D.Add(endPosition, _coinFlyDistance);
            _currentValue += _progressBarStepValue;
            // The bar value set on arrival is the middle of this coin's step: after the third coin
            // _currentValue is 0.06, so the bar is set to 0.05.
            var value = _currentValue - _progressBarStepValue / 2;
            // BuildIncrementProgressAction is called from the lambda given to LazyAction, not from
            // here.
            var coinActivator = new ActionActivator(Game)
            {
                Action = new SequenceAction(
                    new LazyAction(() => BuildIncrementProgressAction(startPosition, endPosition, (float) value))
                )
            };
            // act is declared before it is assigned so that the handler can unsubscribe itself,
            // and it drops the activator from the list of running coins once the action is done.
            Action act = null;
            act = () =>
            {
                _addCoinActionActivators.Remove(coinActivator);
                coinActivator.Action.Done -= act; // no double catch
            };
            coinActivator.Action.Done += act;
            coinActivator.Start();
            _addCoinActionActivators.Add(coinActivator);
        }

        public void DrawImmediately()
        {
            // Runs one update with zero elapsed time and a full draw with a buffer swap, outside
            // the normal loop; with zero time the coin gap counter does not advance.
            var time = new GameTime(TimeSpan.Zero, TimeSpan.Zero);
            Update(time);
            RenderSupport.Batcher.Begin();
            Draw(time, RenderSupport.Batcher);
            RenderSupport.Batcher.End();
            Game.GameView.SwapBuffers();
        }

        public Task GetWelcomeBonusPreparingTimerTask()
        {
            return _bonusPreparingTimerTaskCompletionSource.Task;
        }

        public Task GetFinishedLoadingTask()
        {
            return _loadingTaskCompletionSource.Task;
        }

        protected override void OnDeinitialize()
        {
            // Unsubscribes the buttons, deinitializes the pooled coin scenes (coins in flight are
            // not in the pool), and cancels a pending loading task so that awaiting code sees
            // cancellation instead of waiting.
            if (_connectBtn != null)
            {
                _connectBtn.Clicked -= OnConnectBtnClicked;
            }
            if (_laterBtn != null)
            {
                _laterBtn.Clicked -= OnLaterBtnClicked;
            }

            lock (_coinSceneCache)
            {
                _coinSceneCache.DoForEach(s => s.Deinitialize());
            }

            if (!_loadingTaskCompletionSource.Task.IsCompleted && !_loadingTaskCompletionSource.Task.IsCanceled)
            {
                _loadingTaskCompletionSource.SetCanceled();
            }

            _timer.Elapsed -= OnBonusPreparingTimerElapsed;
            base.OnDeinitialize();
        }

        protected override void Dispose(bool disposing)
        {
            // Only scenes that are in the pool at this moment are disposed.
            lock (_coinSceneCache)
            {
                _coinSceneCache.DoForEach(s => s.Dispose());
            }
            base.Dispose(disposing);
        }

        private void OnBonusPreparingTimerElapsed()
        {
            // The status check keeps a repeated tick from completing the task twice; stopping the
            // timer makes each start fire this handler once.
            if (!_bonusPreparingTimerTaskCompletionSource.Task.IsCompleted && !_bonusPreparingTimerTaskCompletionSource.Task.IsCanceled)
            {
                _bonusPreparingTimerTaskCompletionSource.SetResult(VoidType.Value);

            }
            _timer.Stop();
        }

        /// <summary>
        /// Returns one of three results. With no progress bar it returns an empty action. With a
        /// holder, the coin scene or its Coin node missing, it returns an action that only sets the
        /// bar value. Otherwise it returns a sequence: attach and show the coin and start "anim",
        /// move it from start to end over _coinAnimDuration, then set the bar, reset the state,
        /// hide and detach the coin, and return it to the pool.
        /// </summary>
        private AbstractAction BuildIncrementProgressAction(Vector2D startPosition, Vector2D endPosition, float progressValue)
        {
            if (_progressNode == null)
            {
                return new Pulse.Actions.Interval.EmptyIntervalAction(0);
            }
            var scene = GetCoinScene();

            var stateMachineNode = scene?.FindById("Coin");
            if (_startHolderNode == null || _endHolderNode == null || scene == null || stateMachineNode == null)
            {
                return new Pulse.Actions.Interval.FuncIntervalAction(() => _progressNode.Numeric.Value = progressValue);
            }

            return
                new SequenceAction(
                    new Pulse.Actions.Interval.FuncIntervalAction(
                        () =>
                        {
                            _startHolderNode.AddChild(scene);
                            scene.Visible = scene.Active = true;
                            stateMachineNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                        }),
                    new Pulse.Actions.Interval.InterpolateIntervalAction<Vector2D>().WithParameters(
                        _coinAnimDuration,
                        startPosition,
                        endPosition,
                        Vector2D.LinearInterpolation, p =>
                        {
                            scene.TransformModel.Position = p;
                        }),
                    new Pulse.Actions.Interval.FuncIntervalAction(() =>
                    {
                        _progressNode.Numeric.Value = progressValue;
                        stateMachineNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
                        scene.Visible = scene.Active = false;
                        _startHolderNode.RemoveChild(scene);
                        PutCoinScene(scene);
                    }));
        }

        /// <summary>
        /// Takes the first pooled scene, or otherwise builds a new one that starts hidden and
        /// inactive. A failed load, or a load that returns null, ends in the catch and yields null.
        /// </summary>
        private Node GetCoinScene()
        {
            lock (_coinSceneCache)
            {
                if (_coinSceneCache.Any())
                {
                    var scene = _coinSceneCache.First();
                    _coinSceneCache.Remove(scene);
                    return scene;
                }

                Node initScene = null;
                try
                {
                    initScene = BuildCoinScene();
                    initScene.Visible = initScene.Active = false;
                }
                catch (Exception)
                {
                    Log.Info("Build new scene failed");
                }

                return initScene;
            }
        }
        /// <summary>
        /// Adds the scene without checking whether it is already in the pool.
        /// </summary>
        private void PutCoinScene(Node scene)
        {
            lock (_coinSceneCache)
            {
                _coinSceneCache.Add(scene);
            }
        }
        private Node BuildCoinScene()
        {
            var coinScene = ContentManager.Load<Node>(_coinSceneName);
            coinScene?.Initialize();
            return coinScene;
        }

        /// <summary>
        /// Logs the click and forwards it to ConnectBtnClicked subscribers, if any.
        /// </summary>
        private void OnConnectBtnClicked()
        {
            Log.Info("ConnectBtnClicked");
            ConnectBtnClicked?.Invoke();
        }

        private void OnLaterBtnClicked()
        {
            Log.Info("LaterBtnClicked");
            LaterBtnClicked?.Invoke();
        }
    }
}
