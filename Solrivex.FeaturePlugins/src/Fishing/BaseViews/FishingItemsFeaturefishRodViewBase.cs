/*
 * Wraps a scene subtree and drives two state machines inside it by sending named string events.
 * The constructor adopts a root node as its only child, copies its bounds, then finds a node
 * called "Modes" and, inside that, one called "fishStates". It throws ViewVerificationException if
 * either is missing. Each public method sends one fixed event: "anim" or "default" to Modes, or
 * one of "fish_0" through "fish_29" to fishStates. Every event has an asynchronous method and a
 * _Sync variant; the variant can route through ContextMarshaller.Marshal or call the state machine
 * directly on the caller's thread.
 */
namespace Solrivex.FeaturePlugins.Fishing.BaseViews
{
    using Solrivex.Common.View;
    using Pulse;
    using Pulse.Components;
    using Pulse.Scene;
    using Pulse.Events;
	using MetroLog;
    
    /// <summary>
    /// Derives from Node so the wrapper can sit in the scene graph, with the wrapped root as a
    /// child. The class keeps no state of its own beyond three node references, which are set once
    /// during construction. Subclasses inherit the event methods and can reach the references
    /// through the protected fields.
    /// </summary>
    public class FishingItemsFeaturefishRodViewBase : Node                                                        
    {                                                                                                           
        /// <summary>
        /// A single logger is shared by all instances, named by a literal string rather than taken
        /// from the type. Subclasses therefore log under the same name.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FishingItemsFeaturefishRodViewBase");
        
        /// <summary>
        /// Holds the root passed to the constructor. It is assigned in InitializeComponent, after
        /// AddChild has already attached the root to this node.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Holds the node found under _root by the string "Modes". The "anim" and "default" methods
        /// send their events to its StateMachine.
        /// </summary>
        protected Node _modes;
        /// <summary>
        /// Holds the node found under _modes, not directly under _root, by the string "fishStates".
        /// It receives all thirty fish_N events.
        /// </summary>
        protected Node _fishStates;

        /// <summary>
        /// Read-only accessors that return the same references as the protected fields. Because the
        /// fields are assigned in the constructor or throw, these are never null on a constructed
        /// instance unless a subclass overwrites the fields.
        /// </summary>
        public Node SceneRoot => _root;
        public Node Modes => _modes;
        public Node FishStates => _fishStates;

        /// <summary>
        /// Passes root.Game and root.ContentManager to the base constructor, so a null root throws
        /// NullReferenceException before any line of this body runs. If either lookup in
        /// InitializeComponent fails, the constructor throws after root has already been added as a
        /// child.
        /// </summary>
        public FishingItemsFeaturefishRodViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            
            // Copies the root's bounds so this wrapper occupies the same rectangle as the subtree
            // it holds. This happens once, so later changes to root.BoundingRect are not copied
            // again by this class.
            BoundingRect = root.BoundingRect;
            // Attaches the root before the lookups run, so the subtree is already a child of this
            // node when InitializeComponent searches it.
            this.AddChild(root);
            
            // Must run last in the constructor: it assigns the fields that every event method
            // reads, and it throws when the expected nodes are absent.
            InitializeComponent(root);
        }
        
        /// <summary>
        /// Adds only a trace line around the base initialization. Subclasses that override this
        /// should keep calling base.OnInitialize.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }
        
        /// <summary>
        /// Mirrors OnInitialize: it traces and then defers to the base deinitialization, adding no
        /// cleanup of its own.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }
        
