/*
 * Wraps the scene subtree of the end-of-promotion popup, whose only interactive control is a close
 * button. The constructor adopts the given root, copies its bounds and resolves the Modes node and
 * the button, throwing ViewVerificationException if either is absent. Show and hide go to the
 * Modes state machine as string events, and a click on the button is re-raised as closeBtnClicked.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using System;

namespace Solrivex.FeaturePlugins.CloverChase.BaseViews
{
    public class CloverChasePopupsCloverEndPromotionViewBase : Node
    {
        protected Node _root;
        protected Node _modes;
        protected ButtonNode _closeBtn;

        public Node SceneRoot { get { return _root; } }
        public Node Modes { get { return _modes; } }
        public ButtonNode CloseBtn { get { return _closeBtn; } }

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CloverChasePopupsCloverEndPromotionViewBase");

        /// <summary>
        /// Game and ContentManager come from the root, which becomes this node's only child added
        /// here.
        /// </summary>
        public CloverChasePopupsCloverEndPromotionViewBase(Node root)
            : base(root.Game, root.ContentManager)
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
        /// The close button is searched under _modes, not the whole root, so it must sit beneath
        /// the Modes node. The click handler is attached only after both lookups succeed.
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

        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// The default of true marshals through the Game context. False sends the event directly on
        /// the calling thread, without the log line.
        /// </summary>
        public void Modes_hide_Sync(Boolean marshal = true)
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

        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        public void Modes_show_Sync(Boolean marshal = true)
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

        public event Action closeBtnClicked;

        /// <summary>
        /// Subscribers run in the order they were added. With none attached, the click is only
        /// logged.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            if (closeBtnClicked != null)
            {
                closeBtnClicked.Invoke();
            }
        }

        /// <summary>
        /// The handler is detached before base disposal so the button no longer calls back into
        /// this view.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
            base.Dispose(disposing);
        }
    }
}
