/*
 * Wraps an already-built scene node tree as a view: the constructor adopts the given root as a
 * child, copies its bounding rectangle and resolves five named descendants, throwing
 * ViewVerificationException if any of them is absent. After construction, callers drive the view
 * only by sending fixed string events to the state machines of those resolved nodes. Every event
 * has a pair of methods: one hands the send to Pulse.ContextMarshaller.MarshalAsync, and a _Sync
 * one goes through Marshal or, when marshal is false, sends directly on the calling thread. The
 * node fields are set once during construction, and each send method reads one of them.
 */
using Autofac;

using Pulse;
using Pulse.Scene;

using Solrivex.Machines;
using Solrivex.Common.View;

using MetroLog;

namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
    /// <summary>
    /// Base view whose node references and event-sending methods all depend on the scene tree
    /// passed to the constructor containing nodes with the exact names looked up in
    /// InitializeComponent.
    /// </summary>
    public class AlbumHlFeaturesItemscard_1ViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// A single static logger, shared by every instance of this view. Constructor and lifecycle
        /// calls log at Trace level, and event sends log at Info level.
        /// </summary>
        private static readonly MetroLog.ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AlbumHlFeaturesItemscard_1ViewBase");

        /// <summary>
        /// The scene tree handed to the constructor. It is stored here only after it has already
        /// been added as a child of this node.
        /// </summary>
        protected Node _root;
		/// <summary>
		/// Parent node for the four nodes below; those four are searched only beneath it, so they
		/// must be its descendants rather than merely somewhere under _root.
		/// </summary>
		protected Node _modes;
		/// <summary>
		/// Target of the rareType_* events. Its state machine receives one of the five names type_0
		/// to type_4.
		/// </summary>
		protected Node _rareType;
		/// <summary>
		/// Target of the badgeNew_* events. Its state machine receives one of show, show_static or
		/// hide.
		/// </summary>
		protected Node _badgeNew;
		/// <summary>
		/// Target of the cardNames_* events. Its state machine receives card_name_0 to
		/// card_name_11, twelve names in all.
		/// </summary>
		protected Node _cardNames;
		/// <summary>
		/// Target of the cardImg_* events. Its state machine receives card_0 to card_11, twelve
		/// names in all.
		/// </summary>
		protected Node _cardImg;

        /// <summary>
        /// Read-only accessors that expose the resolved nodes, so callers can reach them without
        /// being able to replace them. They are non-null once the constructor has returned, because
        /// InitializeComponent throws instead of leaving a field null.
        /// </summary>
        public Node SceneRoot { get { return _root; } }
		public Node Modes { get { return _modes; } }
		public Node RareType { get { return _rareType; } }
		public Node BadgeNew { get { return _badgeNew; } }
		public Node CardNames { get { return _cardNames; } }
		public Node CardImg { get { return _cardImg; } }

        /// <summary>
        /// Game and ContentManager are taken from root, so root must be non-null and already
        /// attached to a game before this view is built.
        /// </summary>
        public AlbumHlFeaturesItemscard_1ViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // Gives this wrapper the same bounds as the tree it wraps, copied once at
            // construction. Later changes to root's bounds are not copied here by this class.
            this.BoundingRect = root.BoundingRect;

			// The root is attached before the lookups run. If a lookup then throws, the partly
			// built view already holds root as its child when the exception leaves the
			// constructor.
			AddChild(root);

			// Must run after base construction, because the send methods assume every node field
			// is set. A missing node aborts construction with ViewVerificationException.
			InitializeComponent(root);
        }

		/// <summary>
		/// Adds only a trace line, then defers to the base lifecycle. Overrides in subclasses
		/// should keep calling base so that this trace and the Node initialization still run.
		/// </summary>
		protected override void OnInitialize()
		{
            Log.Trace("OnInitialize");
			base.OnInitialize();
		}

		/// <summary>
		/// Mirror of OnInitialize: it logs, then defers to the base class. It does not clear or
		/// detach the node fields.
		/// </summary>
		protected override void OnDeinitialize()
		{
            Log.Trace("OnDeinitialize");
			base.OnDeinitialize();
		}




		#region Initialize

		/// <summary>
		/// Resolves nodes by exact name with BfSearch: Modes from the root, then rareType,
		/// badgeNew, cardNames and cardImg from within Modes. The order matters, because the four
		/// inner searches dereference _modes, so the Modes check must throw first. Each missing
		/// node raises ViewVerificationException naming the field, and the first failure stops the
		/// rest. Renaming a node in the scene requires changing the matching string here.
		/// </summary>
		private void InitializeComponent(Node root)
        {
			_root = root;

			_modes = _root.BfSearch<Node>("Modes");
			if(_modes == null) throw new ViewVerificationException("Can not find field _modes");

			_rareType = _modes.BfSearch<Node>("rareType");
			if(_rareType == null) throw new ViewVerificationException("Can not find field _rareType");

			_badgeNew = _modes.BfSearch<Node>("badgeNew");
			if(_badgeNew == null) throw new ViewVerificationException("Can not find field _badgeNew");

			_cardNames = _modes.BfSearch<Node>("cardNames");
			if(_cardNames == null) throw new ViewVerificationException("Can not find field _cardNames");

			_cardImg = _modes.BfSearch<Node>("cardImg");
			if(_cardImg == null) throw new ViewVerificationException("Can not find field _cardImg");


		}
		#endregion

		#region Statemachine functions

		/// <summary>
		/// Fire-and-forget form of the dis event. The event name string must match an event defined
		/// on the Modes node's state machine.
		/// </summary>
		public void Modes_dis()
		{
			Log.Info("Sending event Modes dis");
			// The lambda reads _modes when the marshaller runs it rather than when it is queued,
			// so it targets whatever node the field holds at that moment.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")); } );
		}

		/// <summary>
		/// Sends the same event as Modes_dis. With marshal true (the default) the send goes through
		/// ContextMarshaller.Marshal; with false it runs inline, which suits callers already on the
		/// game's context.
		/// </summary>
		public void Modes_dis_Sync(bool marshal = true)
		{
			// Only the marshalled branch logs; the inline branch below sends silently, so log
			// output does not show unmarshalled sends.
			if(marshal)
			{
				Log.Info("Sending event Modes dis");
				// Uses Marshal instead of MarshalAsync, which is the only difference from the
				// non-_Sync method besides the optional inline path.
				Pulse.ContextMarshaller.Marshal(Game, () => { _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")); } );
			}
			else
			{
				// Calls SendEvent directly on whatever thread invoked this method, with no
				// marshalling and no log line.
				_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
			}
		}

		/// <summary>
		/// Sends active to the Modes state machine through MarshalAsync, following the same pattern
		/// as Modes_dis but with a different event name.
		/// </summary>
		public void Modes_active()
		{
			Log.Info("Sending event Modes active");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")); } );
		}

		/// <summary>
		/// _Sync counterpart of Modes_active, with the same marshal switch and the same silent
		/// inline path as Modes_dis_Sync.
		/// </summary>
		public void Modes_active_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes active");
				Pulse.ContextMarshaller.Marshal(Game, () => { _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")); } );
			}
			else
			{
				_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active"));
			}
		}


		/// <summary>
		/// First of the five rareType event pairs (type_0 to type_4, declared out of numeric
		/// order). Each pair differs only in the event string sent to _rareType.
		/// </summary>
		public void rareType_type_3()
		{
			Log.Info("Sending event rareType type_3");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _rareType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("type_3")); } );
		}

		/// <summary>
		/// Blocking or inline variant for type_3. Pass marshal false only when already on the
		/// context that owns the scene.
		/// </summary>
		public void rareType_type_3_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event rareType type_3");
				Pulse.ContextMarshaller.Marshal(Game, () => { _rareType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("type_3")); } );
			}
			else
			{
				// Inline send; no log entry is written for this path.
				_rareType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("type_3"));
			}
		}

		/// <summary>
		/// Same pattern with event type_2.
		/// </summary>
		public void rareType_type_2()
		{
			Log.Info("Sending event rareType type_2");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _rareType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("type_2")); } );
		}

		public void rareType_type_2_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event rareType type_2");
				Pulse.ContextMarshaller.Marshal(Game, () => { _rareType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("type_2")); } );
			}
			else
			{
				_rareType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("type_2"));
			}
		}

		/// <summary>
		/// Same pattern with event type_1.
		/// </summary>
		public void rareType_type_1()
		{
			Log.Info("Sending event rareType type_1");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _rareType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("type_1")); } );
		}

		public void rareType_type_1_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event rareType type_1");
				Pulse.ContextMarshaller.Marshal(Game, () => { _rareType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("type_1")); } );
			}
			else
			{
				_rareType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("type_1"));
			}
		}

		/// <summary>
		/// Same pattern with event type_4.
		/// </summary>
		public void rareType_type_4()
		{
			Log.Info("Sending event rareType type_4");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _rareType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("type_4")); } );
		}

		public void rareType_type_4_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event rareType type_4");
				Pulse.ContextMarshaller.Marshal(Game, () => { _rareType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("type_4")); } );
			}
			else
			{
				_rareType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("type_4"));
			}
		}

		/// <summary>
		/// Same pattern with event type_0, the last rareType pair.
		/// </summary>
		public void rareType_type_0()
		{
			Log.Info("Sending event rareType type_0");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _rareType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("type_0")); } );
		}

		public void rareType_type_0_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event rareType type_0");
				Pulse.ContextMarshaller.Marshal(Game, () => { _rareType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("type_0")); } );
			}
			else
			{
				_rareType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("type_0"));
			}
		}



		/// <summary>
		/// Sends show_static to _badgeNew. It is one of three badge events, alongside show and
		/// hide.
		/// </summary>
		public void badgeNew_show_static()
		{
			Log.Info("Sending event badgeNew show_static");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _badgeNew.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_static")); } );
		}

		/// <summary>
		/// _Sync form of show_static, taking the Marshal path or the inline path depending on
		/// marshal.
		/// </summary>
		public void badgeNew_show_static_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event badgeNew show_static");
				Pulse.ContextMarshaller.Marshal(Game, () => { _badgeNew.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_static")); } );
			}
			else
			{
				_badgeNew.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_static"));
			}
		}

		/// <summary>
		/// Sends show to the badge state machine. The methods here only pass the string; whatever
		/// distinguishes it from show_static lies in the state machine's own definition.
		/// </summary>
		public void badgeNew_show()
		{
			Log.Info("Sending event badgeNew show");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _badgeNew.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")); } );
		}

		public void badgeNew_show_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event badgeNew show");
				Pulse.ContextMarshaller.Marshal(Game, () => { _badgeNew.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")); } );
			}
			else
			{
				_badgeNew.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
			}
		}

		/// <summary>
		/// Sends hide to _badgeNew through MarshalAsync.
		/// </summary>
		public void badgeNew_hide()
		{
			Log.Info("Sending event badgeNew hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _badgeNew.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")); } );
		}

		/// <summary>
		/// _Sync form of hide. With marshal false it sends directly and writes no log line.
		/// </summary>
		public void badgeNew_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event badgeNew hide");
				Pulse.ContextMarshaller.Marshal(Game, () => { _badgeNew.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")); } );
			}
			else
			{
				_badgeNew.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
			}
		}



		/// <summary>
		/// First of twelve cardNames pairs, covering card_name_0 to card_name_11 out of numeric
		/// order. Only the literal changes between them, so adding a name means copying one pair
		/// and changing both strings and the log text.
		/// </summary>
		public void cardNames_card_name_8()
		{
			Log.Info("Sending event cardNames card_name_8");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_8")); } );
		}

		/// <summary>
		/// Keep the log text and the event literal in step when editing; they are separate strings
		/// and nothing ties them together.
		/// </summary>
		public void cardNames_card_name_8_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event cardNames card_name_8");
				Pulse.ContextMarshaller.Marshal(Game, () => { _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_8")); } );
			}
			else
			{
				// Inline send of card_name_8, unlogged.
				_cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_8"));
			}
		}

		public void cardNames_card_name_9()
		{
			Log.Info("Sending event cardNames card_name_9");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_9")); } );
		}

		public void cardNames_card_name_9_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event cardNames card_name_9");
				Pulse.ContextMarshaller.Marshal(Game, () => { _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_9")); } );
			}
			else
			{
				_cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_9"));
			}
		}

		public void cardNames_card_name_6()
		{
			Log.Info("Sending event cardNames card_name_6");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_6")); } );
		}

		public void cardNames_card_name_6_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event cardNames card_name_6");
				Pulse.ContextMarshaller.Marshal(Game, () => { _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_6")); } );
			}
			else
			{
				_cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_6"));
			}
		}

		public void cardNames_card_name_7()
		{
			Log.Info("Sending event cardNames card_name_7");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_7")); } );
		}

		public void cardNames_card_name_7_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event cardNames card_name_7");
				Pulse.ContextMarshaller.Marshal(Game, () => { _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_7")); } );
			}
			else
			{
				_cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_7"));
			}
		}

		public void cardNames_card_name_4()
		{
			Log.Info("Sending event cardNames card_name_4");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_4")); } );
		}

		public void cardNames_card_name_4_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event cardNames card_name_4");
				Pulse.ContextMarshaller.Marshal(Game, () => { _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_4")); } );
			}
			else
			{
				_cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_4"));
			}
		}

		public void cardNames_card_name_5()
		{
			Log.Info("Sending event cardNames card_name_5");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_5")); } );
		}

		public void cardNames_card_name_5_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event cardNames card_name_5");
				Pulse.ContextMarshaller.Marshal(Game, () => { _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_5")); } );
			}
			else
			{
				_cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_5"));
			}
		}

		public void cardNames_card_name_2()
		{
			Log.Info("Sending event cardNames card_name_2");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_2")); } );
		}

		public void cardNames_card_name_2_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event cardNames card_name_2");
				Pulse.ContextMarshaller.Marshal(Game, () => { _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_2")); } );
			}
			else
			{
				_cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_2"));
			}
		}

		public void cardNames_card_name_3()
		{
			Log.Info("Sending event cardNames card_name_3");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_3")); } );
		}

		public void cardNames_card_name_3_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event cardNames card_name_3");
				Pulse.ContextMarshaller.Marshal(Game, () => { _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_3")); } );
			}
			else
			{
				_cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_3"));
			}
		}

		public void cardNames_card_name_1()
		{
			Log.Info("Sending event cardNames card_name_1");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_1")); } );
		}

		public void cardNames_card_name_1_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event cardNames card_name_1");
				Pulse.ContextMarshaller.Marshal(Game, () => { _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_1")); } );
			}
			else
			{
				_cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_1"));
			}
		}

		/// <summary>
		/// Two-digit name card_name_10. It is a distinct literal, not derived from a number, so
		/// card_name_1 and card_name_10 are unrelated events.
		/// </summary>
		public void cardNames_card_name_10()
		{
			Log.Info("Sending event cardNames card_name_10");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_10")); } );
		}

		public void cardNames_card_name_10_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event cardNames card_name_10");
				Pulse.ContextMarshaller.Marshal(Game, () => { _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_10")); } );
			}
			else
			{
				_cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_10"));
			}
		}

		public void cardNames_card_name_11()
		{
			Log.Info("Sending event cardNames card_name_11");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_11")); } );
		}

		public void cardNames_card_name_11_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event cardNames card_name_11");
				Pulse.ContextMarshaller.Marshal(Game, () => { _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_11")); } );
			}
			else
			{
				_cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_11"));
			}
		}

		/// <summary>
		/// card_name_0 is the last of the twelve cardNames pairs.
		/// </summary>
		public void cardNames_card_name_0()
		{
			Log.Info("Sending event cardNames card_name_0");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_0")); } );
		}

		public void cardNames_card_name_0_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event cardNames card_name_0");
				Pulse.ContextMarshaller.Marshal(Game, () => { _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_0")); } );
			}
			else
			{
				_cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_0"));
			}
		}



		/// <summary>
		/// First of twelve cardImg pairs, covering card_0 to card_11. These target _cardImg, a
		/// different node from _cardNames, so the two are set separately.
		/// </summary>
		public void cardImg_card_5()
		{
			Log.Info("Sending event cardImg card_5");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_5")); } );
		}

		/// <summary>
		/// _Sync form of card_5, using the Marshal or inline path by marshal.
		/// </summary>
		public void cardImg_card_5_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event cardImg card_5");
				Pulse.ContextMarshaller.Marshal(Game, () => { _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_5")); } );
			}
			else
			{
				// Inline send to the _cardImg state machine with no log entry.
				_cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_5"));
			}
		}

		public void cardImg_card_4()
		{
			Log.Info("Sending event cardImg card_4");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_4")); } );
		}

		public void cardImg_card_4_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event cardImg card_4");
				Pulse.ContextMarshaller.Marshal(Game, () => { _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_4")); } );
			}
			else
			{
				_cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_4"));
			}
		}

		public void cardImg_card_7()
		{
			Log.Info("Sending event cardImg card_7");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_7")); } );
		}

		public void cardImg_card_7_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event cardImg card_7");
				Pulse.ContextMarshaller.Marshal(Game, () => { _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_7")); } );
			}
			else
			{
				_cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_7"));
			}
		}

		public void cardImg_card_6()
		{
			Log.Info("Sending event cardImg card_6");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_6")); } );
		}

		public void cardImg_card_6_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event cardImg card_6");
				Pulse.ContextMarshaller.Marshal(Game, () => { _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_6")); } );
			}
			else
			{
				_cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_6"));
			}
		}

		/// <summary>
		/// Same pattern with event card_1.
		/// </summary>
		public void cardImg_card_1()
		{
			Log.Info("Sending event cardImg card_1");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_1")); } );
		}

		public void cardImg_card_1_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event cardImg card_1");
				Pulse.ContextMarshaller.Marshal(Game, () => { _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_1")); } );
			}
			else
			{
				_cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_1"));
			}
		}

		public void cardImg_card_3()
		{
			Log.Info("Sending event cardImg card_3");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_3")); } );
		}

		public void cardImg_card_3_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event cardImg card_3");
				Pulse.ContextMarshaller.Marshal(Game, () => { _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_3")); } );
			}
			else
			{
				_cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_3"));
			}
		}

		public void cardImg_card_2()
		{
			Log.Info("Sending event cardImg card_2");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_2")); } );
		}

		public void cardImg_card_2_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event cardImg card_2");
				Pulse.ContextMarshaller.Marshal(Game, () => { _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_2")); } );
			}
			else
			{
				_cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_2"));
			}
		}

		public void cardImg_card_9()
		{
			Log.Info("Sending event cardImg card_9");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_9")); } );
		}

		public void cardImg_card_9_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event cardImg card_9");
				Pulse.ContextMarshaller.Marshal(Game, () => { _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_9")); } );
			}
			else
			{
				_cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_9"));
			}
		}

		public void cardImg_card_8()
		{
			Log.Info("Sending event cardImg card_8");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_8")); } );
		}

		public void cardImg_card_8_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event cardImg card_8");
				Pulse.ContextMarshaller.Marshal(Game, () => { _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_8")); } );
			}
			else
			{
				_cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_8"));
			}
		}

		public void cardImg_card_11()
		{
			Log.Info("Sending event cardImg card_11");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_11")); } );
		}

		public void cardImg_card_11_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event cardImg card_11");
				Pulse.ContextMarshaller.Marshal(Game, () => { _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_11")); } );
			}
			else
			{
				_cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_11"));
			}
		}

		/// <summary>
		/// card_10 is its own literal, like card_name_10, and must exist under that exact name in
		/// the state machine.
		/// </summary>
		public void cardImg_card_10()
		{
			Log.Info("Sending event cardImg card_10");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_10")); } );
		}

		public void cardImg_card_10_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event cardImg card_10");
				Pulse.ContextMarshaller.Marshal(Game, () => { _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_10")); } );
			}
			else
			{
				_cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_10"));
			}
		}

		/// <summary>
		/// card_0 is the last cardImg event pair in this class.
		/// </summary>
		public void cardImg_card_0()
		{
			Log.Info("Sending event cardImg card_0");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_0")); } );
		}

		/// <summary>
		/// _Sync form of card_0; with the default argument, it sends through Marshal and logs.
		/// </summary>
		public void cardImg_card_0_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event cardImg card_0");
				Pulse.ContextMarshaller.Marshal(Game, () => { _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_0")); } );
			}
			else
			{
				// Final inline send; like every other else branch, it skips both marshalling and
				// logging.
				_cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_0"));
			}
		}


        #endregion
	}
}
