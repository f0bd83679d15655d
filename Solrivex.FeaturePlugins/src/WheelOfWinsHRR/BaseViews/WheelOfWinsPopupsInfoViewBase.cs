/*
 * Wraps a popup scene tree as a view. Construction takes game, content manager and bounds from the
 * given root, attaches it, and resolves Modes plus the closeBtn beneath it, failing with
 * ViewVerificationException when either cannot be found. Clicks surface as closeBtnClicked, the
 * show and hide methods drive the Modes state machine with string events, and Dispose removes the
 * click subscription.
 */
using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;


namespace Solrivex.FeaturePlugins.WheelOfWinsHRR.BaseViews
{
    public class WheelOfWinsPopupsInfoViewBase : Node
    {
        protected Node _root;
        public Node SceneRoot => _root;

        protected Node _modes;
        public Node Modes => _modes;

        protected ButtonNode _closeBtn;
        public ButtonNode CloseBtn => _closeBtn;

        #region Constructor
        /// <summary>
        /// The root's Game and ContentManager are read for the base constructor, so null is not
        /// usable; InitializeComponent runs after AddChild, so a missing node throws with the root
        /// already a child.
        /// </summary>
        public WheelOfWinsPopupsInfoViewBase(Node root) 
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }
        #endregion

        #region Overrides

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

        #region Initialize

        /// <summary>
        /// Fired by OncloseBtnClicked; a click with no handlers attached is only logged.
        /// </summary>
        public event Action closeBtnClicked;

        /// <summary>
        /// The button lookup starts from Modes, not from the root, so closeBtn has to live under
        /// Modes.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");

            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");

            _closeBtn.Clicked += OncloseBtnClicked; 
        }

        #endregion

        #region Unsafe methods

        /// <summary>
        /// Passes the hide event to MarshalAsync along with the Game; the _Sync form calls Marshal,
        /// and with marshal false sends directly on the caller's thread and skips logging.
        /// </summary>
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        public void Modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes hide");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Mirrors the hide pair, sending "show" instead.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }
        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// One static logger serves every instance of this view.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(WheelOfWinsPopupsInfoViewBase));
        #endregion

        /// <summary>
        /// Subclasses may override click handling; leaving out the base call suppresses
        /// closeBtnClicked.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            closeBtnClicked?.Invoke();
        }

        /// <summary>
        /// Removes the click subscription so the button keeps no reference to this view; _closeBtn
        /// may still be null if it was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
            base.Dispose(disposing);
        }
    }
}
