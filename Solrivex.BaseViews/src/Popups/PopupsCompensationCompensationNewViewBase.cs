/*
 * Wraps an already built scene node as a popup view: the wrapper takes the node's game, content
 * manager and bounding rectangle, and adds the node as its child. It then looks up a text node and
 * two buttons by name, and throws ViewVerificationException when any of them is missing. Clicks on
 * the two buttons reach their Clicked handlers and are raised again as the public OkBtnClicked and
 * CloseBtnClicked events; Dispose detaches those handlers. The remaining public methods send fixed
 * string events to a button's state machine, either through ContextMarshaller with Game or, in the
 * _Sync variants with marshal false, directly by the caller.
 */
using System;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;

// ReSharper disable InconsistentNaming

namespace Solrivex.BaseViews.Popups
{
    public class PopupsCompensationCompensationNewViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<PopupsCompensationCompensationNewViewBase>();
    
        /// <summary>
        /// _root holds the node passed to the constructor. The other three fields are set once from
        /// name lookups under it and are non-null after a successful construction.
        /// </summary>
        protected Node _root;
        protected BitmapTextNode _compensationText;
        protected ButtonNode _okBtn;
        protected ButtonNode _closeBtn;

        /// <summary>
        /// Read-only accessors over the protected fields. If a subclass reassigns a field, the
        /// getter returns the new node, but the Clicked handlers stay attached to the button found
        /// at construction.
        /// </summary>
        public Node SceneRoot => _root;
        public BitmapTextNode CompensationText => _compensationText;
        public ButtonNode OkBtn => _okBtn;
        public ButtonNode CloseBtn => _closeBtn;
        
        /// <summary>
        /// Raised with no arguments from OnOkBtnClicked and OnCloseBtnClicked; a click with no
        /// subscriber only logs.
        /// </summary>
        public event Action OkBtnClicked;
        public event Action CloseBtnClicked;
    
        /// <summary>
        /// The base constructor reads Game and ContentManager from root, so root must not be null.
        /// BoundingRect is copied and root is attached before the lookups run, so a failed lookup
        /// throws after root is already a child of this wrapper.
        /// </summary>
        public PopupsCompensationCompensationNewViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            
            InitializeComponent(root);
        }
        
        /// <summary>
        /// Both lifecycle overrides only add trace logging around the base behaviour.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace(nameof(OnInitialize));
            base.OnInitialize();
        }
        
        protected override void OnDeinitialize()
        {
            Log.Trace(nameof(OnDeinitialize));
            base.OnDeinitialize();
        }
    
        /// <summary>
        /// A null result from any of the three lookups stops construction with
        /// ViewVerificationException. The Clicked handlers are attached only after all three nodes
        /// were found, so a failure leaves no handler behind.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _compensationText = _root.BfSearch<BitmapTextNode>("CompensationText");
            if (_compensationText == null) throw new ViewVerificationException("Can not find field _compensationText");
            
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
            
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            
            _okBtn.Clicked += OnOkBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
        }
        
        /// <summary>
        /// Fire-and-forget form: it logs, then hands a lambda to ContextMarshaller.MarshalAsync
        /// with Game. The lambda reads _okBtn when it executes, not when this method is called.
        /// </summary>
        public void OkBtn_click_sound_play()
        {
            Log.Info("Sending event OkBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        
        /// <summary>
        /// With marshal true the send goes through ContextMarshaller.Marshal. With false it runs at
        /// once on the calling thread and skips the log line.
        /// </summary>
        public void OkBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info("Sending event OkBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else 
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        
        public void OkBtn_click_sound_default()
        {
            Log.Info("Sending event OkBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        
        public void OkBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info("Sending event OkBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else 
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        
        /// <summary>
        /// The CloseBtn methods repeat the same async and _Sync pair, differing only in the target
        /// button and the event string, such as "hide" or "up".
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        
        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info("Sending event CloseBtn hide");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else 
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        
        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        
        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info("Sending event CloseBtn up");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else 
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        
        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else 
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        
        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        
        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal) 
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else 
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        
        /// <summary>
        /// A subclass that overrides this must call base, or OkBtnClicked is no longer raised.
        /// </summary>
        protected virtual void OnOkBtnClicked()
        {
            Log.Info(nameof(OkBtnClicked));
            OkBtnClicked?.Invoke();
        }
        
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info(nameof(CloseBtnClicked));
            CloseBtnClicked?.Invoke();
        }
        
        /// <summary>
        /// Handlers are detached before base disposal runs. The null checks skip any button field
        /// that was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace(nameof(Dispose));
            if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            base.Dispose(disposing);
        }
    }
}
