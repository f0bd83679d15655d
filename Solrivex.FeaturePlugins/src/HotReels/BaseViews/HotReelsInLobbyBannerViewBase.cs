/*
 * Wraps a scene subtree for the in-lobby banner and exposes its parts by name. The constructor
 * adds the given root as a child. It then finds the Modes node and, beneath it, the buttons, text
 * fields, progress bars and state-machine nodes, and throws ViewVerificationException if any one
 * is missing. Outside code reads those nodes through read-only properties, changes their visuals
 * by sending string events to each node's state machine, and learns of clicks on the info, spin
 * and collect buttons through three Action events. Every state machine event comes as a pair of
 * methods: a plain one that goes through ContextMarshaller.MarshalAsync, and a _Sync one that goes
 * through ContextMarshaller.Marshal or, with marshal set to false, sends directly. Dispose
 * detaches the click handlers that construction attached.
 */
using System;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.HotReels.BaseViews
{
    /// <summary>
    /// Base class for view 'HotReels_InLobby_Banner'
    /// </summary>
    public class HotReelsInLobbyBannerViewBase : Node
    {
        #region Variables
        /// <summary>
        /// One logger is shared by every instance and named after the class. Event sends and button
        /// clicks log at Info; construction, the lifecycle callbacks and Dispose log at Trace.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("HotReelsInLobbyBannerViewBase");
        #endregion

        #region Fields
        /// <summary>
        /// Root node
        /// </summary>
        protected Node _root;
        
        /// <summary>
        /// Node field
        /// </summary>
        protected Node _modes;
        
        /// <summary>
        /// ButtonNode field
        /// </summary>
        protected ButtonNode _infoBtn;
        
        /// <summary>
        /// Node field
        /// </summary>
        protected Node _levelIndicator_2;
        
        /// <summary>
        /// Node field
        /// </summary>
        protected Node _btnSound;
        
        /// <summary>
        /// Node field
        /// </summary>
        protected Node _levelIndicator_1;
        
        /// <summary>
        /// ButtonNode field
        /// </summary>
        protected ButtonNode _spinBtn;
        
        /// <summary>
        /// Node field
        /// </summary>
        protected Node _levelIndicator_0;
        
        /// <summary>
        /// Node field
        /// </summary>
        protected Node _timerBtnController;
        
        /// <summary>
        /// ButtonNode field
        /// </summary>
        protected ButtonNode _collectBtn;
        
        /// <summary>
        /// BitmapTextNode field
        /// </summary>
        protected BitmapTextNode _timerTxt;
        
        /// <summary>
        /// BitmapTextNode field
        /// </summary>
        protected BitmapTextNode _roundTxt;
        
        /// <summary>
        /// BitmapTextNode field
        /// </summary>
        protected BitmapTextNode _fsTxt;
        
        /// <summary>
        /// ProgressBarNode field
        /// </summary>
        protected ProgressBarNode _fill_2;
        
        /// <summary>
        /// ProgressBarNode field
        /// </summary>
        protected ProgressBarNode _fill_1;
        
        /// <summary>
        /// ProgressBarNode field
        /// </summary>
        protected ProgressBarNode _fill_0;
        #endregion

        #region Properties
        /// <summary>
        /// Scene Root
        /// </summary>
        public Node SceneRoot { get { return _root; } }
        
        /// <summary>
        /// Node Modes
        /// </summary>
        public Node Modes { get { return _modes; } }
        
        /// <summary>
        /// ButtonNode infoBtn
        /// </summary>
        public ButtonNode InfoBtn { get { return _infoBtn; } }
        
        /// <summary>
        /// Node levelIndicator_2
        /// </summary>
        public Node LevelIndicator_2 { get { return _levelIndicator_2; } }
        
        /// <summary>
        /// Node btnSound
        /// </summary>
        public Node BtnSound { get { return _btnSound; } }
        
        /// <summary>
        /// Node levelIndicator_1
        /// </summary>
        public Node LevelIndicator_1 { get { return _levelIndicator_1; } }
        
        /// <summary>
        /// ButtonNode spinBtn
        /// </summary>
        public ButtonNode SpinBtn { get { return _spinBtn; } }
        
        /// <summary>
        /// Node levelIndicator_0
        /// </summary>
        public Node LevelIndicator_0 { get { return _levelIndicator_0; } }
        
        /// <summary>
        /// Node timerBtnController
        /// </summary>
        public Node TimerBtnController { get { return _timerBtnController; } }
        
        /// <summary>
        /// ButtonNode collectBtn
        /// </summary>
        public ButtonNode CollectBtn { get { return _collectBtn; } }
        
        /// <summary>
        /// BitmapTextNode timerTxt
        /// </summary>
        public BitmapTextNode TimerTxt { get { return _timerTxt; } }
        
        /// <summary>
        /// BitmapTextNode roundTxt
        /// </summary>
        public BitmapTextNode RoundTxt { get { return _roundTxt; } }
        
        /// <summary>
        /// BitmapTextNode fsTxt
        /// </summary>
        public BitmapTextNode FsTxt { get { return _fsTxt; } }
        
        /// <summary>
        /// ProgressBarNode fill_2
        /// </summary>
        public ProgressBarNode Fill_2 { get { return _fill_2; } }
        
        /// <summary>
        /// ProgressBarNode fill_1
        /// </summary>
        public ProgressBarNode Fill_1 { get { return _fill_1; } }
        
        /// <summary>
        /// ProgressBarNode fill_0
        /// </summary>
        public ProgressBarNode Fill_0 { get { return _fill_0; } }
        #endregion

        #region Events
        /// <summary>
        /// Raised only by OninfoBtnClicked, which construction attaches to the info button's
        /// Clicked event. Nothing happens when there are no subscribers.
        /// </summary>
        public event Action infoBtnClicked;
        
        /// <summary>
        /// Raised only by OnspinBtnClicked, which is attached to the spin button's Clicked event.
        /// The spin button is looked up under Modes like most other nodes.
        /// </summary>
        public event Action spinBtnClicked;
        
        /// <summary>
        /// Raised only by OncollectBtnClicked. The collect button is found under the
        /// timerBtnController node rather than searched for across Modes, so it belongs to the
        /// timer/button pair.
        /// </summary>
        public event Action collectBtnClicked;
        #endregion

        #region State machine actions
        /// <summary>
        /// Sends the hide event to the Modes node's state machine through
        /// ContextMarshaller.MarshalAsync with this node's Game. The log line is written when the
        /// send is requested, before the marshalled action runs. The event string has to match a
        /// name the state machine knows.
        /// </summary>
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        
        /// <summary>
        /// The same hide event as Modes_hide. With marshal true (the default), it logs and goes
        /// through ContextMarshaller.Marshal instead of MarshalAsync. With marshal false, it skips
        /// both the marshaller and the log and calls SendEvent in the calling context.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes hide");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
                return;
            }
            // Direct path: SendEvent runs right here on the caller's thread, and no log line is
            // written, so a false argument leaves no trace in the log.
            _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        }
        
        /// <summary>
        /// Sends show_marketing to Modes. Modes state events (hide, show_marketing, show) change
        /// the whole container, which holds every other node this class looks up.
        /// </summary>
        public void Modes_show_marketing()
        {
            Log.Info("Sending event Modes show_marketing");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_marketing")));
        }
        
        /// <summary>
        /// Blocking or direct form of show_marketing. The default, marshal true, logs and marshals
        /// through ContextMarshaller.Marshal; false sends in the calling context without logging.
        /// </summary>
        public void Modes_show_marketing_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show_marketing");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_marketing")));
                return;
            }
            _modes.StateMachine.SendEvent(new ParamEvent<string>("show_marketing"));
        }
        
        /// <summary>
        /// Sends the show event to Modes through MarshalAsync. It is one of three Modes events,
        /// alongside hide and show_marketing.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }
        
        /// <summary>
        /// Marshal or direct form of show. It follows the same branch as the other _Sync methods:
        /// it returns right after marshalling, so the event is never sent twice.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
                return;
            }
            _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
        }
        #endregion

        #region State machine actions
        /// <summary>
        /// Sends click_sound_play to the info button's own state machine. btnSound and collectBtn
        /// accept the same event name, but each pair of methods targets only its own node.
        /// </summary>
        public void infoBtn_click_sound_play()
        {
            Log.Info("Sending event infoBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        
        /// <summary>
        /// Sync form for the info button's click_sound_play, with the usual marshal-or-direct
        /// choice.
        /// </summary>
        public void infoBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event infoBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
                return;
            }
            _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        }
        
        /// <summary>
        /// Sends click_sound_default to the info button's state machine. It is the counterpart of
        /// click_sound_play on the same node.
        /// </summary>
        public void infoBtn_click_sound_default()
        {
            Log.Info("Sending event infoBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        
        /// <summary>
        /// Sync form for the info button's click_sound_default. A marshal value of false sends
        /// without a log line.
        /// </summary>
        public void infoBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event infoBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
                return;
            }
            _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        }
        #endregion

        #region State machine actions
        /// <summary>
        /// Turns level indicator 2 on through its state machine. Indicators 0, 1 and 2 each have
        /// their own on and off pair, so any combination can be lit independently.
        /// </summary>
        public void levelIndicator_2_levelIndicator_on()
        {
            Log.Info("Sending event levelIndicator_2 levelIndicator_on");
            ContextMarshaller.MarshalAsync(Game, () => _levelIndicator_2.StateMachine.SendEvent(new ParamEvent<string>("levelIndicator_on")));
        }
        
        /// <summary>
        /// Sync form of levelIndicator_on for indicator 2.
        /// </summary>
        public void levelIndicator_2_levelIndicator_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event levelIndicator_2 levelIndicator_on");
                ContextMarshaller.Marshal(Game, () => _levelIndicator_2.StateMachine.SendEvent(new ParamEvent<string>("levelIndicator_on")));
                return;
            }
            _levelIndicator_2.StateMachine.SendEvent(new ParamEvent<string>("levelIndicator_on"));
        }
        
        /// <summary>
        /// Sends levelIndicator_off to indicator 2 only. The other indicators keep whatever state
        /// they were last sent.
        /// </summary>
        public void levelIndicator_2_levelIndicator_off()
        {
            Log.Info("Sending event levelIndicator_2 levelIndicator_off");
            ContextMarshaller.MarshalAsync(Game, () => _levelIndicator_2.StateMachine.SendEvent(new ParamEvent<string>("levelIndicator_off")));
        }
        
        /// <summary>
        /// Sync form of levelIndicator_off for indicator 2.
        /// </summary>
        public void levelIndicator_2_levelIndicator_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event levelIndicator_2 levelIndicator_off");
                ContextMarshaller.Marshal(Game, () => _levelIndicator_2.StateMachine.SendEvent(new ParamEvent<string>("levelIndicator_off")));
                return;
            }
            _levelIndicator_2.StateMachine.SendEvent(new ParamEvent<string>("levelIndicator_off"));
        }
        #endregion

        #region State machine actions
        /// <summary>
        /// btnSound is typed as a plain Node, not a ButtonNode, so no Clicked handler is attached
        /// for it here. It is driven only through these two sound events on its state machine.
        /// </summary>
        public void btnSound_click_sound_play()
        {
            Log.Info("Sending event btnSound click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _btnSound.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        
        /// <summary>
        /// Sync form of btnSound's click_sound_play.
        /// </summary>
        public void btnSound_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event btnSound click_sound_play");
                ContextMarshaller.Marshal(Game, () => _btnSound.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
                return;
            }
            _btnSound.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        }
        
        /// <summary>
        /// Sends click_sound_default to the btnSound node's state machine.
        /// </summary>
        public void btnSound_click_sound_default()
        {
            Log.Info("Sending event btnSound click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _btnSound.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        
        /// <summary>
        /// Sync form of btnSound's click_sound_default.
        /// </summary>
        public void btnSound_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event btnSound click_sound_default");
                ContextMarshaller.Marshal(Game, () => _btnSound.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
                return;
            }
            _btnSound.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        }
        #endregion

        #region State machine actions
        /// <summary>
        /// Turns level indicator 1 on. This touches only indicator 1's node; the matching Fill_1
        /// progress bar is exposed separately and is not changed here.
        /// </summary>
        public void levelIndicator_1_levelIndicator_on()
        {
            Log.Info("Sending event levelIndicator_1 levelIndicator_on");
            ContextMarshaller.MarshalAsync(Game, () => _levelIndicator_1.StateMachine.SendEvent(new ParamEvent<string>("levelIndicator_on")));
        }
        
        /// <summary>
        /// Sync form of levelIndicator_on for indicator 1.
        /// </summary>
        public void levelIndicator_1_levelIndicator_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event levelIndicator_1 levelIndicator_on");
                ContextMarshaller.Marshal(Game, () => _levelIndicator_1.StateMachine.SendEvent(new ParamEvent<string>("levelIndicator_on")));
                return;
            }
            _levelIndicator_1.StateMachine.SendEvent(new ParamEvent<string>("levelIndicator_on"));
        }
        
        /// <summary>
        /// Sends levelIndicator_off to indicator 1.
        /// </summary>
        public void levelIndicator_1_levelIndicator_off()
        {
            Log.Info("Sending event levelIndicator_1 levelIndicator_off");
            ContextMarshaller.MarshalAsync(Game, () => _levelIndicator_1.StateMachine.SendEvent(new ParamEvent<string>("levelIndicator_off")));
        }
        
        /// <summary>
        /// Sync form of levelIndicator_off for indicator 1.
        /// </summary>
        public void levelIndicator_1_levelIndicator_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event levelIndicator_1 levelIndicator_off");
                ContextMarshaller.Marshal(Game, () => _levelIndicator_1.StateMachine.SendEvent(new ParamEvent<string>("levelIndicator_off")));
                return;
            }
            _levelIndicator_1.StateMachine.SendEvent(new ParamEvent<string>("levelIndicator_off"));
        }
        #endregion

        #region State machine actions
        /// <summary>
        /// Turns level indicator 0 on through its own state machine.
        /// </summary>
        public void levelIndicator_0_levelIndicator_on()
        {
            Log.Info("Sending event levelIndicator_0 levelIndicator_on");
            ContextMarshaller.MarshalAsync(Game, () => _levelIndicator_0.StateMachine.SendEvent(new ParamEvent<string>("levelIndicator_on")));
        }
        
        /// <summary>
        /// Sync form of levelIndicator_on for indicator 0.
        /// </summary>
        public void levelIndicator_0_levelIndicator_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event levelIndicator_0 levelIndicator_on");
                ContextMarshaller.Marshal(Game, () => _levelIndicator_0.StateMachine.SendEvent(new ParamEvent<string>("levelIndicator_on")));
                return;
            }
            _levelIndicator_0.StateMachine.SendEvent(new ParamEvent<string>("levelIndicator_on"));
        }
        
        /// <summary>
        /// Sends levelIndicator_off to indicator 0.
        /// </summary>
        public void levelIndicator_0_levelIndicator_off()
        {
            Log.Info("Sending event levelIndicator_0 levelIndicator_off");
            ContextMarshaller.MarshalAsync(Game, () => _levelIndicator_0.StateMachine.SendEvent(new ParamEvent<string>("levelIndicator_off")));
        }
        
        /// <summary>
        /// Sync form of levelIndicator_off for indicator 0.
        /// </summary>
        public void levelIndicator_0_levelIndicator_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event levelIndicator_0 levelIndicator_off");
                ContextMarshaller.Marshal(Game, () => _levelIndicator_0.StateMachine.SendEvent(new ParamEvent<string>("levelIndicator_off")));
                return;
            }
            _levelIndicator_0.StateMachine.SendEvent(new ParamEvent<string>("levelIndicator_off"));
        }
        #endregion

        #region State machine actions
        /// <summary>
        /// Sends button_static to timerBtnController, the node that contains collectBtn and
        /// timerTxt. Its five events (button_static, button_to_timer, timer_to_button, timer_blink,
        /// timer_static) all go to that one parent, not to its children.
        /// </summary>
        public void timerBtnController_button_static()
        {
            Log.Info("Sending event timerBtnController button_static");
            ContextMarshaller.MarshalAsync(Game, () => _timerBtnController.StateMachine.SendEvent(new ParamEvent<string>("button_static")));
        }
        
        /// <summary>
        /// Sync form of button_static.
        /// </summary>
        public void timerBtnController_button_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerBtnController button_static");
                ContextMarshaller.Marshal(Game, () => _timerBtnController.StateMachine.SendEvent(new ParamEvent<string>("button_static")));
                return;
            }
            _timerBtnController.StateMachine.SendEvent(new ParamEvent<string>("button_static"));
        }
        
        /// <summary>
        /// Sends button_to_timer to the controller's state machine. This method sends only the
        /// event; it does not touch the collect button or the timer text itself.
        /// </summary>
        public void timerBtnController_button_to_timer()
        {
            Log.Info("Sending event timerBtnController button_to_timer");
            ContextMarshaller.MarshalAsync(Game, () => _timerBtnController.StateMachine.SendEvent(new ParamEvent<string>("button_to_timer")));
        }
        
        /// <summary>
        /// Sync form of button_to_timer.
        /// </summary>
        public void timerBtnController_button_to_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerBtnController button_to_timer");
                ContextMarshaller.Marshal(Game, () => _timerBtnController.StateMachine.SendEvent(new ParamEvent<string>("button_to_timer")));
                return;
            }
            _timerBtnController.StateMachine.SendEvent(new ParamEvent<string>("button_to_timer"));
        }
        
        /// <summary>
        /// Sends timer_to_button, the reverse transition name of button_to_timer, to the same
        /// controller node.
        /// </summary>
        public void timerBtnController_timer_to_button()
        {
            Log.Info("Sending event timerBtnController timer_to_button");
            ContextMarshaller.MarshalAsync(Game, () => _timerBtnController.StateMachine.SendEvent(new ParamEvent<string>("timer_to_button")));
        }
        
        /// <summary>
        /// Sync form of timer_to_button.
        /// </summary>
        public void timerBtnController_timer_to_button_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerBtnController timer_to_button");
                ContextMarshaller.Marshal(Game, () => _timerBtnController.StateMachine.SendEvent(new ParamEvent<string>("timer_to_button")));
                return;
            }
            _timerBtnController.StateMachine.SendEvent(new ParamEvent<string>("timer_to_button"));
        }
        
        /// <summary>
        /// Sends timer_blink to the controller. The text shown in TimerTxt is not set here and must
        /// be written through the TimerTxt property.
        /// </summary>
        public void timerBtnController_timer_blink()
        {
            Log.Info("Sending event timerBtnController timer_blink");
            ContextMarshaller.MarshalAsync(Game, () => _timerBtnController.StateMachine.SendEvent(new ParamEvent<string>("timer_blink")));
        }
        
        /// <summary>
        /// Sync form of timer_blink.
        /// </summary>
        public void timerBtnController_timer_blink_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerBtnController timer_blink");
                ContextMarshaller.Marshal(Game, () => _timerBtnController.StateMachine.SendEvent(new ParamEvent<string>("timer_blink")));
                return;
            }
            _timerBtnController.StateMachine.SendEvent(new ParamEvent<string>("timer_blink"));
        }
        
        /// <summary>
        /// Sends timer_static to the controller's state machine.
        /// </summary>
        public void timerBtnController_timer_static()
        {
            Log.Info("Sending event timerBtnController timer_static");
            ContextMarshaller.MarshalAsync(Game, () => _timerBtnController.StateMachine.SendEvent(new ParamEvent<string>("timer_static")));
        }
        
        /// <summary>
        /// Sync form of timer_static.
        /// </summary>
        public void timerBtnController_timer_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerBtnController timer_static");
                ContextMarshaller.Marshal(Game, () => _timerBtnController.StateMachine.SendEvent(new ParamEvent<string>("timer_static")));
                return;
            }
            _timerBtnController.StateMachine.SendEvent(new ParamEvent<string>("timer_static"));
        }
        #endregion

        #region State machine actions
        /// <summary>
        /// Sends dis to the collect button's own state machine, not to timerBtnController. Whether
        /// this stops Clicked from firing depends on the button's state machine; nothing here
        /// unhooks OncollectBtnClicked.
        /// </summary>
        public void collectBtn_dis()
        {
            Log.Info("Sending event collectBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        
        /// <summary>
        /// Sync form of the collect button's dis event.
        /// </summary>
        public void collectBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event collectBtn dis");
                ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
                return;
            }
            _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
        }
        
        /// <summary>
        /// Sends up to the collect button's state machine. It is the other state the button is
        /// driven into from this class, alongside dis.
        /// </summary>
        public void collectBtn_up()
        {
            Log.Info("Sending event collectBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        
        /// <summary>
        /// Sync form of the collect button's up event.
        /// </summary>
        public void collectBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event collectBtn up");
                ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
                return;
            }
            _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        }
        
        /// <summary>
        /// Sends click_sound_play to the collect button, the third node that accepts this event
        /// name.
        /// </summary>
        public void collectBtn_click_sound_play()
        {
            Log.Info("Sending event collectBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        
        /// <summary>
        /// Sync form of the collect button's click_sound_play.
        /// </summary>
        public void collectBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event collectBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
                return;
            }
            _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        }
        
        /// <summary>
        /// Sends click_sound_default to the collect button's state machine.
        /// </summary>
        public void collectBtn_click_sound_default()
        {
            Log.Info("Sending event collectBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        
        /// <summary>
        /// Sync form of the collect button's click_sound_default.
        /// </summary>
        public void collectBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event collectBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
                return;
            }
            _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        }
        #endregion

        #region Constructor and initialization
        /// <summary>
        /// Builds the wrapper on the Game and ContentManager taken from the given root, so root
        /// must not be null. The three steps below must stay in this order, because
        /// InitializeComponent stores root and searches beneath it.
        /// </summary>
        public HotReelsInLobbyBannerViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // Copies the root's bounding rectangle so this wrapper node takes up the same area as
            // the subtree it wraps.
            BoundingRect = root.BoundingRect;
            // Attaches root as a child of this node before any lookup, so the subtree is already
            // part of this node when InitializeComponent runs.
            AddChild(root);
            // Stores root, then resolves Modes under it and every other node under Modes, except
            // collectBtn and timerTxt, which are searched under timerBtnController. Each parent
            // must therefore be found before its children. At the first missing node, it throws
            // ViewVerificationException naming the field: later fields stay null and no Clicked
            // handler is attached. On success, every field is non-null and all three handlers are
            // wired.
            InitializeComponent(root);
        }
        #endregion

        #region Game callbacks
        /// <summary>
        /// Adds only a trace line before base initialization. A subclass override should still
        /// reach base.OnInitialize.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Traces, then defers to base deinitialization. The click handlers stay attached here and
        /// are removed only in Dispose.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }
        #endregion

        #region Event handlers
        /// <summary>
        /// Attached to the info button's Clicked event. It is virtual so a subclass can react, but
        /// an override that skips this base call stops infoBtnClicked from being raised. The null
        /// check means a click with no subscribers only logs.
        /// </summary>
        protected virtual void OninfoBtnClicked()
        {
            Log.Info("infoBtnClicked");
            if (infoBtnClicked != null)
            {
                infoBtnClicked();
            }
        }
        /// <summary>
        /// Handler for the spin button's Clicked event. It logs first, then raises spinBtnClicked
        /// only when that event has at least one subscriber.
        /// </summary>
        protected virtual void OnspinBtnClicked()
        {
            Log.Info("spinBtnClicked");
            if (spinBtnClicked != null)
            {
                spinBtnClicked();
            }
        }
        /// <summary>
        /// Handler for the collect button's Clicked event. It follows the same log-then-raise order
        /// as the other two handlers.
        /// </summary>
        protected virtual void OncollectBtnClicked()
        {
            Log.Info("collectBtnClicked");
            if (collectBtnClicked != null)
            {
                collectBtnClicked();
            }
        }
        #endregion

        #region Destructor
        /// <summary>
        /// Detaches the three Clicked handlers that InitializeComponent attached, so the buttons no
        /// longer call back into this view, and then hands off to base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // Each null check keeps removal harmless for a button field that was never assigned.
            // Removing a handler that was never added has no effect on a C# event.
            if (_infoBtn != null)
                _infoBtn.Clicked -= OninfoBtnClicked;
            
            if (_spinBtn != null)
                _spinBtn.Clicked -= OnspinBtnClicked;
            
            if (_collectBtn != null)
                _collectBtn.Clicked -= OncollectBtnClicked;
            
            // Base disposal runs last, after the handlers are already detached.
            base.Dispose(disposing);
        }
        #endregion

        #region Initialization
        /// <summary>
        /// Initialize component
        /// </summary>
        /// <param name="root">Root node</param>
        private void InitializeComponent(Node root)
        {
            _root = root;
        
            // Get nodes
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null)
                throw new ViewVerificationException("Can not find field _modes");
            _infoBtn = _modes.BfSearch<ButtonNode>("infoBtn");
            if (_infoBtn == null)
                throw new ViewVerificationException("Can not find field _infoBtn");
            _levelIndicator_2 = _modes.BfSearch<Node>("levelIndicator_2");
            if (_levelIndicator_2 == null)
                throw new ViewVerificationException("Can not find field _levelIndicator_2");
            _btnSound = _modes.BfSearch<Node>("btnSound");
            if (_btnSound == null)
                throw new ViewVerificationException("Can not find field _btnSound");
            _levelIndicator_1 = _modes.BfSearch<Node>("levelIndicator_1");
            if (_levelIndicator_1 == null)
                throw new ViewVerificationException("Can not find field _levelIndicator_1");
            _spinBtn = _modes.BfSearch<ButtonNode>("spinBtn");
            if (_spinBtn == null)
                throw new ViewVerificationException("Can not find field _spinBtn");
            _levelIndicator_0 = _modes.BfSearch<Node>("levelIndicator_0");
            if (_levelIndicator_0 == null)
                throw new ViewVerificationException("Can not find field _levelIndicator_0");
            _timerBtnController = _modes.BfSearch<Node>("timerBtnController");
            if (_timerBtnController == null)
                throw new ViewVerificationException("Can not find field _timerBtnController");
            _collectBtn = _timerBtnController.BfSearch<ButtonNode>("collectBtn");
            if (_collectBtn == null)
                throw new ViewVerificationException("Can not find field _collectBtn");
            _timerTxt = _timerBtnController.BfSearch<BitmapTextNode>("timerTxt");
            if (_timerTxt == null)
                throw new ViewVerificationException("Can not find field _timerTxt");
            _roundTxt = _modes.BfSearch<BitmapTextNode>("roundTxt");
            if (_roundTxt == null)
                throw new ViewVerificationException("Can not find field _roundTxt");
            _fsTxt = _modes.BfSearch<BitmapTextNode>("fsTxt");
            if (_fsTxt == null)
                throw new ViewVerificationException("Can not find field _fsTxt");
            _fill_2 = _modes.BfSearch<ProgressBarNode>("fill_2");
            if (_fill_2 == null)
                throw new ViewVerificationException("Can not find field _fill_2");
            _fill_1 = _modes.BfSearch<ProgressBarNode>("fill_1");
            if (_fill_1 == null)
                throw new ViewVerificationException("Can not find field _fill_1");
            _fill_0 = _modes.BfSearch<ProgressBarNode>("fill_0");
            if (_fill_0 == null)
                throw new ViewVerificationException("Can not find field _fill_0");
            
            // Setup events
            _infoBtn.Clicked += OninfoBtnClicked;
            _spinBtn.Clicked += OnspinBtnClicked;
            _collectBtn.Clicked += OncollectBtnClicked;
        }
        #endregion
    }
}
