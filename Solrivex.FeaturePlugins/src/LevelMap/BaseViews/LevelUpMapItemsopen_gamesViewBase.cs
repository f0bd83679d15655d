/*
 * Wraps a scene node as a view with a Modes node and two child nodes, c1 and c2, found under Modes
 * during construction. A missing node throws ViewVerificationException, so every field is non-null
 * in a finished instance. Six event pairs send done_anim, avatar_anim, anim, hide or show to the
 * Modes state machine. The plain form always goes through ContextMarshaller.MarshalAsync. The
 * _Sync form goes through ContextMarshaller.Marshal, or calls the state machine directly when
 * marshal is false.
 */
using MetroLog;
using Pulse;
using Solrivex.Common;
using Solrivex.Common.View;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.LevelMap.BaseViews
{
    public class LevelUpMapItemsopen_gamesViewBase : Node
    {
        protected Node _root;
        protected Node _modes;
        /// <summary>
        /// Looked up under Modes rather than under the root.
        /// </summary>
        protected Node _c1;
        protected Node _c2;
        public Node SceneRoot
        {
            get { return _root; }
        }
        public Node Modes
        {
            get { return _modes; }
        }
        public Node C1
        {
            get { return _c1; }
        }
        public Node C2
        {
            get { return _c2; }
        }

        /// <summary>
        /// root is dereferenced in the base call, so null fails immediately. The bounding rectangle
        /// is copied once, not kept in step afterwards. AddChild runs before the lookups, so a
        /// failed lookup throws after root is already attached.
        /// </summary>
        public LevelUpMapItemsopen_gamesViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// Modes must be found first because c1 and c2 are searched from it. A null from BfSearch
        /// is treated as missing, and the first miss throws, so if Modes is missing c1 and c2 are
        /// never looked up.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null)
                throw new ViewVerificationException("Can not find field _modes");
            _c1 = _modes.BfSearch<Node>("c1");
            if (_c1 == null)
                throw new ViewVerificationException("Can not find field _c1");
            _c2 = _modes.BfSearch<Node>("c2");
            if (_c2 == null)
                throw new ViewVerificationException("Can not find field _c2");

        }

        /// <summary>
        /// Only queues the call through ContextMarshaller.MarshalAsync. The lambda reads _modes
        /// when it runs.
        /// </summary>
        public void Modes_done_anim()
        {
            Log.Info("Sending event Modes done_anim");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("done_anim")));
        }

        /// <summary>
        /// With marshal true, the event goes through ContextMarshaller.Marshal. With false,
        /// SendEvent runs on the calling thread and nothing is logged.
        /// </summary>
        public void Modes_done_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes done_anim");
                ContextMarshaller.Marshal(Game,() => _modes.StateMachine.SendEvent(new ParamEvent<string>("done_anim")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("done_anim"));
            }
        }

        /// <summary>
        /// Same pattern as the done_anim pair, with the event name avatar_anim; the response is
        /// defined by the state machine, not here.
        /// </summary>
        public void Modes_avatar_anim()
        {
            Log.Info("Sending event Modes avatar_anim");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("avatar_anim")));
        }

        public void Modes_avatar_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes avatar_anim");
                ContextMarshaller.Marshal(Game,() => _modes.StateMachine.SendEvent(new ParamEvent<string>("avatar_anim")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("avatar_anim"));
            }
        }

        public void Modes_anim()
        {
            Log.Info("Sending event Modes anim");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim")));
        }

        public void Modes_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes anim");
                ContextMarshaller.Marshal(Game,() => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }
        }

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
                ContextMarshaller.Marshal(Game,() => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Sends show; this view holds no visible state of its own, so any effect comes from the
        /// state machine of Modes.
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
                ContextMarshaller.Marshal(Game,() => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// Static initializer, so Log exists before the constructor's first trace call.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LevelUpMapItemsopen_gamesViewBase");
    }
}
