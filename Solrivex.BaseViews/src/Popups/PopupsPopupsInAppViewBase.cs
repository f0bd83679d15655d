/*
 * Wraps a loaded scene subtree as a popup view with three buttons and a container. The constructor
 * copies the subtree's bounds, adds it as a child, then finds each named part by breadth-first
 * search and throws ViewVerificationException if one is missing. Each button's Clicked event is
 * passed through a protected virtual handler to a public event, so subclasses can override the
 * handler and outside code can subscribe to the event. The public methods send named string events
 * to a button's state machine, through ContextMarshaller.MarshalAsync, through Marshal, or
 * directly when a _Sync call passes marshal as false. Dispose removes the three click handlers
 * before calling base disposal.
 */
using System;
using System.Xml.Serialization;
using Solrivex.Common;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews.Popups
{
    /// <summary>
    /// The named child nodes are resolved once, in the constructor, and every later call goes
    /// through the stored fields.
    /// </summary>
    public class PopupsPopupsInAppViewBase : Node
    {
        /// <summary>
        /// One static logger for all instances; it logs lifecycle steps at Trace level and sent
        /// events and clicks at Info level.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPopupsInAppViewBase", null);
        
        /// <summary>
        /// Holds the root node passed to the constructor, which is also this view's only child
        /// added here.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// These four stay null if a lookup throws before reaching them. Dispose checks the three
        /// buttons for null before unsubscribing.
        /// </summary>
        protected ButtonNode _dontShowInAppBtn;
        protected ButtonNode _closeBtn;
        protected ButtonNode _button;
        protected Node _container;
        
        /// <summary>
        /// The properties are read-only, but the fields are protected, so a subclass can replace a
        /// node after construction.
        /// </summary>
        public Node SceneRoot { get { return _root; } }
        public ButtonNode DontShowInAppBtn { get { return _dontShowInAppBtn; } }
        public ButtonNode CloseBtn { get { return _closeBtn; } }
        public ButtonNode Button { get { return _button; } }
        public Node Container { get { return _container; } }
        
        /// <summary>
        /// These events carry no arguments and stay null until something subscribes.
        /// </summary>
        public event Action DontShowInAppBtnClicked;
        public event Action CloseBtnClicked;
        public event Action ButtonClicked;
        
        /// <summary>
        /// Order matters here: bounds are copied and the root is adopted before the lookups. Click
        /// handlers are attached only after all four lookups succeed. For example, if "CloseBtn" is
        /// missing, _dontShowInAppBtn is already set, the exception is thrown, and no handler has
        /// been subscribed.
        /// </summary>
        public PopupsPopupsInAppViewBase(Node root) :
            base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            
            // Gives this wrapper the same rectangle as the scene root it hosts.
            BoundingRect = root.BoundingRect;
            
            AddChild(root);
            
            InitializeComponent(root);
        }
        
        /// <summary>
        /// Adds only a trace line; all real initialization is in base.OnInitialize.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            
            base.OnInitialize();
        }
        
        /// <summary>
        /// Adds only a trace line before the base teardown.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            
            base.OnDeinitialize();
        }
        
        /// <summary>
        /// The names searched for are the node names in the scene, not the field names. The search
        /// returns the first match found breadth-first, so a nearer node with the same name wins
        /// over a deeper one.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _dontShowInAppBtn = _root.BfSearch<ButtonNode>("DontShowInAppBtn");
            if (_dontShowInAppBtn == null) throw new ViewVerificationException("Can not find field _dontShowInAppBtn");
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _button = _root.BfSearch<ButtonNode>("Button");
            if (_button == null) throw new ViewVerificationException("Can not find field _button");
            _container = _root.BfSearch<Node>("Container");
            if (_container == null) throw new ViewVerificationException("Can not find field _container");
            
            _dontShowInAppBtn.Clicked += OnDontShowInAppBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
            _button.Clicked += OnButtonClicked;
        }
        
        /// <summary>
        /// Fire-and-forget form: the event is handed to ContextMarshaller.MarshalAsync with the
        /// view's Game, and the method returns without waiting on its result here.
        /// </summary>
        public void DontShowInAppBtn_hideDontShow()
        {
            Log.Info("Sending event DontShowInAppBtn hideDontShow");
            
            // The lambda reads _dontShowInAppBtn when it runs, not when it is queued, so a later
            // reassignment by a subclass is seen.
            ContextMarshaller.MarshalAsync(Game, () =>
            _dontShowInAppBtn.StateMachine.SendEvent(new ParamEvent<string>("hideDontShow")));
        }

        /// <summary>
        /// With marshal true the send goes through ContextMarshaller.Marshal instead of
        /// MarshalAsync. With false it runs directly on the calling thread, for callers already in
        /// the right context.
        /// </summary>
        public void DontShowInAppBtn_hideDontShow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event DontShowInAppBtn hideDontShow");
                
                ContextMarshaller.Marshal(Game, () => 
                _dontShowInAppBtn.StateMachine.SendEvent(new ParamEvent<string>("hideDontShow")));
            }
            else
            {
                // This unmarshalled path writes no log line, unlike the marshalled one.
                _dontShowInAppBtn.StateMachine.SendEvent(new ParamEvent<string>("hideDontShow"));
            }
        }

        /// <summary>
        /// Same pattern as the hide methods above, with the event name "upDontShow".
        /// </summary>
        public void DontShowInAppBtn_upDontShow()
        {
            Log.Info("Sending event DontShowInAppBtn upDontShow");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            _dontShowInAppBtn.StateMachine.SendEvent(new ParamEvent<string>("upDontShow")));
        }

        public void DontShowInAppBtn_upDontShow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event DontShowInAppBtn upDontShow");
                
                ContextMarshaller.Marshal(Game, () => 
                _dontShowInAppBtn.StateMachine.SendEvent(new ParamEvent<string>("upDontShow")));
            }
            else
            {
                _dontShowInAppBtn.StateMachine.SendEvent(new ParamEvent<string>("upDontShow"));
            }
        }

        /// <summary>
        /// Same pattern, sending "click_sound_play_DontShow" to the DontShowInApp button's state
        /// machine.
        /// </summary>
        public void DontShowInAppBtn_click_sound_play_DontShow()
        {
            Log.Info("Sending event DontShowInAppBtn click_sound_play_DontShow");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            _dontShowInAppBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play_DontShow")));
        }

        public void DontShowInAppBtn_click_sound_play_DontShow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event DontShowInAppBtn click_sound_play_DontShow");
                
                ContextMarshaller.Marshal(Game, () => 
                _dontShowInAppBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play_DontShow")));
            }
            else
            {
                _dontShowInAppBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play_DontShow"));
            }
        }

        /// <summary>
        /// Same pattern, sending "click_sound_default_DontShow".
        /// </summary>
        public void DontShowInAppBtn_click_sound_default_DontShow()
        {
            Log.Info("Sending event DontShowInAppBtn click_sound_default_DontShow");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            _dontShowInAppBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default_DontShow")));
        }

        public void DontShowInAppBtn_click_sound_default_DontShow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event DontShowInAppBtn click_sound_default_DontShow");
                
                ContextMarshaller.Marshal(Game, () => 
                _dontShowInAppBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default_DontShow")));
            }
            else
            {
                _dontShowInAppBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default_DontShow"));
            }
        }

        /// <summary>
        /// The close button's event names lack the DontShow suffix: "hide" here versus
        /// "hideDontShow" on the other button. Each name must match a state machine's own event.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hide");
                
                ContextMarshaller.Marshal(Game, () => 
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Sends "up" to the close button, with the same async/sync split as the others.
        /// </summary>
        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn up");
                
                ContextMarshaller.Marshal(Game, () => 
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Sends "click_sound_play" to the close button. Button_click_sound_play sends the same
        /// name to a different state machine.
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                
                ContextMarshaller.Marshal(Game, () => 
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Sends "click_sound_default" to the close button's state machine.
        /// </summary>
        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                
                ContextMarshaller.Marshal(Game, () => 
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// The plain Button gets only the two sound events; this view sends it no hide or up event.
        /// </summary>
        public void Button_click_sound_play()
        {
            Log.Info("Sending event Button click_sound_play");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            _button.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// Synchronous counterpart; passing false skips both marshalling and logging.
        /// </summary>
        public void Button_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Button click_sound_play");
                
                ContextMarshaller.Marshal(Game, () => 
                _button.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _button.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Sends "click_sound_default" to the plain Button.
        /// </summary>
        public void Button_click_sound_default()
        {
            Log.Info("Sending event Button click_sound_default");
            
            ContextMarshaller.MarshalAsync(Game, () =>
            _button.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        /// <summary>
        /// Same marshal switch as the other _Sync methods.
        /// </summary>
        public void Button_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Button click_sound_default");
                
                ContextMarshaller.Marshal(Game, () => 
                _button.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _button.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Logs the click, then raises the public event only when it has subscribers. An override
        /// that skips base stops the event from being raised.
        /// </summary>
        protected virtual void OnDontShowInAppBtnClicked()
        {
            Log.Info("DontShowInAppBtnClicked");
            
            if (DontShowInAppBtnClicked != null)
                DontShowInAppBtnClicked();
        }
        
        /// <summary>
        /// Relays the close button's click the same way.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            
            if (CloseBtnClicked != null)
                CloseBtnClicked();
        }
        
        /// <summary>
        /// Relays the plain Button's click the same way.
        /// </summary>
        protected virtual void OnButtonClicked()
        {
            Log.Info("ButtonClicked");
            
            if (ButtonClicked != null)
                ButtonClicked();
        }
        
        /// <summary>
        /// Unsubscribes first so the buttons hold no handler that points back to this view once
        /// base disposal runs. The null checks cover fields left unset by a failed constructor
        /// lookup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            
            if (_dontShowInAppBtn != null) _dontShowInAppBtn.Clicked -= OnDontShowInAppBtnClicked;
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_button != null) _button.Clicked -= OnButtonClicked;
            
            base.Dispose(disposing);
        }
    }
}
