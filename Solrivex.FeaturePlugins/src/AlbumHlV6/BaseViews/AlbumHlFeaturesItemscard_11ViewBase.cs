using Pulse;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;

namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
    /// <summary>
    /// View base    
    /// </summary>
    public class AlbumHlFeaturesItemscard_11ViewBase : Node
    {
        /// <summary>
        /// The logger name is a fixed string. It will not follow the class if the class is renamed.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AlbumHlFeaturesItemscard_11ViewBase");

        /// <summary>
        /// Root node of the local tree
        /// </summary>
        protected Node _root;

        /// <summary>
        /// Node named 'Modes'
        /// </summary>
        protected Node _modes;

        /// <summary>
        /// Node named 'rareType'
        /// </summary>
        protected Node _rareType;

        /// <summary>
        /// Node named 'badgeNew'
        /// </summary>
        protected Node _badgeNew;

        /// <summary>
        /// Node named 'cardNames'
        /// </summary>
        protected Node _cardNames;

        /// <summary>
        /// Node named 'cardImg'
        /// </summary>
        protected Node _cardImg;

        /// <summary>
        /// Root node of the local tree
        /// </summary>
        public Node SceneRoot
        {
            get
            {
                // This is null only before InitializeComponent runs. It is never null once the
                // constructor has completed.
                return _root;
            }
        }

        /// <summary>
        /// Node named 'Modes'
        /// </summary>
        public Node Modes
        {
            get
            {
                // This returns the node found by name under the root. The constructor guarantees
                // it is non-null.
                return _modes;
            }
        }

        /// <summary>
        /// Node named 'rareType'
        /// </summary>
        public Node RareType
        {
            get
            {
                // This is found inside 'Modes', not directly under the root. It is non-null after
                // construction.
                return _rareType;
            }
        }

        /// <summary>
        /// Node named 'badgeNew'
        /// </summary>
        public Node BadgeNew
        {
            get
            {
                // This is found inside 'Modes'. It is non-null after construction.
                return _badgeNew;
            }
        }

        /// <summary>
        /// Node named 'cardNames'
        /// </summary>
        public Node CardNames
        {
            get
            {
                // This is found inside 'Modes'. It is non-null after construction.
                return _cardNames;
            }
        }

        /// <summary>
        /// Node named 'cardImg'
        /// </summary>
        public Node CardImg
        {
            get
            {
                // This is found inside 'Modes'. It is non-null after construction.
                return _cardImg;
            }
        }

        /// <summary>
        /// The root's Game and ContentManager are read in the base constructor call, so a null root
        /// fails before any line of this body runs. The root must already belong to the game whose
        /// services this view shares.
        /// </summary>
        public AlbumHlFeaturesItemscard_11ViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // The view takes the root's bounds at construction time. Later changes to the root's
            // BoundingRect are not copied here.
            BoundingRect = root.BoundingRect;
            // The root is attached as a child before the node lookups run. If a lookup throws, the
            // root has already been re-parented under this partly built view.
            AddChild(root);
            // This must run last in the constructor. When it returns, every node field is
            // non-null. If any named node is missing, it throws ViewVerificationException and no
            // instance is produced.
            InitializeComponent(root);
        }
 
        protected override void OnInitialize()
        {
            // This adds only a trace entry. Initialization itself is left to the base class, which
            // must still be called.
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            // This adds only a trace entry. The base call must stay so the base class can tear
            // down.
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Only 'Modes' is searched from the root. The other four names are searched inside
        /// 'Modes', so they must sit below it in the scene tree. If one of them exists elsewhere
        /// under the root, it is still reported as missing. '_modes' must be assigned before the
        /// other searches, because they dereference it. The searches stop at the first missing
        /// node, and the exception message names the field rather than the scene node name.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            // Elements
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");

            _rareType = _modes.BfSearch<Node>("rareType");
            if (_rareType == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _rareType");

            _badgeNew = _modes.BfSearch<Node>("badgeNew");
            if (_badgeNew == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _badgeNew");

            _cardNames = _modes.BfSearch<Node>("cardNames");
            if (_cardNames == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _cardNames");

            _cardImg = _modes.BfSearch<Node>("cardImg");
            if (_cardImg == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _cardImg");
        }

        #region events
        /// <summary>
        /// Send event dis to Modes.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void Modes_dis()
        {
            Log.Info("Sending event Modes dis");
            // Both the log line and the send are inside this method, but only the send is handed
            // to the marshaller. The lambda reads '_modes' when it executes, not when it is
            // queued. The string "dis" must match an event name in that node's state machine
            // exactly, including case.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        
        /// <summary>
        /// Send event dis to Modes, supports syncing with calling thread.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void Modes_dis_Sync(bool marshal = true)
        {
            // With 'marshal' false the event is sent directly on the calling thread and nothing is
            // logged. Callers that pass false must already be on the thread that owns the scene.
            // The default of true keeps the marshalled path, which uses Marshal here rather than
            // MarshalAsync as the method without the suffix does.
            if (marshal)
            {
                Log.Info("Sending event Modes dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                // This direct path never writes the Info line that the marshalled branch writes,
                // so log traces show only marshalled sends.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        /// <summary>
        /// Send event active to Modes.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void Modes_active()
        {
            Log.Info("Sending event Modes active");
            // Same pattern as Modes_dis: a fire-through-marshaller call carrying the literal
            // "active", which must match the state machine's event name.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("active")));
        }
        
        /// <summary>
        /// Send event active to Modes, supports syncing with calling thread.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void Modes_active_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes active");
                // The marshalled branch logs first and then hands the send to Marshal. If the
                // marshal call throws, the log line has already been written.
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("active")));
            }
            else
            {
                // The direct send runs on the caller's thread without logging. This is only
                // correct when the caller is already in the game's context.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("active"));
            }
        }
        /// <summary>
        /// Send event type_3 to rareType.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void rareType_type_3()
        {
            Log.Info("Sending event rareType type_3");
            // The rareType node was found under 'Modes', so this targets the first node named
            // 'rareType' that the search returned. The events type_0 through type_4 are separate
            // literals, and each one needs a matching event in that state machine.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_3")));
        }
        
        /// <summary>
        /// Send event type_3 to rareType, supports syncing with calling thread.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void rareType_type_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event rareType type_3");
                // Marshalled send of "type_3" with logging. This is the same shape as every other
                // _Sync method.
                Pulse.ContextMarshaller.Marshal(Game, () => _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_3")));
            }
            else
            {
                // Direct send without logging, on the calling thread.
                _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_3"));
            }
        }
        /// <summary>
        /// Send event type_2 to rareType.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void rareType_type_2()
        {
            Log.Info("Sending event rareType type_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_2")));
        }
        
        /// <summary>
        /// Send event type_2 to rareType, supports syncing with calling thread.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void rareType_type_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event rareType type_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_2")));
            }
            else
            {
                _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_2"));
            }
        }
        /// <summary>
        /// Send event type_1 to rareType.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void rareType_type_1()
        {
            Log.Info("Sending event rareType type_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_1")));
        }
        
        /// <summary>
        /// Send event type_1 to rareType, supports syncing with calling thread.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void rareType_type_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event rareType type_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_1")));
            }
            else
            {
                _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_1"));
            }
        }
        /// <summary>
        /// Send event type_4 to rareType.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void rareType_type_4()
        {
            Log.Info("Sending event rareType type_4");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_4")));
        }
        
        /// <summary>
        /// Send event type_4 to rareType, supports syncing with calling thread.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void rareType_type_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event rareType type_4");
                Pulse.ContextMarshaller.Marshal(Game, () => _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_4")));
            }
            else
            {
                _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_4"));
            }
        }
        /// <summary>
        /// Send event type_0 to rareType.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void rareType_type_0()
        {
            Log.Info("Sending event rareType type_0");
            // "type_0" is a distinct event string. Nothing here maps a number to an event, so a
            // caller choosing a rarity by index must pick the matching method itself.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_0")));
        }
        
        /// <summary>
        /// Send event type_0 to rareType, supports syncing with calling thread.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void rareType_type_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event rareType type_0");
                Pulse.ContextMarshaller.Marshal(Game, () => _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_0")));
            }
            else
            {
                _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_0"));
            }
        }
        /// <summary>
        /// Send event show_static to badgeNew.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void badgeNew_show_static()
        {
            Log.Info("Sending event badgeNew show_static");
            // badgeNew has three events: show_static, show and hide. They are independent methods,
            // and no state is tracked here, so calling show twice just sends the event twice.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _badgeNew.StateMachine.SendEvent(new ParamEvent<string>("show_static")));
        }
        
        /// <summary>
        /// Send event show_static to badgeNew, supports syncing with calling thread.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void badgeNew_show_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event badgeNew show_static");
                Pulse.ContextMarshaller.Marshal(Game, () => _badgeNew.StateMachine.SendEvent(new ParamEvent<string>("show_static")));
            }
            else
            {
                // Direct send without logging. It has the same thread requirement as the other
                // direct branches.
                _badgeNew.StateMachine.SendEvent(new ParamEvent<string>("show_static"));
            }
        }
        /// <summary>
        /// Send event show to badgeNew.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void badgeNew_show()
        {
            Log.Info("Sending event badgeNew show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _badgeNew.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }
        
        /// <summary>
        /// Send event show to badgeNew, supports syncing with calling thread.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void badgeNew_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event badgeNew show");
                Pulse.ContextMarshaller.Marshal(Game, () => _badgeNew.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _badgeNew.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }
        /// <summary>
        /// Send event hide to badgeNew.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void badgeNew_hide()
        {
            Log.Info("Sending event badgeNew hide");
            // hide is sent through the marshaller like the show events. Ordering between
            // separately queued sends depends on the marshaller, not on this class.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _badgeNew.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        
        /// <summary>
        /// Send event hide to badgeNew, supports syncing with calling thread.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void badgeNew_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event badgeNew hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _badgeNew.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _badgeNew.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        /// <summary>
        /// Send event card_name_8 to cardNames.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void cardNames_card_name_8()
        {
            Log.Info("Sending event cardNames card_name_8");
            // The cardNames events run from card_name_0 to card_name_11, which is twelve literals.
            // Each literal must exist in the cardNames state machine. A name with no matching
            // event reaches SendEvent unchanged, and this class does not check it.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_8")));
        }
        
        /// <summary>
        /// Send event card_name_8 to cardNames, supports syncing with calling thread.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void cardNames_card_name_8_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardNames card_name_8");
                // Marshalled send with logging of "card_name_8".
                Pulse.ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_8")));
            }
            else
            {
                // Direct send of "card_name_8" on the calling thread, with no log line.
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_8"));
            }
        }
        /// <summary>
        /// Send event card_name_9 to cardNames.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void cardNames_card_name_9()
        {
            Log.Info("Sending event cardNames card_name_9");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_9")));
        }
        
        /// <summary>
        /// Send event card_name_9 to cardNames, supports syncing with calling thread.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void cardNames_card_name_9_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardNames card_name_9");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_9")));
            }
            else
            {
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_9"));
            }
        }
        /// <summary>
        /// Send event card_name_6 to cardNames.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void cardNames_card_name_6()
        {
            Log.Info("Sending event cardNames card_name_6");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_6")));
        }
        
        /// <summary>
        /// Send event card_name_6 to cardNames, supports syncing with calling thread.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void cardNames_card_name_6_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardNames card_name_6");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_6")));
            }
            else
            {
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_6"));
            }
        }
        /// <summary>
        /// Send event card_name_7 to cardNames.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void cardNames_card_name_7()
        {
            Log.Info("Sending event cardNames card_name_7");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_7")));
        }
        
        /// <summary>
        /// Send event card_name_7 to cardNames, supports syncing with calling thread.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void cardNames_card_name_7_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardNames card_name_7");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_7")));
            }
            else
            {
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_7"));
            }
        }
        /// <summary>
        /// Send event card_name_4 to cardNames.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void cardNames_card_name_4()
        {
            Log.Info("Sending event cardNames card_name_4");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_4")));
        }
        
        /// <summary>
        /// Send event card_name_4 to cardNames, supports syncing with calling thread.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void cardNames_card_name_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardNames card_name_4");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_4")));
            }
            else
            {
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_4"));
            }
        }
        /// <summary>
        /// Send event card_name_5 to cardNames.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void cardNames_card_name_5()
        {
            Log.Info("Sending event cardNames card_name_5");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_5")));
        }
        
        /// <summary>
        /// Send event card_name_5 to cardNames, supports syncing with calling thread.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void cardNames_card_name_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardNames card_name_5");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_5")));
            }
            else
            {
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_5"));
            }
        }
        /// <summary>
        /// Send event card_name_2 to cardNames.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void cardNames_card_name_2()
        {
            Log.Info("Sending event cardNames card_name_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_2")));
        }
        
        /// <summary>
        /// Send event card_name_2 to cardNames, supports syncing with calling thread.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void cardNames_card_name_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardNames card_name_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_2")));
            }
            else
            {
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_2"));
            }
        }
        /// <summary>
        /// Send event card_name_3 to cardNames.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void cardNames_card_name_3()
        {
            Log.Info("Sending event cardNames card_name_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_3")));
        }
        
        /// <summary>
        /// Send event card_name_3 to cardNames, supports syncing with calling thread.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void cardNames_card_name_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardNames card_name_3");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_3")));
            }
            else
            {
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_3"));
            }
        }
        /// <summary>
        /// Send event card_name_1 to cardNames.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void cardNames_card_name_1()
        {
            Log.Info("Sending event cardNames card_name_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_1")));
        }
        
        /// <summary>
        /// Send event card_name_1 to cardNames, supports syncing with calling thread.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void cardNames_card_name_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardNames card_name_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_1")));
            }
            else
            {
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_1"));
            }
        }
        /// <summary>
        /// Send event card_name_10 to cardNames.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void cardNames_card_name_10()
        {
            Log.Info("Sending event cardNames card_name_10");
            // card_name_10 and card_name_11 are two-digit names. They are full separate strings,
            // not card_name_1 followed by a digit.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_10")));
        }
        
        /// <summary>
        /// Send event card_name_10 to cardNames, supports syncing with calling thread.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void cardNames_card_name_10_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardNames card_name_10");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_10")));
            }
            else
            {
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_10"));
            }
        }
        /// <summary>
        /// Send event card_name_11 to cardNames.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void cardNames_card_name_11()
        {
            Log.Info("Sending event cardNames card_name_11");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_11")));
        }
        
        /// <summary>
        /// Send event card_name_11 to cardNames, supports syncing with calling thread.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void cardNames_card_name_11_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardNames card_name_11");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_11")));
            }
            else
            {
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_11"));
            }
        }
        /// <summary>
        /// Send event card_name_0 to cardNames.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void cardNames_card_name_0()
        {
            Log.Info("Sending event cardNames card_name_0");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_0")));
        }
        
        /// <summary>
        /// Send event card_name_0 to cardNames, supports syncing with calling thread.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void cardNames_card_name_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardNames card_name_0");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_0")));
            }
            else
            {
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_0"));
            }
        }
        /// <summary>
        /// Send event card_5 to cardImg.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void cardImg_card_5()
        {
            Log.Info("Sending event cardImg card_5");
            // The cardImg events run from card_0 to card_11, which is twelve literals. These
            // parallel the cardNames range, but nothing here ties a name event to an image event.
            // Callers wanting a consistent card must send both.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_5")));
        }
        
        /// <summary>
        /// Send event card_5 to cardImg, supports syncing with calling thread.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void cardImg_card_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardImg card_5");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_5")));
            }
            else
            {
                // Direct send of "card_5" without logging or marshalling.
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_5"));
            }
        }
        /// <summary>
        /// Send event card_4 to cardImg.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void cardImg_card_4()
        {
            Log.Info("Sending event cardImg card_4");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_4")));
        }
        
        /// <summary>
        /// Send event card_4 to cardImg, supports syncing with calling thread.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void cardImg_card_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardImg card_4");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_4")));
            }
            else
            {
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_4"));
            }
        }
        /// <summary>
        /// Send event card_7 to cardImg.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void cardImg_card_7()
        {
            Log.Info("Sending event cardImg card_7");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_7")));
        }
        
        /// <summary>
        /// Send event card_7 to cardImg, supports syncing with calling thread.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void cardImg_card_7_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardImg card_7");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_7")));
            }
            else
            {
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_7"));
            }
        }
        /// <summary>
        /// Send event card_6 to cardImg.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void cardImg_card_6()
        {
            Log.Info("Sending event cardImg card_6");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_6")));
        }
        
        /// <summary>
        /// Send event card_6 to cardImg, supports syncing with calling thread.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void cardImg_card_6_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardImg card_6");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_6")));
            }
            else
            {
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_6"));
            }
        }
        /// <summary>
        /// Send event card_1 to cardImg.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void cardImg_card_1()
        {
            Log.Info("Sending event cardImg card_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_1")));
        }
        
        /// <summary>
        /// Send event card_1 to cardImg, supports syncing with calling thread.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void cardImg_card_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardImg card_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_1")));
            }
            else
            {
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_1"));
            }
        }
        /// <summary>
        /// Send event card_3 to cardImg.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void cardImg_card_3()
        {
            Log.Info("Sending event cardImg card_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_3")));
        }
        
        /// <summary>
        /// Send event card_3 to cardImg, supports syncing with calling thread.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void cardImg_card_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardImg card_3");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_3")));
            }
            else
            {
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_3"));
            }
        }
        /// <summary>
        /// Send event card_2 to cardImg.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void cardImg_card_2()
        {
            Log.Info("Sending event cardImg card_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_2")));
        }
        
        /// <summary>
        /// Send event card_2 to cardImg, supports syncing with calling thread.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void cardImg_card_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardImg card_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_2")));
            }
            else
            {
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_2"));
            }
        }
        /// <summary>
        /// Send event card_9 to cardImg.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void cardImg_card_9()
        {
            Log.Info("Sending event cardImg card_9");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_9")));
        }
        
        /// <summary>
        /// Send event card_9 to cardImg, supports syncing with calling thread.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void cardImg_card_9_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardImg card_9");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_9")));
            }
            else
            {
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_9"));
            }
        }
        /// <summary>
        /// Send event card_8 to cardImg.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void cardImg_card_8()
        {
            Log.Info("Sending event cardImg card_8");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_8")));
        }
        
        /// <summary>
        /// Send event card_8 to cardImg, supports syncing with calling thread.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void cardImg_card_8_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardImg card_8");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_8")));
            }
            else
            {
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_8"));
            }
        }
        /// <summary>
        /// Send event card_11 to cardImg.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void cardImg_card_11()
        {
            Log.Info("Sending event cardImg card_11");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_11")));
        }
        
        /// <summary>
        /// Send event card_11 to cardImg, supports syncing with calling thread.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void cardImg_card_11_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardImg card_11");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_11")));
            }
            else
            {
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_11"));
            }
        }
        /// <summary>
        /// Send event card_10 to cardImg.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void cardImg_card_10()
        {
            Log.Info("Sending event cardImg card_10");
            // "card_10" is a separate literal from "card_1", and each must be defined on the
            // cardImg state machine.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_10")));
        }
        
        /// <summary>
        /// Send event card_10 to cardImg, supports syncing with calling thread.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void cardImg_card_10_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardImg card_10");
                Pulse.ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_10")));
            }
            else
            {
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_10"));
            }
        }
        /// <summary>
        /// Send event card_0 to cardImg.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void cardImg_card_0()
        {
            Log.Info("Sending event cardImg card_0");
            // card_0 is the lowest index in this range. It is sent through the marshaller like
            // every other card event.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_0")));
        }
        
        /// <summary>
        /// Send event card_0 to cardImg, supports syncing with calling thread.
        /// Should be used from UI only, otherwice context marshelling should be used.
        /// </summary>
        public void cardImg_card_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event cardImg card_0");
                // Marshalled send with logging. Passing false to this method skips both the
                // marshaller and the log.
                Pulse.ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_0")));
            }
            else
            {
                // Direct send on the calling thread, with no log line.
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_0"));
            }
        }
        #endregion
    }
}
