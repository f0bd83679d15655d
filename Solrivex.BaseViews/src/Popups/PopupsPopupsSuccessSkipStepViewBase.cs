/*
 * Wraps a popup layout node and exposes its OK button, that button's text label and its close
 * button to game code. The constructor attaches the given root as this node's child, finds the
 * three parts by name, and forwards each button's Clicked to a public C# event. Public methods
 * push a fixed string event into one button's state machine. By default this goes through
 * ContextMarshaller with Game; the _Sync forms with marshal set to false send straight from the
 * caller's thread. Click handlers are attached at the end of construction and removed in Dispose.
 */
using System;
using MetroLog;
using Pulse;
using Pulse.Graphics;
using Pulse.Input;
using Pulse.Content;
using Pulse.Utils;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;

using System.Runtime.CompilerServices;
namespace Solrivex.BaseViews.Popups
{
    public class PopupsPopupsSuccessSkipStepViewBase : Node
    {
        /// <summary>
        /// One static logger per class, shared by every instance: lifecycle steps log at Trace, and
        /// sent events and clicks log at Info.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(PopupsPopupsSuccessSkipStepViewBase));
        /// <summary>
        /// Set once in InitializeComponent and protected so derived views can reach the nodes
        /// directly; the properties below only read them.
        /// </summary>
        protected Node _root;
        protected ButtonNode _okBtn;
        protected BitmapTextNode _btnName;
        protected ButtonNode _closeBtn;

        /// <summary>
        /// Non-null once the constructor has returned, because InitializeComponent throws for any
        /// part it cannot find.
        /// </summary>
        public Node SceneRoot { get => _root; }
        public ButtonNode OkBtn { get => _okBtn; }
        public BitmapTextNode BtnName { get => _btnName; }
        public ButtonNode CloseBtn { get => _closeBtn; }

        public event Action OkBtnClicked;
        public event Action CloseBtnClicked;

        /// <summary>
        /// The bounds are copied from the root and the root is attached before any lookup runs. A
        /// missing part therefore makes the constructor throw, and the caller gets no instance.
        /// </summary>
        public PopupsPopupsSuccessSkipStepViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace($"Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace($"OnInitialize");
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace($"OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Every lookup must succeed before any Clicked handler is attached. If "CloseBtn" is
        /// absent, the exception comes after _okBtn and _btnName are set but before any
        /// subscription is made. BtnName is searched from _okBtn rather than from the root.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            // _okBtn component
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if(_okBtn == null)
                throw new ViewVerificationException("Can not find field _okBtn");
            // _btnName component
            _btnName = _okBtn.BfSearch<BitmapTextNode>("BtnName");
            if(_btnName == null)
                throw new ViewVerificationException("Can not find field _btnName");
            // _closeBtn component
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if(_closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");

            // _okBtn.click subscription
            _okBtn.Clicked += OnOkBtnClicked;
            // _closeBtn.click subscription
            _closeBtn.Clicked += OnCloseBtnClicked;
        }

        #region Public methods

        /// <summary>
        /// Hands the "click_sound_play" send for the OK button to ContextMarshaller.MarshalAsync
        /// with Game and takes no result back from it.
        /// </summary>
        public void OkBtn_click_sound_play()
        {
            Log.Info("Sending event OkBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play")));
        }

        /// <summary>
        /// With marshal true the send goes through ContextMarshaller.Marshal instead of
        /// MarshalAsync; with false it runs on the calling thread.
        /// </summary>
        public void OkBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event OkBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play")));
            }
            else
            {
                // This direct path writes no log line, unlike the marshalled branch above.
                _okBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play"));
            }
        }

        public void OkBtn_click_sound_default()
        {
            Log.Info("Sending event OkBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default")));
        }

        public void OkBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event OkBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default"));
            }
        }

        /// <summary>
        /// Same pattern for the close button with the "hide" event. The close-button pairs differ
        /// only in the string sent.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("hide")));
        }

        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hide");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("hide")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("hide"));
            }
        }

        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("up")));
        }

        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn up");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("up")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("up"));
            }
        }

        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play")));
        }

        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play"));
            }
        }

        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default")));
        }

        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default"));
            }
        }

        #endregion Public methods


        /// <summary>
        /// Virtual so a derived view can react to the click. An override that skips base stops
        /// OkBtnClicked from being raised. With no subscribers, the click is only logged.
        /// </summary>
        protected virtual void OnOkBtnClicked()
        {
            Log.Info($"OkBtnClicked");
            OkBtnClicked?.Invoke();
        }

        protected virtual void OnCloseBtnClicked()
        {
            Log.Info($"CloseBtnClicked");
            CloseBtnClicked?.Invoke();
        }

        /// <summary>
        /// Handlers are removed before base.Dispose, and the null checks skip any button field that
        /// was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace($"Dispose");

            // _okBtn.click subscription
            if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
            // _closeBtn.click subscription
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;

            base.Dispose(disposing);
        }
    }
}
