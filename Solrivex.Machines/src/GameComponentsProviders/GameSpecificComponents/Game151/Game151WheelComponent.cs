/*
 * Builds action sequences for a bonus wheel and its win popups. ShowWheel loads a fresh wheel
 * scene and fills each segment from the configuration for the step and wheel type. It waits for
 * the button press, starts the spin, waits for a listener event and stops on the given index. It
 * then plays a credit or multiplier popup, hides the wheel, adds the win to the progress panel and
 * disposes the scene. Scenes are loaded and handlers wired when a method is called, but scenes are
 * shown and removed only when the returned action runs.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Util;
using Solrivex.Features.Bonus.Wrappers;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.ReelsEngine.Actions.NodeActions;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using reelengine.pcl;
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game151
{
    public class Game151WheelComponent : GameComponentProvider
    {
        private ServiceContainer _container;
        private readonly Node _gameNode;
        private readonly Game151Constants _gameConfig;
        private readonly ISlotContentManagerProvider _slotContentManagerProvider; 
        private readonly IHierarchicContentManager _wheelContentManager;
        private readonly IHierarchicContentManager _popupContentManager;
        private readonly SlotSession _slotSession;
        private readonly Game151ProgressPanelComponent _progressPanelComponent;

        public Game151WheelComponent(ServiceContainer container, 
            IHierarchicContentManager wheelContentManager,
            IHierarchicContentManager popupContentManager) : base(container)
        {
            _slotSession = container.GetService<SlotSession>();
            _container = container;
            _gameNode = container.GetService<ISlotGame>().GameNode;
            _wheelContentManager = wheelContentManager;
            _popupContentManager = popupContentManager;
            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            _progressPanelComponent = container.GetService<Game151ProgressPanelComponent>();
            _gameConfig = container.GetService<Game151Constants>();
        }

        
        /// <summary>
        /// wheelCollor selects the hoop state "hoop_" plus its number, and indexOnWheel selects the
        /// stop state "stop_" plus its number. A winType of "multiplier" plays the multiplier
        /// popup; any other value is used as the credit popup's state name.
        /// </summary>
        public AbstractAction ShowWheel(string stepType, int wheelCollor, int wheelType, int indexOnWheel, string winType, double totalWin, double mult = 0)
        {
            var actions = new List<AbstractAction>();
            
            var wheel = GetWheelScene();
            
            var currentWheelConfig = _gameConfig.WheelConfigs[stepType.ToString()][wheelType.ToString()];

            var mainWheel = wheel.FindById("wheel");
            var wheelHoop = wheel.FindById("wheel_hoop");
            var whellRound = wheel.FindById("round");
            var listener = wheel.FindById("listener");
            var wheelBtn = wheel.FindById<ButtonNode>("wheelBtn");

            var listenerWrapper = new NodeListenerWrapper(listener);
            var buttonClickedAction = new TaskCompletionSource<bool>();
            // The handler is attached when ShowWheel is called, so a click made before the
            // sequence reaches the wait still completes it. TrySetResult makes later clicks
            // harmless, and each click switches the button to the "dis" state.
            wheelBtn.Clicked += () =>
            {
                wheelBtn.StateMachine.SwitchToState("dis");
                if (buttonClickedAction.Task != null && !buttonClickedAction.Task.IsCompleted)
                {
                    buttonClickedAction.TrySetResult(true);
                }
            };
            
            var listenerActionTask = new TaskCompletionSource<bool>();
            
            var startText = "stop_" + indexOnWheel;
            var hidewheelText = "hide_Wheel";
            var showwheelText = "show_Wheel";

            actions.Add(new FuncIntervalAction(() =>
            {
                // Segments are matched to nodes "item_0", "item_1" and so on by their order in the
                // configuration.
                for (var i = 0; i < currentWheelConfig.Count; i++)
                {
                    var config = currentWheelConfig[i];
                    var itemNode = wheel.FindById("item_" + i);
                    var itemCreditsText = itemNode.FindById<TextRendererNode>("credits_txt");
                    var itemMultText = itemNode.FindById<TextRendererNode>("mult_txt");
                    itemNode.StateMachine.SwitchToState(config.Type);
                    // A segment's credit value is its configured value divided by 100 times the
                    // total bet. For example, a value of 200 with a bet of 3 shows 6.
                    var value = config.Value/100 * _slotSession.TotalBet;
                    
                    itemMultText.Text = Convert.ToInt32(config.Value).ToString();
                    itemCreditsText.Text = NumberFormatter.FormatLongCoins1K(value);
                }

                wheelHoop.StateMachine.SwitchToState("hoop_" + wheelCollor);
                wheel.Visible = true;
                _gameNode.AddChild(wheel);
            }, true));
            actions.Add(new ChangeStateAndWaitDurationAction(whellRound, showwheelText));
            actions.Add(new AwaitableAction(buttonClickedAction.Task));
            actions.Add(new FuncIntervalAction(() =>
            {
                mainWheel.StateMachine.SwitchToState("start");
            }, true));
            actions.Add(new FuncIntervalAction(() =>
            {
                // Subscription happens only when this step runs, after the spin has started. Any
                // later event completes the task, and repeats are ignored by TrySetResult.
                listenerWrapper.EventProcessed += (s) => listenerActionTask.TrySetResult(true);
            }, true));
            actions.Add(new AwaitableAction(listenerActionTask.Task));
            actions.Add(new ChangeStateAndWaitDurationAction(mainWheel, startText));
            // Holds for 1100 ms after the stop animation before the popup starts.
            actions.Add(new EmptyIntervalAction(1100));
            
            if (winType == "multiplier")
            {
                actions.Add(ShowMultPopupAction(winType, totalWin, mult));
            }
            else
            {
                actions.Add(ShowCreditPopupAction(winType, totalWin));
            }
            
            actions.Add(new ChangeStateAndWaitDurationAction(whellRound, hidewheelText));
            
            // The panel balance is incremented only after the wheel has been hidden.
            actions.Add(_progressPanelComponent.IncrementBalanceAction(totalWin));
            
            // Detaches and disposes the wheel scene, so a new one is loaded on each ShowWheel
            // call.
            actions.Add(new FuncIntervalAction(() =>
            {
                wheel.Visible = false;
                if (wheel.Parent != null)
                {
                    wheel.Parent.RemoveChild(wheel);
                }
                wheel.Dispose();
                wheel = null;
            }, true));
            
            return new SequenceAction(actions);
        }

        /// <summary>
        /// Both the credit and mult texts show the plain win. The popup is removed as soon as the
        /// state named by type has played for its duration.
        /// </summary>
        public AbstractAction ShowCreditPopupAction(string type, double win)
        {
            var actions = new List<AbstractAction>();
            
            var popupScene = GetPopScene();
    
            var creditsTxt = popupScene.FindAllById<TextRendererNode>("credit_txt");
            var multTxt = popupScene.FindAllById<TextRendererNode>("mult_txt");
            
            actions.Add(new FuncIntervalAction(() =>
            {
                foreach (var creditText in creditsTxt)
                {
                    creditText.Text = NumberFormatter.Format(win); 
                }

                foreach (var multip in multTxt)
                {
                    multip.Text = NumberFormatter.Format(win); 
                }
                popupScene.Visible = true;
                _gameNode.AddChild(popupScene);
            }, true));
            
            actions.Add(new ChangeStateAndWaitDurationAction(popupScene, type));
            
            actions.Add(RemovePopupAction(popupScene));
            
            return new SequenceAction(actions);
        }
        
        /// <summary>
        /// The credit text starts at the panel balance plus the win, divided by the multiplier,
        /// then counts up to the full amount. For example, balance 100, win 200 and multiplier 3
        /// show 100, then count up to 300 over 500 ms.
        /// </summary>
        public AbstractAction ShowMultPopupAction(string type, double win, double mult)
        {
            var actions = new List<AbstractAction>();
            
            var popupScene = GetPopScene();
            
            var creditsTxt = popupScene.FindAllById<TextRendererNode>("credit_txt");
            var multTxt = popupScene.FindAllById<TextRendererNode>("mult_txt");
            
            var listenerNode = popupScene.FindById("listener");
            var listener = new NodeListenerWrapper(listenerNode);
         
            actions.Add(new FuncIntervalAction(() =>
            {
                var totalWin = _progressPanelComponent.GetCurrentBalance() + win;
                foreach (var creditText in creditsTxt)
                {
                    creditText.Text = NumberFormatter.Format(totalWin/mult);
                }

                foreach (var multip in multTxt)
                {
                    multip.Text = NumberFormatter.Format(mult); 
                }


                popupScene.Visible = true;
                _gameNode.AddChild(popupScene);

            }, true));
            
            actions.Add(new FuncIntervalAction(() =>
            {
                popupScene.StateMachine.SwitchToState(type);
            }, true));

            var waitEventTaskSource = new TaskCompletionSource<object>();
            // The handler is attached at call time and unsubscribes on its first event before
            // completing the task, so SetResult runs only once. An event raised before the
            // sequence reaches the wait still completes the task.
            listener.EventProcessed += Listener_EventProcessed;
            void Listener_EventProcessed(string obj)
            {
                listener.EventProcessed -= Listener_EventProcessed;
                waitEventTaskSource.SetResult(null);
            }
            actions.Add(new AwaitableAction(waitEventTaskSource.Task));
            
            
            // The interpolation is built lazily, so the balance is read when this step runs rather
            // than when the popup was set up.
            actions.Add(new LazyAction(() =>
            {
                var totalWin = _progressPanelComponent.GetCurrentBalance() + win;

                var incrementCreditTextOnPopUp = new InterpolateIntervalAction<double>()
                {
                    Duration = 500,
                    StartValue = totalWin / mult,
                    EndValue = totalWin,
                    InterpolateFunction = (value1, value2, amount) => value1 + (value2 - value1) * amount
                };
                incrementCreditTextOnPopUp.ValueChange += value =>
                {
                    foreach (var creditText in creditsTxt)
                    {
                        creditText.Text = NumberFormatter.Format(value); 
                    }
                };
                return incrementCreditTextOnPopUp;
            }));
            
            // Keeps the final amount on screen for 2000 ms before removal.
            actions.Add(new EmptyIntervalAction(2000));
            
            actions.Add(RemovePopupAction(popupScene));
            
            return new SequenceAction(actions);
        }

        /// <summary>
        /// Hides the popup, detaches it from its parent if it has one, and disposes it.
        /// </summary>
        private static AbstractAction RemovePopupAction(Node popupScene)
        {
            return new FuncIntervalAction(() =>
            {
                popupScene.Visible = false;
                if (popupScene.Parent != null)
                {
                    popupScene.Parent.RemoveChild(popupScene);
                }
                popupScene.Dispose();
            }, true);
        }

        /// <summary>
        /// Each call loads a new popup instance. It gets a larger DrawOrder than the wheel scene
        /// and starts hidden until its action shows it.
        /// </summary>
        private Node GetPopScene()
        {
            var result = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_popupContentManager,  "scene_mobile.scene");
            result.Initialize();
            result.DrawOrder = 1000000000;
            result.Visible = false;
            return result;
        }
        
        /// <summary>
        /// Each call loads a new wheel instance, which stays hidden until the first step of
        /// ShowWheel fills it and adds it to the game node.
        /// </summary>
        private Node GetWheelScene()
        {
            var result = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_wheelContentManager,  "scene_mobile.scene");
            result.Initialize();
            result.DrawOrder = 1000000;
            result.Visible = false;
            return result;
        }
    }
}
