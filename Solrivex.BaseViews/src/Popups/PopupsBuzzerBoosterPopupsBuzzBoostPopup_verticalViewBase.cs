/*
 * Wraps a scene node tree in a popup view. The constructor adopts the given root and looks up
 * named child nodes under it. If any node is missing, construction fails with a
 * ViewVerificationException. The found nodes are exposed as read-only properties. Clicks on the
 * close, later, buy and share controls are relayed as parameterless events. Each public command
 * sends a fixed string event to one child's StateMachine, either through ContextMarshaller or
 * directly. Dispose detaches the click handlers before base disposal.
 */
using System;
using Solrivex.Common.View;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;
using MetroLog.Targets;

namespace Solrivex.BaseViews.Popups
{
    /// <summary>
    /// Subclasses can override the protected virtual On...Clicked handlers to act on clicks before,
    /// instead of, or in addition to raising the public events.
    /// </summary>
    public class PopupsBuzzerBoosterPopupsBuzzBoostPopup_verticalViewBase:Node
    {
        /// <summary>
        /// One static logger is shared by every instance, so its log lines do not say which popup
        /// instance wrote them.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsBuzzerBoosterPopupsBuzzBoostPopup_verticalViewBase");
        #pragma warning disable 0649, 0169
        /// <summary>
        /// Set only in InitializeComponent, which the constructor calls, so after construction
        /// every field below refers to a found node.
        /// </summary>
        protected Node _root;

        /// <summary>
        /// All later lookups start from this node, except the check box, so controls placed outside
        /// Modes are not found even if they are inside the root.
        /// </summary>
        protected Node _modes;
        protected Node _secondsSound;
        protected ButtonNode _closeBtn;
        protected BitmapTextNode _winTxt;
        protected ButtonNode _laterBtn;
        protected Node _shareContainer;
        /// <summary>
        /// Found under ShareContainer, not under Modes, so it must be a descendant of that
        /// container.
        /// </summary>
        protected CheckBoxNode _shareChb;
        protected BitmapTextNode _timerTxt;
        protected ButtonNode _buyBtn;
        #pragma warning restore 0649, 0169

        /* Scene structure variables */
        public Node SceneRoot => _root;

        /// <summary>
        /// These properties return the same references held in the fields, so callers share the
        /// nodes with this view rather than getting copies.
        /// </summary>
        public Node Modes => _modes;
        public Node SecondsSound => _secondsSound;
        public ButtonNode CloseBtn => _closeBtn;
        public BitmapTextNode WinTxt => _winTxt;
        public ButtonNode LaterBtn => _laterBtn;
        public Node ShareContainer => _shareContainer;
        public CheckBoxNode ShareChb => _shareChb;
        public BitmapTextNode TimerTxt => _timerTxt;
        public ButtonNode BuyBtn => _buyBtn;

        /* Events  */
        
    
    
    public event Action closeBtnClicked;
    
    /// <summary>
    /// A null event means there are no subscribers; the On... handlers check for that before
    /// invoking.
    /// </summary>
    public event Action laterBtnClicked;
    
    public event Action ShareChbClicked;
    
    public event Action buyBtnClicked;
        
        /// <summary>
        /// The base node takes Game and ContentManager from the root, so root must already belong
        /// to a game and must not be null.
        /// </summary>
        public PopupsBuzzerBoosterPopupsBuzzBoostPopup_verticalViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // Copies the root's bounds so this wrapper reports the same area as the content it
            // holds.
            BoundingRect = root.BoundingRect;
            // The root is added as a child before the lookups, so if a lookup throws, the root has
            // already been re-parented.
            AddChild(root);
            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Each lookup is checked immediately and throws on the first missing name. Handlers are
        /// attached only after all nine nodes are found, so a failed verification leaves no
        /// subscriptions behind.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            
            _secondsSound = _modes.BfSearch<Node>("secondsSound");
            if (_secondsSound == null) throw new ViewVerificationException("Can not find field _secondsSound");
            
            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            
            _winTxt = _modes.BfSearch<BitmapTextNode>("winTxt");
            if (_winTxt == null) throw new ViewVerificationException("Can not find field _winTxt");
            
            _laterBtn = _modes.BfSearch<ButtonNode>("laterBtn");
            if (_laterBtn == null) throw new ViewVerificationException("Can not find field _laterBtn");
            
            _shareContainer = _modes.BfSearch<Node>("ShareContainer");
            if (_shareContainer == null) throw new ViewVerificationException("Can not find field _shareContainer");
        
            _shareChb = _shareContainer.BfSearch<CheckBoxNode>("ShareChb");
            if (_shareChb == null) throw new ViewVerificationException("Can not find field _shareChb");
            
            _timerTxt = _modes.BfSearch<BitmapTextNode>("timerTxt");
            if (_timerTxt == null) throw new ViewVerificationException("Can not find field _timerTxt");
            
            _buyBtn = _modes.BfSearch<ButtonNode>("buyBtn");
            if (_buyBtn == null) throw new ViewVerificationException("Can not find field _buyBtn");

            _closeBtn.Clicked += OncloseBtnClicked;
            
            _laterBtn.Clicked += OnlaterBtnClicked;
            
            _shareChb.Clicked += OnShareChbClicked;
            
            _buyBtn.Clicked += OnbuyBtnClicked;
        }

