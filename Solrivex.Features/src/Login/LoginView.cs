/*
 * Renders the login screen's button, bonus and preloader states and animates a progress bar that
 * fills with flying coins. UpdateProgress only records a target value. On each Update, once
 * earlier coin flights have finished, one staggered flight is queued per bar step up to that
 * target, and each flight writes the preloader value when it lands. When the target reaches the
 * last step and all flights are done, the loading task awaited by the controller completes;
 * deinitialization cancels it instead. Coin scenes are pooled in a locked list and reused between
 * flights.
 */
using Solrivex.Common;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Login.Initialization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.BaseViews;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions.Infra;

namespace Solrivex.Features.Login
{
    public class LoginView : LoginLoginScreenViewBase
    {
        private const string CoinSceneName = "sceneCoin.scene";
        private const string CoinStateMachineNode = "Coin";
        private const string CoinDefaultStateName = "default";
        private const string CoinAnimStateName = "anim";

        private readonly IClientProperties _clientProperties;
        private readonly IViewFactory _viewFactory;
        /// <summary>
        /// Completed in Update when the bar is full and every flight is done, or cancelled in
        /// OnDeinitialize.
        /// </summary>
        private readonly TaskCompletionSource<VoidType> _loadingTaskCompletionSource;
        private readonly List<Node> _coinSceneCache = new List<Node>();

        /// <summary>
        /// Progress already scheduled as coin flights. It only grows and always moves in whole
        /// steps.
        /// </summary>
        private decimal _currentValue;
        /// <summary>
        /// Target set by UpdateProgress, always half a step below a step boundary.
        /// </summary>
        private decimal _toUpdateValue;
        private int _progressBarStepsCount;
        private decimal _progressBarStepValue;
        private int _coinAnimDuration;
        private int _coinFlyDelayInMilliseconds;
        private Vector2D _coinFlyDistance;
        private readonly List<ActionActivator> _addCoinActionActivators = new List<ActionActivator>();
        private Node _soundView;
        
        public LoginView(Node root, IClientProperties clientProperties, IViewFactory viewFactory) : base(root)
        {
            _clientProperties = clientProperties;
            _viewFactory = viewFactory;
            _loadingTaskCompletionSource = new TaskCompletionSource<VoidType>();

            _soundView = _viewFactory.CreateView<LoginsoundsViewBase>();
            _soundView?.Initialize();

            if (_soundView != null)
                Pulse.ContextMarshaller.Marshal(Game, () => AddChild(_soundView));
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // The vector from the start holder to the end holder is the full length of the coin
            // path along the bar.
            _coinFlyDistance = Vector2D.Subtract(_end_holder.GetWorldPosition(), _start_holder.GetWorldPosition());

            // The _coinCount label must hold a positive integer. If parsing fails the count stays
            // 0, and the division below then throws DivideByZeroException.
            int.TryParse(_coinCount.Text, out _progressBarStepsCount);
            // With 10 steps each step is 0.1 of the bar.
            _progressBarStepValue = 1.0m / _progressBarStepsCount;
            Node scene = GetCoinScene();
            Node stateMachineNode = scene.FindById(CoinStateMachineNode);
            // A coin scene is borrowed only to read the duration of its anim state's enter action.
            // It is then returned to the pool, which therefore starts with one scene.
            _coinAnimDuration = (stateMachineNode.StateMachine.FindStateById(CoinAnimStateName).EnterAction as AbstractIntervalAction).Duration;
            // Each coin launches halfway through the previous coin's flight.
            _coinFlyDelayInMilliseconds = _coinAnimDuration / 2;
            PutCoinScene(scene);
            
            // A missing property defaults to 1, which selects the first button layout.
            if (_clientProperties.Get("abTest.controls.topFConnect", 1) == 1) ConnectBtn_up();
            else ConnectBtn_up2();
        }

        public void DisplayIosIdfaWarning()
        {
            iOS10Label_show_Sync();
            FbConnectBonus.Text = NumberFormatter.Format(20000);
        }

        public void ShowLoginButtons()
        {
            LoaderStates_buttonsOnly_Sync();
        }
        
        public void HideLoginButtons()
        {
            LoaderStates_buttonsToPreloader_Sync();
        }

        public void SetWelcomeBonusPreparing(int freeSpinsBonus)
        {
            SpinsFreeText_1.Text = NumberFormatter.Format(freeSpinsBonus);
            SpinsFreeText_2.Text = NumberFormatter.Format(freeSpinsBonus);
            
            LoaderStates_preparing_Sync();
        }

        public void SetWelcomeBonusReady(double coinsBonus, int freeSpinsBonus)
        {
            CoinsLoginText.Text = NumberFormatter.Format(coinsBonus);
            SpinsFreeText_1.Text = NumberFormatter.Format(freeSpinsBonus);
            SpinsFreeText_2.Text = NumberFormatter.Format(freeSpinsBonus);
            LoaderStates_ready_Sync();
        }

        public Task GetLoadingFinishedTask()
        {
            return _loadingTaskCompletionSource.Task;
        }

