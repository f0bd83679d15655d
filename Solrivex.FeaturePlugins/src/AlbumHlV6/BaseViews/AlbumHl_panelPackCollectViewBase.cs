/*
 * Wraps a loaded scene subtree in a node of its own, finds a fixed set of named descendants once
 * at construction, and exposes them as read-only properties and protected fields. The rest of the
 * class drives those descendants by sending string events to their state machines. Each event has
 * two entry points. One always hands the send to ContextMarshaller.MarshalAsync. The other, a
 * _Sync method, hands it to ContextMarshaller.Marshal or, when asked, sends it directly.
 * Construction throws ViewVerificationException if any expected node is absent, so once this
 * constructor returns every field holds a node.
 */
using MetroLog;
using Solrivex.Common.View;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
    /// <summary>
    /// Subclasses reach the looked-up nodes through the protected fields. Outside code gets the
    /// same references through the read-only properties below.
    /// </summary>
    public class AlbumHl_panelPackCollectViewBase: Pulse.Scene.Node
    {
        /// <summary>
        /// Returns the node passed to the constructor, which after construction is also a child of
        /// this wrapper.
        /// </summary>
        public Pulse.Scene.Node SceneRoot { get { return _root; } }
        public Pulse.Scene.Node Modes { get { return _modes; } }
        public Pulse.Scene.Node SnowflakeHolder { get { return _snowflakeHolder; } }
        public Pulse.Scene.Node Pack { get { return _pack; } }
        /// <summary>
        /// GlowMerge is also the scope in which GlowColor is searched, so GlowColor must sit
        /// beneath it in the scene for construction to succeed.
        /// </summary>
        public Pulse.Scene.Node GlowMerge { get { return _glowMerge; } }
        public Pulse.Scene.Node GlowColor { get { return _glowColor; } }
        public Pulse.Scene.Node Blackout { get { return _blackout; } }

        /// <summary>
        /// One logger is shared by all instances. The constructor, the lifecycle hooks and the
        /// logged event sends all write to it.
        /// </summary>
        private static readonly ILogger Log 
            = LogManagerFactory.DefaultLogManager.GetLogger( "AlbumHl_panelPackCollectViewBase" );

        /// <summary>
        /// These fields are assigned only in InitializeComponent. They are protected so subclasses
        /// can use them directly instead of going through the properties.
        /// </summary>
        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.Node _modes;
        protected Pulse.Scene.Node _snowflakeHolder;
        protected Pulse.Scene.Node _pack;
        protected Pulse.Scene.Node _glowMerge;
        protected Pulse.Scene.Node _glowColor;
        protected Pulse.Scene.Node _blackout;


        /// <summary>
        /// root must be non-null. Its Game and ContentManager are read for the base call before the
        /// body runs, so a null root fails there with a NullReferenceException rather than a
        /// ViewVerificationException.
        /// </summary>
        public AlbumHl_panelPackCollectViewBase( Pulse.Scene.Node root ): base( root.Game, root.ContentManager )
        {
            Log.Trace( "Constructor" );

            // The wrapper copies the root's bounds and then adopts root as its child, so both
            // report the same BoundingRect at this point.
            BoundingRect = root.BoundingRect;
            AddChild( root );
            // Lookups run last. If one throws, the exception leaves the constructor and no
            // instance reaches the caller.
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds a trace entry before the base initialization and changes nothing else.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace( "OnInitialize" );
            base.OnInitialize();
        }

        /// <summary>
        /// Adds a trace entry before the base deinitialization and changes nothing else.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace( "OnDeinitialize" );
            base.OnDeinitialize();
        }

        /// <summary>
        /// Each lookup is scoped to a node found earlier: Modes from root; snowflakeHolder, pack,
        /// glowMerge and blackout from Modes; glowColor from glowMerge. Checks run in order and
        /// stop at the first missing node. For example, if pack is absent the exception names
        /// _pack, and glowMerge, glowColor and blackout are never looked up, so those fields stay
        /// null.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Pulse.Scene.Node>( "Modes" );
            if (_modes == null) throw new ViewVerificationException( "Can not find field _modes" );
            _snowflakeHolder = _modes.BfSearch<Pulse.Scene.Node>( "snowflakeHolder" );
            if (_snowflakeHolder == null) throw new ViewVerificationException( "Can not find field _snowflakeHolder" );
            _pack = _modes.BfSearch<Pulse.Scene.Node>( "pack" );
            if (_pack == null) throw new ViewVerificationException( "Can not find field _pack" );
            _glowMerge = _modes.BfSearch<Pulse.Scene.Node>( "glowMerge" );
            if (_glowMerge == null) throw new ViewVerificationException( "Can not find field _glowMerge" );
            _glowColor = _glowMerge.BfSearch<Pulse.Scene.Node>( "glowColor" );
            if (_glowColor == null) throw new ViewVerificationException( "Can not find field _glowColor" );
            _blackout = _modes.BfSearch<Pulse.Scene.Node>( "blackout" );
            if (_blackout == null) throw new ViewVerificationException( "Can not find field _blackout" );
        }

        /// <summary>
        /// The lambda captures this, so _modes is read when the marshaller runs the send, not when
        /// this method is called. The log line is written before the marshaller is even called.
        /// </summary>
        public void Modes_indicator()
        {
            Log.Info( "Sending event Modes indicator" );
            ContextMarshaller.MarshalAsync( Game, () => 
                                                    _modes.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "indicator" ) ) );
        }

        /// <summary>
        /// With marshal true, the send goes through ContextMarshaller.Marshal instead of
        /// MarshalAsync. With false, it is sent right here on the calling thread and nothing is
        /// logged, so that path leaves no trace in the log.
        /// </summary>
        public void Modes_indicator_Sync( bool marshal = true )
        {
            if (marshal)
            {
                Log.Info( "Sending event Modes indicator" );
                ContextMarshaller.Marshal( Game, () =>
                                                 _modes.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "indicator" ) ) );
            }
            else
            {
                _modes.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "indicator" ) );
            }
        }
        /// <summary>
        /// This has the same shape as Modes_indicator; only the event name differs. The string must
        /// match an event the Modes state machine handles, and nothing here checks that it does.
        /// </summary>
        public void Modes_anim()
        {
            Log.Info( "Sending event Modes anim" );
            ContextMarshaller.MarshalAsync( Game, () => 
                                                    _modes.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "anim" ) ) );
        }

        public void Modes_anim_Sync( bool marshal = true )
        {
            if (marshal)
            {
                Log.Info( "Sending event Modes anim" );
                ContextMarshaller.Marshal( Game, () =>
                                                 _modes.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "anim" ) ) );
            }
            else
            {
                _modes.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "anim" ) );
            }
        }
        /// <summary>
        /// Third of the Modes events. Like the others, it targets _modes itself, not a child such
        /// as pack or blackout.
        /// </summary>
        public void Modes_empty()
        {
            Log.Info( "Sending event Modes empty" );
            ContextMarshaller.MarshalAsync( Game, () => 
                                                    _modes.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "empty" ) ) );
        }

        public void Modes_empty_Sync( bool marshal = true )
        {
            if (marshal)
            {
                Log.Info( "Sending event Modes empty" );
                ContextMarshaller.Marshal( Game, () =>
                                                 _modes.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "empty" ) ) );
            }
            else
            {
                _modes.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "empty" ) );
            }
        }

        /// <summary>
        /// The pack_N events go to two different state machines: these methods send to _pack, and
        /// the glowColor_ methods send to _glowColor. For example, pack_pack_2 sends "pack_2" only
        /// to pack; to send the same name to glowColor as well, glowColor_pack_2 must also be
        /// called.
        /// </summary>
        public void pack_pack_4()
        {
            Log.Info( "Sending event pack pack_4" );
            ContextMarshaller.MarshalAsync( Game, () => 
                                                    _pack.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "pack_4" ) ) );
        }

        /// <summary>
        /// marshal defaults to true, so a bare call goes through Marshal. Passing false skips both
        /// the marshaller and the log line.
        /// </summary>
        public void pack_pack_4_Sync( bool marshal = true )
        {
            if (marshal)
            {
                Log.Info( "Sending event pack pack_4" );
                ContextMarshaller.Marshal( Game, () =>
                                                 _pack.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "pack_4" ) ) );
            }
            else
            {
                _pack.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "pack_4" ) );
            }
        }
        /// <summary>
        /// The methods appear in the order 4, 1, 2, 3, 0. Each sends only its own index, so that
        /// order has no effect.
        /// </summary>
        public void pack_pack_1()
        {
            Log.Info( "Sending event pack pack_1" );
            ContextMarshaller.MarshalAsync( Game, () => 
                                                    _pack.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "pack_1" ) ) );
        }

        public void pack_pack_1_Sync( bool marshal = true )
        {
            if (marshal)
            {
                Log.Info( "Sending event pack pack_1" );
                ContextMarshaller.Marshal( Game, () =>
                                                 _pack.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "pack_1" ) ) );
            }
            else
            {
                _pack.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "pack_1" ) );
            }
        }
        public void pack_pack_2()
        {
            Log.Info( "Sending event pack pack_2" );
            ContextMarshaller.MarshalAsync( Game, () => 
                                                    _pack.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "pack_2" ) ) );
        }

        public void pack_pack_2_Sync( bool marshal = true )
        {
            if (marshal)
            {
                Log.Info( "Sending event pack pack_2" );
                ContextMarshaller.Marshal( Game, () =>
                                                 _pack.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "pack_2" ) ) );
            }
            else
            {
                _pack.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "pack_2" ) );
            }
        }
        public void pack_pack_3()
        {
            Log.Info( "Sending event pack pack_3" );
            ContextMarshaller.MarshalAsync( Game, () => 
                                                    _pack.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "pack_3" ) ) );
        }

        public void pack_pack_3_Sync( bool marshal = true )
        {
            if (marshal)
            {
                Log.Info( "Sending event pack pack_3" );
                ContextMarshaller.Marshal( Game, () =>
                                                 _pack.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "pack_3" ) ) );
            }
            else
            {
                _pack.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "pack_3" ) );
            }
        }
        /// <summary>
        /// pack_0 is handled exactly like the other indices; nothing here treats zero specially.
        /// </summary>
        public void pack_pack_0()
        {
            Log.Info( "Sending event pack pack_0" );
            ContextMarshaller.MarshalAsync( Game, () => 
                                                    _pack.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "pack_0" ) ) );
        }

        public void pack_pack_0_Sync( bool marshal = true )
        {
            if (marshal)
            {
                Log.Info( "Sending event pack pack_0" );
                ContextMarshaller.Marshal( Game, () =>
                                                 _pack.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "pack_0" ) ) );
            }
            else
            {
                _pack.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "pack_0" ) );
            }
        }

        /// <summary>
        /// The event names match the pack_ methods above, but the receiver is _glowColor, which was
        /// found inside glowMerge rather than directly under Modes.
        /// </summary>
        public void glowColor_pack_4()
        {
            Log.Info( "Sending event glowColor pack_4" );
            ContextMarshaller.MarshalAsync( Game, () => 
                                                    _glowColor.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "pack_4" ) ) );
        }

        /// <summary>
        /// The direct path (marshal false) calls SendEvent on _glowColor in the caller's context,
        /// skipping both the marshaller and the log line.
        /// </summary>
        public void glowColor_pack_4_Sync( bool marshal = true )
        {
            if (marshal)
            {
                Log.Info( "Sending event glowColor pack_4" );
                ContextMarshaller.Marshal( Game, () =>
                                                 _glowColor.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "pack_4" ) ) );
            }
            else
            {
                _glowColor.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "pack_4" ) );
            }
        }
        public void glowColor_pack_1()
        {
            Log.Info( "Sending event glowColor pack_1" );
            ContextMarshaller.MarshalAsync( Game, () => 
                                                    _glowColor.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "pack_1" ) ) );
        }

        public void glowColor_pack_1_Sync( bool marshal = true )
        {
            if (marshal)
            {
                Log.Info( "Sending event glowColor pack_1" );
                ContextMarshaller.Marshal( Game, () =>
                                                 _glowColor.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "pack_1" ) ) );
            }
            else
            {
                _glowColor.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "pack_1" ) );
            }
        }
        public void glowColor_pack_2()
        {
            Log.Info( "Sending event glowColor pack_2" );
            ContextMarshaller.MarshalAsync( Game, () => 
                                                    _glowColor.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "pack_2" ) ) );
        }

        public void glowColor_pack_2_Sync( bool marshal = true )
        {
            if (marshal)
            {
                Log.Info( "Sending event glowColor pack_2" );
                ContextMarshaller.Marshal( Game, () =>
                                                 _glowColor.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "pack_2" ) ) );
            }
            else
            {
                _glowColor.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "pack_2" ) );
            }
        }
        public void glowColor_pack_3()
        {
            Log.Info( "Sending event glowColor pack_3" );
            ContextMarshaller.MarshalAsync( Game, () => 
                                                    _glowColor.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "pack_3" ) ) );
        }

        public void glowColor_pack_3_Sync( bool marshal = true )
        {
            if (marshal)
            {
                Log.Info( "Sending event glowColor pack_3" );
                ContextMarshaller.Marshal( Game, () =>
                                                 _glowColor.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "pack_3" ) ) );
            }
            else
            {
                _glowColor.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "pack_3" ) );
            }
        }
        /// <summary>
        /// Last of the five glowColor indices, which run from 0 through 4.
        /// </summary>
        public void glowColor_pack_0()
        {
            Log.Info( "Sending event glowColor pack_0" );
            ContextMarshaller.MarshalAsync( Game, () => 
                                                    _glowColor.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "pack_0" ) ) );
        }

        public void glowColor_pack_0_Sync( bool marshal = true )
        {
            if (marshal)
            {
                Log.Info( "Sending event glowColor pack_0" );
                ContextMarshaller.Marshal( Game, () =>
                                                 _glowColor.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "pack_0" ) ) );
            }
            else
            {
                _glowColor.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "pack_0" ) );
            }
        }



        /// <summary>
        /// Blackout has two events. On and off are separate calls with no toggle, and nothing in
        /// this class records which one was sent last.
        /// </summary>
        public void blackout_blackout_on()
        {
            Log.Info( "Sending event blackout blackout_on" );
            ContextMarshaller.MarshalAsync( Game, () => 
                                                    _blackout.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "blackout_on" ) ) );
        }

        public void blackout_blackout_on_Sync( bool marshal = true )
        {
            if (marshal)
            {
                Log.Info( "Sending event blackout blackout_on" );
                ContextMarshaller.Marshal( Game, () =>
                                                 _blackout.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "blackout_on" ) ) );
            }
            else
            {
                _blackout.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "blackout_on" ) );
            }
        }
        public void blackout_blackout_off()
        {
            Log.Info( "Sending event blackout blackout_off" );
            ContextMarshaller.MarshalAsync( Game, () => 
                                                    _blackout.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "blackout_off" ) ) );
        }

        /// <summary>
        /// As with every _Sync method, the log line is written only on the marshalled branch.
        /// </summary>
        public void blackout_blackout_off_Sync( bool marshal = true )
        {
            if (marshal)
            {
                Log.Info( "Sending event blackout blackout_off" );
                ContextMarshaller.Marshal( Game, () =>
                                                 _blackout.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "blackout_off" ) ) );
            }
            else
            {
                _blackout.StateMachine.SendEvent( new Pulse.Events.ParamEvent<string>( "blackout_off" ) );
            }
        }


    }
}