        /* Public event methods
         */
        
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            // The lambda reads _modes when it runs, not when it is queued, and is handed to
            // MarshalAsync with this view's Game.
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }
        
        /// <summary>
        /// With marshal true, the send is logged and passed to ContextMarshaller.Marshal. With
        /// false, it is sent on the caller's context with no log line.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                // This direct path skips both marshalling and logging, so it suits callers already
                // running where the state machine may be touched.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }
        
        public void Modes_default()
        {
            Log.Info("Sending event Modes default");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }
        
        public void Modes_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes default");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
        
        public void secondsSound_play()
        {
            Log.Info("Sending event secondsSound play");
            // secondsSound play and stop follow the same pattern as Modes, each sending a single
            // named event to that node's state machine.
            ContextMarshaller.MarshalAsync(Game, () => _secondsSound.StateMachine.SendEvent(new ParamEvent<string>("play")));
        }
        
        public void secondsSound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event secondsSound play");
                ContextMarshaller.Marshal(Game, () => _secondsSound.StateMachine.SendEvent(new ParamEvent<string>("play")));
            }
            else
            {
                _secondsSound.StateMachine.SendEvent(new ParamEvent<string>("play"));
            }
        }
        
        public void secondsSound_stop()
        {
            Log.Info("Sending event secondsSound stop");
            ContextMarshaller.MarshalAsync(Game, () => _secondsSound.StateMachine.SendEvent(new ParamEvent<string>("stop")));
        }
        
        public void secondsSound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event secondsSound stop");
                ContextMarshaller.Marshal(Game, () => _secondsSound.StateMachine.SendEvent(new ParamEvent<string>("stop")));
            }
            else
            {
                _secondsSound.StateMachine.SendEvent(new ParamEvent<string>("stop"));
            }
        }
        
        public void ShareContainer_hide_cbh()
        {
            Log.Info("Sending event ShareContainer hide_cbh");
            // The hide_cbh and show_cbh pair targets the container's state machine, not the check
            // box inside it.
            ContextMarshaller.MarshalAsync(Game, () => _shareContainer.StateMachine.SendEvent(new ParamEvent<string>("hide_cbh")));
        }
        
        public void ShareContainer_hide_cbh_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ShareContainer hide_cbh");
                ContextMarshaller.Marshal(Game, () => _shareContainer.StateMachine.SendEvent(new ParamEvent<string>("hide_cbh")));
            }
            else
            {
                _shareContainer.StateMachine.SendEvent(new ParamEvent<string>("hide_cbh"));
            }
        }
        
        public void ShareContainer_show_cbh()
        {
            Log.Info("Sending event ShareContainer show_cbh");
            ContextMarshaller.MarshalAsync(Game, () => _shareContainer.StateMachine.SendEvent(new ParamEvent<string>("show_cbh")));
        }
        
        public void ShareContainer_show_cbh_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ShareContainer show_cbh");
                ContextMarshaller.Marshal(Game, () => _shareContainer.StateMachine.SendEvent(new ParamEvent<string>("show_cbh")));
            }
            else
            {
                _shareContainer.StateMachine.SendEvent(new ParamEvent<string>("show_cbh"));
            }
        }
        
        public void buyBtn_play_sound()
        {
            Log.Info("Sending event buyBtn play_sound");
            // play_sound and stop_sound go to the buy button's own state machine, separate from
            // its Clicked relay.
            ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
        }
        
        public void buyBtn_play_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event buyBtn play_sound");
                ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
            }
            else
            {
                _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }
        
        public void buyBtn_stop_sound()
        {
            Log.Info("Sending event buyBtn stop_sound");
            ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
        }
        
        public void buyBtn_stop_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event buyBtn stop_sound");
                ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
            }
            else
            {
                _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
        }

        /* Event methods
         */
        
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            // The check keeps a click with no subscribers from throwing; the log line is written
            // either way.
            if (closeBtnClicked != null)
            {
                closeBtnClicked();
            }
        }
        
        protected virtual void OnlaterBtnClicked()
        {
            Log.Info("laterBtnClicked");
            if (laterBtnClicked != null)
            {
                laterBtnClicked();
            }
        }
        
        protected virtual void OnShareChbClicked()
        {
            Log.Info("ShareChbClicked");
            // The check box click is relayed as a bare event, so subscribers must read ShareChb
            // themselves for its state.
            if (ShareChbClicked != null)
            {
                ShareChbClicked();
            }
        }
        
        protected virtual void OnbuyBtnClicked()
        {
            Log.Info("buyBtnClicked");
            if (buyBtnClicked != null)
            {
                buyBtnClicked();
            }
        }

        /// <summary>
        /// The null checks allow disposal even when only some controls were found before
        /// verification threw.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            
            // Unsubscribing stops the buttons, which may outlive this view, from calling handlers
            // on a disposed instance.
            if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
            
            if (_laterBtn != null) _laterBtn.Clicked -= OnlaterBtnClicked;
            
            if (_shareChb != null) _shareChb.Clicked -= OnShareChbClicked;
            
            if (_buyBtn != null) _buyBtn.Clicked -= OnbuyBtnClicked;
            
            // Handlers are removed before the base disposal, so no click can reach this view while
            // it is being torn down.
            base.Dispose(disposing);
        }
    }
}
