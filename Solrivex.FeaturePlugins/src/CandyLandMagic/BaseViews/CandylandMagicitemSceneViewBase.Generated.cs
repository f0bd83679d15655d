/*
 * Wraps a loaded scene node as an item scene whose Modes node holds a text field and an item
 * holder and is driven by string events. The constructor adopts the root as a child, finds Modes
 * under the root and then finds itemText and itemHolder under Modes. It throws
 * ViewVerificationException at the first node that is missing. The four events text_static,
 * text_show, text_hide and regular each get a method that queues the send through
 * Game.MarshalAsync. Each also has a _Sync variant that uses Game.Marshal or sends directly.
 */
using Pulse;
using Pulse.Components;
using Pulse.Content;
using Pulse.Events;
using Pulse.Graphics;
using Pulse.Scene;
using MetroLog;
using Solrivex.Common.View;
namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews
{
    public class CandylandMagicitemSceneViewBase : Node
    {
        static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CandylandMagicitemSceneViewBase");
        protected Node _root;
        /// <summary>
        /// Every state-machine method below targets this node, and itemText and itemHolder are
        /// searched for beneath it.
        /// </summary>
        protected Node _modes;
        protected BitmapTextNode _itemText;
        protected Node _itemHolder;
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

        public CandylandMagicitemSceneViewBase(Node root)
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
        /// _modes must be assigned and checked before the next two searches, because they are run
        /// on _modes rather than on root.
        /// </summary>
        void InitializeComponent(Node root)
        {
_root = root;
_modes = _root.BfSearch<Node>("Modes");
if(_modes == null) throw new ViewVerificationException("Can not find field _modes");
_itemText = _modes.BfSearch<BitmapTextNode>("itemText");
if(_itemText == null) throw new ViewVerificationException("Can not find field _itemText");
_itemHolder = _modes.BfSearch<Node>("itemHolder");
if(_itemHolder == null) throw new ViewVerificationException("Can not find field _itemHolder");
        }
        /// <summary>
        /// Queued through Game.MarshalAsync. The delegate reads _modes when it runs and builds a
        /// new ParamEvent for that send.
        /// </summary>
        public void Modes_text_static()
        {
            Log.Info("Sending event Modes text_static");
            Game.MarshalAsync(delegate { _modes.StateMachine.SendEvent(new ParamEvent<string>("text_static")); });
        }

        /// <summary>
        /// marshal defaults to true; passing false sends on the caller's thread with no log line.
        /// </summary>
        public void Modes_text_static_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info("Sending event Modes text_static");
                Game.Marshal(delegate { _modes.StateMachine.SendEvent(new ParamEvent<string>("text_static")); });
            }
            else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("text_static"));
            }
        }
        public void Modes_text_show()
        {
            Log.Info("Sending event Modes text_show");
            Game.MarshalAsync(delegate { _modes.StateMachine.SendEvent(new ParamEvent<string>("text_show")); });
        }

        public void Modes_text_show_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info("Sending event Modes text_show");
                Game.Marshal(delegate { _modes.StateMachine.SendEvent(new ParamEvent<string>("text_show")); });
            }
            else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("text_show"));
            }
        }
        public void Modes_text_hide()
        {
            Log.Info("Sending event Modes text_hide");
            Game.MarshalAsync(delegate { _modes.StateMachine.SendEvent(new ParamEvent<string>("text_hide")); });
        }

        public void Modes_text_hide_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info("Sending event Modes text_hide");
                Game.Marshal(delegate { _modes.StateMachine.SendEvent(new ParamEvent<string>("text_hide")); });
            }
            else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("text_hide"));
            }
        }
        /// <summary>
        /// regular goes to the same Modes state machine as the three text events. This class keeps
        /// no record of which event was sent last.
        /// </summary>
        public void Modes_regular()
        {
            Log.Info("Sending event Modes regular");
            Game.MarshalAsync(delegate { _modes.StateMachine.SendEvent(new ParamEvent<string>("regular")); });
        }

        public void Modes_regular_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info("Sending event Modes regular");
                Game.Marshal(delegate { _modes.StateMachine.SendEvent(new ParamEvent<string>("regular")); });
            }
            else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("regular"));
            }
        }
    }
}
