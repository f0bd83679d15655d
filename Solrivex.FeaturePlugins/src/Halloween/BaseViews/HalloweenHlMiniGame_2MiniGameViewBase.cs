/*
 * Wraps a scene subtree as a typed view: the constructor makes the given root a child of this
 * node, then resolves named nodes beneath it into fields and throws ViewVerificationException as
 * soon as one is missing. Control flows outward through send methods, each of which posts one
 * fixed string event to the state machine of one resolved node. A send is either queued on the
 * game's context, routed through the blocking marshaller, or run directly on the caller's thread.
 * Clicks flow inward: each item button's Clicked is routed to a virtual handler that logs and
 * raises a matching public Action event. Within this class the node fields are assigned only in
 * InitializeComponent and only read elsewhere, and Dispose detaches the click handlers before base
 * disposal.
 */
using System;
using Solrivex.Common.View;
using Solrivex.Shared;

/*
 * Machine generated file, please don't edit
 * Alternatively you can always override virtual(s) Onevent for full control.
 * Send methods for sending events into nodes, name generated the follow way: nodename_event
 * Sync could be used to call methods directly or wait marshaling
 */

namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
    /// <summary>
    /// Derived views can override the virtual click handlers and the OnInitialize and
    /// OnDeinitialize hooks. The class holds no game data of its own, only node references, the
    /// shared static logger and the subscriber lists of its ten click events.
    /// </summary>
    public class HalloweenHlMiniGame_2MiniGameViewBase : Pulse.Scene.Node
    {
	
		// Model fields, for initialization;
		protected Pulse.Scene.Node _root;
		/// <summary>
		/// Parent of every other looked-up node; all searches below start from it, not from _root.
		/// </summary>
		protected Pulse.Scene.Node _modes;
		/// <summary>
		/// Receives only the sound events sent by the soundsStates_ methods.
		/// </summary>
		protected Pulse.Scene.Node _soundsStates;
		/// <summary>
		/// The ten item buttons and their labels are declared in scene order, not numeric order.
		/// Each item's index comes only from its node name.
		/// </summary>
		protected Pulse.Scene.ButtonNode _item_1;
		/// <summary>
		/// No send method in this class targets a coinsText label; every item_1 event goes to the
		/// button, so whatever the label shows is changed through the protected field or the public
		/// accessor.
		/// </summary>
		protected Pulse.Scene.BitmapTextNode _item_1coinsText;
		/// <summary>
		/// Field order matches lookup order in InitializeComponent, and that order decides which
		/// node the exception names when several are missing; nothing else in the class depends on
		/// it.
		/// </summary>
		protected Pulse.Scene.ButtonNode _item_3;
		protected Pulse.Scene.BitmapTextNode _item_3coinsText;
		/// <summary>
		/// Example: in a scene that lacks both item_3 and item_2, the search for item_3 runs first
		/// and throws, so the exception names _item_3 and _item_2 is never searched for.
		/// </summary>
		protected Pulse.Scene.ButtonNode _item_2;
		protected Pulse.Scene.BitmapTextNode _item_2coinsText;
		protected Pulse.Scene.ButtonNode _item_4;
		protected Pulse.Scene.BitmapTextNode _item_4coinsText;
		protected Pulse.Scene.ButtonNode _item_6;
		protected Pulse.Scene.BitmapTextNode _item_6coinsText;
		protected Pulse.Scene.ButtonNode _item_5;
		protected Pulse.Scene.BitmapTextNode _item_5coinsText;
		protected Pulse.Scene.ButtonNode _item_7;
		protected Pulse.Scene.BitmapTextNode _item_7coinsText;
		protected Pulse.Scene.ButtonNode _item_8;
		protected Pulse.Scene.BitmapTextNode _item_8coinsText;
		/// <summary>
		/// Resolved before _ghost and _item_0, so if item_9 or its coinsText is missing, both of
		/// those later fields stay null along with every field assigned after them.
		/// </summary>
		protected Pulse.Scene.ButtonNode _item_9;
		protected Pulse.Scene.BitmapTextNode _item_9coinsText;
		/// <summary>
		/// Receives only show_ghost, hide_ghost and empty_ghost.
		/// </summary>
		protected Pulse.Scene.Node _ghost;
		/// <summary>
		/// The last button assigned, so any failed lookup earlier in InitializeComponent leaves it
		/// null; this is one of the cases the null checks in Dispose cover.
		/// </summary>
		protected Pulse.Scene.ButtonNode _item_0;
		/// <summary>
		/// The final lookup. Only when it succeeds does InitializeComponent reach the handler
		/// subscriptions, so a view whose constructor returned normally has all ten buttons
		/// subscribed.
		/// </summary>
		protected Pulse.Scene.BitmapTextNode _item_0coinsText;
		/// <summary>
		/// A single static logger is shared by all instances of this view, so log lines from
		/// several live instances cannot be told apart.
		/// </summary>
		private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("HalloweenHlMiniGame_2MiniGameViewBase");
		
		//Nodes accessors

		
		public Pulse.Scene.Node SceneRoot { get => _root; }
		
		/// <summary>
		/// The accessors expose the resolved nodes as found. They are null only if construction
		/// threw.
		/// </summary>
		public Pulse.Scene.Node Modes { get => _modes; }
		
		/// <summary>
		/// Getter-only properties with no logic of their own; each returns whatever the protected
		/// field holds at the moment of the call, so a derived class that reassigns a field changes
		/// what callers see.
		/// </summary>
		public Pulse.Scene.Node SoundsStates { get => _soundsStates; }
		
		/// <summary>
		/// Returns the button node itself, so outside code can send events to its StateMachine
		/// directly, bypassing both the logging and the marshalling that the item_1_ send methods
		/// add.
		/// </summary>
		public Pulse.Scene.ButtonNode Item_1 { get => _item_1; }
		
		/// <summary>
		/// The getter does no marshalling; any change made to the label through it runs on the
		/// caller's thread, unlike the send methods, which can move work onto the game's context.
		/// </summary>
		public Pulse.Scene.BitmapTextNode Item_1coinsText { get => _item_1coinsText; }
		
		public Pulse.Scene.ButtonNode Item_3 { get => _item_3; }
		
		public Pulse.Scene.BitmapTextNode Item_3coinsText { get => _item_3coinsText; }
		
		public Pulse.Scene.ButtonNode Item_2 { get => _item_2; }
		
		public Pulse.Scene.BitmapTextNode Item_2coinsText { get => _item_2coinsText; }
		
		public Pulse.Scene.ButtonNode Item_4 { get => _item_4; }
		
		public Pulse.Scene.BitmapTextNode Item_4coinsText { get => _item_4coinsText; }
		
		public Pulse.Scene.ButtonNode Item_6 { get => _item_6; }
		
		public Pulse.Scene.BitmapTextNode Item_6coinsText { get => _item_6coinsText; }
		
		public Pulse.Scene.ButtonNode Item_5 { get => _item_5; }
		
		public Pulse.Scene.BitmapTextNode Item_5coinsText { get => _item_5coinsText; }
		
		public Pulse.Scene.ButtonNode Item_7 { get => _item_7; }
		
		public Pulse.Scene.BitmapTextNode Item_7coinsText { get => _item_7coinsText; }
		
		public Pulse.Scene.ButtonNode Item_8 { get => _item_8; }
		
		public Pulse.Scene.BitmapTextNode Item_8coinsText { get => _item_8coinsText; }
		
		public Pulse.Scene.ButtonNode Item_9 { get => _item_9; }
		
		public Pulse.Scene.BitmapTextNode Item_9coinsText { get => _item_9coinsText; }
		
		/// <summary>
		/// Ghost is typed as a plain Node and gets no Clicked subscription in InitializeComponent,
		/// so it is driven only by the three ghost_ send methods and reports nothing back to this
		/// view.
		/// </summary>
		public Pulse.Scene.Node Ghost { get => _ghost; }
		
		/// <summary>
		/// Item_0 and Item_0coinsText come after Ghost, mirroring the field order; the order of the
		/// accessors has no effect on behaviour.
		/// </summary>
		public Pulse.Scene.ButtonNode Item_0 { get => _item_0; }
		
		public Pulse.Scene.BitmapTextNode Item_0coinsText { get => _item_0coinsText; }
		
		//Events
			
		public event System.Action item_1Clicked;
		
		/// <summary>
		/// Each click event is a parameterless Action, so a single handler subscribed to several of
		/// them cannot tell which button fired; only the event it was attached to tells them apart.
		/// </summary>
		public event System.Action item_3Clicked;
		
		/// <summary>
		/// Dispose does not clear the subscribers of this or any other click event; it only
		/// detaches this view's handlers from the buttons.
		/// </summary>
		public event System.Action item_2Clicked;
		
		public event System.Action item_4Clicked;
		
		/// <summary>
		/// Raised synchronously on whatever thread the button raises Clicked on; neither the
		/// handler nor the event adds any marshalling on the way out to subscribers.
		/// </summary>
		public event System.Action item_6Clicked;
		
		public event System.Action item_5Clicked;
		
		public event System.Action item_7Clicked;
		
		public event System.Action item_8Clicked;
		
		public event System.Action item_9Clicked;
		
		/// <summary>
		/// Raised only by Onitem_0Clicked, which is attached to _item_0.Clicked as the last
		/// subscription in InitializeComponent.
		/// </summary>
		public event System.Action item_0Clicked;
		
		/// <summary>
		/// root must not be null: root.Game and root.ContentManager are read for the
		/// base-constructor call before any line of the body runs, so a null root fails there with
		/// NullReferenceException and nothing is logged.
		/// </summary>
		public HalloweenHlMiniGame_2MiniGameViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
		{
			// Constructor, OnInitialize, OnDeinitialize and Dispose log at Trace, while sends and
			// clicks log at Info, so an Info-level filter keeps the event traffic and drops the
			// lifecycle lines.
			Log.Trace("Constructor");
			// The bounds are copied once at construction, so a later change to root's BoundingRect
			// is not reflected here.
			BoundingRect = root.BoundingRect;
			AddChild(root);
			// InitializeComponent runs last, after root is already a child of this view. If it
			// throws ViewVerificationException, root stays attached and some fields stay null,
			// which is why Dispose checks every button for null.
			InitializeComponent(root);
		}
		
		/// <summary>
		/// The trace line is written before base.OnInitialize runs, so it is recorded even when the
		/// base initialization throws.
		/// </summary>
		protected override void OnInitialize()
		{
			// Only logs; any setup belongs in an override that still calls base.
			Log.Trace("OnInitialize");
			// A derived override that does not call this method also skips the base Node
			// initialization, not just the trace line.
			base.OnInitialize();
		}
		
		/// <summary>
		/// Teardown leaves the click subscriptions in place; they are removed only in Dispose, so a
		/// deinitialized view whose buttons still raise Clicked still raises its public click
		/// events.
		/// </summary>
		protected override void OnDeinitialize()
		{
			// Only logs before handing over to the base class.
			Log.Trace("OnDeinitialize");
			// Same ordering as OnInitialize: trace first, then the base teardown.
			base.OnDeinitialize();
		}
		
        /// <summary>
        /// Resolves every named node and throws ViewVerificationException on the first one missing,
        /// so a scene lacking any of the 22 nodes fails at construction rather than at the first
        /// send. Order matters: Modes must be found first because every later search starts from
        /// _modes, and each coinsText search starts from its own button. That is how ten labels all
        /// named "coinsText" resolve to ten different nodes. Click handlers are attached only after
        /// all lookups succeed, so a failed lookup leaves no button subscribed.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
		{
			
			_root = root;
			_modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
			if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
			_soundsStates = _modes.BfSearch<Pulse.Scene.Node>("soundsStates");
			if (_soundsStates == null) throw new ViewVerificationException("Can not find field _soundsStates");
			_item_1 = _modes.BfSearch<Pulse.Scene.ButtonNode>("item_1");
			if (_item_1 == null) throw new ViewVerificationException("Can not find field _item_1");
			_item_1coinsText = _item_1.BfSearch<Pulse.Scene.BitmapTextNode>("coinsText");
			if (_item_1coinsText == null) throw new ViewVerificationException("Can not find field _item_1coinsText");
			_item_3 = _modes.BfSearch<Pulse.Scene.ButtonNode>("item_3");
			if (_item_3 == null) throw new ViewVerificationException("Can not find field _item_3");
			_item_3coinsText = _item_3.BfSearch<Pulse.Scene.BitmapTextNode>("coinsText");
			if (_item_3coinsText == null) throw new ViewVerificationException("Can not find field _item_3coinsText");
			_item_2 = _modes.BfSearch<Pulse.Scene.ButtonNode>("item_2");
			if (_item_2 == null) throw new ViewVerificationException("Can not find field _item_2");
			_item_2coinsText = _item_2.BfSearch<Pulse.Scene.BitmapTextNode>("coinsText");
			if (_item_2coinsText == null) throw new ViewVerificationException("Can not find field _item_2coinsText");
			_item_4 = _modes.BfSearch<Pulse.Scene.ButtonNode>("item_4");
			if (_item_4 == null) throw new ViewVerificationException("Can not find field _item_4");
			_item_4coinsText = _item_4.BfSearch<Pulse.Scene.BitmapTextNode>("coinsText");
			if (_item_4coinsText == null) throw new ViewVerificationException("Can not find field _item_4coinsText");
			_item_6 = _modes.BfSearch<Pulse.Scene.ButtonNode>("item_6");
			if (_item_6 == null) throw new ViewVerificationException("Can not find field _item_6");
			_item_6coinsText = _item_6.BfSearch<Pulse.Scene.BitmapTextNode>("coinsText");
			if (_item_6coinsText == null) throw new ViewVerificationException("Can not find field _item_6coinsText");
			_item_5 = _modes.BfSearch<Pulse.Scene.ButtonNode>("item_5");
			if (_item_5 == null) throw new ViewVerificationException("Can not find field _item_5");
			_item_5coinsText = _item_5.BfSearch<Pulse.Scene.BitmapTextNode>("coinsText");
			if (_item_5coinsText == null) throw new ViewVerificationException("Can not find field _item_5coinsText");
			_item_7 = _modes.BfSearch<Pulse.Scene.ButtonNode>("item_7");
			if (_item_7 == null) throw new ViewVerificationException("Can not find field _item_7");
			_item_7coinsText = _item_7.BfSearch<Pulse.Scene.BitmapTextNode>("coinsText");
			if (_item_7coinsText == null) throw new ViewVerificationException("Can not find field _item_7coinsText");
			_item_8 = _modes.BfSearch<Pulse.Scene.ButtonNode>("item_8");
			if (_item_8 == null) throw new ViewVerificationException("Can not find field _item_8");
			_item_8coinsText = _item_8.BfSearch<Pulse.Scene.BitmapTextNode>("coinsText");
			if (_item_8coinsText == null) throw new ViewVerificationException("Can not find field _item_8coinsText");
			_item_9 = _modes.BfSearch<Pulse.Scene.ButtonNode>("item_9");
			if (_item_9 == null) throw new ViewVerificationException("Can not find field _item_9");
			_item_9coinsText = _item_9.BfSearch<Pulse.Scene.BitmapTextNode>("coinsText");
			if (_item_9coinsText == null) throw new ViewVerificationException("Can not find field _item_9coinsText");
			_ghost = _modes.BfSearch<Pulse.Scene.Node>("ghost");
			if (_ghost == null) throw new ViewVerificationException("Can not find field _ghost");
			_item_0 = _modes.BfSearch<Pulse.Scene.ButtonNode>("item_0");
			if (_item_0 == null) throw new ViewVerificationException("Can not find field _item_0");
			_item_0coinsText = _item_0.BfSearch<Pulse.Scene.BitmapTextNode>("coinsText");
			if (_item_0coinsText == null) throw new ViewVerificationException("Can not find field _item_0coinsText");
			// set up event handlers
			_item_1.Clicked += Onitem_1Clicked;
			_item_3.Clicked += Onitem_3Clicked;
			_item_2.Clicked += Onitem_2Clicked;
			_item_4.Clicked += Onitem_4Clicked;
			_item_6.Clicked += Onitem_6Clicked;
			_item_5.Clicked += Onitem_5Clicked;
			_item_7.Clicked += Onitem_7Clicked;
			_item_8.Clicked += Onitem_8Clicked;
			_item_9.Clicked += Onitem_9Clicked;
			_item_0.Clicked += Onitem_0Clicked;
		}

		#region Send Methods
		
		/// <summary>
		/// Queues the event with MarshalAsync and returns at once. A later call to any other Modes_
		/// or item_ method may therefore run before this one has reached the state machine, so use
		/// the _Sync form when order against direct calls matters. Every non-Sync send method below
		/// behaves the same way.
		/// </summary>
		public void Modes_hide()
		{
			// Written on the caller's thread when the action is queued, so the line can appear
			// before the state machine has handled hide.
			Log.Info("Sending event Modes hide");
			// The lambda captures this rather than the node, so _modes is read when the queued
			// action runs, not at the moment Modes_hide is called.
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				// The string must match an event name in the node's state machine exactly. The
				// compiler cannot check it, so a renamed event in the scene is not caught here.
				_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
			});		
		}
		
		/// <summary>
		/// With marshal true, the event is run through ContextMarshaller.Marshal, the blocking
		/// counterpart of MarshalAsync. With marshal false, SendEvent runs on the calling thread
		/// with no log line, so the caller must already be on the game's context. Every _Sync
		/// method below follows this same pattern.
		/// </summary>
		public void Modes_hide_Sync(bool marshal = true)
		{
			// marshal defaults to true, so a plain Modes_hide_Sync() call with no argument takes
			// the marshalled branch and logs.
			if (marshal)
			{
				Log.Info("Sending event Modes hide");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
					});		
			}
			else
			{
				// Nothing here catches exceptions, so anything SendEvent throws on this branch
				// goes straight back to the caller.
				_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
			}
		}
		
		
		/// <summary>
		/// Sends "show" to the Modes state machine. Like every non-Sync method, it is queued with
		/// MarshalAsync.
		/// </summary>
		public void Modes_show()
		{
			Log.Info("Sending event Modes show");
			// When Modes_hide and Modes_show are both queued, their relative order at the state
			// machine depends on MarshalAsync keeping queue order; this class adds no sequencing
			// of its own.
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				// A new ParamEvent is built on every send; no event object is cached or shared
				// between calls.
				_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
			});		
		}
		
		/// <summary>
		/// Same two-branch shape as Modes_hide_Sync with show instead of hide; the bool selects the
		/// path, never the event.
		/// </summary>
		public void Modes_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				// On the marshalled branch the line is logged on the calling thread before the
				// hand-off, so it always precedes the delivery of the event.
				Log.Info("Sending event Modes show");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
					});		
			}
			else
			{
				_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
			}
		}
		
		
		/// <summary>
		/// Sends "empty" to the Modes state machine; what that state does is defined in the scene,
		/// not here.
		/// </summary>
		public void Modes_empty()
		{
			// The logged text ends with the exact event name that is sent, so log lines can be
			// matched against event names in the scene.
			Log.Info("Sending event Modes empty");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
			});		
		}
		
		/// <summary>
		/// Both branches send the same event; marshal only decides whether the call is routed
		/// through the game's context or made on the current thread.
		/// </summary>
		public void Modes_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes empty");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
					});		
			}
			else
			{
				_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
			}
		}
		
		
		/// <summary>
		/// The coin, ghost and button sounds come in play/stop pairs sent to the same soundsStates
		/// node. Neither method tracks whether a sound is already playing, so repeats go straight
		/// to the state machine.
		/// </summary>
		public void soundsStates_play_coins_dis_sound()
		{
			// Logged on every call with no throttling, so a sound event sent repeatedly writes one
			// Info line per call.
			Log.Info("Sending event soundsStates play_coins_dis_sound");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				// Every sound method targets _soundsStates, so all sound events share one state
				// machine, and how a play interacts with a stop of another sound is decided there.
				_soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_coins_dis_sound"));
			});		
		}
		
		/// <summary>
		/// In the synchronous form the log line is written only on the marshalled path.
		/// </summary>
		public void soundsStates_play_coins_dis_sound_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event soundsStates play_coins_dis_sound");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_coins_dis_sound"));
					});		
			}
			else
			{
				_soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_coins_dis_sound"));
			}
		}
		
		
		/// <summary>
		/// play_coins_sound and play_coins_dis_sound are independent event strings; sending one
		/// does not send the other.
		/// </summary>
		public void soundsStates_play_coins_sound()
		{
			Log.Info("Sending event soundsStates play_coins_sound");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_coins_sound"));
			});		
		}
		
		public void soundsStates_play_coins_sound_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event soundsStates play_coins_sound");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_coins_sound"));
					});		
			}
			else
			{
				_soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_coins_sound"));
			}
		}
		
		
		/// <summary>
		/// Stopping is a separate event. Nothing here pairs it with a matching play call.
		/// </summary>
		public void soundsStates_stop_coins_sound()
		{
			// Logged before queuing; a stop sent while the matching play is still queued reaches
			// the state machine after it only if the queue keeps call order.
			Log.Info("Sending event soundsStates stop_coins_sound");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop_coins_sound"));
			});		
		}
		
		public void soundsStates_stop_coins_sound_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event soundsStates stop_coins_sound");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop_coins_sound"));
					});		
			}
			else
			{
				_soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop_coins_sound"));
			}
		}
		
		
		/// <summary>
		/// Sends only the sound event; it does not send show_ghost to _ghost, so showing the ghost
		/// and playing its sound take two calls.
		/// </summary>
		public void soundsStates_play_ghost_sound()
		{
			Log.Info("Sending event soundsStates play_ghost_sound");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_ghost_sound"));
			});		
		}
		
		public void soundsStates_play_ghost_sound_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event soundsStates play_ghost_sound");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_ghost_sound"));
					});		
			}
			else
			{
				_soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_ghost_sound"));
			}
		}
		
		
		/// <summary>
		/// Separate from ghost_hide_ghost; hiding the ghost through this view does not stop this
		/// sound.
		/// </summary>
		public void soundsStates_stop_ghost_sound()
		{
			Log.Info("Sending event soundsStates stop_ghost_sound");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop_ghost_sound"));
			});		
		}
		
		public void soundsStates_stop_ghost_sound_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event soundsStates stop_ghost_sound");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop_ghost_sound"));
					});		
			}
			else
			{
				_soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop_ghost_sound"));
			}
		}
		
		
		/// <summary>
		/// Clicks do not send this automatically: the On…Clicked handlers only log and raise the
		/// public events, so a click sound has to be sent by a subscriber or an override.
		/// </summary>
		public void soundsStates_play_btn_sound()
		{
			Log.Info("Sending event soundsStates play_btn_sound");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_btn_sound"));
			});		
		}
		
		public void soundsStates_play_btn_sound_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event soundsStates play_btn_sound");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_btn_sound"));
					});		
			}
			else
			{
				_soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_btn_sound"));
			}
		}
		
		
		/// <summary>
		/// Like the other stop events it carries no identifier beyond its name, so what it stops is
		/// whatever the soundsStates state machine maps that name to.
		/// </summary>
		public void soundsStates_stop_btn_sound()
		{
			Log.Info("Sending event soundsStates stop_btn_sound");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop_btn_sound"));
			});		
		}
		
		public void soundsStates_stop_btn_sound_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event soundsStates stop_btn_sound");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop_btn_sound"));
					});		
			}
			else
			{
				_soundsStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop_btn_sound"));
			}
		}
		
		
		/// <summary>
		/// "dis" goes to the item_1 button's own state machine. It does not unsubscribe the click
		/// handler, so clicks keep being reported unless the scene state blocks them.
		/// </summary>
		public void item_1_dis()
		{
			Log.Info("Sending event item_1 dis");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				// Sent to the button node itself; the coinsText label beneath it receives no event
				// from any item_1 method.
				_item_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
			});		
		}
		
		/// <summary>
		/// Example: code already running on the game's context can call item_1_dis_Sync(false) to
		/// run SendEvent at once; from another thread, the default true routes the call through the
		/// marshaller instead.
		/// </summary>
		public void item_1_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_1 dis");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_item_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
					});		
			}
			else
			{
				_item_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
			}
		}
		
		
		/// <summary>
		/// The pick, pick_static, pick_stop and up methods all target the same button's state
		/// machine. Their relative order is kept only if they are sent through the same path,
		/// either all queued or all synchronous.
		/// </summary>
		public void item_1_pick()
		{
			// Logged as item_1 pick; the node name and the event name in the line map one to one
			// onto this method's name.
			Log.Info("Sending event item_1 pick");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_item_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick"));
			});		
		}
		
		public void item_1_pick_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_1 pick");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_item_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick"));
					});		
			}
			else
			{
				_item_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick"));
			}
		}
		
		
		/// <summary>
		/// A separate event from pick; the scene decides how the two states differ.
		/// </summary>
		public void item_1_pick_static()
		{
			// The log line and the event string both use pick_static verbatim, so renaming the
			// scene event means changing both strings here and in the _Sync form.
			Log.Info("Sending event item_1 pick_static");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_item_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_static"));
			});		
		}
		
		public void item_1_pick_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_1 pick_static");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_item_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_static"));
					});		
			}
			else
			{
				_item_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_static"));
			}
		}
		
		
		/// <summary>
		/// Sent as its own event. It is not issued automatically after pick.
		/// </summary>
		public void item_1_pick_stop()
		{
			// No field records whether item_1 was picked, so pick_stop can be sent without a prior
			// pick, and how the state machine reacts then is decided in the scene.
			Log.Info("Sending event item_1 pick_stop");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_item_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_stop"));
			});		
		}
		
		public void item_1_pick_stop_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_1 pick_stop");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_item_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_stop"));
					});		
			}
			else
			{
				_item_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_stop"));
			}
		}
		
		
		/// <summary>
		/// Like the other item events, it does not touch coinsText; label text is set through the
		/// Item_1coinsText accessor.
		/// </summary>
		public void item_1_up()
		{
			// Queued like the other item_1 sends; up goes only to the item_1 button, not to Modes
			// or to any other item.
			Log.Info("Sending event item_1 up");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_item_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
			});		
		}
		
		public void item_1_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_1 up");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_item_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
					});		
			}
			else
			{
				_item_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
			}
		}
		
		
		/// <summary>
		/// The item_3 methods repeat the item_1 set against _item_3.
		/// </summary>
		public void item_3_dis()
		{
			// Each item's methods reach only that item's field, so acting on several items takes
			// one call per item; disabling all ten buttons, for example, is ten item_N_dis calls.
			Log.Info("Sending event item_3 dis");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_item_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
			});		
		}
		
		public void item_3_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_3 dis");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_item_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
					});		
			}
			else
			{
				_item_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
			}
		}
		
		
		/// <summary>
		/// item_3_pick affects only _item_3; picking one item sends nothing to the others, so any
		/// change to them is a separate call.
		/// </summary>
		public void item_3_pick()
		{
			Log.Info("Sending event item_3 pick");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_item_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick"));
			});		
		}
		
		public void item_3_pick_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_3 pick");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_item_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick"));
					});		
			}
			else
			{
				_item_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick"));
			}
		}
		
		
		public void item_3_pick_static()
		{
			Log.Info("Sending event item_3 pick_static");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_item_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_static"));
			});		
		}
		
		public void item_3_pick_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_3 pick_static");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_item_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_static"));
					});		
			}
			else
			{
				_item_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_static"));
			}
		}
		
		
		public void item_3_pick_stop()
		{
			Log.Info("Sending event item_3 pick_stop");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_item_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_stop"));
			});		
		}
		
		public void item_3_pick_stop_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_3 pick_stop");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_item_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_stop"));
					});		
			}
			else
			{
				_item_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_stop"));
			}
		}
		
		
		public void item_3_up()
		{
			Log.Info("Sending event item_3 up");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_item_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
			});		
		}
		
		public void item_3_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_3 up");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_item_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
					});		
			}
			else
			{
				_item_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
			}
		}
		
		
		/// <summary>
		/// The item_2 methods repeat the same set against _item_2.
		/// </summary>
		public void item_2_dis()
		{
			// Method names are the node name followed by the event name: item_2_dis sends dis to
			// the node that InitializeComponent resolved from the name item_2.
			Log.Info("Sending event item_2 dis");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_item_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
			});		
		}
		
		public void item_2_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_2 dis");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_item_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
					});		
			}
			else
			{
				_item_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
			}
		}
		
		
		public void item_2_pick()
		{
			Log.Info("Sending event item_2 pick");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_item_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick"));
			});		
		}
		
		public void item_2_pick_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_2 pick");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_item_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick"));
					});		
			}
			else
			{
				_item_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick"));
			}
		}
		
		
		public void item_2_pick_static()
		{
			Log.Info("Sending event item_2 pick_static");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_item_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_static"));
			});		
		}
		
		public void item_2_pick_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_2 pick_static");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_item_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_static"));
					});		
			}
			else
			{
				_item_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_static"));
			}
		}
		
		
		public void item_2_pick_stop()
		{
			Log.Info("Sending event item_2 pick_stop");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_item_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_stop"));
			});		
		}
		
		public void item_2_pick_stop_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_2 pick_stop");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_item_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_stop"));
					});		
			}
			else
			{
				_item_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_stop"));
			}
		}
		
		
		public void item_2_up()
		{
			Log.Info("Sending event item_2 up");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_item_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
			});		
		}
		
		public void item_2_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_2 up");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_item_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
					});		
			}
			else
			{
				_item_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
			}
		}
		
		
		/// <summary>
		/// The item_4 methods repeat the same set against _item_4.
		/// </summary>
		public void item_4_dis()
		{
			Log.Info("Sending event item_4 dis");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_item_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
			});		
		}
		
		public void item_4_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_4 dis");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_item_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
					});		
			}
			else
			{
				_item_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
			}
		}
		
		
		/// <summary>
		/// Same as item_1_pick but for _item_4; the number in the method name matches the field the
		/// event is sent to.
		/// </summary>
		public void item_4_pick()
		{
			Log.Info("Sending event item_4 pick");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_item_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick"));
			});		
		}
		
		public void item_4_pick_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_4 pick");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_item_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick"));
					});		
			}
			else
			{
				_item_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick"));
			}
		}
		
		
		public void item_4_pick_static()
		{
			Log.Info("Sending event item_4 pick_static");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_item_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_static"));
			});		
		}
		
		public void item_4_pick_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_4 pick_static");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_item_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_static"));
					});		
			}
			else
			{
				_item_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_static"));
			}
		}
		
		
		public void item_4_pick_stop()
		{
			Log.Info("Sending event item_4 pick_stop");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_item_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_stop"));
			});		
		}
		
		public void item_4_pick_stop_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_4 pick_stop");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_item_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_stop"));
					});		
			}
			else
			{
				_item_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_stop"));
			}
		}
		
		
		public void item_4_up()
		{
			Log.Info("Sending event item_4 up");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_item_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
			});		
		}
		
		public void item_4_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_4 up");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_item_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
					});		
			}
			else
			{
				_item_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
			}
		}
		
		
		/// <summary>
		/// The item_6 methods repeat the same set against _item_6.
		/// </summary>
		public void item_6_dis()
		{
			Log.Info("Sending event item_6 dis");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_item_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
			});		
		}
		
		public void item_6_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_6 dis");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_item_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
					});		
			}
			else
			{
				_item_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
			}
		}
		
		
		public void item_6_pick()
		{
			Log.Info("Sending event item_6 pick");
			// The lambda reads _item_6 when it runs; for any view whose constructor completed,
			// that field is non-null, since construction throws before returning otherwise.
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_item_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick"));
			});		
		}
		
		public void item_6_pick_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_6 pick");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_item_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick"));
					});		
			}
			else
			{
				_item_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick"));
			}
		}
		
		
		public void item_6_pick_static()
		{
			Log.Info("Sending event item_6 pick_static");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_item_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_static"));
			});		
		}
		
		public void item_6_pick_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_6 pick_static");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_item_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_static"));
					});		
			}
			else
			{
				_item_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_static"));
			}
		}
		
		
		public void item_6_pick_stop()
		{
			Log.Info("Sending event item_6 pick_stop");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_item_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_stop"));
			});		
		}
		
		public void item_6_pick_stop_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_6 pick_stop");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_item_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_stop"));
					});		
			}
			else
			{
				_item_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_stop"));
			}
		}
		
		
		public void item_6_up()
		{
			Log.Info("Sending event item_6 up");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_item_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
			});		
		}
		
		public void item_6_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_6 up");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_item_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
					});		
			}
			else
			{
				_item_6.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
			}
		}
		
		
		/// <summary>
		/// The item_5 methods repeat the same set against _item_5.
		/// </summary>
		public void item_5_dis()
		{
			Log.Info("Sending event item_5 dis");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_item_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
			});		
		}
		
		public void item_5_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_5 dis");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_item_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
					});		
			}
			else
			{
				_item_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
			}
		}
		
		
		public void item_5_pick()
		{
			Log.Info("Sending event item_5 pick");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_item_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick"));
			});		
		}
		
		public void item_5_pick_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_5 pick");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_item_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick"));
					});		
			}
			else
			{
				_item_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick"));
			}
		}
		
		
		public void item_5_pick_static()
		{
			Log.Info("Sending event item_5 pick_static");
			// item_5_pick_static and item_5_pick are separate events on the same state machine;
			// this class does not make one cancel or follow the other.
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_item_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_static"));
			});		
		}
		
		public void item_5_pick_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_5 pick_static");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_item_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_static"));
					});		
			}
			else
			{
				_item_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_static"));
			}
		}
		
		
		public void item_5_pick_stop()
		{
			Log.Info("Sending event item_5 pick_stop");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_item_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_stop"));
			});		
		}
		
		public void item_5_pick_stop_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_5 pick_stop");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_item_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_stop"));
					});		
			}
			else
			{
				_item_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_stop"));
			}
		}
		
		
		public void item_5_up()
		{
			Log.Info("Sending event item_5 up");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_item_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
			});		
		}
		
		public void item_5_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_5 up");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_item_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
					});		
			}
			else
			{
				_item_5.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
			}
		}
		
		
		/// <summary>
		/// The item_7 methods repeat the same set against _item_7.
		/// </summary>
		public void item_7_dis()
		{
			Log.Info("Sending event item_7 dis");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_item_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
			});		
		}
		
		public void item_7_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_7 dis");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_item_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
					});		
			}
			else
			{
				_item_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
			}
		}
		
		
		public void item_7_pick()
		{
			// Logged at Info with the item_7 prefix, which is the only thing that distinguishes
			// this line from the other nine buttons' pick lines.
			Log.Info("Sending event item_7 pick");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_item_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick"));
			});		
		}
		
		public void item_7_pick_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_7 pick");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_item_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick"));
					});		
			}
			else
			{
				_item_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick"));
			}
		}
		
		
		public void item_7_pick_static()
		{
			Log.Info("Sending event item_7 pick_static");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_item_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_static"));
			});		
		}
		
		public void item_7_pick_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_7 pick_static");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_item_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_static"));
					});		
			}
			else
			{
				_item_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_static"));
			}
		}
		
		
		public void item_7_pick_stop()
		{
			Log.Info("Sending event item_7 pick_stop");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_item_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_stop"));
			});		
		}
		
		public void item_7_pick_stop_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_7 pick_stop");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_item_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_stop"));
					});		
			}
			else
			{
				_item_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_stop"));
			}
		}
		
		
		public void item_7_up()
		{
			Log.Info("Sending event item_7 up");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_item_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
			});		
		}
		
		public void item_7_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_7 up");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_item_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
					});		
			}
			else
			{
				_item_7.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
			}
		}
		
		
		/// <summary>
		/// The item_8 methods repeat the same set against _item_8.
		/// </summary>
		public void item_8_dis()
		{
			Log.Info("Sending event item_8 dis");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_item_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
			});		
		}
		
		public void item_8_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_8 dis");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_item_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
					});		
			}
			else
			{
				_item_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
			}
		}
		
		
		public void item_8_pick()
		{
			Log.Info("Sending event item_8 pick");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_item_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick"));
			});		
		}
		
		public void item_8_pick_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_8 pick");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_item_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick"));
					});		
			}
			else
			{
				_item_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick"));
			}
		}
		
		
		public void item_8_pick_static()
		{
			// Written at call time rather than delivery time, so the order of the log lines
			// reflects the order of the calls, not necessarily the order the state machine sees.
			Log.Info("Sending event item_8 pick_static");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_item_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_static"));
			});		
		}
		
		public void item_8_pick_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_8 pick_static");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_item_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_static"));
					});		
			}
			else
			{
				_item_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_static"));
			}
		}
		
		
		public void item_8_pick_stop()
		{
			Log.Info("Sending event item_8 pick_stop");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_item_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_stop"));
			});		
		}
		
		public void item_8_pick_stop_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_8 pick_stop");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_item_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_stop"));
					});		
			}
			else
			{
				_item_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_stop"));
			}
		}
		
		
		public void item_8_up()
		{
			Log.Info("Sending event item_8 up");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_item_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
			});		
		}
		
		public void item_8_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_8 up");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_item_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
					});		
			}
			else
			{
				_item_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
			}
		}
		
		
		/// <summary>
		/// The item_9 methods repeat the same set against _item_9.
		/// </summary>
		public void item_9_dis()
		{
			Log.Info("Sending event item_9 dis");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_item_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
			});		
		}
		
		public void item_9_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_9 dis");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_item_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
					});		
			}
			else
			{
				_item_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
			}
		}
		
		
		public void item_9_pick()
		{
			Log.Info("Sending event item_9 pick");
			// The queued action holds this, so the view stays reachable until the action runs;
			// _item_9 is read only then.
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_item_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick"));
			});		
		}
		
		public void item_9_pick_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_9 pick");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_item_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick"));
					});		
			}
			else
			{
				_item_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick"));
			}
		}
		
		
		public void item_9_pick_static()
		{
			Log.Info("Sending event item_9 pick_static");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_item_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_static"));
			});		
		}
		
		public void item_9_pick_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_9 pick_static");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_item_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_static"));
					});		
			}
			else
			{
				_item_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_static"));
			}
		}
		
		
		public void item_9_pick_stop()
		{
			Log.Info("Sending event item_9 pick_stop");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_item_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_stop"));
			});		
		}
		
		public void item_9_pick_stop_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_9 pick_stop");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_item_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_stop"));
					});		
			}
			else
			{
				_item_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_stop"));
			}
		}
		
		
		public void item_9_up()
		{
			Log.Info("Sending event item_9 up");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_item_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
			});		
		}
		
		public void item_9_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_9 up");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_item_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
					});		
			}
			else
			{
				_item_9.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
			}
		}
		
		
		/// <summary>
		/// Ghost events use their own names (show_ghost, not show), so they cannot be swapped for
		/// the Modes events.
		/// </summary>
		public void ghost_show_ghost()
		{
			Log.Info("Sending event ghost show_ghost");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				// _ghost is a plain Node yet still exposes a StateMachine, so it is driven in the
				// same way as the button nodes.
				_ghost.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_ghost"));
			});		
		}
		
		/// <summary>
		/// With marshal false, the caller must already be on the game's context.
		/// </summary>
		public void ghost_show_ghost_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event ghost show_ghost");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_ghost.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_ghost"));
					});		
			}
			else
			{
				_ghost.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_ghost"));
			}
		}
		
		
		/// <summary>
		/// hide_ghost is separate from the Modes hide event; Modes_hide sends nothing to _ghost
		/// from this class.
		/// </summary>
		public void ghost_hide_ghost()
		{
			Log.Info("Sending event ghost hide_ghost");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_ghost.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_ghost"));
			});		
		}
		
		public void ghost_hide_ghost_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event ghost hide_ghost");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_ghost.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_ghost"));
					});		
			}
			else
			{
				_ghost.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_ghost"));
			}
		}
		
		
		/// <summary>
		/// empty_ghost is distinct from the empty event that Modes_empty sends; each has to be sent
		/// on its own.
		/// </summary>
		public void ghost_empty_ghost()
		{
			Log.Info("Sending event ghost empty_ghost");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_ghost.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty_ghost"));
			});		
		}
		
		public void ghost_empty_ghost_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event ghost empty_ghost");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_ghost.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty_ghost"));
					});		
			}
			else
			{
				_ghost.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty_ghost"));
			}
		}
		
		
		/// <summary>
		/// The item_0 methods repeat the same set against _item_0, which is resolved last in
		/// InitializeComponent.
		/// </summary>
		public void item_0_dis()
		{
			Log.Info("Sending event item_0 dis");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_item_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
			});		
		}
		
		public void item_0_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_0 dis");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_item_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
					});		
			}
			else
			{
				_item_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
			}
		}
		
		
		/// <summary>
		/// Targets _item_0, which comes after _ghost in lookup order; once construction has
		/// succeeded, that order no longer matters to any send.
		/// </summary>
		public void item_0_pick()
		{
			Log.Info("Sending event item_0 pick");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_item_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick"));
			});		
		}
		
		public void item_0_pick_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_0 pick");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_item_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick"));
					});		
			}
			else
			{
				_item_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick"));
			}
		}
		
		
		public void item_0_pick_static()
		{
			Log.Info("Sending event item_0 pick_static");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_item_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_static"));
			});		
		}
		
		public void item_0_pick_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_0 pick_static");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_item_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_static"));
					});		
			}
			else
			{
				_item_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_static"));
			}
		}
		
		
		public void item_0_pick_stop()
		{
			Log.Info("Sending event item_0 pick_stop");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_item_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_stop"));
			});		
		}
		
		public void item_0_pick_stop_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_0 pick_stop");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_item_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_stop"));
					});		
			}
			else
			{
				_item_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("pick_stop"));
			}
		}
		
		
		public void item_0_up()
		{
			Log.Info("Sending event item_0 up");
			Pulse.ContextMarshaller.MarshalAsync(Game, 
			() =>
			{
				_item_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
			});		
		}
		
		/// <summary>
		/// The marshal flag alone chooses the path; the method does not inspect which thread it is
		/// called from.
		/// </summary>
		public void item_0_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_0 up");
				Pulse.ContextMarshaller.Marshal(Game, 
					() =>
					{
						_item_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
					});		
			}
			else
			{
				_item_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
			}
		}
		
		#endregion
		
		#region onevents
		
		/// <summary>
		/// Overrides that skip the base call suppress both the log line and the public
		/// item_1Clicked event. The null-conditional Invoke makes a click with no subscribers a
		/// no-op. The same applies to every On…Clicked method below.
		/// </summary>
		protected virtual void Onitem_1Clicked()
		{
			// Logged before any subscriber runs, so the line is recorded even if a subscriber
			// throws.
			Log.Info("item_1Clicked");
			// The ?. operator reads the event field once, so a subscriber removed between the null
			// check and the call cannot cause a NullReferenceException.
			item_1Clicked?.Invoke();
		}
		
		/// <summary>
		/// Overrides can run code before or after calling base; the base body is only the log line
		/// and the invoke.
		/// </summary>
		protected virtual void Onitem_3Clicked()
		{
			Log.Info("item_3Clicked");
			// Subscribers run in subscription order; if one throws, the remaining ones are skipped
			// and the exception propagates back into the button's Clicked raise.
			item_3Clicked?.Invoke();
		}
		
		protected virtual void Onitem_2Clicked()
		{
			Log.Info("item_2Clicked");
			item_2Clicked?.Invoke();
		}
		
		protected virtual void Onitem_4Clicked()
		{
			Log.Info("item_4Clicked");
			item_4Clicked?.Invoke();
		}
		
		protected virtual void Onitem_6Clicked()
		{
			Log.Info("item_6Clicked");
			item_6Clicked?.Invoke();
		}
		
		protected virtual void Onitem_5Clicked()
		{
			Log.Info("item_5Clicked");
			item_5Clicked?.Invoke();
		}
		
		protected virtual void Onitem_7Clicked()
		{
			Log.Info("item_7Clicked");
			item_7Clicked?.Invoke();
		}
		
		protected virtual void Onitem_8Clicked()
		{
			Log.Info("item_8Clicked");
			item_8Clicked?.Invoke();
		}
		
		protected virtual void Onitem_9Clicked()
		{
			Log.Info("item_9Clicked");
			item_9Clicked?.Invoke();
		}
		
		/// <summary>
		/// Handler for the last button subscribed in InitializeComponent; like the others it takes
		/// no arguments, matching the Clicked delegate it is attached to.
		/// </summary>
		protected virtual void Onitem_0Clicked()
		{
			Log.Info("item_0Clicked");
			item_0Clicked?.Invoke();
		}
		#endregion

		/// <summary>
		/// Unsubscribes before base.Dispose so the buttons no longer hold delegates to this view.
		/// The null checks cover a construction that threw partway through InitializeComponent and
		/// left some buttons unassigned.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Nothing records that disposal already happened, so a second Dispose call repeats the
			// trace and the removals.
			Log.Trace("Dispose");
			// unsubscribe node events
			if (_item_1 != null) _item_1.Clicked -= Onitem_1Clicked;
			// For a standard event, removing a handler that is not attached has no effect, so a
			// repeated removal changes nothing.
			if (_item_3 != null) _item_3.Clicked -= Onitem_3Clicked;
			if (_item_2 != null) _item_2.Clicked -= Onitem_2Clicked;
			if (_item_4 != null) _item_4.Clicked -= Onitem_4Clicked;
			if (_item_6 != null) _item_6.Clicked -= Onitem_6Clicked;
			if (_item_5 != null) _item_5.Clicked -= Onitem_5Clicked;
			if (_item_7 != null) _item_7.Clicked -= Onitem_7Clicked;
			if (_item_8 != null) _item_8.Clicked -= Onitem_8Clicked;
			if (_item_9 != null) _item_9.Clicked -= Onitem_9Clicked;
			// After a failed construction, buttons assigned before the failure are non-null but
			// were never subscribed, because subscriptions follow the last lookup; their removal
			// then removes nothing.
			if (_item_0 != null) _item_0.Clicked -= Onitem_0Clicked;
			// Called after the handlers are removed so the base class disposes with no click
			// delegates pointing back here.
			base.Dispose(disposing);
		}
		
    }
}
