/*
 * Wraps a popup's scene tree that holds a close button, a support button and an OK button carrying
 * a text label. The constructor adopts the given root as a child and locates each named node under
 * it with BfSearch, aborting construction if any is absent. Button clicks pass through overridable
 * handlers that log and then raise the matching public event. The action wrappers send string
 * events to a button's state machine through ContextMarshaller, or directly when marshalling is
 * turned off, and Dispose detaches the click handlers before base disposal.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using System;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsPopupsEnablePurchaseViewBase : Node
    {
        /// <summary>
        /// One static logger shared by every instance, named after the class, so all popups of this
        /// type log under a single name.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPopupsEnablePurchaseViewBase");

        /// <summary>
        /// These fields are assigned once in InitializeComponent; they are protected so subclasses
        /// can reach the nodes, and the read-only properties below expose the same references.
        /// </summary>
        protected Node _root;
        protected ButtonNode _closeBtn;
        protected ButtonNode _askSupportBtn;
        protected ButtonNode _okBtn;
        /// <summary>
        /// Found under _okBtn rather than under _root, so the label must sit inside the OK button's
        /// subtree.
        /// </summary>
        protected BitmapTextNode _btnName;

        public Node SceneRoot { get { return _root; } }
        public ButtonNode CloseBtn { get { return _closeBtn; } }
        public ButtonNode AskSupportBtn { get { return _askSupportBtn; } }
        public ButtonNode OkBtn { get { return _okBtn; } }
        public BitmapTextNode BtnName { get { return _btnName; } }

        /// <summary>
        /// Raised by the matching On...Clicked handler; with no subscribers the field is null and
        /// the handler skips the call.
        /// </summary>
        public event Action CloseBtnClicked;
        public event Action AskSupportBtnClicked;
        public event Action OkBtnClicked;

        /// <summary>
        /// The base receives root's Game and ContentManager, so the root must already be attached
        /// to them. The bounding rectangle is copied before root is added as a child, and node
        /// lookup runs last; a missing node throws ViewVerificationException out of the
        /// constructor.
        /// </summary>
        public PopupsPopupsEnablePurchaseViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            this.BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }
        #region Overrides

        /// <summary>
        /// Adds only a trace entry; all initialization work is left to the base.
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

        #endregion
        #region Bindings and event handling

        /// <summary>
        /// Lookups run in this order because BtnName is searched inside _okBtn, which must be found
        /// first. The Clicked subscriptions come after every lookup has succeeded, so a thrown
        /// ViewVerificationException leaves no handler attached to any button.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");
            _askSupportBtn = _root.BfSearch<ButtonNode>("AskSupportBtn");
            if (_askSupportBtn == null)
                throw new ViewVerificationException("Can not find field _askSupportBtn");
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if (_okBtn == null)
                throw new ViewVerificationException("Can not find field _okBtn");
            _btnName = _okBtn.BfSearch<BitmapTextNode>("BtnName");
            if (_btnName == null)
                throw new ViewVerificationException("Can not find field _btnName");
            _closeBtn.Clicked += OnCloseBtnClicked;
            _askSupportBtn.Clicked += OnAskSupportBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
        }

        #endregion
        #region Begin Generated Action Wrappers

        /// <summary>
        /// Sends the "hide" event from inside a lambda handed to ContextMarshaller.MarshalAsync
        /// with this node's Game, so the state machine is touched in whatever context the
        /// marshaller chooses rather than on the caller's stack.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(Game, () => { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
        }

        /// <summary>
        /// With marshal true (the default) the send goes through ContextMarshaller.Marshal; with
        /// marshal false it runs directly on the current call and writes no log entry.
        /// </summary>
        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hide");
                ContextMarshaller.Marshal(Game, () => { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Same pattern as the hide wrappers, sending "up" to the close button's state machine.
        /// </summary>
        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            ContextMarshaller.MarshalAsync(Game, () => { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")); });
        }

        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn up");
                ContextMarshaller.Marshal(Game, () => { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")); });
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// The two sound wrappers exist for all three buttons, while "hide" and "up" are offered
        /// only for the close button.
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); });
        }

        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); });
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); });
        }

        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); });
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Sends "click_sound_play" to the support button; the string must match an event name that
        /// button's state machine handles.
        /// </summary>
        public void AskSupportBtn_click_sound_play()
        {
            Log.Info("Sending event AskSupportBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => { _askSupportBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); });
        }

        public void AskSupportBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event AskSupportBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => { _askSupportBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); });
            }
            else
            {
                _askSupportBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void AskSupportBtn_click_sound_default()
        {
            Log.Info("Sending event AskSupportBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => { _askSupportBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); });
        }

        public void AskSupportBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event AskSupportBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => { _askSupportBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); });
            }
            else
            {
                _askSupportBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// The OK button wrappers mirror the support button's pair, targeting _okBtn's state
        /// machine instead.
        /// </summary>
        public void OkBtn_click_sound_play()
        {
            Log.Info("Sending event OkBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => { _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); });
        }

        public void OkBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event OkBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => { _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); });
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void OkBtn_click_sound_default()
        {
            Log.Info("Sending event OkBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => { _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); });
        }

        public void OkBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event OkBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => { _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); });
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        #endregion
        #region Begin Generated Event Handlers

        /// <summary>
        /// Attached to _closeBtn.Clicked in InitializeComponent. The null check covers the case
        /// where nobody has subscribed, and a subclass override can replace the forwarding
        /// entirely.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }

        protected virtual void OnAskSupportBtnClicked()
        {
            Log.Info("AskSupportBtnClicked");
            if (AskSupportBtnClicked != null)
            {
                AskSupportBtnClicked();
            }
        }

        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");
            if (OkBtnClicked != null)
            {
                OkBtnClicked();
            }
        }

        #endregion

        /// <summary>
        /// The null checks cover a constructor that threw before some fields were assigned.
        /// Removing each handler ends the buttons' references to this object before the base
        /// disposes the node.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_closeBtn != null)
                _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_askSupportBtn != null)
                _askSupportBtn.Clicked -= OnAskSupportBtnClicked;
            if (_okBtn != null)
                _okBtn.Clicked -= OnOkBtnClicked;
            base.Dispose(disposing);
        }
    }
}
