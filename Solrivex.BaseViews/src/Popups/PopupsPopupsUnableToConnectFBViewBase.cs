/*
 * Wraps an already loaded node tree as a popup view with an ok button, a text node inside that
 * button, and a close button. The constructor takes over the root's bounds, attaches the root as a
 * child and then looks up the three elements by name, throwing if any is missing. Button clicks
 * pass through virtual handlers to the public OkBtnClicked and CloseBtnClicked events. Paired
 * methods send named string events to each button's state machine, either through
 * ContextMarshaller or directly, and Dispose unhooks the click handlers before base disposal.
 */
using System;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Components;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsPopupsUnableToConnectFBViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPopupsUnableToConnectFBViewBase", null);

        /// <summary>
        /// Holds the node passed to the constructor; the three fields below are all found somewhere
        /// beneath it.
        /// </summary>
        protected Node              _root       = default(Node);
        protected ButtonNode        _okBtn      = default(ButtonNode);
        /// <summary>
        /// Filled by searching under _okBtn rather than _root, so a BtnName node outside the ok
        /// button is not picked up.
        /// </summary>
        protected BitmapTextNode    _btnName    = default(BitmapTextNode);
        protected ButtonNode        _closeBtn   = default(ButtonNode);

        public Node SceneRoot
        {
            get { return _root;}
        }
        public ButtonNode OkBtn
        {
            get { return _okBtn;}
        }
        public BitmapTextNode BtnName
        {
            get { return _btnName;}
        }
        public ButtonNode CloseBtn
        {
            get { return _closeBtn;}
        }

        #region custom events

        public event Action OkBtnClicked;
        public event Action CloseBtnClicked;

        #endregion // custom events

        /// <summary>
        /// BoundingRect is copied before the root is attached, and InitializeComponent runs last,
        /// so lookups happen once the root is a child. A missing element throws
        /// ViewVerificationException out of the constructor.
        /// </summary>
        public PopupsPopupsUnableToConnectFBViewBase(Node root)
            :base(root.Game, root.ContentManager)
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
        /// Lookups run in a fixed order and the first missing element throws, so later fields stay
        /// null and no Clicked handler is attached. That is why Dispose checks each button for null
        /// before unsubscribing.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            // Receive items from root object
            _root = root;
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if(_okBtn == null)
                throw new ViewVerificationException("Can not find field _okBtn");
            _btnName = _okBtn.BfSearch<BitmapTextNode>("BtnName");
            if(_btnName == null)
                throw new ViewVerificationException("Can not find field _btnName");
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if(_closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");

            // Subscribe for view events
            _okBtn.Clicked += OnOkBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
        }

//-----------------------Static events----------------------------------------

        // Syncronous-conditional 'send event' methods for all fields

        public void OkBtn_click_sound_play()
        {
            Log.Info("Sending event OkBtn click_sound_play");
            // The ParamEvent is built inside the lambda, so it is created when ContextMarshaller
            // runs the action, not when this method is called.
            ContextMarshaller.MarshalAsync(Game, ()=>_okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// With marshal true the send goes through ContextMarshaller.Marshal instead of
        /// MarshalAsync. With false, the event is sent to the state machine directly inside this
        /// call and nothing is logged.
        /// </summary>
        public void OkBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event OkBtn click_sound_play");
                ContextMarshaller.Marshal(Game, ()=>_okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            } else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void OkBtn_click_sound_default()
        {
            Log.Info("Sending event OkBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, ()=>_okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void OkBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event OkBtn click_sound_default");
                ContextMarshaller.Marshal(Game, ()=>_okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            } else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// The close button accepts four event names here (hide, up and the two click sound
        /// events), while the ok button accepts only the two sound events.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(Game, ()=>_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hide");
                ContextMarshaller.Marshal(Game, ()=>_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            } else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            ContextMarshaller.MarshalAsync(Game, ()=>_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn up");
                ContextMarshaller.Marshal(Game, ()=>_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            } else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, ()=>_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                ContextMarshaller.Marshal(Game, ()=>_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            } else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, ()=>_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                ContextMarshaller.Marshal(Game, ()=>_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            } else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        //--------------------ButtonNode EventListeners

        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");
            // The null check makes a click with no subscribers a no-op. Subclasses that override
            // this handler decide for themselves whether the public event is raised.
            if(OkBtnClicked != null)
            {
                OkBtnClicked();
            }
        }

        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            if(CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }

        //--------------------Dispose

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            // Either button may be null if InitializeComponent threw before assigning it, so each
            // unsubscribe is guarded separately.
            if(_okBtn != null)
                _okBtn.Clicked -= OnOkBtnClicked;
            if(_closeBtn != null)
                _closeBtn.Clicked -= OnCloseBtnClicked;

            // Base disposal comes after the handlers are removed, so the buttons no longer call
            // into this view while it is being torn down.
            base.Dispose(disposing);
        }
    }
}
