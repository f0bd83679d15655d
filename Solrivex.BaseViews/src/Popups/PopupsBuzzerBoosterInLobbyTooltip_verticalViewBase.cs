/*
 * Wraps a loaded scene node as a tooltip view with the same members and behavior as
 * PopupsBuzzerBoosterInLobbyTooltipViewBase; only the class and logger names differ. The
 * constructor adopts the root as a child, finds toast and okBtn beneath it and hooks the button's
 * Clicked event. Public methods send named events to the toast's state machine, and clicks are
 * forwarded through okBtnClicked until Dispose unhooks them.
 */
using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;


namespace Solrivex.BaseViews.Popups
{
   
    public class PopupsBuzzerBoosterInLobbyTooltip_verticalViewBase : Node
    {
        #region Fields
        protected ScreenAlignmentNode _root;
        protected Node _toast;
        protected ButtonNode _okBtn;



        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsBuzzerBoosterInLobbyTooltip_verticalViewBase");
        #endregion
        #region Properties

        public ScreenAlignmentNode SceneRoot { get { return _root; } }
        public Node Toast { get { return _toast; } }
        public ButtonNode OkBtn { get { return _okBtn; } }


        #endregion
        #region Events

        public event Action okBtnClicked;

        #endregion
        #region Methods
        /// <summary>
        /// BoundingRect and the child root are set up before InitializeComponent. That method
        /// throws ViewVerificationException if toast or okBtn cannot be found, so construction
        /// fails.
        /// </summary>
        public PopupsBuzzerBoosterInLobbyTooltip_verticalViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// root must be a ScreenAlignmentNode or the cast throws. okBtn is looked up inside toast,
        /// not from the root.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = (ScreenAlignmentNode)root;
            _toast = _root.BfSearch<Node>("toast");
            if (_toast == null) throw new ViewVerificationException("Can not find field _toast");
            _okBtn = _toast.BfSearch<ButtonNode>("okBtn");
            if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");

            _okBtn.Clicked += new Action(OnokBtnClicked);

        }

        /// <summary>
        /// Hands the send to ContextMarshaller.MarshalAsync. The lambda reads _toast when the
        /// marshalled action runs, not when this method is called.
        /// </summary>
        public void toast_show_toast()
        {
            Log.Info("Sending event toast show_toast");
            ContextMarshaller.MarshalAsync(Game, new Action(() => _toast.StateMachine.SendEvent(new ParamEvent<string>("show_toast"))));
        }

        /// <summary>
        /// marshal false bypasses ContextMarshaller and the log and sends show_toast directly from
        /// the caller. The default, true, uses Marshal rather than MarshalAsync.
        /// </summary>
        public void toast_show_toast_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event toast show_toast");
                ContextMarshaller.Marshal(Game, new Action(() => _toast.StateMachine.SendEvent(new ParamEvent<string>("show_toast"))));
            }
            else
            {
                _toast.StateMachine.SendEvent(new ParamEvent<string>("show_toast"));
            }
        }
        public void toast_default_toast()
        {
            Log.Info("Sending event toast default_toast");
            ContextMarshaller.MarshalAsync(Game, new Action(() => _toast.StateMachine.SendEvent(new ParamEvent<string>("default_toast"))));
        }

        public void toast_default_toast_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event toast default_toast");
                ContextMarshaller.Marshal(Game, new Action(() => _toast.StateMachine.SendEvent(new ParamEvent<string>("default_toast"))));
            }
            else
            {
                _toast.StateMachine.SendEvent(new ParamEvent<string>("default_toast"));
            }
        }


        /// <summary>
        /// Does nothing when okBtnClicked has no handlers. Subclasses that override this must call
        /// the base to keep the event firing.
        /// </summary>
        protected virtual void OnokBtnClicked()
        {
            Log.Info("okBtnClicked");
            if (okBtnClicked != null)
            {
                okBtnClicked();
            }
        }


        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");


            // Removing a new Action for the same instance method matches the delegate added in
            // InitializeComponent. _okBtn is still null if setup failed before it was assigned.
            if (_okBtn != null) _okBtn.Clicked -= new Action(OnokBtnClicked);

            base.Dispose(disposing);
        }

        #endregion
    }
}
