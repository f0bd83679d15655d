/*
 * Wraps a scene node as a popup with an OK button, a text node found inside that button, and a
 * close button. The constructor adopts the root and resolves these by name, throwing
 * ViewVerificationException when one is missing. Callers send fixed string events to the buttons'
 * state machines, either through ContextMarshaller with the Game or directly, and observe presses
 * through OkBtnClicked and CloseBtnClicked. Those button handlers are detached again in Dispose.
 */
using Pulse.Components;
using Pulse.Scene;
using Solrivex.Common.View;
using Pulse.Events;
using Pulse;
using MetroLog;
using System;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsPopupsConnectionLostViewBase : Node
    {
        
        //Log fields
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPopupsConnectionLostViewBase", null);
        
        //Components

        protected Node _root;
        
        /// <summary>
        /// Read-only exposure of the protected fields. After construction succeeds, each field
        /// holds a node found by InitializeComponent.
        /// </summary>
        public Node SceneRoot => _root;
        protected ButtonNode _okBtn;
        
        public ButtonNode OkBtn => _okBtn;
        protected BitmapTextNode _btnName;
        
        public BitmapTextNode BtnName => _btnName;
        protected ButtonNode _closeBtn;
        
        public ButtonNode CloseBtn => _closeBtn;
        
        //Constructor
        public PopupsPopupsConnectionLostViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // Gives the wrapper the same bounds as the root it adopts, then adds the root as its
            // child before resolving named nodes.
            BoundingRect = root.BoundingRect;
            this.AddChild(root);
            // A missing node throws here, after the root has already been attached as a child.
            InitializeComponent(root);
        }
        
        /// <summary>
        /// Adds only trace logging to the base initialize and deinitialize hooks.
        /// </summary>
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
        /// BtnName is searched under _okBtn rather than _root, so the text node must sit inside the
        /// OK button's subtree. If OkBtn itself is missing, the exception is thrown before BtnName
        /// is looked up. Handlers are attached only after all three lookups have succeeded.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
            _btnName = _okBtn.BfSearch<BitmapTextNode>("BtnName");
            if (_btnName == null) throw new ViewVerificationException("Can not find field _btnName");
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            
            _okBtn.Clicked += OnOkBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
        }
        
        /// <summary>
        /// Passes a "click_sound_play" send to the OK button's state machine through
        /// ContextMarshaller.MarshalAsync with the Game. The lambda reads _okBtn only when it is
        /// invoked.
        /// </summary>
        public void OkBtn_click_sound_play()
        {
            Log.Info("Sending event OkBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () =>_okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        
        /// <summary>
        /// With marshal true, the default, it logs and uses ContextMarshaller.Marshal. With false
        /// it calls SendEvent directly on the calling thread without logging.
        /// </summary>
        public void OkBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event OkBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () =>_okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        
        /// <summary>
        /// Same pattern as the method above, sending "click_sound_default" to the OK button
        /// instead.
        /// </summary>
        public void OkBtn_click_sound_default()
        {
            Log.Info("Sending event OkBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () =>_okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        
        public void OkBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event OkBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () =>_okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        
        /// <summary>
        /// The close-button methods from here on mirror the OK-button ones, using the events
        /// "hide", "up", "click_sound_play" and "click_sound_default".
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(Game, () =>_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        
        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hide");
                ContextMarshaller.Marshal(Game, () =>_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        
        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            ContextMarshaller.MarshalAsync(Game, () =>_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        
        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn up");
                ContextMarshaller.Marshal(Game, () =>_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () =>_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        
        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () =>_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        
        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () =>_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        
        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () =>_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        
        /// <summary>
        /// Raised from OnOkBtnClicked whenever the OK button's Clicked fires, unless a subclass
        /// override skips the base body.
        /// </summary>
        public event Action OkBtnClicked;
        
        public event Action CloseBtnClicked;
        
        /// <summary>
        /// Virtual, so an override that does not call base stops OkBtnClicked from being raised.
        /// The null check skips the call when there are no subscribers.
        /// </summary>
        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");
            if (OkBtnClicked != null)
            {
                OkBtnClicked();
            }
        }
        
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }
        
        /// <summary>
        /// Detaches both Clicked handlers before base disposal. The null checks let this run even
        /// when a button field was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            base.Dispose(disposing);
        }
    }
}
