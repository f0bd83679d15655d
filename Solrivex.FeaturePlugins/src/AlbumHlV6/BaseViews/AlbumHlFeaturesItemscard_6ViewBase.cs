/*
 * Wraps a loaded card subtree and lets callers drive its animations by sending named events. The
 * constructor parents the given root under this node and copies its bounds. It then finds Modes
 * and four parts beneath Modes, and construction fails if any of them is missing. After that,
 * every public method has the same shape: it logs, then delivers one constant ParamEvent<string>
 * to the StateMachine of one cached part, either through ContextMarshaller with Game or directly.
 * The cached nodes are the only state the methods share, and the constructor resolves them before
 * any event method can run.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Input;
using ReelEngine;
using Solrivex.Common.View;


namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews 
{
    /// <summary>
    /// View over one card's scene tree. Each public method sends one fixed string event to the
    /// state machine of one named part: Modes, rareType, badgeNew, cardNames or cardImg. Every
    /// method comes in two forms. The plain form always marshals with MarshalAsync. The _Sync form
    /// marshals with Marshal by default, or, when marshal is false, sends on the calling thread.
    /// </summary>
    public class AlbumHlFeaturesItemscard_6ViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// One static logger, shared by every instance of this view.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("AlbumHlFeaturesItemscard_6ViewBase");

        /// <summary>
        /// Set once in InitializeComponent and never reassigned, so none of these fields is null
        /// once construction succeeds.
        /// </summary>
        protected Pulse.Scene.Node _root;
        /// <summary>
        /// Found by searching from _root. It then serves as the search origin for the four parts
        /// below, so rareType, badgeNew, cardNames and cardImg are each looked up under Modes
        /// rather than across the whole tree.
        /// </summary>
        protected Pulse.Scene.Node _modes;
        protected Pulse.Scene.Node _rareType;
        protected Pulse.Scene.Node _badgeNew;
        protected Pulse.Scene.Node _cardNames;
        protected Pulse.Scene.Node _cardImg;

        /// <summary>
        /// Returns the node passed to the constructor. After construction that node is a child of
        /// this view, not this view itself.
        /// </summary>
        public Pulse.Scene.Node SceneRoot { get { return _root; } }

        /// <summary>
        /// These getters return the cached nodes themselves, so a caller can reach a part's
        /// StateMachine directly. Events sent that way skip the logging and ContextMarshaller paths
        /// used below.
        /// </summary>
        public Pulse.Scene.Node Modes { get { return _modes; } }

        public Pulse.Scene.Node RareType { get { return _rareType; } }

        public Pulse.Scene.Node BadgeNew { get { return _badgeNew; } }

        public Pulse.Scene.Node CardNames { get { return _cardNames; } }

        public Pulse.Scene.Node CardImg { get { return _cardImg; } }



        /// <summary>
        /// Requires a non-null root, because root.Game and root.ContentManager are read in the base
        /// call before the body runs. The order matters: root is attached and sized first, then
        /// InitializeComponent resolves the named parts below it.
        /// </summary>
        public AlbumHlFeaturesItemscard_6ViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {
            // Logged before any setup, so a trace entry appears even when a later part lookup
            // throws.
            Log.Trace("Constructor");

            // Copied before the child is added, so this node reports the same bounds as the scene
            // root it wraps.
            this.BoundingRect = root.BoundingRect;
            // Attached before the part lookups run. A lookup failure therefore still leaves root
            // parented to this node.
            this.AddChild(root);
            // Kept as the last step because every event method reads the fields it sets. If it
            // throws, the constructor throws too and the caller never receives the view.
            this.InitializeComponent(root);
        }

        /// <summary>
        /// Only adds trace logging, then defers to the base class.
        /// </summary>
        protected override void OnInitialize()
        {
            // Runs before base.OnInitialize, so the entry is written even if base initialization
            // throws.
            Log.Trace("OnInitialize");
            
            base.OnInitialize();
        }

        /// <summary>
        /// Only adds trace logging, then defers to the base class.
        /// </summary>
        protected override void OnDeinitialize()
        {
            // Written before the base teardown starts.
            Log.Trace("OnDeinitialize");

            base.OnDeinitialize();
        }

        /// <summary>
        /// Runs from the constructor, so any missing node makes construction throw
        /// ViewVerificationException. By then root is already a child of this node and BoundingRect
        /// has been copied.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");

            _rareType = _modes.BfSearch<Pulse.Scene.Node>("rareType");
            if (_rareType == null) throw new ViewVerificationException("Can not find field _rareType");

            _badgeNew = _modes.BfSearch<Pulse.Scene.Node>("badgeNew");
            if (_badgeNew == null) throw new ViewVerificationException("Can not find field _badgeNew");

            _cardNames = _modes.BfSearch<Pulse.Scene.Node>("cardNames");
            if (_cardNames == null) throw new ViewVerificationException("Can not find field _cardNames");

            _cardImg = _modes.BfSearch<Pulse.Scene.Node>("cardImg");
            if (_cardImg == null) throw new ViewVerificationException("Can not find field _cardImg");
        }
		
        /// <summary>
        /// Returns right after handing the lambda to MarshalAsync and discards whatever that call
        /// returns, so nothing here reports when dis reaches the state machine. Only the _Sync form
        /// with marshal set to false is certain to have sent the event before it returns.
        /// </summary>
        public void Modes_dis()
		{
			// The log text names the part and then the event, matching the string sent, so a log
			// line can be paired with the event it requested.
			Log.Info("Sending event Modes dis");
			// Only the log line runs on the caller's thread. The event itself is sent inside the
			// lambda given to MarshalAsync.
			ContextMarshaller.MarshalAsync(Game, () => 
            {
                // The event name must match an event defined on the Modes state machine in the
                // scene. Renaming it here without renaming it there breaks that link.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            });
		}
				
		/// <summary>
		/// With marshal set to false, nothing is logged and the event goes straight to the state
		/// machine on whatever thread calls this. The other _Sync methods follow the same rule.
		/// </summary>
		public void Modes_dis_Sync(bool marshal = true)
		{
			// The log line sits inside this branch, so the direct path below writes no log entry.
			if (marshal)
			{
		    	Log.Info("Sending event Modes dis");
				// Marshal receives the same Game and the same lambda shape as the MarshalAsync
				// call in Modes_dis. The choice of ContextMarshaller entry point is the only
				// difference between the two marshalled paths.
				ContextMarshaller.Marshal(Game, () => 
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("dis"));
                });
			}else
			{
                // No log and no ContextMarshaller: SendEvent completes on the caller's thread
                // before the method returns. Use this branch only from code that could equally
                // call SendEvent on _modes itself.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		
        /// <summary>
        /// The counterpart of Modes_dis. Both target the same state machine, and the scene state
        /// decides which event applies.
        /// </summary>
        public void Modes_active()
		{
			// Mirrors Modes_dis with the string active. dis and active are the only two events
			// this class sends to Modes.
			Log.Info("Sending event Modes active");
			ContextMarshaller.MarshalAsync(Game, () => 
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("active"));
            });
		}
				
		/// <summary>
		/// marshal defaults to true, so Modes_active_Sync() with no argument logs and goes through
		/// Marshal. Only an explicit false takes the direct branch.
		/// </summary>
		public void Modes_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
		    	Log.Info("Sending event Modes active");
				// Each call builds a fresh lambda and nothing is cached between calls, so repeated
				// calls send repeated active events.
				ContextMarshaller.Marshal(Game, () => 
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("active"));
                });
			}else
			{
                _modes.StateMachine.SendEvent(new ParamEvent<string>("active"));
			}
		}

        /// <summary>
        /// rareType accepts type_0 through type_4. Each value has its own pair of methods, and
        /// there is no method taking a number, so a new level needs a new pair.
        /// </summary>
        public void rareType_type_3()
		{
			// Example: to show rarity level 3, call this method. It hands a lambda sending type_3
			// to MarshalAsync, and it targets only the rareType state machine, so no other part
			// receives an event.
			Log.Info("Sending event rareType type_3");
			ContextMarshaller.MarshalAsync(Game, () => 
            {
                // The event string must match the rareType state machine exactly, and the method
                // name keeps the same suffix.
                _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_3"));
            });
		}
				
		/// <summary>
		/// rareType_type_3_Sync(false) sends type_3 at once with no log entry.
		/// rareType_type_3_Sync() and rareType_type_3_Sync(true) behave alike: they log, then
		/// marshal.
		/// </summary>
		public void rareType_type_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
		    	// The entry is written on the caller's thread before Marshal is called, as in
		    	// every marshalled branch.
		    	Log.Info("Sending event rareType type_3");
				ContextMarshaller.Marshal(Game, () => 
                {
                    _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_3"));
                });
			}else
			{
                // Sends the same event as the marshalled branch. Only the thread and the missing
                // log differ.
                _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_3"));
			}
		}
		
        /// <summary>
        /// The rareType methods are declared in the order 3, 2, 1, 4, 0. Each pair differs from the
        /// others only in its suffix and its event string.
        /// </summary>
        public void rareType_type_2()
		{
			Log.Info("Sending event rareType type_2");
			ContextMarshaller.MarshalAsync(Game, () => 
            {
                _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_2"));
            });
		}
				
		public void rareType_type_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
		    	Log.Info("Sending event rareType type_2");
				ContextMarshaller.Marshal(Game, () => 
                {
                    _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_2"));
                });
			}else
			{
                _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_2"));
			}
		}
		
        /// <summary>
        /// Each call sends exactly one event, and nothing here tracks the current level. Moving
        /// from type_1 to another level means calling that level's own method.
        /// </summary>
        public void rareType_type_1()
		{
			Log.Info("Sending event rareType type_1");
			ContextMarshaller.MarshalAsync(Game, () => 
            {
                _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_1"));
            });
		}
				
		public void rareType_type_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
		    	Log.Info("Sending event rareType type_1");
				ContextMarshaller.Marshal(Game, () => 
                {
                    _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_1"));
                });
			}else
			{
                _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_1"));
			}
		}
		
        /// <summary>
        /// type_4 is the highest rareType event this class sends. A higher level has no method
        /// here.
        /// </summary>
        public void rareType_type_4()
		{
			Log.Info("Sending event rareType type_4");
			ContextMarshaller.MarshalAsync(Game, () => 
            {
                _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_4"));
            });
		}
				
		public void rareType_type_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
		    	Log.Info("Sending event rareType type_4");
				ContextMarshaller.Marshal(Game, () => 
                {
                    // Reaches the part through the cached _rareType field, so the lookup done
                    // during construction is not repeated for each event.
                    _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_4"));
                });
			}else
			{
                _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_4"));
			}
		}
		
        /// <summary>
        /// type_0 is the lowest rareType suffix, and this pair is the only code here that sends it.
        /// </summary>
        public void rareType_type_0()
		{
			Log.Info("Sending event rareType type_0");
			ContextMarshaller.MarshalAsync(Game, () => 
            {
                _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_0"));
            });
		}
				
		/// <summary>
		/// Same shape as every _Sync method: log then Marshal when marshal is true, otherwise a
		/// direct send with no log.
		/// </summary>
		public void rareType_type_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
		    	Log.Info("Sending event rareType type_0");
				ContextMarshaller.Marshal(Game, () => 
                {
                    _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_0"));
                });
			}else
			{
                _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_0"));
			}
		}
		
        /// <summary>
        /// badgeNew has three events: show_static, show and hide. They go to one state machine, so
        /// the last marshalled event is the one sent last.
        /// </summary>
        public void badgeNew_show_static()
		{
			// show_static, show and hide are three different strings. Each method sends only its
			// own, and nothing here checks whether the badge is already shown.
			Log.Info("Sending event badgeNew show_static");
			ContextMarshaller.MarshalAsync(Game, () => 
            {
                _badgeNew.StateMachine.SendEvent(new ParamEvent<string>("show_static"));
            });
		}
				
		public void badgeNew_show_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
		    	Log.Info("Sending event badgeNew show_static");
				// The lambda reads _badgeNew when it runs, not when it is created. The field is
				// never reassigned, so it still holds the node found during construction.
				ContextMarshaller.Marshal(Game, () => 
                {
                    _badgeNew.StateMachine.SendEvent(new ParamEvent<string>("show_static"));
                });
			}else
			{
                _badgeNew.StateMachine.SendEvent(new ParamEvent<string>("show_static"));
			}
		}
		
        /// <summary>
        /// A separate event from show_static on the same badgeNew state machine.
        /// </summary>
        public void badgeNew_show()
		{
			// Calling badgeNew_show and then badgeNew_hide through the async forms hands two
			// separate lambdas to MarshalAsync, and ContextMarshaller decides when they run.
			Log.Info("Sending event badgeNew show");
			ContextMarshaller.MarshalAsync(Game, () => 
            {
                _badgeNew.StateMachine.SendEvent(new ParamEvent<string>("show"));
            });
		}
				
		public void badgeNew_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
		    	Log.Info("Sending event badgeNew show");
				ContextMarshaller.Marshal(Game, () => 
                {
                    _badgeNew.StateMachine.SendEvent(new ParamEvent<string>("show"));
                });
			}else
			{
                // Direct path: no log line, and the event reaches _badgeNew before the method
                // returns.
                _badgeNew.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
		
        /// <summary>
        /// Sends hide to the same state machine as both show events.
        /// </summary>
        public void badgeNew_hide()
		{
			// Only one hide event exists for badgeNew, whichever show event was sent before it.
			Log.Info("Sending event badgeNew hide");
			ContextMarshaller.MarshalAsync(Game, () => 
            {
                _badgeNew.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            });
		}
				
		public void badgeNew_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
		    	Log.Info("Sending event badgeNew hide");
				ContextMarshaller.Marshal(Game, () => 
                {
                    _badgeNew.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                });
			}else
			{
                _badgeNew.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

        /// <summary>
        /// cardNames accepts card_name_0 through card_name_11. The methods appear in no numeric
        /// order, so look one up by name.
        /// </summary>
        public void cardNames_card_name_8()
		{
			// Example: to present card 8, call this method and cardImg_card_8. The name event is
			// card_name_8 while the picture event is card_8, so the two parts use different
			// prefixes.
			Log.Info("Sending event cardNames card_name_8");
			ContextMarshaller.MarshalAsync(Game, () => 
            {
                // The event string must match the cardNames state machine exactly. Keep the suffix
                // identical to the method name.
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_8"));
            });
		}
				
		public void cardNames_card_name_8_Sync(bool marshal = true)
		{
			if (marshal)
			{
		    	Log.Info("Sending event cardNames card_name_8");
				ContextMarshaller.Marshal(Game, () => 
                {
                    _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_8"));
                });
			}else
			{
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_8"));
			}
		}
		
        /// <summary>
        /// Sends card_name_9. As with every cardNames method, no argument selects the card; the
        /// method name alone decides it.
        /// </summary>
        public void cardNames_card_name_9()
		{
			Log.Info("Sending event cardNames card_name_9");
			ContextMarshaller.MarshalAsync(Game, () => 
            {
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_9"));
            });
		}
				
		public void cardNames_card_name_9_Sync(bool marshal = true)
		{
			if (marshal)
			{
		    	Log.Info("Sending event cardNames card_name_9");
				// This code holds no mapping from card numbers to content. It only forwards the
				// string.
				ContextMarshaller.Marshal(Game, () => 
                {
                    _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_9"));
                });
			}else
			{
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_9"));
			}
		}
		
        public void cardNames_card_name_6()
		{
			Log.Info("Sending event cardNames card_name_6");
			ContextMarshaller.MarshalAsync(Game, () => 
            {
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_6"));
            });
		}
				
		public void cardNames_card_name_6_Sync(bool marshal = true)
		{
			if (marshal)
			{
		    	Log.Info("Sending event cardNames card_name_6");
				ContextMarshaller.Marshal(Game, () => 
                {
                    _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_6"));
                });
			}else
			{
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_6"));
			}
		}
		
        public void cardNames_card_name_7()
		{
			Log.Info("Sending event cardNames card_name_7");
			ContextMarshaller.MarshalAsync(Game, () => 
            {
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_7"));
            });
		}
				
		public void cardNames_card_name_7_Sync(bool marshal = true)
		{
			if (marshal)
			{
		    	Log.Info("Sending event cardNames card_name_7");
				ContextMarshaller.Marshal(Game, () => 
                {
                    _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_7"));
                });
			}else
			{
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_7"));
			}
		}
		
        /// <summary>
        /// The cardNames methods are declared in the order 8, 9, 6, 7, 4, 5, 2, 3, 1, 10, 11, 0.
        /// </summary>
        public void cardNames_card_name_4()
		{
			Log.Info("Sending event cardNames card_name_4");
			ContextMarshaller.MarshalAsync(Game, () => 
            {
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_4"));
            });
		}
				
		public void cardNames_card_name_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
		    	Log.Info("Sending event cardNames card_name_4");
				ContextMarshaller.Marshal(Game, () => 
                {
                    _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_4"));
                });
			}else
			{
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_4"));
			}
		}
		
        public void cardNames_card_name_5()
		{
			Log.Info("Sending event cardNames card_name_5");
			ContextMarshaller.MarshalAsync(Game, () => 
            {
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_5"));
            });
		}
				
		public void cardNames_card_name_5_Sync(bool marshal = true)
		{
			if (marshal)
			{
		    	Log.Info("Sending event cardNames card_name_5");
				ContextMarshaller.Marshal(Game, () => 
                {
                    _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_5"));
                });
			}else
			{
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_5"));
			}
		}
		
        public void cardNames_card_name_2()
		{
			Log.Info("Sending event cardNames card_name_2");
			ContextMarshaller.MarshalAsync(Game, () => 
            {
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_2"));
            });
		}
				
		public void cardNames_card_name_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
		    	Log.Info("Sending event cardNames card_name_2");
				ContextMarshaller.Marshal(Game, () => 
                {
                    _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_2"));
                });
			}else
			{
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_2"));
			}
		}
		
        public void cardNames_card_name_3()
		{
			Log.Info("Sending event cardNames card_name_3");
			ContextMarshaller.MarshalAsync(Game, () => 
            {
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_3"));
            });
		}
				
		public void cardNames_card_name_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
		    	Log.Info("Sending event cardNames card_name_3");
				ContextMarshaller.Marshal(Game, () => 
                {
                    _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_3"));
                });
			}else
			{
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_3"));
			}
		}
		
        /// <summary>
        /// card_name_1 differs from card_name_10 and card_name_11 only by trailing digits, so a
        /// text search for card_name_1 in this class also finds those two.
        /// </summary>
        public void cardNames_card_name_1()
		{
			Log.Info("Sending event cardNames card_name_1");
			ContextMarshaller.MarshalAsync(Game, () => 
            {
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_1"));
            });
		}
				
		public void cardNames_card_name_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
		    	Log.Info("Sending event cardNames card_name_1");
				ContextMarshaller.Marshal(Game, () => 
                {
                    _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_1"));
                });
			}else
			{
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_1"));
			}
		}
		
        /// <summary>
        /// card_name_10 is an event string of its own, separate from card_name_1 and card_name_0.
        /// Choosing a method by a partial suffix can pick the wrong card.
        /// </summary>
        public void cardNames_card_name_10()
		{
			Log.Info("Sending event cardNames card_name_10");
			ContextMarshaller.MarshalAsync(Game, () => 
            {
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_10"));
            });
		}
				
		public void cardNames_card_name_10_Sync(bool marshal = true)
		{
			if (marshal)
			{
		    	Log.Info("Sending event cardNames card_name_10");
				ContextMarshaller.Marshal(Game, () => 
                {
                    _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_10"));
                });
			}else
			{
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_10"));
			}
		}
		
        /// <summary>
        /// card_name_11 is the highest cardNames suffix: twelve names in all, numbered 0 to 11.
        /// </summary>
        public void cardNames_card_name_11()
		{
			Log.Info("Sending event cardNames card_name_11");
			ContextMarshaller.MarshalAsync(Game, () => 
            {
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_11"));
            });
		}
				
		public void cardNames_card_name_11_Sync(bool marshal = true)
		{
			if (marshal)
			{
		    	Log.Info("Sending event cardNames card_name_11");
				ContextMarshaller.Marshal(Game, () => 
                {
                    _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_11"));
                });
			}else
			{
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_11"));
			}
		}
		
        /// <summary>
        /// card_name_0 is declared last among the cardNames methods, even though its number is the
        /// lowest.
        /// </summary>
        public void cardNames_card_name_0()
		{
			Log.Info("Sending event cardNames card_name_0");
			ContextMarshaller.MarshalAsync(Game, () => 
            {
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_0"));
            });
		}
				
		public void cardNames_card_name_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
		    	Log.Info("Sending event cardNames card_name_0");
				ContextMarshaller.Marshal(Game, () => 
                {
                    _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_0"));
                });
			}else
			{
                // With marshal false, card_name_0 reaches the state machine before this returns.
                // Events sent this way from one thread therefore arrive in call order.
                _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_0"));
			}
		}

        /// <summary>
        /// cardImg accepts card_0 through card_11, again in no numeric order. It is a separate
        /// state machine from cardNames, so showing a matching name and picture takes one call to
        /// each.
        /// </summary>
        public void cardImg_card_5()
		{
			// cardImg events use the prefix card_ rather than card_name_, so the same number in
			// cardNames and cardImg is two different strings.
			Log.Info("Sending event cardImg card_5");
			ContextMarshaller.MarshalAsync(Game, () => 
            {
                // The event string must match the cardImg state machine exactly. Keep the suffix
                // identical to the method name.
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_5"));
            });
		}
				
		public void cardImg_card_5_Sync(bool marshal = true)
		{
			if (marshal)
			{
		    	Log.Info("Sending event cardImg card_5");
				ContextMarshaller.Marshal(Game, () => 
                {
                    _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_5"));
                });
			}else
			{
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_5"));
			}
		}
		
        /// <summary>
        /// Sends card_4 to cardImg only. The matching name needs cardNames_card_name_4 as a
        /// separate call.
        /// </summary>
        public void cardImg_card_4()
		{
			Log.Info("Sending event cardImg card_4");
			ContextMarshaller.MarshalAsync(Game, () => 
            {
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_4"));
            });
		}
				
		public void cardImg_card_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
		    	Log.Info("Sending event cardImg card_4");
				ContextMarshaller.Marshal(Game, () => 
                {
                    _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_4"));
                });
			}else
			{
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_4"));
			}
		}
		
        public void cardImg_card_7()
		{
			Log.Info("Sending event cardImg card_7");
			ContextMarshaller.MarshalAsync(Game, () => 
            {
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_7"));
            });
		}
				
		public void cardImg_card_7_Sync(bool marshal = true)
		{
			if (marshal)
			{
		    	Log.Info("Sending event cardImg card_7");
				ContextMarshaller.Marshal(Game, () => 
                {
                    _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_7"));
                });
			}else
			{
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_7"));
			}
		}
		
        public void cardImg_card_6()
		{
			Log.Info("Sending event cardImg card_6");
			ContextMarshaller.MarshalAsync(Game, () => 
            {
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_6"));
            });
		}
				
		public void cardImg_card_6_Sync(bool marshal = true)
		{
			if (marshal)
			{
		    	Log.Info("Sending event cardImg card_6");
				ContextMarshaller.Marshal(Game, () => 
                {
                    _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_6"));
                });
			}else
			{
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_6"));
			}
		}
		
        public void cardImg_card_1()
		{
			Log.Info("Sending event cardImg card_1");
			ContextMarshaller.MarshalAsync(Game, () => 
            {
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_1"));
            });
		}
				
		public void cardImg_card_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
		    	Log.Info("Sending event cardImg card_1");
				ContextMarshaller.Marshal(Game, () => 
                {
                    _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_1"));
                });
			}else
			{
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_1"));
			}
		}
		
        public void cardImg_card_3()
		{
			Log.Info("Sending event cardImg card_3");
			ContextMarshaller.MarshalAsync(Game, () => 
            {
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_3"));
            });
		}
				
		public void cardImg_card_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
		    	Log.Info("Sending event cardImg card_3");
				ContextMarshaller.Marshal(Game, () => 
                {
                    _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_3"));
                });
			}else
			{
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_3"));
			}
		}
		
        public void cardImg_card_2()
		{
			Log.Info("Sending event cardImg card_2");
			ContextMarshaller.MarshalAsync(Game, () => 
            {
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_2"));
            });
		}
				
		public void cardImg_card_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
		    	Log.Info("Sending event cardImg card_2");
				ContextMarshaller.Marshal(Game, () => 
                {
                    _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_2"));
                });
			}else
			{
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_2"));
			}
		}
		
        public void cardImg_card_9()
		{
			Log.Info("Sending event cardImg card_9");
			ContextMarshaller.MarshalAsync(Game, () => 
            {
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_9"));
            });
		}
				
		public void cardImg_card_9_Sync(bool marshal = true)
		{
			if (marshal)
			{
		    	Log.Info("Sending event cardImg card_9");
				ContextMarshaller.Marshal(Game, () => 
                {
                    _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_9"));
                });
			}else
			{
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_9"));
			}
		}
		
        /// <summary>
        /// card_8 and card_name_8 together describe one card across the two parts. This method
        /// sends only the picture half.
        /// </summary>
        public void cardImg_card_8()
		{
			Log.Info("Sending event cardImg card_8");
			ContextMarshaller.MarshalAsync(Game, () => 
            {
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_8"));
            });
		}
				
		public void cardImg_card_8_Sync(bool marshal = true)
		{
			if (marshal)
			{
		    	Log.Info("Sending event cardImg card_8");
				ContextMarshaller.Marshal(Game, () => 
                {
                    _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_8"));
                });
			}else
			{
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_8"));
			}
		}
		
        /// <summary>
        /// card_11 is the highest cardImg suffix, matching the twelve cardNames events one-for-one
        /// by number.
        /// </summary>
        public void cardImg_card_11()
		{
			Log.Info("Sending event cardImg card_11");
			ContextMarshaller.MarshalAsync(Game, () => 
            {
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_11"));
            });
		}
				
		public void cardImg_card_11_Sync(bool marshal = true)
		{
			if (marshal)
			{
		    	Log.Info("Sending event cardImg card_11");
				ContextMarshaller.Marshal(Game, () => 
                {
                    _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_11"));
                });
			}else
			{
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_11"));
			}
		}
		
        /// <summary>
        /// card_10 and card_1 are distinct events, so check the full suffix when choosing a method.
        /// </summary>
        public void cardImg_card_10()
		{
			Log.Info("Sending event cardImg card_10");
			ContextMarshaller.MarshalAsync(Game, () => 
            {
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_10"));
            });
		}
				
		public void cardImg_card_10_Sync(bool marshal = true)
		{
			if (marshal)
			{
		    	Log.Info("Sending event cardImg card_10");
				ContextMarshaller.Marshal(Game, () => 
                {
                    _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_10"));
                });
			}else
			{
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_10"));
			}
		}
		
        /// <summary>
        /// card_0 is declared last among the cardImg methods, after card_10, even though its number
        /// is the lowest.
        /// </summary>
        public void cardImg_card_0()
		{
			Log.Info("Sending event cardImg card_0");
			ContextMarshaller.MarshalAsync(Game, () => 
            {
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_0"));
            });
		}
				
		/// <summary>
		/// Every _Sync method in the class has this shape. Changing the marshalling rule therefore
		/// means editing all thirty-four _Sync methods alike.
		/// </summary>
		public void cardImg_card_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
		    	Log.Info("Sending event cardImg card_0");
				ContextMarshaller.Marshal(Game, () => 
                {
                    _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_0"));
                });
			}else
			{
                _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_0"));
			}
		}
    }
}
