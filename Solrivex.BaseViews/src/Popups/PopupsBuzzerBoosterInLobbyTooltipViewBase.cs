/*
 * Wraps a loaded scene node as a tooltip view. The constructor adopts the given root as its child,
 * finds the toast node and the okBtn button inside it, and subscribes to the button's Clicked
 * event. Callers change the toast by sending named events to its state machine, either through
 * ContextMarshaller with the Game or, in the Sync variants, directly. Clicks are passed outward
 * through okBtnClicked, and Dispose removes the button subscription before the base class is
 * disposed.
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
   
    public class PopupsBuzzerBoosterInLobbyTooltipViewBase : Node
    {
        #region Fields
        protected ScreenAlignmentNode _root;
        protected Node _toast;
        protected ButtonNode _okBtn;



        /// <summary>
        /// The logger is shared by all instances and named after the class.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsBuzzerBoosterInLobbyTooltipViewBase");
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
        /// Order matters: BoundingRect is copied from root and root is added as a child before
        /// InitializeComponent runs. A missing named node makes the constructor throw
        /// ViewVerificationException.
        /// </summary>
        public PopupsBuzzerBoosterInLobbyTooltipViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// The cast throws InvalidCastException unless root is a ScreenAlignmentNode. okBtn is
        /// searched only beneath toast, so it must sit inside that node.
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

        public void toast_show_toast()
        {
            Log.Info("Sending event toast show_toast");
            ContextMarshaller.MarshalAsync(Game, new Action(() => _toast.StateMachine.SendEvent(new ParamEvent<string>("show_toast"))));
        }

        /// <summary>
        /// With marshal true, this logs and goes through ContextMarshaller.Marshal instead of
        /// MarshalAsync. With marshal false, it sends the event straight from the caller and skips
        /// the log line.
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
        /// Raises okBtnClicked only when it has subscribers. An override that skips this base call
        /// stops the event.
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


            // A new delegate for the same method and instance removes the earlier subscription.
            // The null check covers setup that threw before _okBtn was set.
            if (_okBtn != null) _okBtn.Clicked -= new Action(OnokBtnClicked);

            base.Dispose(disposing);
        }

        #endregion
    }
}
