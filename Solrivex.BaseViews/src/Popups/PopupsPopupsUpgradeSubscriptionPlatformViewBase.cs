/*
 * Wraps a scene root node as a popup view with three buttons: the constructor adopts the root as
 * its child, copies its bounds, then finds AskSupportBtn, OkBtn and CloseBtn under the root and
 * BtnName inside OkBtn. If any of these lookups fails, it throws ViewVerificationException. Each
 * button's Clicked event is relayed through a protected virtual handler that logs and then raises
 * a public Action event, so subclasses can override the reaction and outside code can subscribe to
 * it. The public methods push named string events into a button's StateMachine, either through
 * ContextMarshaller with Game or directly. Dispose detaches the three Clicked handlers before base
 * disposal.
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
    public class PopupsPopupsUpgradeSubscriptionPlatformViewBase : Node
    {
        #region Private constants
        #endregion

        #region Private and protected members
        /// <summary>
        /// The logger instance
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPopupsUpgradeSubscriptionPlatformViewBase");


        /// <summary>
        /// Assigned once in InitializeComponent and exposed as SceneRoot; every button lookup
        /// except the one for BtnName starts from this node.
        /// </summary>
        protected Node _root;
        protected ButtonNode _askSupportBtn;
        protected ButtonNode _okBtn;
        /// <summary>
        /// Looked up inside _okBtn rather than the root, so a BtnName node elsewhere in the scene
        /// is never picked; it gets no click handler.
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
        /// Returns node AskSupportBtn.
        /// </summary>
        public ButtonNode AskSupportBtn { get { return _askSupportBtn; } }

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
        /// Initializes a new instance of PopupsPopupsUpgradeSubscriptionPlatformViewBase.
        /// </summary>
        /// <param name="root">Root node of scene.</param>
        public PopupsPopupsUpgradeSubscriptionPlatformViewBase(Node root) :
            base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // The root's bounding rectangle is copied once here; later changes to the root's
            // rectangle are not carried over by this code.
            BoundingRect = root.BoundingRect;

            // The root is attached before the lookups run, so if InitializeComponent throws, the
            // root is already a child of this partly built node.
            AddChild(root);
            
            // Clicked handlers are subscribed only after all four lookups succeed, so a missing
            // node leaves no subscriptions behind.
            InitializeComponent(root);
        }
        #endregion

        #region Protected methods

#region Lifecycle methods
        /// <summary>
        /// Only adds a trace line; the actual initialization is left to Node.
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

            _askSupportBtn = _root.BfSearch<ButtonNode>("AskSupportBtn");
            if (_askSupportBtn == null) throw new ViewVerificationException("Can not find field _askSupportBtn");
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
            _btnName = _okBtn.BfSearch<BitmapTextNode>("BtnName");
            if (_btnName == null) throw new ViewVerificationException("Can not find field _btnName");
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");


            _askSupportBtn.Clicked += OnAskSupportBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
        }
        #endregion

#region Public methods
        /// <summary>
        /// Sends click_sound_play to AskSupportBtn's state machine through
        /// ContextMarshaller.MarshalAsync with Game; the call's result is not kept, so nothing here
        /// waits for the send, and the event object is built inside the lambda.
        /// </summary>
        public void AskSupportBtn_click_sound_play()
        {
            Log.Info("Sending event AskSupportBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => (_askSupportBtn).StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }


        /// <summary>
        /// With marshal true the send goes through ContextMarshaller.Marshal instead of
        /// MarshalAsync; with marshal false SendEvent runs immediately on the caller's thread and
        /// nothing is logged.
        /// </summary>
        public void AskSupportBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event AskSupportBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => (_askSupportBtn).StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                (_askSupportBtn).StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Same pattern with the click_sound_default event name; each following pair differs only
        /// in target button and event string.
        /// </summary>
        public void AskSupportBtn_click_sound_default()
        {
            Log.Info("Sending event AskSupportBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => (_askSupportBtn).StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }


        public void AskSupportBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event AskSupportBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => (_askSupportBtn).StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                (_askSupportBtn).StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// OkBtn versions of the sound events; they target the button node itself, not the BtnName
        /// text inside it.
        /// </summary>
        public void OkBtn_click_sound_play()
        {
            Log.Info("Sending event OkBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => (_okBtn).StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }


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
        /// hide is sent only to CloseBtn; the string is passed through unchanged, and what it
        /// triggers is decided by CloseBtn's StateMachine.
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

        /// <summary>
        /// The up event, like hide, exists only for CloseBtn.
        /// </summary>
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
        /// Protected virtual so a subclass can replace or extend the reaction; calling base keeps
        /// the log line and raises the public event.
        /// </summary>
        protected virtual void OnAskSupportBtnClicked()
        {
            Log.Info("AskSupportBtnClicked");
            // The event is raised only when it has subscribers, so a click with no listeners just
            // logs.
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
        /// Raised with no arguments from OnAskSupportBtnClicked each time AskSupportBtn reports
        /// Clicked.
        /// </summary>
        public event Action AskSupportBtnClicked;

        public event Action OkBtnClicked;

        public event Action CloseBtnClicked;
#endregion

        /// <summary>
        /// Unsubscribes the relay handlers so the buttons stop calling into this view, then lets
        /// base.Dispose run last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // The null checks let Dispose run on a view whose lookups failed before these fields
            // were set.
            if (_askSupportBtn != null) _askSupportBtn.Clicked -= OnAskSupportBtnClicked;
            if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;

            base.Dispose(disposing);
        }
    }
}
