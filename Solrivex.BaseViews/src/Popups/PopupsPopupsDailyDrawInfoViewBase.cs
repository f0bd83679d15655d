//HintName: PopupsDailyDrawInfo.Base.cs
using MetroLog;
using System;
using Solrivex.Common;
using Pulse.Scene;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
    /// <summary>
    /// View base for the daily draw info popup: it wraps a scene root, exposes its close button and
    /// value text, and turns button clicks into the CloseBtnClicked event.
    /// </summary>
    public class PopupsPopupsDailyDrawInfoViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPopupsDailyDrawInfoViewBase");

        #region Scene Roots
        /// <summary>
        /// Set from the constructor's argument; the same node is added as a child and is the node
        /// that InitializeComponent searches.
        /// </summary>
        protected Node _root;
        public Node SceneRoot { get { return _root; } }
        #endregion
        #region Message Interfaces   


        #region View Message Interface Fields  
        #endregion

        #region Events
        #endregion
        #endregion

        #region DataBinding Interfaces

        #region View dataBinding Interfaces

        #endregion
        #endregion


        #region Scene Properties
        /// <summary>
        /// Looked up under the name "CloseBtn", while the text node below is looked up as
        /// "valueTxt", so the casing of the two names differs.
        /// </summary>
        protected ButtonNode _closeBtn;
        public ButtonNode CloseBtn { get { return _closeBtn; } }

        protected BitmapTextNode _valueTxt;
        public BitmapTextNode ValueTxt { get { return _valueTxt; } }
        #endregion

        /// <summary>
        /// The bounding rectangle is copied and the root attached before the lookup. If either
        /// named node is missing, InitializeComponent throws ViewVerificationException, so
        /// construction fails instead of leaving a null field.
        /// </summary>
        public PopupsPopupsDailyDrawInfoViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        #region Initialization
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");

            base.OnInitialize();
        }
        #endregion

        #region Cleanup
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");

            base.OnDeinitialize();
        }
        #endregion

        #region Binding methods
        private void InitializeComponent (Node root)
        {
            _root = root;
            // BfSearch returns null when no node of that name and type is found, and the check on
            // the next line turns that into an exception.
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _valueTxt = _root.BfSearch<BitmapTextNode>("valueTxt");
            if (_valueTxt == null) throw new ViewVerificationException("Can not find field _valueTxt");

            // The click handler is attached only after both lookups succeed, so a failed check
            // leaves no handler on the button.
            _closeBtn.Clicked += OnCloseBtnClicked;
        }
        #endregion

        #region StateMashine DataBinding Wrappers
        /// <summary>
        /// Goes through ContextMarshaller.MarshalAsync with Game, while the matching _Sync method
        /// uses ContextMarshaller.Marshal. Both send the "hide" event to the button's state
        /// machine.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        /// <summary>
        /// With marshal left true this routes the event through ContextMarshaller.Marshal. With
        /// false it calls SendEvent directly on the calling thread and writes no log line.
        /// </summary>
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
        /// <summary>
        /// Same pattern as the hide pair, sending the "up" event instead.
        /// </summary>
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
        /// <summary>
        /// Sends "click_sound_play" to the close button's state machine; the event name is passed
        /// as the string parameter of ParamEvent.
        /// </summary>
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
        /// <summary>
        /// Sends "click_sound_default", following the same async/sync split as the other wrappers.
        /// </summary>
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

        #endregion

        #region Event Handlers
        /// <summary>
        /// A subclass that overrides this without calling base stops CloseBtnClicked from firing.
        /// With no subscribers the null-conditional call does nothing, though the log line is still
        /// written.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info($"{nameof(CloseBtnClicked)}");
            CloseBtnClicked?.Invoke();
        }
        #endregion

        #region View Message Interface Event Handlers
        /// <summary>
        /// Raised once per Clicked event from the close button, through OnCloseBtnClicked.
        /// </summary>
        public event Action CloseBtnClicked;
        #endregion

        #region View dataBinding handlers

        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            // Detaching the handler removes the button's reference to this view. The null check
            // skips the detach when _closeBtn was never assigned.
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            base.Dispose(disposing);
        }
        #endregion
    }
}
