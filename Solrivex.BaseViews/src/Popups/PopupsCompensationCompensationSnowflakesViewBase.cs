/*
 * Builds a popup view around a given scene node that carries a compensation text and two buttons,
 * and fails construction with ViewVerificationException if any of the three named nodes cannot be
 * found. The wrapper reuses the node's game and content manager, copies its bounding rectangle,
 * and holds the node as a child. Button clicks flow from each button's Clicked event through a
 * protected virtual handler into a public event of the wrapper. Callers drive the buttons' state
 * machines by sending string events, either marshalled against Game or, for the _Sync variants
 * with marshal false, sent directly. Dispose unhooks the click handlers.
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
    public class PopupsCompensationCompensationSnowflakesViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<PopupsCompensationCompensationSnowflakesViewBase>();
    
        /// <summary>
        /// These fields are assigned only in InitializeComponent. A fully constructed instance has
        /// all four set and non-null.
        /// </summary>
        protected Node _root;
        protected BitmapTextNode _compensationText;
        protected ButtonNode _okBtn;
        protected ButtonNode _closeBtn;

        /// <summary>
        /// The getters return the current field values and do not search the tree again.
        /// </summary>
        public Node SceneRoot => _root;
        public BitmapTextNode CompensationText => _compensationText;
        public ButtonNode OkBtn => _okBtn;
        public ButtonNode CloseBtn => _closeBtn;
        
        /// <summary>
        /// Both events are raised without arguments. The null-conditional invoke makes a click with
        /// no listener a no-op apart from logging.
        /// </summary>
        public event Action OkBtnClicked;
        public event Action CloseBtnClicked;
    
        /// <summary>
        /// The base constructor needs root.Game and root.ContentManager, so a null root fails
        /// before any logging in this body. AddChild precedes InitializeComponent, so a missing
        /// node throws while root is already attached.
        /// </summary>
        public PopupsCompensationCompensationSnowflakesViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            
            InitializeComponent(root);
        }
        
        /// <summary>
        /// Adds trace logging on initialize and deinitialize; all real work stays in the base
        /// class.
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
        /// The lookups run in a fixed order: text, OK button, close button. The first one to return
        /// null throws, and handlers are subscribed only once every lookup succeeded.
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
        /// Logs and queues the send through ContextMarshaller.MarshalAsync with Game. The field is
        /// captured through this, so the button used is whatever _okBtn holds when the lambda
        /// executes.
        /// </summary>
        public void OkBtn_click_sound_play()
        {
            Log.Info("Sending event OkBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        
        /// <summary>
        /// With the default marshal true, the send goes through ContextMarshaller.Marshal. Passing
        /// false sends on the current thread without logging, so callers that pass false must
        /// already be in the right context.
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
        /// The close-button methods follow the same pattern: the plain method marshals
        /// asynchronously, and the _Sync method marshals through Marshal or sends directly. Only
        /// the button and the string differ.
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
        /// Overrides must call base to keep OkBtnClicked firing; the log line uses the event's
        /// name.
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
        /// Detaching before base.Dispose stops the buttons from calling back into this wrapper. A
        /// button that was never found stays null and is skipped.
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
