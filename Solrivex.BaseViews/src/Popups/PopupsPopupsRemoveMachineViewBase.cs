/*
 * Wraps a scene node as a popup with an OK button and a close button. The constructor copies the
 * root's bounds, attaches the root, and then finds the buttons and the OK button's label by name.
 * Each button's Clicked goes through a virtual handler that raises this class's own public event.
 * The public methods send named string events to a button's state machine, either through
 * Game.MarshalAsync, through Game.Marshal, or directly on the calling thread. Dispose detaches the
 * two click handlers.
 */
using System;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
        /// <summary>
        /// Base view for the remove-machine confirmation popup. It has the same structure as the
        /// rate-us popup, with only an OK and a close button.
        /// </summary>
        public class PopupsPopupsRemoveMachineViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPopupsRemoveMachineViewBase");

        /// <summary>
        /// Set in InitializeComponent to the same node the constructor attached as a child.
        /// SceneRoot returns it.
        /// </summary>
        protected Node _root;

        public Node SceneRoot => _root;
        protected  ButtonNode _okBtn;

        public  ButtonNode OkBtn => _okBtn;
        /// <summary>
        /// Searched for under the OK button rather than under the root.
        /// </summary>
        protected  BitmapTextNode _btnName;

        public  BitmapTextNode BtnName => _btnName;
        protected  ButtonNode _closeBtn;

        public  ButtonNode CloseBtn => _closeBtn;

        /// <summary>
        /// The only code that raises these events is OnOkBtnClicked and OnCloseBtnClicked, when the
        /// matching button reports a click.
        /// </summary>
        public event System.Action OkBtnClicked;
        public event System.Action CloseBtnClicked;


        /// <summary>
        /// root must not be null, since root.Game is read in the base call. The popup copies the
        /// root's bounds and attaches the root before looking up its children.
        /// </summary>
        public PopupsPopupsRemoveMachineViewBase(Node root) : base(root.Game, root.ContentManager)
        {
                        Log.Trace("Constructor");
            // The bounds are copied from the root before it is attached, so the popup's size
            // matches the wrapped scene.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            
            // This runs after AddChild. If a lookup throws, the root is already a child of this
            // partly built node.
            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");

            // Only logging is added here. The lifecycle work is left to the base Node.
            base.OnInitialize();

                    }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            
            base.OnDeinitialize();
        }

        /// <summary>
        /// A missing node throws ViewVerificationException and ends construction. Click handlers
        /// are attached only after every lookup succeeds.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if (_okBtn == null)
                throw new ViewVerificationException("Can not find field _okBtn");
            _btnName = _okBtn.BfSearch<BitmapTextNode>("BtnName");
            if (_btnName == null)
                throw new ViewVerificationException("Can not find field _btnName");
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");

            _okBtn.Clicked += OnOkBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;

        }
                /// <summary>
                /// This is the asynchronous counterpart of OkBtn_click_sound_play_Sync, which uses
                /// Game.Marshal instead.
                /// </summary>
                public void OkBtn_click_sound_play()
        {
            Log.Info("Sending event OkBtn click_sound_play");
            // The lambda reads the _okBtn field when it runs, not when it is queued.
            this.Game.MarshalAsync(() => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// Passing false skips both marshalling and logging and sends the event on the calling
        /// thread.
        /// </summary>
        public void OkBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event OkBtn click_sound_play");   
                this.Game.Marshal(() => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                // This branch writes no log entry and sends the event on whatever thread called
                // the method.
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Sends "click_sound_default" to the OK button. The string must match an event name its
        /// state machine knows.
        /// </summary>
        public void OkBtn_click_sound_default()
        {
            Log.Info("Sending event OkBtn click_sound_default");
            this.Game.MarshalAsync(() => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void OkBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event OkBtn click_sound_default");   
                this.Game.Marshal(() => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                // Calling with false is meant for code that is already on the game's thread.
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
                /// <summary>
                /// Only the close button is sent "hide" and "up"; the OK button gets just the
                /// click-sound events.
                /// </summary>
                public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            // Only the close button is sent "hide" by this class.
            this.Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hide");   
                this.Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
                public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            // "up" is sent through MarshalAsync, the same path as the other non-Sync methods.
            this.Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn up");   
                this.Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
                        /// <summary>
                        /// The close button accepts the same click-sound event names as the OK
                        /// button.
                        /// </summary>
                        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            this.Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");   
                this.Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            this.Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        /// <summary>
        /// Passing true logs the event and goes through Game.Marshal. Passing false does neither.
        /// </summary>
        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");   
                this.Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        

        /// <summary>
        /// An override must call base, or OkBtnClicked subscribers are no longer notified.
        /// </summary>
        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");
            // The null check skips the call when nothing is subscribed, because invoking a null
            // delegate would throw NullReferenceException.
            if (OkBtnClicked != null)
                OkBtnClicked();
        }
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            // Subscribers run on the thread that raised the button's Clicked event.
            if (CloseBtnClicked != null)
                CloseBtnClicked();
        }
        
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            
            
            // Fields may be null if construction stopped early. Unsubscribing before base.Dispose
            // stops clicks reaching a disposed view.
            if (_okBtn != null)
                _okBtn.Clicked -= OnOkBtnClicked;
            // If construction stopped at the BtnName lookup, _okBtn is set while _closeBtn is
            // still null. That is why each field is checked separately.
            if (_closeBtn != null)
                _closeBtn.Clicked -= OnCloseBtnClicked;

            // The handlers are detached whatever the value of disposing, and the base Node's
            // disposal runs last.
            base.Dispose(disposing);
        }
    }
}
