/*
 * Wraps a scene node tree for one card view. The constructor takes a root Node, takes on its
 * bounds, adds it as a child, and then resolves five named nodes under it. If any of those nodes
 * is missing, construction fails with ViewVerificationException. Each resolved node is exposed
 * read-only, and each has a fixed set of method pairs that send a ParamEvent<string> with a set
 * name to that node's state machine. The plain method of a pair hands the send to
 * ContextMarshaller.MarshalAsync with Game. The _Sync method hands it to
 * ContextMarshaller.Marshal, or sends directly when passed false. Every send reads fields filled
 * during construction, so the methods are only usable on an instance whose constructor finished.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Video;

namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
 {
    #region View
    /// <summary>
    /// Generated view base class for AlbumHlFeaturesItemscard_3
    /// </summary>
    public class AlbumHlFeaturesItemscard_3ViewBase : Node
    {
    
        #region Constructor
        /// <summary>
        /// Create a new instance of AlbumHlFeaturesItemscard_3ViewBase, this will initialize the object as necessary.
        /// </summary>
        /// <param name='root'>The root node to which the view base will be added, all view objects will be children of this node.</param>
        /// <exception cref="Solrivex.Common.View.ViewVerificationException">Will be thrown if there are any issues with the view verification.</exception>
        public AlbumHlFeaturesItemscard_3ViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            // The trace is written before any setup, so it appears even when the lookup below
            // throws.
            Log.Trace("Constructor", null);
            // The view takes the root's BoundingRect so both cover the same area.
            BoundingRect = root.BoundingRect;
            // root becomes a child before the lookup runs, so if InitializeComponent throws, root
            // is already attached to this node when the exception leaves the constructor.
            AddChild(root);
            // This must come last because it stores root in _root and fills every node field that
            // the public members read; a failure here aborts construction.
            InitializeComponent(root);
        }

        /// <summary>
        /// Lifecycle override that only adds a trace record and then defers to the Node base
        /// behaviour.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize", null);

            // The base call follows the trace; removing it would skip whatever Node does on
            // initialize.
            base.OnInitialize();
        }

        /// <summary>
        /// Matches OnInitialize: a trace record, then the base deinitialize, with no extra cleanup
        /// of the looked-up fields.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize", null);

            base.OnDeinitialize();
        }
        #endregion
        
        #region Component Initialization
        /// <summary>
        /// Resolves the nodes in a fixed order. Modes is searched from root, and the other four are
        /// searched only inside Modes, so a node of the same name elsewhere under root is not
        /// found. Each result is checked for null at once. The first miss throws
        /// ViewVerificationException naming the field, and no later lookups run. Example: if Modes
        /// holds rareType but no badgeNew, _rareType is set, the exception names _badgeNew, and
        /// cardNames is never searched.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null)
                throw new ViewVerificationException("Can not find field _modes");
            _rareType = _modes.BfSearch<Node>("rareType");
            if (_rareType == null)
                throw new ViewVerificationException("Can not find field _rareType");
            _badgeNew = _modes.BfSearch<Node>("badgeNew");
            if (_badgeNew == null)
                throw new ViewVerificationException("Can not find field _badgeNew");
            _cardNames = _modes.BfSearch<Node>("cardNames");
            if (_cardNames == null)
                throw new ViewVerificationException("Can not find field _cardNames");
            _cardImg = _modes.BfSearch<Node>("cardImg");
            if (_cardImg == null)
                throw new ViewVerificationException("Can not find field _cardImg");
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Read-only accessors that return the fields as stored. Because the fields are protected,
        /// a subclass that reassigns one changes both what these return and which node the event
        /// methods target.
        /// </summary>
        public Pulse.Scene.Node SceneRoot { get { return _root; } }
        /// <summary>
        /// Parent of the other four looked-up nodes; its own state machine receives the dis and
        /// active events below.
        /// </summary>
        public Pulse.Scene.Node Modes { get { return _modes; } }
        public Pulse.Scene.Node RareType { get { return _rareType; } }
        public Pulse.Scene.Node BadgeNew { get { return _badgeNew; } }
        public Pulse.Scene.Node CardNames { get { return _cardNames; } }
        public Pulse.Scene.Node CardImg { get { return _cardImg; } }
        #endregion

        #region API - Methods
        #region Modes
        /// <summary>
        /// Sends dis to the Modes state machine by passing a lambda and Game to
        /// ContextMarshaller.MarshalAsync. The log line is written on the calling thread before the
        /// hand-off. The lambda reads _modes when it runs, not when this method is called.
        /// </summary>
        public void Modes_dis()
        {
            Log.Info("Sending event Modes dis", null);
            
            ContextMarshaller.MarshalAsync(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("dis")); });
        }

        /// <summary>
        /// With marshal true (the default), this logs and passes the same send to
        /// ContextMarshaller.Marshal. With false, it skips the log and calls SendEvent right away
        /// on the calling thread.
        /// </summary>
        public void Modes_dis_Sync(bool marshal = true)
        {
            // marshal is tested twice, once for the log and once for the route, so false gives
            // neither a log entry nor marshalling.
            if (marshal) Log.Info("Sending event Modes dis", null);
            if (marshal)   
                 ContextMarshaller.Marshal(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("dis")); });
            else 
                _modes.StateMachine.SendEvent(new ParamEvent<string>("dis"));
        }        public void Modes_active()
        {
            // Same pattern as Modes_dis with the event name active. The log text and the event
            // string are separate literals, so editing one does not change the other.
            Log.Info("Sending event Modes active", null);
            
            ContextMarshaller.MarshalAsync(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("active")); });
        }

        /// <summary>
        /// With marshal false, active is sent at once with no log entry; with true, it goes through
        /// Marshal rather than the MarshalAsync used by Modes_active.
        /// </summary>
        public void Modes_active_Sync(bool marshal = true)
        {
            if (marshal) Log.Info("Sending event Modes active", null);
            if (marshal)   
                 ContextMarshaller.Marshal(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("active")); });
            else 
                _modes.StateMachine.SendEvent(new ParamEvent<string>("active"));
        }
        #endregion
        #region rareType
        /// <summary>
        /// rareType has five events here, type_0 through type_4, declared out of numeric order.
        /// Each call builds a new ParamEvent&lt;string&gt; instead of reusing one.
        /// </summary>
        public void rareType_type_3()
        {
            Log.Info("Sending event rareType type_3", null);
            
            ContextMarshaller.MarshalAsync(Game, () => { _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_3")); });
        }

        /// <summary>
        /// Both branches use the same event string, so the marshalled and direct paths differ only
        /// in the thread the send runs on and whether a log line is written.
        /// </summary>
        public void rareType_type_3_Sync(bool marshal = true)
        {
            if (marshal) Log.Info("Sending event rareType type_3", null);
            if (marshal)   
                 ContextMarshaller.Marshal(Game, () => { _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_3")); });
            else 
                _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_3"));
        }        public void rareType_type_2()
        {
            // Example: this logs "Sending event rareType type_2" and then passes a send of type_2
            // to MarshalAsync; nothing is returned to show whether the state machine accepted it.
            Log.Info("Sending event rareType type_2", null);
            
            ContextMarshaller.MarshalAsync(Game, () => { _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_2")); });
        }

        /// <summary>
        /// Direct-path caller of type_2: passing false means the event reaches
        /// _rareType.StateMachine before this method returns.
        /// </summary>
        public void rareType_type_2_Sync(bool marshal = true)
        {
            if (marshal) Log.Info("Sending event rareType type_2", null);
            if (marshal)   
                 ContextMarshaller.Marshal(Game, () => { _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_2")); });
            else 
                _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_2"));
        }        public void rareType_type_1()
        {
            // No method takes an index, so choosing type_1 over any other type means calling a
            // different method, not passing a value.
            Log.Info("Sending event rareType type_1", null);
            
            ContextMarshaller.MarshalAsync(Game, () => { _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_1")); });
        }

        /// <summary>
        /// Marshalled by default; callers that are already on the right context can pass false to
        /// avoid the Marshal hop and the log entry.
        /// </summary>
        public void rareType_type_1_Sync(bool marshal = true)
        {
            if (marshal) Log.Info("Sending event rareType type_1", null);
            if (marshal)   
                 ContextMarshaller.Marshal(Game, () => { _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_1")); });
            else 
                _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_1"));
        }        public void rareType_type_4()
        {
            // Same shape as the other rareType senders; only the literal type_4 differs, in both
            // the log text and the event.
            Log.Info("Sending event rareType type_4", null);
            
            ContextMarshaller.MarshalAsync(Game, () => { _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_4")); });
        }

        /// <summary>
        /// A mistyped string in either branch would send an event the state machine may not expect,
        /// and neither branch checks the name.
        /// </summary>
        public void rareType_type_4_Sync(bool marshal = true)
        {
            if (marshal) Log.Info("Sending event rareType type_4", null);
            if (marshal)   
                 ContextMarshaller.Marshal(Game, () => { _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_4")); });
            else 
                _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_4"));
        }        public void rareType_type_0()
        {
            // type_0 is declared last in this group even though it is the lowest number; the order
            // of declaration has no effect on behaviour.
            Log.Info("Sending event rareType type_0", null);
            
            ContextMarshaller.MarshalAsync(Game, () => { _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_0")); });
        }

        /// <summary>
        /// Last rareType pair; like the others, it keeps no record of which type was last sent.
        /// </summary>
        public void rareType_type_0_Sync(bool marshal = true)
        {
            if (marshal) Log.Info("Sending event rareType type_0", null);
            if (marshal)   
                 ContextMarshaller.Marshal(Game, () => { _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_0")); });
            else 
                _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_0"));
        }
        #endregion
        #region badgeNew
        /// <summary>
        /// badgeNew has three events: show_static, show and hide. These methods only send names and
        /// do not track which one came last, so any ordering between them is up to the state
        /// machine.
        /// </summary>
        public void badgeNew_show_static()
        {
            Log.Info("Sending event badgeNew show_static", null);
            
            ContextMarshaller.MarshalAsync(Game, () => { _badgeNew.StateMachine.SendEvent(new ParamEvent<string>("show_static")); });
        }

        /// <summary>
        /// The marshalled branch uses Marshal with Game, the same object the plain variant passes
        /// to MarshalAsync.
        /// </summary>
        public void badgeNew_show_static_Sync(bool marshal = true)
        {
            if (marshal) Log.Info("Sending event badgeNew show_static", null);
            if (marshal)   
                 ContextMarshaller.Marshal(Game, () => { _badgeNew.StateMachine.SendEvent(new ParamEvent<string>("show_static")); });
            else 
                _badgeNew.StateMachine.SendEvent(new ParamEvent<string>("show_static"));
        }        public void badgeNew_show()
        {
            // Sends show instead of show_static; the two are separate events, and nothing here
            // converts one into the other.
            Log.Info("Sending event badgeNew show", null);
            
            ContextMarshaller.MarshalAsync(Game, () => { _badgeNew.StateMachine.SendEvent(new ParamEvent<string>("show")); });
        }

        /// <summary>
        /// With false, show is delivered directly; with true, the log is written first and the send
        /// is routed through Marshal.
        /// </summary>
        public void badgeNew_show_Sync(bool marshal = true)
        {
            if (marshal) Log.Info("Sending event badgeNew show", null);
            if (marshal)   
                 ContextMarshaller.Marshal(Game, () => { _badgeNew.StateMachine.SendEvent(new ParamEvent<string>("show")); });
            else 
                _badgeNew.StateMachine.SendEvent(new ParamEvent<string>("show"));
        }        public void badgeNew_hide()
        {
            // hide is the third badgeNew event; calling it repeatedly sends it again each time,
            // because nothing here checks the current state.
            Log.Info("Sending event badgeNew hide", null);
            
            ContextMarshaller.MarshalAsync(Game, () => { _badgeNew.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
        }

        /// <summary>
        /// Last badgeNew pair. Its direct branch still dereferences _badgeNew, which is non-null
        /// only after a successful constructor.
        /// </summary>
        public void badgeNew_hide_Sync(bool marshal = true)
        {
            if (marshal) Log.Info("Sending event badgeNew hide", null);
            if (marshal)   
                 ContextMarshaller.Marshal(Game, () => { _badgeNew.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
            else 
                _badgeNew.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        }
        #endregion
        #region cardNames
        /// <summary>
        /// cardNames has twelve events, card_name_0 through card_name_11, each with its own method
        /// pair, declared in the mixed order 8, 9, 6, 7, 4, 5, 2, 3, 1, 10, 11, 0.
        /// </summary>
        public void cardNames_card_name_8()
        {
            Log.Info("Sending event cardNames card_name_8", null);
            
            ContextMarshaller.MarshalAsync(Game, () => { _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_8")); });
        }

        /// <summary>
        /// The default marshal true logs and uses Marshal; false sends card_name_8 at once without
        /// logging.
        /// </summary>
        public void cardNames_card_name_8_Sync(bool marshal = true)
        {
            if (marshal) Log.Info("Sending event cardNames card_name_8", null);
            if (marshal)   
                 ContextMarshaller.Marshal(Game, () => { _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_8")); });
            else 
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_8"));
        }        public void cardNames_card_name_9()
        {
            // Same pattern for card_name_9; a call always targets _cardNames, never _cardImg, so
            // names and images are set separately.
            Log.Info("Sending event cardNames card_name_9", null);
            
            ContextMarshaller.MarshalAsync(Game, () => { _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_9")); });
        }

        public void cardNames_card_name_9_Sync(bool marshal = true)
        {
            if (marshal) Log.Info("Sending event cardNames card_name_9", null);
            if (marshal)   
                 ContextMarshaller.Marshal(Game, () => { _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_9")); });
            else 
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_9"));
        }        public void cardNames_card_name_6()
        {
            // Example: a caller that shows name 6 and image 6 must call this and cardImg_card_6
            // separately; neither method calls the other.
            Log.Info("Sending event cardNames card_name_6", null);
            
            ContextMarshaller.MarshalAsync(Game, () => { _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_6")); });
        }

        public void cardNames_card_name_6_Sync(bool marshal = true)
        {
            if (marshal) Log.Info("Sending event cardNames card_name_6", null);
            if (marshal)   
                 ContextMarshaller.Marshal(Game, () => { _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_6")); });
            else 
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_6"));
        }        public void cardNames_card_name_7()
        {
            // Sends card_name_7 through MarshalAsync; the log line is written before the hand-off,
            // not when the event is delivered.
            Log.Info("Sending event cardNames card_name_7", null);
            
            ContextMarshaller.MarshalAsync(Game, () => { _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_7")); });
        }

        public void cardNames_card_name_7_Sync(bool marshal = true)
        {
            if (marshal) Log.Info("Sending event cardNames card_name_7", null);
            if (marshal)   
                 ContextMarshaller.Marshal(Game, () => { _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_7")); });
            else 
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_7"));
        }        public void cardNames_card_name_4()
        {
            // Same pattern as the other cardNames senders, with the literal card_name_4.
            Log.Info("Sending event cardNames card_name_4", null);
            
            ContextMarshaller.MarshalAsync(Game, () => { _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_4")); });
        }

        public void cardNames_card_name_4_Sync(bool marshal = true)
        {
            if (marshal) Log.Info("Sending event cardNames card_name_4", null);
            if (marshal)   
                 ContextMarshaller.Marshal(Game, () => { _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_4")); });
            else 
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_4"));
        }        public void cardNames_card_name_5()
        {
            // card_name_5 follows the same pattern; only the literal differs.
            Log.Info("Sending event cardNames card_name_5", null);
            
            ContextMarshaller.MarshalAsync(Game, () => { _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_5")); });
        }

        public void cardNames_card_name_5_Sync(bool marshal = true)
        {
            if (marshal) Log.Info("Sending event cardNames card_name_5", null);
            if (marshal)   
                 ContextMarshaller.Marshal(Game, () => { _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_5")); });
            else 
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_5"));
        }        public void cardNames_card_name_2()
        {
            // Sends card_name_2 through MarshalAsync with Game.
            Log.Info("Sending event cardNames card_name_2", null);
            
            ContextMarshaller.MarshalAsync(Game, () => { _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_2")); });
        }

        public void cardNames_card_name_2_Sync(bool marshal = true)
        {
            if (marshal) Log.Info("Sending event cardNames card_name_2", null);
            if (marshal)   
                 ContextMarshaller.Marshal(Game, () => { _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_2")); });
            else 
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_2"));
        }        public void cardNames_card_name_3()
        {
            // Sends card_name_3; each call allocates a new event object carrying the name.
            Log.Info("Sending event cardNames card_name_3", null);
            
            ContextMarshaller.MarshalAsync(Game, () => { _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_3")); });
        }

        public void cardNames_card_name_3_Sync(bool marshal = true)
        {
            if (marshal) Log.Info("Sending event cardNames card_name_3", null);
            if (marshal)   
                 ContextMarshaller.Marshal(Game, () => { _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_3")); });
            else 
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_3"));
        }        public void cardNames_card_name_1()
        {
            // card_name_1 follows the same two-path pattern as its siblings.
            Log.Info("Sending event cardNames card_name_1", null);
            
            ContextMarshaller.MarshalAsync(Game, () => { _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_1")); });
        }

        public void cardNames_card_name_1_Sync(bool marshal = true)
        {
            if (marshal) Log.Info("Sending event cardNames card_name_1", null);
            if (marshal)   
                 ContextMarshaller.Marshal(Game, () => { _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_1")); });
            else 
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_1"));
        }        public void cardNames_card_name_10()
        {
            // Two-digit names such as card_name_10 are whole literals, not built from a number, so
            // no index formatting is involved.
            Log.Info("Sending event cardNames card_name_10", null);
            
            ContextMarshaller.MarshalAsync(Game, () => { _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_10")); });
        }

        public void cardNames_card_name_10_Sync(bool marshal = true)
        {
            if (marshal) Log.Info("Sending event cardNames card_name_10", null);
            if (marshal)   
                 ContextMarshaller.Marshal(Game, () => { _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_10")); });
            else 
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_10"));
        }        public void cardNames_card_name_11()
        {
            // card_name_11 is the highest cardNames event defined in this class.
            Log.Info("Sending event cardNames card_name_11", null);
            
            ContextMarshaller.MarshalAsync(Game, () => { _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_11")); });
        }

        public void cardNames_card_name_11_Sync(bool marshal = true)
        {
            if (marshal) Log.Info("Sending event cardNames card_name_11", null);
            if (marshal)   
                 ContextMarshaller.Marshal(Game, () => { _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_11")); });
            else 
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_11"));
        }        public void cardNames_card_name_0()
        {
            // card_name_0 is declared last here; the order of declaration does not affect which
            // event is sent.
            Log.Info("Sending event cardNames card_name_0", null);
            
            ContextMarshaller.MarshalAsync(Game, () => { _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_0")); });
        }

        /// <summary>
        /// Final cardNames pair; passing false gives an immediate, unlogged send of card_name_0.
        /// </summary>
        public void cardNames_card_name_0_Sync(bool marshal = true)
        {
            if (marshal) Log.Info("Sending event cardNames card_name_0", null);
            if (marshal)   
                 ContextMarshaller.Marshal(Game, () => { _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_0")); });
            else 
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_0"));
        }
        #endregion
        #region cardImg
        /// <summary>
        /// cardImg mirrors cardNames with twelve events, card_0 through card_11, sent to _cardImg's
        /// state machine in the same two ways.
        /// </summary>
        public void cardImg_card_5()
        {
            Log.Info("Sending event cardImg card_5", null);
            
            ContextMarshaller.MarshalAsync(Game, () => { _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_5")); });
        }

        /// <summary>
        /// The Sync variant is marshalled unless the caller passes false, in which case it sends
        /// directly with no log entry.
        /// </summary>
        public void cardImg_card_5_Sync(bool marshal = true)
        {
            if (marshal) Log.Info("Sending event cardImg card_5", null);
            if (marshal)   
                 ContextMarshaller.Marshal(Game, () => { _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_5")); });
            else 
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_5"));
        }        public void cardImg_card_4()
        {
            // Sends card_4 through MarshalAsync with Game.
            Log.Info("Sending event cardImg card_4", null);
            
            ContextMarshaller.MarshalAsync(Game, () => { _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_4")); });
        }

        public void cardImg_card_4_Sync(bool marshal = true)
        {
            if (marshal) Log.Info("Sending event cardImg card_4", null);
            if (marshal)   
                 ContextMarshaller.Marshal(Game, () => { _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_4")); });
            else 
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_4"));
        }        public void cardImg_card_7()
        {
            // card_7 follows the same pattern as the other cardImg senders.
            Log.Info("Sending event cardImg card_7", null);
            
            ContextMarshaller.MarshalAsync(Game, () => { _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_7")); });
        }

        public void cardImg_card_7_Sync(bool marshal = true)
        {
            if (marshal) Log.Info("Sending event cardImg card_7", null);
            if (marshal)   
                 ContextMarshaller.Marshal(Game, () => { _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_7")); });
            else 
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_7"));
        }        public void cardImg_card_6()
        {
            // Sends card_6; each call builds a new ParamEvent<string>.
            Log.Info("Sending event cardImg card_6", null);
            
            ContextMarshaller.MarshalAsync(Game, () => { _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_6")); });
        }

        public void cardImg_card_6_Sync(bool marshal = true)
        {
            if (marshal) Log.Info("Sending event cardImg card_6", null);
            if (marshal)   
                 ContextMarshaller.Marshal(Game, () => { _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_6")); });
            else 
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_6"));
        }        public void cardImg_card_1()
        {
            // card_1 follows the same two-path pattern.
            Log.Info("Sending event cardImg card_1", null);
            
            ContextMarshaller.MarshalAsync(Game, () => { _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_1")); });
        }

        public void cardImg_card_1_Sync(bool marshal = true)
        {
            if (marshal) Log.Info("Sending event cardImg card_1", null);
            if (marshal)   
                 ContextMarshaller.Marshal(Game, () => { _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_1")); });
            else 
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_1"));
        }        public void cardImg_card_3()
        {
            // Sends card_3 through MarshalAsync.
            Log.Info("Sending event cardImg card_3", null);
            
            ContextMarshaller.MarshalAsync(Game, () => { _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_3")); });
        }

        public void cardImg_card_3_Sync(bool marshal = true)
        {
            if (marshal) Log.Info("Sending event cardImg card_3", null);
            if (marshal)   
                 ContextMarshaller.Marshal(Game, () => { _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_3")); });
            else 
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_3"));
        }        public void cardImg_card_2()
        {
            // card_2 follows the same pattern; only the literal differs.
            Log.Info("Sending event cardImg card_2", null);
            
            ContextMarshaller.MarshalAsync(Game, () => { _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_2")); });
        }

        public void cardImg_card_2_Sync(bool marshal = true)
        {
            if (marshal) Log.Info("Sending event cardImg card_2", null);
            if (marshal)   
                 ContextMarshaller.Marshal(Game, () => { _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_2")); });
            else 
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_2"));
        }        public void cardImg_card_9()
        {
            // Sends card_9 through MarshalAsync with Game.
            Log.Info("Sending event cardImg card_9", null);
            
            ContextMarshaller.MarshalAsync(Game, () => { _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_9")); });
        }

        public void cardImg_card_9_Sync(bool marshal = true)
        {
            if (marshal) Log.Info("Sending event cardImg card_9", null);
            if (marshal)   
                 ContextMarshaller.Marshal(Game, () => { _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_9")); });
            else 
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_9"));
        }        public void cardImg_card_8()
        {
            // card_8 follows the same two-path pattern.
            Log.Info("Sending event cardImg card_8", null);
            
            ContextMarshaller.MarshalAsync(Game, () => { _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_8")); });
        }

        public void cardImg_card_8_Sync(bool marshal = true)
        {
            if (marshal) Log.Info("Sending event cardImg card_8", null);
            if (marshal)   
                 ContextMarshaller.Marshal(Game, () => { _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_8")); });
            else 
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_8"));
        }        public void cardImg_card_11()
        {
            // card_11 is the highest cardImg event defined here, matching card_name_11 on
            // cardNames.
            Log.Info("Sending event cardImg card_11", null);
            
            ContextMarshaller.MarshalAsync(Game, () => { _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_11")); });
        }

        public void cardImg_card_11_Sync(bool marshal = true)
        {
            if (marshal) Log.Info("Sending event cardImg card_11", null);
            if (marshal)   
                 ContextMarshaller.Marshal(Game, () => { _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_11")); });
            else 
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_11"));
        }        public void cardImg_card_10()
        {
            // Two-digit names like card_10 are full literals, as on cardNames.
            Log.Info("Sending event cardImg card_10", null);
            
            ContextMarshaller.MarshalAsync(Game, () => { _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_10")); });
        }

        public void cardImg_card_10_Sync(bool marshal = true)
        {
            if (marshal) Log.Info("Sending event cardImg card_10", null);
            if (marshal)   
                 ContextMarshaller.Marshal(Game, () => { _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_10")); });
            else 
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_10"));
        }        public void cardImg_card_0()
        {
            // Last cardImg sender: it logs on the calling thread and then hands the card_0 send to
            // MarshalAsync.
            Log.Info("Sending event cardImg card_0", null);
            
            ContextMarshaller.MarshalAsync(Game, () => { _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_0")); });
        }

        /// <summary>
        /// Final pair in the class; with marshal false, card_0 reaches _cardImg.StateMachine before
        /// the method returns.
        /// </summary>
        public void cardImg_card_0_Sync(bool marshal = true)
        {
            if (marshal) Log.Info("Sending event cardImg card_0", null);
            if (marshal)   
                 ContextMarshaller.Marshal(Game, () => { _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_0")); });
            else 
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_0"));
        }
        #endregion
        

        #endregion
        #region Fields
        /// <summary>
        /// One static logger, named after this class, shared by all instances; every trace and info
        /// line above goes through it.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AlbumHlFeaturesItemscard_3ViewBase");
        
        // Scene Nodes
        protected Pulse.Scene.Node _root;
        /// <summary>
        /// Within this class, these fields are assigned only in InitializeComponent. Each is the
        /// result of a lookup inside _modes, except _modes itself, which comes from root.
        /// </summary>
        protected Pulse.Scene.Node _modes;
        protected Pulse.Scene.Node _rareType;
        protected Pulse.Scene.Node _badgeNew;
        protected Pulse.Scene.Node _cardNames;
        /// <summary>
        /// Holds the node for the cardImg events above; it is protected, so derived views can read
        /// or replace it, which also redirects those events.
        /// </summary>
        protected Pulse.Scene.Node _cardImg;
        
        #endregion
    }
    #endregion

} // AlbumHlFeaturesItemscard_3ViewBase