        /// <summary>
        /// Order matters: _modes must be found before _fishStates, because the second search starts
        /// from _modes. For example, a fishStates node that sits beside Modes instead of under it
        /// is not found, and the constructor throws "Can not find field _fishStates".
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _fishStates = _modes.BfSearch<Node>("fishStates");
            if (_fishStates == null) throw new ViewVerificationException("Can not find field _fishStates");
        }

        /// <summary>
        /// Logs on the calling thread, then passes a delegate to ContextMarshaller.MarshalAsync and
        /// returns without using any result. The delegate reads the _modes field when it runs, not
        /// when it is created, so it uses whatever that field holds at that time.
        /// </summary>
        public void Modes_anim()
        {
            Log.Info("Sending event Modes anim");
            // A new ParamEvent carrying the literal "anim" is built inside the lambda on each
            // call. The event name appears in three places in this pair of methods, so a rename
            // must change all of them.
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim")));
        }
        /// <summary>
        /// The parameter defaults to true, so a bare call goes through ContextMarshaller.Marshal
        /// rather than MarshalAsync. Passing false skips ContextMarshaller entirely.
        /// </summary>
        public void Modes_anim_Sync(bool marshal = true)
        {
            // Only the marshalled branch writes a log line, and its text matches the asynchronous
            // method's message. From the log alone, the two routes cannot be told apart.
            if (marshal)
            {
                Log.Info("Sending event Modes anim");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim")));
            }
            else
            {
                // Runs SendEvent immediately on whatever thread called this method, with no
                // logging. Callers choosing false must already be in a context where touching the
                // state machine directly is acceptable.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }
        }

        /// <summary>
        /// Same shape as Modes_anim, but sends "default" to the Modes state machine. Together these
        /// two are the only events this class sends to Modes.
        /// </summary>
        public void Modes_default()
        {
            Log.Info("Sending event Modes default");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }
        /// <summary>
        /// With marshal true the call routes through ContextMarshaller.Marshal, and with false it
        /// sends "default" directly.
        /// </summary>
        public void Modes_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes default");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                // The unmarshalled path for "default" produces no log line.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        /// <summary>
        /// The fishStates methods follow the pattern fishStates_&lt;event&gt; and
        /// fishStates_&lt;event&gt;_Sync, with the prefix matching the lowercase lookup string.
        /// They appear in no numeric order, starting here with fish_9, so search by name rather
        /// than scanning by number.
        /// </summary>
        public void fishStates_fish_9()
        {
            Log.Info("Sending event fishStates fish_9");
            ContextMarshaller.MarshalAsync(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_9")));
        }
        /// <summary>
        /// Each numbered event has one pair of methods. The numbers cover 0 through 29, each
        /// appearing exactly once, so thirty pairs target _fishStates.
        /// </summary>
        public void fishStates_fish_9_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fishStates fish_9");
                ContextMarshaller.Marshal(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_9")));
            }
            else
            {
                // The direct branch reads _fishStates at the moment of the call. The marshalled
                // branches read it later, when the delegate runs.
                _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_9"));
            }
        }

        /// <summary>
        /// Sends "fish_8" asynchronously through MarshalAsync after logging on the caller's thread.
        /// </summary>
        public void fishStates_fish_8()
        {
            Log.Info("Sending event fishStates fish_8");
            ContextMarshaller.MarshalAsync(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_8")));
        }
        public void fishStates_fish_8_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fishStates fish_8");
                ContextMarshaller.Marshal(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_8")));
            }
            else
            {
                // Direct, unlogged send of "fish_8" on the calling thread.
                _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_8"));
            }
        }

        /// <summary>
        /// Sends "fish_1". Apart from the event string and the log text, the body is identical to
        /// every other fishStates method.
        /// </summary>
        public void fishStates_fish_1()
        {
            Log.Info("Sending event fishStates fish_1");
            ContextMarshaller.MarshalAsync(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_1")));
        }
        public void fishStates_fish_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fishStates fish_1");
                ContextMarshaller.Marshal(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_1")));
            }
            else
            {
                _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_1"));
            }
        }

        /// <summary>
        /// Sends "fish_3" asynchronously. The method returns void, so callers cannot observe when
        /// or whether the event was delivered.
        /// </summary>
        public void fishStates_fish_3()
        {
            Log.Info("Sending event fishStates fish_3");
            ContextMarshaller.MarshalAsync(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_3")));
        }
        public void fishStates_fish_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fishStates fish_3");
                ContextMarshaller.Marshal(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_3")));
            }
            else
            {
                _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_3"));
            }
        }

        /// <summary>
        /// Sends "fish_2". Only the string literal selects which event the fishStates state machine
        /// receives. A typo there would compile and simply send a different name.
        /// </summary>
        public void fishStates_fish_2()
        {
            Log.Info("Sending event fishStates fish_2");
            ContextMarshaller.MarshalAsync(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_2")));
        }
        public void fishStates_fish_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fishStates fish_2");
                ContextMarshaller.Marshal(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_2")));
            }
            else
            {
                _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_2"));
            }
        }

        /// <summary>
        /// Sends "fish_5" through MarshalAsync and logs before handing off the delegate.
        /// </summary>
        public void fishStates_fish_5()
        {
            Log.Info("Sending event fishStates fish_5");
            ContextMarshaller.MarshalAsync(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_5")));
        }
        public void fishStates_fish_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fishStates fish_5");
                ContextMarshaller.Marshal(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_5")));
            }
            else
            {
                _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_5"));
            }
        }

        /// <summary>
        /// Sends "fish_4". The logged text is built from literals, not from the event object, so
        /// keep the two in step when editing.
        /// </summary>
        public void fishStates_fish_4()
        {
            Log.Info("Sending event fishStates fish_4");
            ContextMarshaller.MarshalAsync(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_4")));
        }
        public void fishStates_fish_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fishStates fish_4");
                ContextMarshaller.Marshal(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_4")));
            }
            else
            {
                _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_4"));
            }
        }

        /// <summary>
        /// Sends "fish_7" asynchronously to the fishStates node found during construction.
        /// </summary>
        public void fishStates_fish_7()
        {
            Log.Info("Sending event fishStates fish_7");
            ContextMarshaller.MarshalAsync(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_7")));
        }
        public void fishStates_fish_7_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fishStates fish_7");
                ContextMarshaller.Marshal(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_7")));
            }
            else
            {
                _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_7"));
            }
        }

        /// <summary>
        /// Sends "fish_6", the last of the single-digit events in this run of methods.
        /// </summary>
        public void fishStates_fish_6()
        {
            Log.Info("Sending event fishStates fish_6");
            ContextMarshaller.MarshalAsync(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_6")));
        }
        public void fishStates_fish_6_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fishStates fish_6");
                ContextMarshaller.Marshal(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_6")));
            }
            else
            {
                _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_6"));
            }
        }

        /// <summary>
        /// Starts the teens, listed here as 19, 18, 15, 14, 17, 16, 11, 10, 13, 12 rather than in
        /// counting order.
        /// </summary>
        public void fishStates_fish_19()
        {
            Log.Info("Sending event fishStates fish_19");
            ContextMarshaller.MarshalAsync(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_19")));
        }
        public void fishStates_fish_19_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fishStates fish_19");
                ContextMarshaller.Marshal(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_19")));
            }
            else
            {
                _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_19"));
            }
        }

        /// <summary>
        /// Sends "fish_18". A call to fishStates_fish_19 followed by this one reaches SendEvent
        /// through ContextMarshaller, so their delivery order depends on how it schedules
        /// delegates.
        /// </summary>
        public void fishStates_fish_18()
        {
            Log.Info("Sending event fishStates fish_18");
            ContextMarshaller.MarshalAsync(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_18")));
        }
        public void fishStates_fish_18_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fishStates fish_18");
                ContextMarshaller.Marshal(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_18")));
            }
            else
            {
                _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_18"));
            }
        }

        /// <summary>
        /// Sends "fish_15" asynchronously after logging.
        /// </summary>
        public void fishStates_fish_15()
        {
            Log.Info("Sending event fishStates fish_15");
            ContextMarshaller.MarshalAsync(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_15")));
        }
        public void fishStates_fish_15_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fishStates fish_15");
                ContextMarshaller.Marshal(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_15")));
            }
            else
            {
                _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_15"));
            }
        }

        /// <summary>
        /// Sends "fish_14" asynchronously after logging.
        /// </summary>
        public void fishStates_fish_14()
        {
            Log.Info("Sending event fishStates fish_14");
            ContextMarshaller.MarshalAsync(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_14")));
        }
        public void fishStates_fish_14_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fishStates fish_14");
                ContextMarshaller.Marshal(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_14")));
            }
            else
            {
                _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_14"));
            }
        }

        /// <summary>
        /// Sends "fish_17". As elsewhere, a new ParamEvent is allocated inside the lambda on each
        /// invocation.
        /// </summary>
        public void fishStates_fish_17()
        {
            Log.Info("Sending event fishStates fish_17");
            ContextMarshaller.MarshalAsync(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_17")));
        }
        public void fishStates_fish_17_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fishStates fish_17");
                ContextMarshaller.Marshal(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_17")));
            }
            else
            {
                _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_17"));
            }
        }

        /// <summary>
        /// Sends "fish_16" asynchronously to the fishStates state machine.
        /// </summary>
        public void fishStates_fish_16()
        {
            Log.Info("Sending event fishStates fish_16");
            ContextMarshaller.MarshalAsync(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_16")));
        }
        public void fishStates_fish_16_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fishStates fish_16");
                ContextMarshaller.Marshal(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_16")));
            }
            else
            {
                _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_16"));
            }
        }

        /// <summary>
        /// Sends "fish_11" asynchronously to the fishStates state machine.
        /// </summary>
        public void fishStates_fish_11()
        {
            Log.Info("Sending event fishStates fish_11");
            ContextMarshaller.MarshalAsync(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_11")));
        }
        public void fishStates_fish_11_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fishStates fish_11");
                ContextMarshaller.Marshal(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_11")));
            }
            else
            {
                _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_11"));
            }
        }

        /// <summary>
        /// Sends "fish_10". Here the event name has two digits, and the logged text matches it
        /// exactly.
        /// </summary>
        public void fishStates_fish_10()
        {
            Log.Info("Sending event fishStates fish_10");
            ContextMarshaller.MarshalAsync(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_10")));
        }
        public void fishStates_fish_10_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fishStates fish_10");
                ContextMarshaller.Marshal(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_10")));
            }
            else
            {
                _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_10"));
            }
        }

        /// <summary>
        /// Sends "fish_13" asynchronously to the fishStates state machine.
        /// </summary>
        public void fishStates_fish_13()
        {
            Log.Info("Sending event fishStates fish_13");
            ContextMarshaller.MarshalAsync(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_13")));
        }
        public void fishStates_fish_13_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fishStates fish_13");
                ContextMarshaller.Marshal(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_13")));
            }
            else
            {
                _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_13"));
            }
        }

        /// <summary>
        /// Sends "fish_12", the last of the teens block in listing order.
        /// </summary>
        public void fishStates_fish_12()
        {
            Log.Info("Sending event fishStates fish_12");
            ContextMarshaller.MarshalAsync(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_12")));
        }
        public void fishStates_fish_12_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fishStates fish_12");
                ContextMarshaller.Marshal(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_12")));
            }
            else
            {
                _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_12"));
            }
        }

        /// <summary>
        /// From here the events run in ascending order, fish_20 to fish_29, followed by fish_0.
        /// </summary>
        public void fishStates_fish_20()
        {
            Log.Info("Sending event fishStates fish_20");
            ContextMarshaller.MarshalAsync(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_20")));
        }
        /// <summary>
        /// Like the other _Sync variants, marshalling is on unless the caller passes false
        /// explicitly.
        /// </summary>
        public void fishStates_fish_20_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fishStates fish_20");
                ContextMarshaller.Marshal(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_20")));
            }
            else
            {
                _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_20"));
            }
        }

        /// <summary>
        /// Sends "fish_21" asynchronously to the fishStates state machine.
        /// </summary>
        public void fishStates_fish_21()
        {
            Log.Info("Sending event fishStates fish_21");
            ContextMarshaller.MarshalAsync(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_21")));
        }
        public void fishStates_fish_21_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fishStates fish_21");
                ContextMarshaller.Marshal(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_21")));
            }
            else
            {
                _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_21"));
            }
        }

        /// <summary>
        /// Sends "fish_22" asynchronously to the fishStates state machine.
        /// </summary>
        public void fishStates_fish_22()
        {
            Log.Info("Sending event fishStates fish_22");
            ContextMarshaller.MarshalAsync(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_22")));
        }
        public void fishStates_fish_22_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fishStates fish_22");
                ContextMarshaller.Marshal(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_22")));
            }
            else
            {
                _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_22"));
            }
        }

        /// <summary>
        /// Sends "fish_23" asynchronously to the fishStates state machine.
        /// </summary>
        public void fishStates_fish_23()
        {
            Log.Info("Sending event fishStates fish_23");
            ContextMarshaller.MarshalAsync(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_23")));
        }
        public void fishStates_fish_23_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fishStates fish_23");
                ContextMarshaller.Marshal(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_23")));
            }
            else
            {
                _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_23"));
            }
        }

        /// <summary>
        /// Sends "fish_24" asynchronously to the fishStates state machine.
        /// </summary>
        public void fishStates_fish_24()
        {
            Log.Info("Sending event fishStates fish_24");
            ContextMarshaller.MarshalAsync(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_24")));
        }
        public void fishStates_fish_24_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fishStates fish_24");
                ContextMarshaller.Marshal(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_24")));
            }
            else
            {
                _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_24"));
            }
        }

        /// <summary>
        /// Sends "fish_25" asynchronously to the fishStates state machine.
        /// </summary>
        public void fishStates_fish_25()
        {
            Log.Info("Sending event fishStates fish_25");
            ContextMarshaller.MarshalAsync(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_25")));
        }
        public void fishStates_fish_25_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fishStates fish_25");
                ContextMarshaller.Marshal(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_25")));
            }
            else
            {
                _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_25"));
            }
        }

        /// <summary>
        /// Sends "fish_26" asynchronously to the fishStates state machine.
        /// </summary>
        public void fishStates_fish_26()
        {
            Log.Info("Sending event fishStates fish_26");
            ContextMarshaller.MarshalAsync(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_26")));
        }
        public void fishStates_fish_26_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fishStates fish_26");
                ContextMarshaller.Marshal(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_26")));
            }
            else
            {
                _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_26"));
            }
        }

        /// <summary>
        /// Sends "fish_27" asynchronously to the fishStates state machine.
        /// </summary>
        public void fishStates_fish_27()
        {
            Log.Info("Sending event fishStates fish_27");
            ContextMarshaller.MarshalAsync(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_27")));
        }
        public void fishStates_fish_27_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fishStates fish_27");
                ContextMarshaller.Marshal(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_27")));
            }
            else
            {
                _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_27"));
            }
        }

        /// <summary>
        /// Sends "fish_28" asynchronously to the fishStates state machine.
        /// </summary>
        public void fishStates_fish_28()
        {
            Log.Info("Sending event fishStates fish_28");
            ContextMarshaller.MarshalAsync(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_28")));
        }
        public void fishStates_fish_28_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fishStates fish_28");
                ContextMarshaller.Marshal(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_28")));
            }
            else
            {
                _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_28"));
            }
        }

        /// <summary>
        /// Sends "fish_29", the highest-numbered event this class sends.
        /// </summary>
        public void fishStates_fish_29()
        {
            Log.Info("Sending event fishStates fish_29");
            ContextMarshaller.MarshalAsync(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_29")));
        }
        public void fishStates_fish_29_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fishStates fish_29");
                ContextMarshaller.Marshal(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_29")));
            }
            else
            {
                _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_29"));
            }
        }

        /// <summary>
        /// Sends "fish_0". It is the lowest number but is listed last, after fish_29.
        /// </summary>
        public void fishStates_fish_0()
        {
            Log.Info("Sending event fishStates fish_0");
            ContextMarshaller.MarshalAsync(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_0")));
        }
        /// <summary>
        /// With the default argument, this goes through ContextMarshaller.Marshal and logs the same
        /// text as fishStates_fish_0.
        /// </summary>
        public void fishStates_fish_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fishStates fish_0");
                ContextMarshaller.Marshal(Game, () => _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_0")));
            }
            else
            {
                // Direct, unlogged delivery of "fish_0" on the caller's thread. It is the last of
                // the thirty-two event pairs in this class.
                _fishStates.StateMachine.SendEvent(new ParamEvent<string>("fish_0"));
            }
        }

    }
}
