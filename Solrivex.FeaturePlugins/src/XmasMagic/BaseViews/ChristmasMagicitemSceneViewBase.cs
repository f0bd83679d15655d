/*
 * Binds a loaded scene subtree to typed members: a "Modes" node is found under the root, and the
 * item text and item holder are then searched under Modes, not under the root. Display changes are
 * driven by sending named string events ("text_static", "text_show", "text_hide", "regular") to
 * the Modes state machine. Each event has a queued method that uses ContextMarshaller.MarshalAsync
 * and a _Sync method that uses Marshal or, when asked, sends directly. No events are exposed and
 * no handlers are attached, so there is nothing to detach on dispose.
 */
using System;
using Solrivex.Common;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Content;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.XmasMagic.BaseViews
{
    #region ChristmasMagicitemSceneViewBase

    public class ChristmasMagicitemSceneViewBase : Node
    {
        #region Fields

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ChristmasMagicitemSceneViewBase");

        protected Node _root;

        /// <summary>
        /// Scope for the two lookups that follow, and the receiver of every Modes_* event.
        /// </summary>
        protected Node _modes;

        protected BitmapTextNode _itemText;

        protected Node _itemHolder;

        #endregion

        #region Properties

        public Node SceneRoot
        {
            get { return _root; }
        }

        public Node Modes
        {
            get { return _modes; }
        }

        public BitmapTextNode ItemText
        {
            get { return _itemText; }
        }

        public Node ItemHolder
        {
            get { return _itemHolder; }
        }

        #endregion

        #region Events

        #endregion

        #region Constructor

        /// <summary>
        /// root must not be null, because root.Game is read before this body runs.
        /// InitializeComponent throws on a missing node, so construction fails after root has
        /// already been added as a child.
        /// </summary>
        public ChristmasMagicitemSceneViewBase(Node root)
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

        #endregion

        #region Methods

        /// <summary>
        /// Modes has to be found first because itemText and itemHolder are searched only beneath
        /// it. A missing Modes throws an exception that names _modes, and the later searches never
        /// happen. Nodes with the inner names that sit outside Modes are not found.
        /// </summary>
        private void InitializeComponent( Node root )
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null)
                throw new ViewVerificationException("Can not find field _modes");
            _itemText = _modes.BfSearch<BitmapTextNode>("itemText");
            if (_itemText == null)
                throw new ViewVerificationException("Can not find field _itemText");
            _itemHolder = _modes.BfSearch<Node>("itemHolder");
            if (_itemHolder == null)
                throw new ViewVerificationException("Can not find field _itemHolder");
        }

        /// <summary>
        /// Queues "text_static" via MarshalAsync with Game; _modes is read inside the lambda when
        /// it runs. The other queued methods below change only the event name.
        /// </summary>
        public void Modes_text_static()
        {
            Log.Info("Sending event Modes text_static");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("text_static")));
        }

        /// <summary>
        /// With the default marshal = true, Marshal is used instead of MarshalAsync; false sends on
        /// the calling thread and writes no log line.
        /// </summary>
        public void Modes_text_static_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes text_static");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("text_static")));
            }
            else
            {
                // Direct send: the caller must already be in the context where the state machine
                // may be touched.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("text_static"));
            }
        }

        public void Modes_text_show()
        {
            Log.Info("Sending event Modes text_show");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("text_show")));
        }

        public void Modes_text_show_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes text_show");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("text_show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("text_show"));
            }
        }

        /// <summary>
        /// Sends "text_hide" without checking the current mode; any ordering of text_show and
        /// text_hide is left to the state machine.
        /// </summary>
        public void Modes_text_hide()
        {
            Log.Info("Sending event Modes text_hide");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("text_hide")));
        }

        public void Modes_text_hide_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes text_hide");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("text_hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("text_hide"));
            }
        }

        /// <summary>
        /// Sends "regular" to the same Modes state machine that receives the text events.
        /// </summary>
        public void Modes_regular()
        {
            Log.Info("Sending event Modes regular");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("regular")));
        }

        public void Modes_regular_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes regular");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("regular")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("regular"));
            }
        }

        #endregion
    }
    #endregion ChristmasMagicitemSceneViewBase
}
