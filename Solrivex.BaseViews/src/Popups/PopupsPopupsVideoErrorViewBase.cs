/*
 * Wraps a scene root node as a two-button popup view: the constructor takes the root as its child
 * and copies its bounds. It then resolves OkBtn and CloseBtn under the root and BtnName inside
 * OkBtn, throwing ViewVerificationException when a lookup fails. Clicks on either button pass
 * through a protected virtual handler that logs and raises a public Action event. The public
 * methods send named string events to a button's StateMachine, marshalled through
 * ContextMarshaller with Game unless the caller opts out, and Dispose removes the Clicked
 * subscriptions.
 */
using MetroLog;
using System;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

using Solrivex.Common;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
    /// <summary>
    /// Class is responsible for View.
    /// </summary>
    public class PopupsPopupsVideoErrorViewBase : Node
    {
        #region Private constants
        #endregion

        #region Private and protected members
        /// <summary>
        /// The logger instance
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPopupsVideoErrorViewBase");


        /// <summary>
        /// Set only in InitializeComponent; OkBtn and CloseBtn are searched from this node.
        /// </summary>
        protected Node _root;
        protected ButtonNode _okBtn;
        /// <summary>
        /// Searched within _okBtn, not the root, so it must sit below OkBtn in the scene.
        /// </summary>
        protected BitmapTextNode _btnName;
        protected ButtonNode _closeBtn;
        #endregion

        #region Public properties
        /// <summary>
        /// Returns root of scene.
        /// </summary>
        public Node SceneRoot { get { return _root; } }

        /// <summary>
        /// Returns node OkBtn.
        /// </summary>
        public ButtonNode OkBtn { get { return _okBtn; } }

        /// <summary>
        /// Returns node BtnName.
        /// </summary>
        public BitmapTextNode BtnName { get { return _btnName; } }

        /// <summary>
        /// Returns node CloseBtn.
        /// </summary>
        public ButtonNode CloseBtn { get { return _closeBtn; } }
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of PopupsPopupsVideoErrorViewBase.
        /// </summary>
        /// <param name="root">Root node of scene.</param>
        public PopupsPopupsVideoErrorViewBase(Node root) :
            base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // Copies the root's bounds once, so the view reports the same rectangle as the scene
            // it wraps at construction time.
            BoundingRect = root.BoundingRect;

            // Adding the root happens before lookup, so a failed lookup leaves the root already
            // attached to this node.
            AddChild(root);
            
            // The two Clicked subscriptions are made only after OkBtn, BtnName and CloseBtn are
            // all found.
            InitializeComponent(root);
        }
        #endregion

        #region Protected methods

#region Lifecycle methods
        /// <summary>
        /// Trace logging around Node's own initialization and deinitialization; no state of this
        /// view changes here.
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


        /// <summary>
        /// Initialize named nodes.
        /// </summary>
        /// <param name="root">Root node of scene.</param>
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
        #endregion

#region Public methods
        /// <summary>
        /// Queues click_sound_play for OkBtn through ContextMarshaller.MarshalAsync with Game and
        /// does not keep the call's result.
        /// </summary>
        public void OkBtn_click_sound_play()
        {
            Log.Info("Sending event OkBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => (_okBtn).StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }


        /// <summary>
        /// Passing false skips both ContextMarshaller and the log line and calls SendEvent directly
        /// on the current thread.
        /// </summary>
        public void OkBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event OkBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => (_okBtn).StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                (_okBtn).StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Same shape as the click_sound_play pair, with click_sound_default as the event name.
        /// </summary>
        public void OkBtn_click_sound_default()
        {
            Log.Info("Sending event OkBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => (_okBtn).StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }


        public void OkBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event OkBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => (_okBtn).StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                (_okBtn).StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// CloseBtn gets the same two sound events as OkBtn, sent to its own state machine.
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => (_closeBtn).StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }


        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => (_closeBtn).StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                (_closeBtn).StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => (_closeBtn).StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }


        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => (_closeBtn).StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                (_closeBtn).StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// hide and up are sent only to CloseBtn; their effect depends entirely on how CloseBtn's
        /// StateMachine handles the string.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(Game, () => (_closeBtn).StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }


        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hide");
                ContextMarshaller.Marshal(Game, () => (_closeBtn).StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                (_closeBtn).StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            ContextMarshaller.MarshalAsync(Game, () => (_closeBtn).StateMachine.SendEvent(new ParamEvent<string>("up")));
        }


        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn up");
                ContextMarshaller.Marshal(Game, () => (_closeBtn).StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                (_closeBtn).StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
#endregion

#region Event entry points
        /// <summary>
        /// A subclass overriding this should call base to keep the log line and the public
        /// OkBtnClicked event.
        /// </summary>
        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");
            // With no subscribers the click is only logged.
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
#endregion

#region Events
        /// <summary>
        /// Raised with no arguments each time OkBtn reports Clicked, after the log line.
        /// </summary>
        public event Action OkBtnClicked;

        public event Action CloseBtnClicked;
#endregion

        /// <summary>
        /// Detaches both relay handlers from the buttons before base disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // The null checks keep Dispose working when construction stopped before these fields
            // were assigned.
            if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;

            base.Dispose(disposing);
        }
    }
}