        public void UpdateProgress(float value)
        {
            // The value is rounded down to a whole step and then moved back half a step. With 10
            // steps, 0.3 gives floor(3)*0.1-0.05=0.25, 0.5 gives 0.45 and 1 gives 0.95.
            var toUpdateValue = Math.Floor((decimal) value / _progressBarStepValue) * _progressBarStepValue -
                                _progressBarStepValue / 2;
            _toUpdateValue = toUpdateValue;
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            // New flights are queued only when no earlier flight is still running and the target
            // is beyond the preloader's current value.
            if (_addCoinActionActivators.All(a => a.Action.IsDone) && (float) _toUpdateValue > _preloader.Numeric.Value)
            {
                var interval = 0;

                // Example with a step of 0.1 and a target of 0.25: three coins are queued, with
                // landing values 0.05, 0.15 and 0.25. The first coin starts at step 0, the second
                // at step 1 and the third at step 2, and the loop stops because _currentValue
                // reaches 0.3.
                while (_currentValue < _toUpdateValue)
                {
                    decimal startStep = Math.Round(_currentValue / _progressBarStepValue);
                    // The end point lies startStep steps along the path. The start point is that
                    // end point offset by the full path length, and positions are relative to
                    // _start_holder, which parents every coin scene.
                    var endPosition =
                        Vector2D.Multiply(Vector2D.Divide(_coinFlyDistance, _progressBarStepsCount), (float) startStep);
                    var startPosition = Vector2D.Add(endPosition, _coinFlyDistance);
                    _currentValue += _progressBarStepValue;
                    var progressValue = _currentValue - _progressBarStepValue / 2;

                    var activator = new ActionActivator(Game)
                    {
                        Action = new SequenceAction(
                            new EmptyIntervalAction(interval),
                            new LazyAction(() => BuildIncrementProgressAction(startPosition, endPosition,
                                (float) progressValue))
                        )
                    };

                    activator.Start();
                    _addCoinActionActivators.Add(activator);

                    // Launch delays grow by half a flight per coin, so coins leave in a staggered
                    // stream.
                    interval += _coinFlyDelayInMilliseconds;
                }
            }

            if (
                _addCoinActionActivators.All(a => a.Action.IsDone) &&
                _toUpdateValue >= 1.0m - _progressBarStepValue / 2 && _loadingTaskCompletionSource != null &&
                !_loadingTaskCompletionSource.Task.IsCompleted && !_loadingTaskCompletionSource.Task.IsCanceled)
            {
                // The IsCompleted and IsCanceled checks keep SetResult from running twice or after
                // OnDeinitialize has cancelled the task.
                _loadingTaskCompletionSource.SetResult(VoidType.Value);
            }

            base.Update(time, transformModel, customModels);
        }

        protected override void OnDeinitialize()
        {
            lock (_coinSceneCache)
            {
                _coinSceneCache.DoForEach(s => s.Deinitialize());
            }
                
            // Cancelling the task lets anything awaiting GetLoadingFinishedTask finish instead of
            // waiting forever once the view goes away.
            if (_loadingTaskCompletionSource != null && !_loadingTaskCompletionSource.Task.IsCompleted &&
                !_loadingTaskCompletionSource.Task.IsCanceled)
                _loadingTaskCompletionSource.SetCanceled();
            
            base.OnDeinitialize();
        }

        protected override void Dispose(bool disposing)
        {
            lock (_coinSceneCache)
            {
                _coinSceneCache.DoForEach(s => s.Dispose());
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// One coin flight: show the scene and switch it to its anim state, move it from start to
        /// end over the anim duration, then set the preloader value, reset the scene to its default
        /// state, hide it and return it to the pool.
        /// </summary>
        private AbstractAction BuildIncrementProgressAction(Vector2D startPosition, Vector2D endPosition,
            float progressValue)
        {
            Node scene = GetCoinScene();
            var stateMachineNode = scene.FindById(CoinStateMachineNode);

            return new SequenceAction(
                new FuncIntervalAction(() =>
                {
                    scene.Visible = scene.Active = true;
                    stateMachineNode.StateMachine.SendEvent(new ParamEvent<string>(CoinAnimStateName));
                }, true),
                new InterpolateIntervalAction<Vector2D>()
                    .WithParameters(_coinAnimDuration, startPosition, endPosition,
                        Vector2D.LinearInterpolation, p => { scene.TransformModel.Position = p; }),
                new FuncIntervalAction(() =>
                {
                    _preloader.Numeric.Value = progressValue;
                    stateMachineNode.StateMachine.SendEvent(new ParamEvent<string>(CoinDefaultStateName));
                    scene.Visible = scene.Active = false;
                    PutCoinScene(scene);
                }, true)
            );
        }

        private Node GetCoinScene()
        {
            lock (_coinSceneCache)
            {
                // A pooled scene is reused when one is available. Otherwise a new scene is built,
                // parented under _start_holder and hidden until its flight begins.
                if (_coinSceneCache.Any())
                {
                    Node scene = _coinSceneCache.First();
                    _coinSceneCache.Remove(scene);
                    return scene;
                }

                Node result = BuildCoinScene();

                _start_holder.AddChild(result);
                result.Visible = result.Active = false;
                return result;
            }
        }

        private void PutCoinScene(Node scene)
        {
            lock (_coinSceneCache)
            {
                _coinSceneCache.Add(scene);
            }
        }
        
        private Node BuildCoinScene()
        {
            var scene = ContentManager.Load<Node>(CoinSceneName);
            scene?.Initialize();
            
            return scene;
        }
    }
}
