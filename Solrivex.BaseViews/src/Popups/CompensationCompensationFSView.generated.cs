/*
 * Binds a popup scene subtree as a Node in the same way as the inbox popup base, but with only OK
 * and close buttons. The compensation and slot-name text nodes and both buttons are resolved by
 * name under the given root, and any miss raises ViewVerificationException. Button clicks are
 * re-raised as OkBtnClicked and CloseBtnClicked. Public methods send named string events to either
 * button's StateMachine, marshalled through ContextMarshaller or run in place, and Dispose
 * detaches the click handlers.
 */
#pragma warning disable 1591
using System;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Common.View;
using MetroLog;
using Solrivex.Common;
using Solrivex.BaseViews.Popups;
namespace Solrivex.BaseViews.Popups
{
    public class PopupsCompensationCompensationFSViewBase : Node
    {
        /// <summary>
        /// Static, so every instance writes to the same named logger.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsCompensationCompensationFSViewBase");

        /// <summary>
        /// Set from the constructor's argument in InitializeComponent and returned by SceneRoot;
        /// all name lookups start here.
        /// </summary>
        protected Node _root;



        protected BitmapTextNode _compensationText;

        protected BitmapTextNode _slotName;

        protected ButtonNode _okBtn;

        protected ButtonNode _closeBtn;
        public Node SceneRoot { get { return _root; } }



        public BitmapTextNode CompensationText { get { return _compensationText; } }
        public BitmapTextNode SlotName { get { return _slotName; } }
        public ButtonNode OkBtn { get { return _okBtn; } }
        public ButtonNode CloseBtn { get { return _closeBtn; } }
        public event Action OkBtnClicked;
        public event Action CloseBtnClicked;
        /// <summary>
        /// The root takes this node's Game, ContentManager and BoundingRect and becomes its child
        /// before the lookups run. A missing node therefore throws after the root is already
        /// attached.
        /// </summary>
        public PopupsCompensationCompensationFSViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// Lookups run in a fixed order: compensation text, slot name, OK, then close. The first
        /// miss throws and leaves the remaining fields null. Both click handlers are attached only
        /// when all four nodes were found.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;


            _compensationText = _root.BfSearch<BitmapTextNode>("CompensationText");
            if (_compensationText == null)
                throw new ViewVerificationException("Can not find field _compensationText");

            _slotName = _root.BfSearch<BitmapTextNode>("SlotName");
            if (_slotName == null)
                throw new ViewVerificationException("Can not find field _slotName");

            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if (_okBtn == null)
                throw new ViewVerificationException("Can not find field _okBtn");

            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");

            _okBtn.Clicked += OnOkBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
        }

        #region OkBtn
        #region click_sound_play
        /// <summary>
        /// Logs, then queues a lambda through ContextMarshaller.MarshalAsync that sends
        /// "click_sound_play" to the OK button's state machine. _okBtn is read when the lambda
        /// runs.
        /// </summary>
        public void OkBtn_click_sound_play()
        {
            Log.Info("Sending event OkBtn click_sound_play");

            ContextMarshaller.MarshalAsync(Game, () =>
            _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// marshal defaults to true and routes the send through ContextMarshaller.Marshal. With
        /// false, nothing is logged and SendEvent runs directly on the caller's thread.
        /// </summary>
        public void OkBtn_click_sound_play_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event OkBtn click_sound_play");

                ContextMarshaller.Marshal(Game, () =>
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        #endregion
        #region click_sound_default
        public void OkBtn_click_sound_default()
        {
            Log.Info("Sending event OkBtn click_sound_default");

            ContextMarshaller.MarshalAsync(Game, () =>
            _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void OkBtn_click_sound_default_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event OkBtn click_sound_default");

                ContextMarshaller.Marshal(Game, () =>
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        #endregion
        #endregion

        #region CloseBtn
        #region hide
        /// <summary>
        /// CloseBtn accepts four events here (hide, up and both click sounds), each with a
        /// MarshalAsync form and a Sync form.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");

            ContextMarshaller.MarshalAsync(Game, () =>
            _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void CloseBtn_hide_Sync(bool marshal=true)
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
        #endregion
        #region up
        /// <summary>
        /// Sends "up" to the close button's state machine, using the same marshalling choices as
        /// the other senders.
        /// </summary>
        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");

            ContextMarshaller.MarshalAsync(Game, () =>
            _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void CloseBtn_up_Sync(bool marshal=true)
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
        #endregion
        #region click_sound_play
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");

            ContextMarshaller.MarshalAsync(Game, () =>
            _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void CloseBtn_click_sound_play_Sync(bool marshal=true)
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
        #endregion
        #region click_sound_default
        /// <summary>
        /// Sends "click_sound_default" to the close button. It mirrors the OK button's sender of
        /// the same name, targeting _closeBtn.
        /// </summary>
        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");

            ContextMarshaller.MarshalAsync(Game, () =>
            _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void CloseBtn_click_sound_default_Sync(bool marshal=true)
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
        #endregion
        #endregion
        /// <summary>
        /// The virtual hook for OK clicks. It logs and then invokes OkBtnClicked only if something
        /// subscribed. An override that skips this base call silences the event.
        /// </summary>
        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");

            if (OkBtnClicked != null) OkBtnClicked();
        }

        /// <summary>
        /// Close clicks follow the same path: log, then raise CloseBtnClicked if there are
        /// subscribers.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");

            if (CloseBtnClicked != null) CloseBtnClicked();
        }
        #region Private
        /// <summary>
        /// Null checks cover fields left unassigned when InitializeComponent threw part way.
        /// Unsubscribing before base.Dispose stops the buttons from calling back into a disposed
        /// view.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (_okBtn != null) 
                _okBtn.Clicked -= OnOkBtnClicked;
            if (_closeBtn != null) 
                _closeBtn.Clicked -= OnCloseBtnClicked;


            base.Dispose(disposing);
        }

        #endregion
    }
}
#pragma warning restore 1591
