#pragma warning disable 0109
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Common.View;
using MetroLog;

namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
    public class AlbumHl_panelPackCollect_verticalViewBase : Node
    {
        /// <summary>
        /// Set once by InitializeComponent during construction. Any failed lookup throws, so a
        /// constructed instance never holds null here. They are protected so subclasses can reach
        /// the nodes directly.
        /// </summary>
        protected Node _root;
        protected Node _modes;
        protected Node _snowflakeHolder;
        protected Node _pack;
        protected Node _glowMerge;
        protected Node _glowColor;
        protected Node _blackout;

        /// <summary>
        /// These properties have getters only, so outside code can read the node references but
        /// cannot replace them.
        /// </summary>
        public Node SceneRoot { get { return _root; }}
        public Node Modes { get { return _modes; }}
        public Node SnowflakeHolder { get { return _snowflakeHolder; }}
        public Node Pack { get { return _pack; }}
        public Node GlowMerge { get { return _glowMerge; }}
        public Node GlowColor { get { return _glowColor; }}
        public Node Blackout { get { return _blackout; }}

        /// <summary>
        /// The new node uses the root's Game and ContentManager instead of its own and takes the
        /// root's BoundingRect, so its bounds match the content it wraps. The root is added as a
        /// child before names are resolved. A ViewVerificationException from InitializeComponent
        /// leaves the constructor, so no instance exists for a root that lacks an expected node.
        /// </summary>
        public AlbumHl_panelPackCollect_verticalViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        /// <summary>
        /// Only writes a trace entry and then defers to Node. A subclass override should keep the
        /// base call so Node's own initialization still runs.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Writes a trace entry and hands teardown to Node.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Each lookup searches inside a node that was already found. Modes is searched under the
        /// root; snowflakeHolder, pack, glowMerge and blackout under Modes; and glowColor under
        /// glowMerge, so glowColor must sit below glowMerge in the scene. The lookups run in that
        /// order and stop at the first missing name with an exception naming the field.
        /// snowflakeHolder is resolved and exposed, but no event method here targets it.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes"); if(_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _snowflakeHolder = _modes.BfSearch<Node>("snowflakeHolder"); if(_snowflakeHolder == null) throw new ViewVerificationException("Can not find field _snowflakeHolder");
            _pack = _modes.BfSearch<Node>("pack"); if(_pack == null) throw new ViewVerificationException("Can not find field _pack");
            _glowMerge = _modes.BfSearch<Node>("glowMerge"); if(_glowMerge == null) throw new ViewVerificationException("Can not find field _glowMerge");
            _glowColor = _glowMerge.BfSearch<Node>("glowColor"); if(_glowColor == null) throw new ViewVerificationException("Can not find field _glowColor");
            _blackout = _modes.BfSearch<Node>("blackout"); if(_blackout == null) throw new ViewVerificationException("Can not find field _blackout");
        }

        /// <summary>
        /// Writes an Info entry, then passes ContextMarshaller.MarshalAsync this node's Game and a
        /// lambda that sends the indicator event to the Modes state machine. The lambda reads
        /// _modes when it runs.
        /// </summary>
        public void Modes_indicator()
        {
            Log.Info("Sending event Modes indicator");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator")));
        }

        /// <summary>
        /// With marshal true (the default), the same lambda goes to ContextMarshaller.Marshal
        /// instead of MarshalAsync. With false, SendEvent runs directly on the calling thread and
        /// nothing is logged. Every other _Sync method in this class follows this pattern.
        /// </summary>
        public void Modes_indicator_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes indicator");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator"));
            }
        }

        /// <summary>
        /// Same path as Modes_indicator, but with the event name anim.
        /// </summary>
        public void Modes_anim()
        {
            Log.Info("Sending event Modes anim");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim")));
        }

        /// <summary>
        /// Sends anim to Modes through Marshal, or directly and without logging when marshal is
        /// false.
        /// </summary>
        public void Modes_anim_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes anim");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }
        }

        /// <summary>
        /// Sends the empty event to the Modes state machine through MarshalAsync.
        /// </summary>
        public void Modes_empty()
        {
            Log.Info("Sending event Modes empty");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }

        public void Modes_empty_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes empty");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }

        /// <summary>
        /// The pack_pack_N methods send to the pack node only. The glowColor_pack_N methods send
        /// the same pack_N names to a different state machine, so moving both nodes to a given pack
        /// takes one call to each.
        /// </summary>
        public void pack_pack_4()
        {
            Log.Info("Sending event pack pack_4");
            ContextMarshaller.MarshalAsync(Game, () => _pack.StateMachine.SendEvent(new ParamEvent<string>("pack_4")));
        }

        /// <summary>
        /// Synchronous form of pack_pack_4; marshal false skips both ContextMarshaller and the log
        /// entry.
        /// </summary>
        public void pack_pack_4_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event pack pack_4");
                ContextMarshaller.Marshal(Game, () => _pack.StateMachine.SendEvent(new ParamEvent<string>("pack_4")));
            }
            else
            {
                _pack.StateMachine.SendEvent(new ParamEvent<string>("pack_4"));
            }
        }

        /// <summary>
        /// Sends pack_1 to the pack node.
        /// </summary>
        public void pack_pack_1()
        {
            Log.Info("Sending event pack pack_1");
            ContextMarshaller.MarshalAsync(Game, () => _pack.StateMachine.SendEvent(new ParamEvent<string>("pack_1")));
        }

        public void pack_pack_1_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event pack pack_1");
                ContextMarshaller.Marshal(Game, () => _pack.StateMachine.SendEvent(new ParamEvent<string>("pack_1")));
            }
            else
            {
                _pack.StateMachine.SendEvent(new ParamEvent<string>("pack_1"));
            }
        }

        /// <summary>
        /// Sends pack_2 to the pack node.
        /// </summary>
        public void pack_pack_2()
        {
            Log.Info("Sending event pack pack_2");
            ContextMarshaller.MarshalAsync(Game, () => _pack.StateMachine.SendEvent(new ParamEvent<string>("pack_2")));
        }

        public void pack_pack_2_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event pack pack_2");
                ContextMarshaller.Marshal(Game, () => _pack.StateMachine.SendEvent(new ParamEvent<string>("pack_2")));
            }
            else
            {
                _pack.StateMachine.SendEvent(new ParamEvent<string>("pack_2"));
            }
        }

        /// <summary>
        /// Sends pack_3 to the pack node.
        /// </summary>
        public void pack_pack_3()
        {
            Log.Info("Sending event pack pack_3");
            ContextMarshaller.MarshalAsync(Game, () => _pack.StateMachine.SendEvent(new ParamEvent<string>("pack_3")));
        }

        public void pack_pack_3_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event pack pack_3");
                ContextMarshaller.Marshal(Game, () => _pack.StateMachine.SendEvent(new ParamEvent<string>("pack_3")));
            }
            else
            {
                _pack.StateMachine.SendEvent(new ParamEvent<string>("pack_3"));
            }
        }

        /// <summary>
        /// Sends pack_0 to the pack node.
        /// </summary>
        public void pack_pack_0()
        {
            Log.Info("Sending event pack pack_0");
            ContextMarshaller.MarshalAsync(Game, () => _pack.StateMachine.SendEvent(new ParamEvent<string>("pack_0")));
        }

        public void pack_pack_0_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event pack pack_0");
                ContextMarshaller.Marshal(Game, () => _pack.StateMachine.SendEvent(new ParamEvent<string>("pack_0")));
            }
            else
            {
                _pack.StateMachine.SendEvent(new ParamEvent<string>("pack_0"));
            }
        }

        /// <summary>
        /// Targets the glowColor node found under glowMerge, not pack, even though the event name
        /// pack_4 is the same one pack_pack_4 sends.
        /// </summary>
        public void glowColor_pack_4()
        {
            Log.Info("Sending event glowColor pack_4");
            ContextMarshaller.MarshalAsync(Game, () => _glowColor.StateMachine.SendEvent(new ParamEvent<string>("pack_4")));
        }

        /// <summary>
        /// Same pack_4 send to glowColor, through Marshal or directly.
        /// </summary>
        public void glowColor_pack_4_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event glowColor pack_4");
                ContextMarshaller.Marshal(Game, () => _glowColor.StateMachine.SendEvent(new ParamEvent<string>("pack_4")));
            }
            else
            {
                _glowColor.StateMachine.SendEvent(new ParamEvent<string>("pack_4"));
            }
        }

        public void glowColor_pack_1()
        {
            Log.Info("Sending event glowColor pack_1");
            ContextMarshaller.MarshalAsync(Game, () => _glowColor.StateMachine.SendEvent(new ParamEvent<string>("pack_1")));
        }

        public void glowColor_pack_1_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event glowColor pack_1");
                ContextMarshaller.Marshal(Game, () => _glowColor.StateMachine.SendEvent(new ParamEvent<string>("pack_1")));
            }
            else
            {
                _glowColor.StateMachine.SendEvent(new ParamEvent<string>("pack_1"));
            }
        }

        public void glowColor_pack_2()
        {
            Log.Info("Sending event glowColor pack_2");
            ContextMarshaller.MarshalAsync(Game, () => _glowColor.StateMachine.SendEvent(new ParamEvent<string>("pack_2")));
        }

        public void glowColor_pack_2_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event glowColor pack_2");
                ContextMarshaller.Marshal(Game, () => _glowColor.StateMachine.SendEvent(new ParamEvent<string>("pack_2")));
            }
            else
            {
                _glowColor.StateMachine.SendEvent(new ParamEvent<string>("pack_2"));
            }
        }

        public void glowColor_pack_3()
        {
            Log.Info("Sending event glowColor pack_3");
            ContextMarshaller.MarshalAsync(Game, () => _glowColor.StateMachine.SendEvent(new ParamEvent<string>("pack_3")));
        }

        public void glowColor_pack_3_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event glowColor pack_3");
                ContextMarshaller.Marshal(Game, () => _glowColor.StateMachine.SendEvent(new ParamEvent<string>("pack_3")));
            }
            else
            {
                _glowColor.StateMachine.SendEvent(new ParamEvent<string>("pack_3"));
            }
        }

        public void glowColor_pack_0()
        {
            Log.Info("Sending event glowColor pack_0");
            ContextMarshaller.MarshalAsync(Game, () => _glowColor.StateMachine.SendEvent(new ParamEvent<string>("pack_0")));
        }

        public void glowColor_pack_0_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event glowColor pack_0");
                ContextMarshaller.Marshal(Game, () => _glowColor.StateMachine.SendEvent(new ParamEvent<string>("pack_0")));
            }
            else
            {
                _glowColor.StateMachine.SendEvent(new ParamEvent<string>("pack_0"));
            }
        }

        /// <summary>
        /// Blackout is driven by two separate events, one per method. Nothing here records whether
        /// blackout is currently on, so repeated calls each send another event.
        /// </summary>
        public void blackout_blackout_on()
        {
            Log.Info("Sending event blackout blackout_on");
            ContextMarshaller.MarshalAsync(Game, () => _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_on")));
        }

        public void blackout_blackout_on_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event blackout blackout_on");
                ContextMarshaller.Marshal(Game, () => _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_on")));
            }
            else
            {
                _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_on"));
            }
        }

        /// <summary>
        /// Sends blackout_off to the blackout node through MarshalAsync.
        /// </summary>
        public void blackout_blackout_off()
        {
            Log.Info("Sending event blackout blackout_off");
            ContextMarshaller.MarshalAsync(Game, () => _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_off")));
        }

        public void blackout_blackout_off_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event blackout blackout_off");
                ContextMarshaller.Marshal(Game, () => _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_off")));
            }
            else
            {
                _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_off"));
            }
        }

        /// <summary>
        /// Static field initializers run before the constructor is first used, so the Log.Trace
        /// call in the constructor can rely on this logger even though it is declared last.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AlbumHl_panelPackCollect_verticalViewBase");
    }
}
