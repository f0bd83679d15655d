/*
 * Wraps a welcome-gift popup scene node, finds its close button, coins text and main button by
 * name, and fails construction with ViewVerificationException if any of them is absent. Button
 * clicks are relayed outward as the CloseBtnClicked and ButtonClicked events. Paired methods push
 * named string events into each button's state machine, either through ContextMarshaller or
 * directly. Dispose detaches the click handlers that InitializeComponent attached.
 */
using System;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsWelcomeGiftViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsWelcomeGiftViewBase");

        protected Node _root;
        protected ButtonNode _closeBtn;
        protected BitmapTextNode _coinsText;
        protected ButtonNode _button;
        
        public Node SceneRoot => _root;
        public ButtonNode CloseBtn => _closeBtn;
        public BitmapTextNode CoinsText => _coinsText;
        public ButtonNode Button => _button;
        
        /// <summary>
        /// Uses the root's game and content manager and copies its bounding rectangle so the
        /// wrapper takes the same space. It adds root as a child, then resolves the named children;
        /// a missing child makes this constructor throw.
        /// </summary>
        public PopupsWelcomeGiftViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            
            BoundingRect = root.BoundingRect;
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
        /// Each lookup is checked before the next one runs, so on failure the fields after the
        /// missing one stay null. No click handler is attached in that case, since the
        /// subscriptions come only after all three lookups succeed.
        /// </summary>
        void InitializeComponent(Node root)
        {
            _root = root;
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _coinsText = _root.BfSearch<BitmapTextNode>("CoinsText");
            if (_coinsText == null) throw new ViewVerificationException("Can not find field _coinsText");
            _button = _root.BfSearch<ButtonNode>("Button");
            if (_button == null) throw new ViewVerificationException("Can not find field _button");
            _closeBtn.Clicked += OnCloseBtnClicked;
            _button.Clicked += OnButtonClicked;
        }
        
        /// <summary>
        /// Hands the sending of the "hide" event to ContextMarshaller.MarshalAsync with Game
        /// instead of calling the state machine directly. The other methods without a _Sync suffix
        /// follow the same pattern for their own event name and button.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// Uses ContextMarshaller.Marshal when marshal is true, which is the default. Passing false
        /// sends the event straight to the state machine on the calling thread and writes no log
        /// line; the other _Sync methods branch the same way.
        /// </summary>
        public void CloseBtn_hide_Sync(Boolean marshal = true)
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

        public void CloseBtn_up_Sync(Boolean marshal = true)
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

        public void CloseBtn_click_sound_play_Sync(Boolean marshal = true)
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

        public void CloseBtn_click_sound_default_Sync(Boolean marshal = true)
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
        /// These are the same two sound events as for CloseBtn, but they are sent to the main
        /// button's own state machine.
        /// </summary>
        public void Button_click_sound_play()
        {
            Log.Info("Sending event Button click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _button.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void Button_click_sound_play_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Button click_sound_play");
                ContextMarshaller.Marshal(Game, () => _button.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _button.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        public void Button_click_sound_default()
        {
            Log.Info("Sending event Button click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _button.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void Button_click_sound_default_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Button click_sound_default");
                ContextMarshaller.Marshal(Game, () => _button.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _button.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        
        /// <summary>
        /// Raised from OnCloseBtnClicked each time the close button's Clicked fires; with no
        /// subscribers, a click is only logged.
        /// </summary>
        public event Action CloseBtnClicked;
        /// <summary>
        /// Virtual, so a subclass can react to the click; an override that skips the base call
        /// stops CloseBtnClicked from being raised.
        /// </summary>
        protected virtual void OnCloseBtnClicked() 
        {
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }
        public event Action ButtonClicked;
        /// <summary>
        /// Same pattern for the main button: logs, then raises ButtonClicked only if a handler is
        /// attached.
        /// </summary>
        protected virtual void OnButtonClicked() 
        {
            Log.Info("ButtonClicked");
            if (ButtonClicked != null)
            {
                ButtonClicked();
            }
        }
        
        /// <summary>
        /// Detaches the handlers before base disposal; the null checks cover fields left null by a
        /// failed lookup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_button != null) _button.Clicked -= OnButtonClicked;
            
            base.Dispose(disposing);
        }
    }
}
