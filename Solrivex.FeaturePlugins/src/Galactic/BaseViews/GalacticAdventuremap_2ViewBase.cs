/*
 * Wraps an existing scene tree in a Node subclass that exposes its named parts and drives them by
 * name. The constructor attaches the given root, then one private lookup pass fills a protected
 * field for each part and hooks the four station buttons' Clicked events. Public methods then
 * forward fixed string events to the state machines of Modes, blackHoleStates, BH_timer, BH_out,
 * BH_in, thirteen coins and four stations, each in a queued form and a _Sync form. Button clicks
 * come back out as parameterless C# events, and Dispose unhooks them before the base teardown. The
 * seventeen progress bars and the text nodes are only exposed here; nothing in the class drives or
 * writes them.
 */
using System;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Components;
using Solrivex.Common.View;


namespace Solrivex.FeaturePlugins.Galactic.BaseViews
{
	/// <summary>
	/// View over the bonus adventure map scene. It looks up every named node once, in the
	/// constructor, and throws if any is missing, so each field below is non-null after
	/// construction. It turns calls into string events for the nodes' state machines and re-raises
	/// station clicks as plain events.
	/// </summary>
	public class GalacticAdventuremap_2ViewBase : Node
	{
		/// <summary>
		/// The logger is static, so every instance shares it. Its name is a fixed string, so a
		/// subclass still logs under this name. Trace entries mark construction, initialize,
		/// deinitialize and dispose. Info entries mark each queued or marshalled event send and
		/// each station click.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("GalacticAdventuremap_2ViewBase");
		
		#region Properties
		
		/// <summary>
		/// Holds the node passed to the constructor, which is also this view's child. The protected
		/// fields in this region are assigned only inside InitializeComponent. A subclass can read
		/// them directly, and the lambdas in the event methods read them when they run, not when
		/// they are queued.
		/// </summary>
		protected Node _root;
		/// <summary>
		/// Each public getter in this region returns its protected field unchanged. Node is a
		/// class, since this view derives from it, so callers get the scene node itself and can
		/// change it.
		/// </summary>
		public Node SceneRoot
		{
			get { return _root; }
		}
		
		/// <summary>
		/// Found by searching from the root, and the start of every later lookup, either directly
		/// or through blackHoleStates, BH_timer or a station. A missing Modes node therefore fails
		/// construction before any other part field is set. Its own state machine takes only
		/// map_show and map_hide.
		/// </summary>
		protected Node _modes;
		public Node Modes
		{
			get { return _modes; }
		}

		/// <summary>
		/// Looked up under Modes by the lowercase name "blackHoleStates". Besides parenting the
		/// three BH nodes, it is the target of twelve events whose names start with blackHolde.
		/// </summary>
		protected Node _blackHoleStates;
		public Node BlackHoleStates
		{
			get { return _blackHoleStates; }
		}

		/// <summary>
		/// Target of five timer events: timer_hide, timer_blink, timer_static, timer_show and
		/// timer_empty. It is also the search root for CoinTimerText.
		/// </summary>
		protected Node _bH_timer;
		public Node BH_timer
		{
			get { return _bH_timer; }
		}

		/// <summary>
		/// Found by searching from BH_timer, not from Modes, so the text node must stay inside the
		/// timer's subtree. It is the only text node here that is not under a station.
		/// </summary>
		protected BitmapTextNode _coinTimerText;
		public BitmapTextNode CoinTimerText
		{
			get { return _coinTimerText; }
		}

		/// <summary>
		/// BH_out and BH_in are both searched from blackHoleStates after BH_timer. Each has a
		/// five-event set: BH_show, BH_hide, BH_win, BH_static and BH_empty.
		/// </summary>
		protected Node _bH_out;
		public Node BH_out
		{
			get { return _bH_out; }
		}

		/// <summary>
		/// The lookup for BH_in runs last in the black-hole group. If BH_in is missing, BH_timer,
		/// its text and BH_out have already been assigned when the exception is thrown.
		/// </summary>
		protected Node _bH_in;
		public Node BH_in
		{
			get { return _bH_in; }
		}

		/// <summary>
		/// Coins are looked up from Modes in descending order, coin_12 down to coin_0, thirteen in
		/// all. Each coin field is typed as a plain Node because this class uses only its state
		/// machine.
		/// </summary>
		protected Node _coin_12;
		public Node Coin_12
		{
			get { return _coin_12; }
		}

		protected Node _coin_11;
		public Node Coin_11
		{
			get { return _coin_11; }
		}

		protected Node _coin_10;
		public Node Coin_10
		{
			get { return _coin_10; }
		}

		protected Node _coin_9;
		public Node Coin_9
		{
			get { return _coin_9; }
		}

		protected Node _coin_8;
		public Node Coin_8
		{
			get { return _coin_8; }
		}

		protected Node _coin_7;
		public Node Coin_7
		{
			get { return _coin_7; }
		}

		protected Node _coin_6;
		public Node Coin_6
		{
			get { return _coin_6; }
		}

		protected Node _coin_5;
		public Node Coin_5
		{
			get { return _coin_5; }
		}

		protected Node _coin_4;
		public Node Coin_4
		{
			get { return _coin_4; }
		}

		protected Node _coin_3;
		public Node Coin_3
		{
			get { return _coin_3; }
		}

		protected Node _coin_2;
		public Node Coin_2
		{
			get { return _coin_2; }
		}

		protected Node _coin_1;
		public Node Coin_1
		{
			get { return _coin_1; }
		}

		/// <summary>
		/// Coin_0 is the last coin looked up. For example, with coin_5 and coin_0 both missing, the
		/// exception names _coin_5, because the check after coin_5 throws before coin_0 is
		/// searched.
		/// </summary>
		protected Node _coin_0;
		public Node Coin_0
		{
			get { return _coin_0; }
		}

		/// <summary>
		/// Stations are typed ButtonNode because the lookup pass subscribes to their Clicked
		/// events. There are four, numbered 3 down to 0, and each is looked up right before its
		/// value text.
		/// </summary>
		protected ButtonNode _station_3;
		public ButtonNode Station_3
		{
			get { return _station_3; }
		}

		/// <summary>
		/// Searched from _station_3 with the name "value", the same name used for all four
		/// stations. Only the search root differs between the four lookups, so moving them to
		/// search from Modes would run four identical searches.
		/// </summary>
		protected BitmapTextNode _station_3value;
		public BitmapTextNode Station_3value
		{
			get { return _station_3value; }
		}

		/// <summary>
		/// Unlike the coins, each station field is followed by its own text field, so the lookup
		/// order alternates button, text, button, text.
		/// </summary>
		protected ButtonNode _station_2;
		public ButtonNode Station_2
		{
			get { return _station_2; }
		}

		/// <summary>
		/// Station_2's text is never written by this class. Callers set what it shows through this
		/// property.
		/// </summary>
		protected BitmapTextNode _station_2value;
		public BitmapTextNode Station_2value
		{
			get { return _station_2value; }
		}

		protected ButtonNode _station_1;
		public ButtonNode Station_1
		{
			get { return _station_1; }
		}

		protected BitmapTextNode _station_1value;
		public BitmapTextNode Station_1value
		{
			get { return _station_1value; }
		}

		protected ButtonNode _station_0;
		public ButtonNode Station_0
		{
			get { return _station_0; }
		}

		protected BitmapTextNode _station_0value;
		public BitmapTextNode Station_0value
		{
			get { return _station_0value; }
		}

		/// <summary>
		/// Seventeen progress bars, numbered 16 down to 0, are looked up from Modes after the
		/// stations. No method in this class sends them events or sets their values; they are
		/// reachable only through these properties.
		/// </summary>
		protected ProgressBarNode _progress_16;
		public ProgressBarNode Progress_16
		{
			get { return _progress_16; }
		}

		protected ProgressBarNode _progress_15;
		public ProgressBarNode Progress_15
		{
			get { return _progress_15; }
		}

		protected ProgressBarNode _progress_14;
		public ProgressBarNode Progress_14
		{
			get { return _progress_14; }
		}

		protected ProgressBarNode _progress_13;
		public ProgressBarNode Progress_13
		{
			get { return _progress_13; }
		}

		protected ProgressBarNode _progress_12;
		public ProgressBarNode Progress_12
		{
			get { return _progress_12; }
		}

		protected ProgressBarNode _progress_11;
		public ProgressBarNode Progress_11
		{
			get { return _progress_11; }
		}

		protected ProgressBarNode _progress_10;
		public ProgressBarNode Progress_10
		{
			get { return _progress_10; }
		}

		protected ProgressBarNode _progress_9;
		public ProgressBarNode Progress_9
		{
			get { return _progress_9; }
		}

		protected ProgressBarNode _progress_8;
		public ProgressBarNode Progress_8
		{
			get { return _progress_8; }
		}

		protected ProgressBarNode _progress_7;
		public ProgressBarNode Progress_7
		{
			get { return _progress_7; }
		}

		protected ProgressBarNode _progress_6;
		public ProgressBarNode Progress_6
		{
			get { return _progress_6; }
		}

		protected ProgressBarNode _progress_5;
		public ProgressBarNode Progress_5
		{
			get { return _progress_5; }
		}

		protected ProgressBarNode _progress_4;
		public ProgressBarNode Progress_4
		{
			get { return _progress_4; }
		}

		protected ProgressBarNode _progress_3;
		public ProgressBarNode Progress_3
		{
			get { return _progress_3; }
		}

		protected ProgressBarNode _progress_2;
		public ProgressBarNode Progress_2
		{
			get { return _progress_2; }
		}

		protected ProgressBarNode _progress_1;
		public ProgressBarNode Progress_1
		{
			get { return _progress_1; }
		}

		/// <summary>
		/// Progress_0 is the final lookup. The click handlers are attached only after it succeeds,
		/// so a throw anywhere in the lookup pass leaves no station subscribed to this view.
		/// </summary>
		protected ProgressBarNode _progress_0;
		public ProgressBarNode Progress_0
		{
			get { return _progress_0; }
		}
		#endregion // Properties
		
		/// <summary>
		/// The root's bounds become this view's bounds, and the root is attached as a child before
		/// the lookups run. A missing node makes the constructor throw ViewVerificationException,
		/// and by then the root has already been added.
		/// </summary>
		public GalacticAdventuremap_2ViewBase(Node root)
		     : base(root.Game, root.ContentManager) 
		{
			// The trace entry runs before the assignment below, so it is logged even when
			// InitializeComponent later throws. A null root never gets this far: the base
			// constructor call reads root.Game first and throws a NullReferenceException.
			Log.Trace("Constructor");

			// Copied before AddChild so the view covers the same area as the scene it wraps.
			BoundingRect = root.BoundingRect;
			// After this call the root is a child of this view. SceneRoot later returns this same
			// node. The lookups search from root itself rather than from this view.
			AddChild(root);
			
			// Must run after AddChild and before any event method is called. Every state machine
			// method dereferences the fields set here without a null check.
			InitializeComponent(root);
		}

		/// <summary>
		/// Adds only a trace entry to the base behaviour. A subclass that overrides this should
		/// call base.OnInitialize() as well, or the base class's initialization is skipped.
		/// </summary>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");
			
			// Called last, so the trace entry appears before anything the base class logs or does.
			base.OnInitialize();
		}

		/// <summary>
		/// Mirrors OnInitialize by logging and then calling the base. This override does not touch
		/// the click subscriptions; only Dispose removes them.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			
			// Called after the trace entry, the same order as in OnInitialize, so the pair of
			// entries brackets the view's initialized period in the log.
			base.OnDeinitialize();
		}

		#region InitializeComponent
		/// <summary>
		/// Lookups are chained. BlackHoleStates is searched inside Modes, and BH_timer, BH_out and
		/// BH_in inside BlackHoleStates. A parent must therefore be found before its children, and
		/// moving a node in the scene outside its parent makes the search fail. Each failure throws
		/// at once, so only the first missing node is reported.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			
			#region Найдем и инициализируем поля
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null) 
				throw new ViewVerificationException("Can not find field _modes");

			_blackHoleStates = _modes.BfSearch<Node>("blackHoleStates");
			if (_blackHoleStates == null) 
				throw new ViewVerificationException("Can not find field _blackHoleStates");

			_bH_timer = _blackHoleStates.BfSearch<Node>("BH_timer");
			if (_bH_timer == null) 
				throw new ViewVerificationException("Can not find field _bH_timer");

			_coinTimerText = _bH_timer.BfSearch<BitmapTextNode>("coinTimerText");
			if (_coinTimerText == null) 
				throw new ViewVerificationException("Can not find field _coinTimerText");

			_bH_out = _blackHoleStates.BfSearch<Node>("BH_out");
			if (_bH_out == null) 
				throw new ViewVerificationException("Can not find field _bH_out");

			_bH_in = _blackHoleStates.BfSearch<Node>("BH_in");
			if (_bH_in == null) 
				throw new ViewVerificationException("Can not find field _bH_in");

			_coin_12 = _modes.BfSearch<Node>("coin_12");
			if (_coin_12 == null) 
				throw new ViewVerificationException("Can not find field _coin_12");

			_coin_11 = _modes.BfSearch<Node>("coin_11");
			if (_coin_11 == null) 
				throw new ViewVerificationException("Can not find field _coin_11");

			_coin_10 = _modes.BfSearch<Node>("coin_10");
			if (_coin_10 == null) 
				throw new ViewVerificationException("Can not find field _coin_10");

			_coin_9 = _modes.BfSearch<Node>("coin_9");
			if (_coin_9 == null) 
				throw new ViewVerificationException("Can not find field _coin_9");

			_coin_8 = _modes.BfSearch<Node>("coin_8");
			if (_coin_8 == null) 
				throw new ViewVerificationException("Can not find field _coin_8");

			_coin_7 = _modes.BfSearch<Node>("coin_7");
			if (_coin_7 == null) 
				throw new ViewVerificationException("Can not find field _coin_7");

			_coin_6 = _modes.BfSearch<Node>("coin_6");
			if (_coin_6 == null) 
				throw new ViewVerificationException("Can not find field _coin_6");

			_coin_5 = _modes.BfSearch<Node>("coin_5");
			if (_coin_5 == null) 
				throw new ViewVerificationException("Can not find field _coin_5");

			_coin_4 = _modes.BfSearch<Node>("coin_4");
			if (_coin_4 == null) 
				throw new ViewVerificationException("Can not find field _coin_4");

			_coin_3 = _modes.BfSearch<Node>("coin_3");
			if (_coin_3 == null) 
				throw new ViewVerificationException("Can not find field _coin_3");

			_coin_2 = _modes.BfSearch<Node>("coin_2");
			if (_coin_2 == null) 
				throw new ViewVerificationException("Can not find field _coin_2");

			_coin_1 = _modes.BfSearch<Node>("coin_1");
			if (_coin_1 == null) 
				throw new ViewVerificationException("Can not find field _coin_1");

			_coin_0 = _modes.BfSearch<Node>("coin_0");
			if (_coin_0 == null) 
				throw new ViewVerificationException("Can not find field _coin_0");

			_station_3 = _modes.BfSearch<ButtonNode>("station_3");
			if (_station_3 == null) 
				throw new ViewVerificationException("Can not find field _station_3");

			_station_3value = _station_3.BfSearch<BitmapTextNode>("value");
			if (_station_3value == null) 
				throw new ViewVerificationException("Can not find field _station_3value");

			_station_2 = _modes.BfSearch<ButtonNode>("station_2");
			if (_station_2 == null) 
				throw new ViewVerificationException("Can not find field _station_2");

			_station_2value = _station_2.BfSearch<BitmapTextNode>("value");
			if (_station_2value == null) 
				throw new ViewVerificationException("Can not find field _station_2value");

			_station_1 = _modes.BfSearch<ButtonNode>("station_1");
			if (_station_1 == null) 
				throw new ViewVerificationException("Can not find field _station_1");

			_station_1value = _station_1.BfSearch<BitmapTextNode>("value");
			if (_station_1value == null) 
				throw new ViewVerificationException("Can not find field _station_1value");

			_station_0 = _modes.BfSearch<ButtonNode>("station_0");
			if (_station_0 == null) 
				throw new ViewVerificationException("Can not find field _station_0");

			_station_0value = _station_0.BfSearch<BitmapTextNode>("value");
			if (_station_0value == null) 
				throw new ViewVerificationException("Can not find field _station_0value");

			_progress_16 = _modes.BfSearch<ProgressBarNode>("progress_16");
			if (_progress_16 == null) 
				throw new ViewVerificationException("Can not find field _progress_16");

			_progress_15 = _modes.BfSearch<ProgressBarNode>("progress_15");
			if (_progress_15 == null) 
				throw new ViewVerificationException("Can not find field _progress_15");

			_progress_14 = _modes.BfSearch<ProgressBarNode>("progress_14");
			if (_progress_14 == null) 
				throw new ViewVerificationException("Can not find field _progress_14");

			_progress_13 = _modes.BfSearch<ProgressBarNode>("progress_13");
			if (_progress_13 == null) 
				throw new ViewVerificationException("Can not find field _progress_13");

			_progress_12 = _modes.BfSearch<ProgressBarNode>("progress_12");
			if (_progress_12 == null) 
				throw new ViewVerificationException("Can not find field _progress_12");

			_progress_11 = _modes.BfSearch<ProgressBarNode>("progress_11");
			if (_progress_11 == null) 
				throw new ViewVerificationException("Can not find field _progress_11");

			_progress_10 = _modes.BfSearch<ProgressBarNode>("progress_10");
			if (_progress_10 == null) 
				throw new ViewVerificationException("Can not find field _progress_10");

			_progress_9 = _modes.BfSearch<ProgressBarNode>("progress_9");
			if (_progress_9 == null) 
				throw new ViewVerificationException("Can not find field _progress_9");

			_progress_8 = _modes.BfSearch<ProgressBarNode>("progress_8");
			if (_progress_8 == null) 
				throw new ViewVerificationException("Can not find field _progress_8");

			_progress_7 = _modes.BfSearch<ProgressBarNode>("progress_7");
			if (_progress_7 == null) 
				throw new ViewVerificationException("Can not find field _progress_7");

			_progress_6 = _modes.BfSearch<ProgressBarNode>("progress_6");
			if (_progress_6 == null) 
				throw new ViewVerificationException("Can not find field _progress_6");

			_progress_5 = _modes.BfSearch<ProgressBarNode>("progress_5");
			if (_progress_5 == null) 
				throw new ViewVerificationException("Can not find field _progress_5");

			_progress_4 = _modes.BfSearch<ProgressBarNode>("progress_4");
			if (_progress_4 == null) 
				throw new ViewVerificationException("Can not find field _progress_4");

			_progress_3 = _modes.BfSearch<ProgressBarNode>("progress_3");
			if (_progress_3 == null) 
				throw new ViewVerificationException("Can not find field _progress_3");

			_progress_2 = _modes.BfSearch<ProgressBarNode>("progress_2");
			if (_progress_2 == null) 
				throw new ViewVerificationException("Can not find field _progress_2");

			_progress_1 = _modes.BfSearch<ProgressBarNode>("progress_1");
			if (_progress_1 == null) 
				throw new ViewVerificationException("Can not find field _progress_1");

			_progress_0 = _modes.BfSearch<ProgressBarNode>("progress_0");
			if (_progress_0 == null) 
				throw new ViewVerificationException("Can not find field _progress_0");


			#endregion // Искать в дочерних виджетах

			#region Палим события
			_station_3.Clicked += Onstation_3Clicked;
			_station_2.Clicked += Onstation_2Clicked;
			_station_1.Clicked += Onstation_1Clicked;
			_station_0.Clicked += Onstation_0Clicked;
			#endregion // Палим события
		}
		#endregion // InitializeComponent

		#region События
		/// <summary>
		/// Raised with no arguments from the matching station button's Clicked handler. Subscribers
		/// find out which station was clicked only by which event they attached to.
		/// </summary>
		public event Action station_3Clicked;
		/// <summary>
		/// Raised from Onstation_2Clicked, which the _station_2 button's Clicked event calls.
		/// Subscribers attach here, not to the button, so they keep working if a subclass replaces
		/// the button's own handlers.
		/// </summary>
		public event Action station_2Clicked;
		/// <summary>
		/// An Action carries no arguments, so a subscriber that needs the station's current state
		/// has to read it through Station_1 or Station_1value.
		/// </summary>
		public event Action station_1Clicked;
		/// <summary>
		/// The last of the four click events. Nothing in this class raises any of them except the
		/// matching On...Clicked method.
		/// </summary>
		public event Action station_0Clicked;
		#endregion // События

		#region State machine methods
			/// <summary>
			/// Fire-and-forget. The send is queued through the marshaller, so the state machine may
			/// not have changed yet when this returns. Use the _Sync variant when the next step
			/// depends on the new state.
			/// </summary>
			public void Modes_map_hide() 
			{
				// Logged on the calling thread at send time, before the work is queued. The log
				// order therefore follows the calls, not the moment the state machine handles
				// them.
				Log.Info("Sending event Modes map_hide");
				// The lambda captures this, not the current node, so _modes is read when the
				// marshaller runs it. A new ParamEvent is created inside the lambda on each call;
				// no event object is cached or shared between sends.
				ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("map_hide")));
			}

			/// <summary>
			/// With marshal true, this waits on the marshaller before returning. With marshal
			/// false, it sends the event on the calling thread and writes no log entry, so that
			/// path is only for callers already on the game's context.
			/// </summary>
			public void Modes_map_hide_Sync(bool marshal = true)
			{
				// Because marshal defaults to true, a plain call such as Modes_map_hide_Sync()
				// takes the marshalled path. Only an explicit false skips both the marshaller and
				// the log.
				if (marshal)
				{
					Log.Info("Sending event Modes map_hide");
					// The same "map_hide" payload as the queued method. With marshal true, the two
					// variants differ only in whether the caller waits.
					ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("map_hide")));
				}
				else
				{
					// A direct call with no marshaller. If a caller on another thread passes
					// false, SendEvent runs on that thread; nothing here checks which thread is
					// calling.
					_modes.StateMachine.SendEvent(new ParamEvent<string>("map_hide"));
				}
			}
			
			/// <summary>
			/// The counterpart of map_hide, sent to the same Modes state machine. Whether showing
			/// an already shown map is accepted is decided by that state machine, not checked here.
			/// </summary>
			public void Modes_map_show() 
			{
				Log.Info("Sending event Modes map_show");
				ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("map_show")));
			}

			/// <summary>
			/// Same three-way shape as Modes_map_hide_Sync: it logs and blocks when marshal is
			/// true, and sends bare when it is false.
			/// </summary>
			public void Modes_map_show_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event Modes map_show");
					ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("map_show")));
				}
				else
				{
					_modes.StateMachine.SendEvent(new ParamEvent<string>("map_show"));
				}
			}
			

			/// <summary>
			/// The strings passed to SendEvent must match the state machine's event names exactly,
			/// including the "blackHolde" spelling. Renaming the method does not change the string,
			/// and a mismatch is not detected here.
			/// </summary>
			public void blackHoleStates_blackHolde_3_5() 
			{
				Log.Info("Sending event blackHoleStates blackHolde_3_5");
				ContextMarshaller.MarshalAsync(Game, () => _blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_3_5")));
			}

			/// <summary>
			/// The string here must stay identical to the one in blackHoleStates_blackHolde_3_5 so
			/// that both variants drive the same transition. Each pair of methods repeats the
			/// literal rather than sharing a constant.
			/// </summary>
			public void blackHoleStates_blackHolde_3_5_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event blackHoleStates blackHolde_3_5");
					ContextMarshaller.Marshal(Game, () => _blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_3_5")));
				}
				else
				{
					_blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_3_5"));
				}
			}
			
			/// <summary>
			/// The blackHoleStates methods appear in no numeric order (3_5, 7_9, 11_13, 10_12 and
			/// so on). The order has no effect, because each method sends its one string on its
			/// own.
			/// </summary>
			public void blackHoleStates_blackHolde_7_9() 
			{
				Log.Info("Sending event blackHoleStates blackHolde_7_9");
				ContextMarshaller.MarshalAsync(Game, () => _blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_7_9")));
			}

			public void blackHoleStates_blackHolde_7_9_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event blackHoleStates blackHolde_7_9");
					ContextMarshaller.Marshal(Game, () => _blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_7_9")));
				}
				else
				{
					_blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_7_9"));
				}
			}
			
			/// <summary>
			/// The numbers are only part of the event name. No code here parses them or checks them
			/// against the coin or progress fields.
			/// </summary>
			public void blackHoleStates_blackHolde_11_13() 
			{
				Log.Info("Sending event blackHoleStates blackHolde_11_13");
				ContextMarshaller.MarshalAsync(Game, () => _blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_11_13")));
			}

			public void blackHoleStates_blackHolde_11_13_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event blackHoleStates blackHolde_11_13");
					ContextMarshaller.Marshal(Game, () => _blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_11_13")));
				}
				else
				{
					_blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_11_13"));
				}
			}
			
			/// <summary>
			/// Like every queued method, this returns before the state machine has changed. A
			/// caller that reads the blackHoleStates node's state right after this call may see the
			/// old state.
			/// </summary>
			public void blackHoleStates_blackHolde_10_12() 
			{
				Log.Info("Sending event blackHoleStates blackHolde_10_12");
				ContextMarshaller.MarshalAsync(Game, () => _blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_10_12")));
			}

			public void blackHoleStates_blackHolde_10_12_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event blackHoleStates blackHolde_10_12");
					ContextMarshaller.Marshal(Game, () => _blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_10_12")));
				}
				else
				{
					_blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_10_12"));
				}
			}
			
			/// <summary>
			/// Sends "blackHolde_4_6". If two queued blackHoleStates events are sent one after the
			/// other, the order the state machine sees them in depends on the marshaller; nothing
			/// here sequences them.
			/// </summary>
			public void blackHoleStates_blackHolde_4_6() 
			{
				Log.Info("Sending event blackHoleStates blackHolde_4_6");
				ContextMarshaller.MarshalAsync(Game, () => _blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_4_6")));
			}

			public void blackHoleStates_blackHolde_4_6_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event blackHoleStates blackHolde_4_6");
					ContextMarshaller.Marshal(Game, () => _blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_4_6")));
				}
				else
				{
					_blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_4_6"));
				}
			}
			
			/// <summary>
			/// The log text repeats the node and event names, so each send of "blackHolde_8_10" can
			/// be found in the log by that exact string.
			/// </summary>
			public void blackHoleStates_blackHolde_8_10() 
			{
				Log.Info("Sending event blackHoleStates blackHolde_8_10");
				ContextMarshaller.MarshalAsync(Game, () => _blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_8_10")));
			}

			public void blackHoleStates_blackHolde_8_10_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event blackHoleStates blackHolde_8_10");
					ContextMarshaller.Marshal(Game, () => _blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_8_10")));
				}
				else
				{
					_blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_8_10"));
				}
			}
			
			/// <summary>
			/// Sends "blackHolde_12_14" to _blackHoleStates only. BH_timer, BH_out and BH_in sit
			/// below that node but get no event from this call.
			/// </summary>
			public void blackHoleStates_blackHolde_12_14() 
			{
				Log.Info("Sending event blackHoleStates blackHolde_12_14");
				ContextMarshaller.MarshalAsync(Game, () => _blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_12_14")));
			}

			public void blackHoleStates_blackHolde_12_14_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event blackHoleStates blackHolde_12_14");
					ContextMarshaller.Marshal(Game, () => _blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_12_14")));
				}
				else
				{
					_blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_12_14"));
				}
			}
			
			/// <summary>
			/// Queued send of "blackHolde_6_8". The _Sync form below must be used when the next
			/// step depends on the state this event produces.
			/// </summary>
			public void blackHoleStates_blackHolde_6_8() 
			{
				Log.Info("Sending event blackHoleStates blackHolde_6_8");
				ContextMarshaller.MarshalAsync(Game, () => _blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_6_8")));
			}

			public void blackHoleStates_blackHolde_6_8_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event blackHoleStates blackHolde_6_8");
					ContextMarshaller.Marshal(Game, () => _blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_6_8")));
				}
				else
				{
					_blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_6_8"));
				}
			}
			
			/// <summary>
			/// Each method builds its own ParamEvent&lt;string&gt;, so sending "blackHolde_5_7"
			/// repeatedly creates a new event object each time.
			/// </summary>
			public void blackHoleStates_blackHolde_5_7() 
			{
				Log.Info("Sending event blackHoleStates blackHolde_5_7");
				ContextMarshaller.MarshalAsync(Game, () => _blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_5_7")));
			}

			public void blackHoleStates_blackHolde_5_7_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event blackHoleStates blackHolde_5_7");
					ContextMarshaller.Marshal(Game, () => _blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_5_7")));
				}
				else
				{
					_blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_5_7"));
				}
			}
			
			/// <summary>
			/// Sends "blackHolde_2_4"; the _Sync form that follows sends the same string.
			/// </summary>
			public void blackHoleStates_blackHolde_2_4() 
			{
				Log.Info("Sending event blackHoleStates blackHolde_2_4");
				ContextMarshaller.MarshalAsync(Game, () => _blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_2_4")));
			}

			public void blackHoleStates_blackHolde_2_4_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event blackHoleStates blackHolde_2_4");
					ContextMarshaller.Marshal(Game, () => _blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_2_4")));
				}
				else
				{
					_blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_2_4"));
				}
			}
			
			/// <summary>
			/// The last numbered blackHoleStates event; blackHolde_empty follows as the twelfth
			/// event of this group.
			/// </summary>
			public void blackHoleStates_blackHolde_9_11() 
			{
				Log.Info("Sending event blackHoleStates blackHolde_9_11");
				ContextMarshaller.MarshalAsync(Game, () => _blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_9_11")));
			}

			public void blackHoleStates_blackHolde_9_11_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event blackHoleStates blackHolde_9_11");
					ContextMarshaller.Marshal(Game, () => _blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_9_11")));
				}
				else
				{
					_blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_9_11"));
				}
			}
			
			/// <summary>
			/// Each blackHoleStates method sends a single named event. Nothing here enforces which
			/// events are valid from the current state; that is left to the state machine.
			/// </summary>
			public void blackHoleStates_blackHolde_empty() 
			{
				// Both the log text and the sent string contain blackHolde_empty. Searching the
				// log for it finds every queued or marshalled send, but not the sends made with
				// marshal false.
				Log.Info("Sending event blackHoleStates blackHolde_empty");
				ContextMarshaller.MarshalAsync(Game, () => _blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_empty")));
			}

			public void blackHoleStates_blackHolde_empty_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event blackHoleStates blackHolde_empty");
					ContextMarshaller.Marshal(Game, () => _blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_empty")));
				}
				else
				{
					_blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_empty"));
				}
			}
			

			/// <summary>
			/// The timer events act only on the BH_timer node. CoinTimerText, which sits under it,
			/// is exposed as a property but never written to in this class.
			/// </summary>
			public void BH_timer_timer_hide() 
			{
				// This sends only to BH_timer's state machine. Any effect on blackHoleStates or on
				// the timer text would have to come from the state machine itself.
				Log.Info("Sending event BH_timer timer_hide");
				ContextMarshaller.MarshalAsync(Game, () => _bH_timer.StateMachine.SendEvent(new ParamEvent<string>("timer_hide")));
			}

			public void BH_timer_timer_hide_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event BH_timer timer_hide");
					ContextMarshaller.Marshal(Game, () => _bH_timer.StateMachine.SendEvent(new ParamEvent<string>("timer_hide")));
				}
				else
				{
					_bH_timer.StateMachine.SendEvent(new ParamEvent<string>("timer_hide"));
				}
			}
			
			/// <summary>
			/// timer_blink is a separate event from timer_show. Calling one does not imply the
			/// other here; the state machine defines any link between them.
			/// </summary>
			public void BH_timer_timer_blink() 
			{
				Log.Info("Sending event BH_timer timer_blink");
				ContextMarshaller.MarshalAsync(Game, () => _bH_timer.StateMachine.SendEvent(new ParamEvent<string>("timer_blink")));
			}

			public void BH_timer_timer_blink_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event BH_timer timer_blink");
					ContextMarshaller.Marshal(Game, () => _bH_timer.StateMachine.SendEvent(new ParamEvent<string>("timer_blink")));
				}
				else
				{
					_bH_timer.StateMachine.SendEvent(new ParamEvent<string>("timer_blink"));
				}
			}
			
			/// <summary>
			/// Queued send of "timer_static". Like the other timer methods, it reads _bH_timer when
			/// the marshalled lambda runs.
			/// </summary>
			public void BH_timer_timer_static() 
			{
				Log.Info("Sending event BH_timer timer_static");
				ContextMarshaller.MarshalAsync(Game, () => _bH_timer.StateMachine.SendEvent(new ParamEvent<string>("timer_static")));
			}

			public void BH_timer_timer_static_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event BH_timer timer_static");
					ContextMarshaller.Marshal(Game, () => _bH_timer.StateMachine.SendEvent(new ParamEvent<string>("timer_static")));
				}
				else
				{
					_bH_timer.StateMachine.SendEvent(new ParamEvent<string>("timer_static"));
				}
			}
			
			/// <summary>
			/// timer_show goes to the same BH_timer node as timer_hide. If the two are called back
			/// to back through the queued methods, the marshaller decides which runs first.
			/// </summary>
			public void BH_timer_timer_show() 
			{
				Log.Info("Sending event BH_timer timer_show");
				ContextMarshaller.MarshalAsync(Game, () => _bH_timer.StateMachine.SendEvent(new ParamEvent<string>("timer_show")));
			}

			public void BH_timer_timer_show_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event BH_timer timer_show");
					ContextMarshaller.Marshal(Game, () => _bH_timer.StateMachine.SendEvent(new ParamEvent<string>("timer_show")));
				}
				else
				{
					_bH_timer.StateMachine.SendEvent(new ParamEvent<string>("timer_show"));
				}
			}
			
			/// <summary>
			/// timer_empty completes the five timer events. The class offers no method that reports
			/// which timer state is current.
			/// </summary>
			public void BH_timer_timer_empty() 
			{
				Log.Info("Sending event BH_timer timer_empty");
				ContextMarshaller.MarshalAsync(Game, () => _bH_timer.StateMachine.SendEvent(new ParamEvent<string>("timer_empty")));
			}

			public void BH_timer_timer_empty_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event BH_timer timer_empty");
					ContextMarshaller.Marshal(Game, () => _bH_timer.StateMachine.SendEvent(new ParamEvent<string>("timer_empty")));
				}
				else
				{
					_bH_timer.StateMachine.SendEvent(new ParamEvent<string>("timer_empty"));
				}
			}
			

			/// <summary>
			/// BH_out and BH_in receive the same set of event names, but each goes to its own
			/// node's state machine, so one does not affect the other.
			/// </summary>
			public void BH_out_BH_show() 
			{
				Log.Info("Sending event BH_out BH_show");
				ContextMarshaller.MarshalAsync(Game, () => _bH_out.StateMachine.SendEvent(new ParamEvent<string>("BH_show")));
			}

			public void BH_out_BH_show_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event BH_out BH_show");
					ContextMarshaller.Marshal(Game, () => _bH_out.StateMachine.SendEvent(new ParamEvent<string>("BH_show")));
				}
				else
				{
					_bH_out.StateMachine.SendEvent(new ParamEvent<string>("BH_show"));
				}
			}
			
			/// <summary>
			/// BH_hide on BH_out. The queued call returns at once, so hiding BH_out and then
			/// showing BH_in right after does not wait for one to finish before the other starts.
			/// </summary>
			public void BH_out_BH_hide() 
			{
				Log.Info("Sending event BH_out BH_hide");
				ContextMarshaller.MarshalAsync(Game, () => _bH_out.StateMachine.SendEvent(new ParamEvent<string>("BH_hide")));
			}

			public void BH_out_BH_hide_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event BH_out BH_hide");
					ContextMarshaller.Marshal(Game, () => _bH_out.StateMachine.SendEvent(new ParamEvent<string>("BH_hide")));
				}
				else
				{
					_bH_out.StateMachine.SendEvent(new ParamEvent<string>("BH_hide"));
				}
			}
			
			/// <summary>
			/// BH_win is one of the five BH_out events. Like the others, it is a fixed string that
			/// the BH_out state machine must define under exactly this name.
			/// </summary>
			public void BH_out_BH_win() 
			{
				Log.Info("Sending event BH_out BH_win");
				ContextMarshaller.MarshalAsync(Game, () => _bH_out.StateMachine.SendEvent(new ParamEvent<string>("BH_win")));
			}

			public void BH_out_BH_win_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event BH_out BH_win");
					ContextMarshaller.Marshal(Game, () => _bH_out.StateMachine.SendEvent(new ParamEvent<string>("BH_win")));
				}
				else
				{
					_bH_out.StateMachine.SendEvent(new ParamEvent<string>("BH_win"));
				}
			}
			
			/// <summary>
			/// Sends "BH_static" to _bH_out. The lambda reads the field when it runs, so a subclass
			/// that reassigns _bH_out before then redirects the event.
			/// </summary>
			public void BH_out_BH_static() 
			{
				Log.Info("Sending event BH_out BH_static");
				ContextMarshaller.MarshalAsync(Game, () => _bH_out.StateMachine.SendEvent(new ParamEvent<string>("BH_static")));
			}

			public void BH_out_BH_static_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event BH_out BH_static");
					ContextMarshaller.Marshal(Game, () => _bH_out.StateMachine.SendEvent(new ParamEvent<string>("BH_static")));
				}
				else
				{
					_bH_out.StateMachine.SendEvent(new ParamEvent<string>("BH_static"));
				}
			}
			
			/// <summary>
			/// BH_empty is the last BH_out event. The BH_in block that follows repeats the same
			/// five strings against _bH_in.
			/// </summary>
			public void BH_out_BH_empty() 
			{
				Log.Info("Sending event BH_out BH_empty");
				ContextMarshaller.MarshalAsync(Game, () => _bH_out.StateMachine.SendEvent(new ParamEvent<string>("BH_empty")));
			}

			public void BH_out_BH_empty_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event BH_out BH_empty");
					ContextMarshaller.Marshal(Game, () => _bH_out.StateMachine.SendEvent(new ParamEvent<string>("BH_empty")));
				}
				else
				{
					_bH_out.StateMachine.SendEvent(new ParamEvent<string>("BH_empty"));
				}
			}
			

			/// <summary>
			/// The BH_in methods mirror the BH_out ones one for one. Each log line names BH_in, so
			/// the two can be told apart in the log although the event strings match.
			/// </summary>
			public void BH_in_BH_show() 
			{
				Log.Info("Sending event BH_in BH_show");
				ContextMarshaller.MarshalAsync(Game, () => _bH_in.StateMachine.SendEvent(new ParamEvent<string>("BH_show")));
			}

			public void BH_in_BH_show_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event BH_in BH_show");
					ContextMarshaller.Marshal(Game, () => _bH_in.StateMachine.SendEvent(new ParamEvent<string>("BH_show")));
				}
				else
				{
					_bH_in.StateMachine.SendEvent(new ParamEvent<string>("BH_show"));
				}
			}
			
			/// <summary>
			/// Sends "BH_hide" to _bH_in only; BH_out keeps its own state.
			/// </summary>
			public void BH_in_BH_hide() 
			{
				Log.Info("Sending event BH_in BH_hide");
				ContextMarshaller.MarshalAsync(Game, () => _bH_in.StateMachine.SendEvent(new ParamEvent<string>("BH_hide")));
			}

			public void BH_in_BH_hide_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event BH_in BH_hide");
					ContextMarshaller.Marshal(Game, () => _bH_in.StateMachine.SendEvent(new ParamEvent<string>("BH_hide")));
				}
				else
				{
					_bH_in.StateMachine.SendEvent(new ParamEvent<string>("BH_hide"));
				}
			}
			
			/// <summary>
			/// Queued BH_win for BH_in. Use BH_in_BH_win_Sync when the next step depends on this
			/// transition.
			/// </summary>
			public void BH_in_BH_win() 
			{
				Log.Info("Sending event BH_in BH_win");
				ContextMarshaller.MarshalAsync(Game, () => _bH_in.StateMachine.SendEvent(new ParamEvent<string>("BH_win")));
			}

			public void BH_in_BH_win_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event BH_in BH_win");
					ContextMarshaller.Marshal(Game, () => _bH_in.StateMachine.SendEvent(new ParamEvent<string>("BH_win")));
				}
				else
				{
					_bH_in.StateMachine.SendEvent(new ParamEvent<string>("BH_win"));
				}
			}
			
			public void BH_in_BH_static() 
			{
				Log.Info("Sending event BH_in BH_static");
				ContextMarshaller.MarshalAsync(Game, () => _bH_in.StateMachine.SendEvent(new ParamEvent<string>("BH_static")));
			}

			public void BH_in_BH_static_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event BH_in BH_static");
					ContextMarshaller.Marshal(Game, () => _bH_in.StateMachine.SendEvent(new ParamEvent<string>("BH_static")));
				}
				else
				{
					_bH_in.StateMachine.SendEvent(new ParamEvent<string>("BH_static"));
				}
			}
			
			public void BH_in_BH_empty() 
			{
				Log.Info("Sending event BH_in BH_empty");
				ContextMarshaller.MarshalAsync(Game, () => _bH_in.StateMachine.SendEvent(new ParamEvent<string>("BH_empty")));
			}

			public void BH_in_BH_empty_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event BH_in BH_empty");
					ContextMarshaller.Marshal(Game, () => _bH_in.StateMachine.SendEvent(new ParamEvent<string>("BH_empty")));
				}
				else
				{
					_bH_in.StateMachine.SendEvent(new ParamEvent<string>("BH_empty"));
				}
			}
			

			/// <summary>
			/// The coin methods send the same three strings, "active", "active_static" and "dis",
			/// and differ only in the target node. Each coin keeps its own state.
			/// </summary>
			public void coin_12_active() 
			{
				// The log line names the coin, so the thirteen coins can be told apart in the log
				// even though their event strings are the same.
				Log.Info("Sending event coin_12 active");
				// active, active_static and dis are whole event names. active_static is not active
				// with an option; it is a separate string that each coin's state machine must
				// define.
				ContextMarshaller.MarshalAsync(Game, () => _coin_12.StateMachine.SendEvent(new ParamEvent<string>("active")));
			}

			public void coin_12_active_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event coin_12 active");
					ContextMarshaller.Marshal(Game, () => _coin_12.StateMachine.SendEvent(new ParamEvent<string>("active")));
				}
				else
				{
					_coin_12.StateMachine.SendEvent(new ParamEvent<string>("active"));
				}
			}
			
			public void coin_12_active_static() 
			{
				Log.Info("Sending event coin_12 active_static");
				ContextMarshaller.MarshalAsync(Game, () => _coin_12.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
			}

			public void coin_12_active_static_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event coin_12 active_static");
					ContextMarshaller.Marshal(Game, () => _coin_12.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
				}
				else
				{
					_coin_12.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
				}
			}
			
			public void coin_12_dis() 
			{
				Log.Info("Sending event coin_12 dis");
				ContextMarshaller.MarshalAsync(Game, () => _coin_12.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}

			public void coin_12_dis_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event coin_12 dis");
					ContextMarshaller.Marshal(Game, () => _coin_12.StateMachine.SendEvent(new ParamEvent<string>("dis")));
				}
				else
				{
					_coin_12.StateMachine.SendEvent(new ParamEvent<string>("dis"));
				}
			}
			

			/// <summary>
			/// The coin_11 methods target _coin_11 only. Sending active here leaves coin_12 and
			/// coin_10 unchanged.
			/// </summary>
			public void coin_11_active() 
			{
				Log.Info("Sending event coin_11 active");
				ContextMarshaller.MarshalAsync(Game, () => _coin_11.StateMachine.SendEvent(new ParamEvent<string>("active")));
			}

			public void coin_11_active_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event coin_11 active");
					ContextMarshaller.Marshal(Game, () => _coin_11.StateMachine.SendEvent(new ParamEvent<string>("active")));
				}
				else
				{
					_coin_11.StateMachine.SendEvent(new ParamEvent<string>("active"));
				}
			}
			
			public void coin_11_active_static() 
			{
				Log.Info("Sending event coin_11 active_static");
				ContextMarshaller.MarshalAsync(Game, () => _coin_11.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
			}

			public void coin_11_active_static_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event coin_11 active_static");
					ContextMarshaller.Marshal(Game, () => _coin_11.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
				}
				else
				{
					_coin_11.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
				}
			}
			
			public void coin_11_dis() 
			{
				Log.Info("Sending event coin_11 dis");
				ContextMarshaller.MarshalAsync(Game, () => _coin_11.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}

			public void coin_11_dis_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event coin_11 dis");
					ContextMarshaller.Marshal(Game, () => _coin_11.StateMachine.SendEvent(new ParamEvent<string>("dis")));
				}
				else
				{
					_coin_11.StateMachine.SendEvent(new ParamEvent<string>("dis"));
				}
			}
			

			/// <summary>
			/// Each coin block has six methods, three queued and three _Sync, in the order active,
			/// active_static, dis.
			/// </summary>
			public void coin_10_active() 
			{
				Log.Info("Sending event coin_10 active");
				ContextMarshaller.MarshalAsync(Game, () => _coin_10.StateMachine.SendEvent(new ParamEvent<string>("active")));
			}

			public void coin_10_active_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event coin_10 active");
					ContextMarshaller.Marshal(Game, () => _coin_10.StateMachine.SendEvent(new ParamEvent<string>("active")));
				}
				else
				{
					_coin_10.StateMachine.SendEvent(new ParamEvent<string>("active"));
				}
			}
			
			public void coin_10_active_static() 
			{
				Log.Info("Sending event coin_10 active_static");
				ContextMarshaller.MarshalAsync(Game, () => _coin_10.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
			}

			public void coin_10_active_static_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event coin_10 active_static");
					ContextMarshaller.Marshal(Game, () => _coin_10.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
				}
				else
				{
					_coin_10.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
				}
			}
			
			public void coin_10_dis() 
			{
				Log.Info("Sending event coin_10 dis");
				ContextMarshaller.MarshalAsync(Game, () => _coin_10.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}

			public void coin_10_dis_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event coin_10 dis");
					ContextMarshaller.Marshal(Game, () => _coin_10.StateMachine.SendEvent(new ParamEvent<string>("dis")));
				}
				else
				{
					_coin_10.StateMachine.SendEvent(new ParamEvent<string>("dis"));
				}
			}
			

			/// <summary>
			/// coin_9 follows the same pattern. Any event name a coin should accept beyond these
			/// three has to be added as a new method pair; there is no general send-by-name method
			/// here.
			/// </summary>
			public void coin_9_active() 
			{
				Log.Info("Sending event coin_9 active");
				ContextMarshaller.MarshalAsync(Game, () => _coin_9.StateMachine.SendEvent(new ParamEvent<string>("active")));
			}

			public void coin_9_active_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event coin_9 active");
					ContextMarshaller.Marshal(Game, () => _coin_9.StateMachine.SendEvent(new ParamEvent<string>("active")));
				}
				else
				{
					_coin_9.StateMachine.SendEvent(new ParamEvent<string>("active"));
				}
			}
			
			public void coin_9_active_static() 
			{
				Log.Info("Sending event coin_9 active_static");
				ContextMarshaller.MarshalAsync(Game, () => _coin_9.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
			}

			public void coin_9_active_static_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event coin_9 active_static");
					ContextMarshaller.Marshal(Game, () => _coin_9.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
				}
				else
				{
					_coin_9.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
				}
			}
			
			public void coin_9_dis() 
			{
				Log.Info("Sending event coin_9 dis");
				ContextMarshaller.MarshalAsync(Game, () => _coin_9.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}

			public void coin_9_dis_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event coin_9 dis");
					ContextMarshaller.Marshal(Game, () => _coin_9.StateMachine.SendEvent(new ParamEvent<string>("dis")));
				}
				else
				{
					_coin_9.StateMachine.SendEvent(new ParamEvent<string>("dis"));
				}
			}
			

			/// <summary>
			/// Queued "active" for coin_8. The lambda captures this and reads _coin_8 when the
			/// marshaller runs it.
			/// </summary>
			public void coin_8_active() 
			{
				Log.Info("Sending event coin_8 active");
				ContextMarshaller.MarshalAsync(Game, () => _coin_8.StateMachine.SendEvent(new ParamEvent<string>("active")));
			}

			public void coin_8_active_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event coin_8 active");
					ContextMarshaller.Marshal(Game, () => _coin_8.StateMachine.SendEvent(new ParamEvent<string>("active")));
				}
				else
				{
					_coin_8.StateMachine.SendEvent(new ParamEvent<string>("active"));
				}
			}
			
			public void coin_8_active_static() 
			{
				Log.Info("Sending event coin_8 active_static");
				ContextMarshaller.MarshalAsync(Game, () => _coin_8.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
			}

			public void coin_8_active_static_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event coin_8 active_static");
					ContextMarshaller.Marshal(Game, () => _coin_8.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
				}
				else
				{
					_coin_8.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
				}
			}
			
			public void coin_8_dis() 
			{
				Log.Info("Sending event coin_8 dis");
				ContextMarshaller.MarshalAsync(Game, () => _coin_8.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}

			public void coin_8_dis_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event coin_8 dis");
					ContextMarshaller.Marshal(Game, () => _coin_8.StateMachine.SendEvent(new ParamEvent<string>("dis")));
				}
				else
				{
					_coin_8.StateMachine.SendEvent(new ParamEvent<string>("dis"));
				}
			}
			

			/// <summary>
			/// coin_7 and the coins below it are searched from Modes, like the higher coins, so
			/// they must all stay under Modes in the scene.
			/// </summary>
			public void coin_7_active() 
			{
				Log.Info("Sending event coin_7 active");
				ContextMarshaller.MarshalAsync(Game, () => _coin_7.StateMachine.SendEvent(new ParamEvent<string>("active")));
			}

			public void coin_7_active_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event coin_7 active");
					ContextMarshaller.Marshal(Game, () => _coin_7.StateMachine.SendEvent(new ParamEvent<string>("active")));
				}
				else
				{
					_coin_7.StateMachine.SendEvent(new ParamEvent<string>("active"));
				}
			}
			
			public void coin_7_active_static() 
			{
				Log.Info("Sending event coin_7 active_static");
				ContextMarshaller.MarshalAsync(Game, () => _coin_7.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
			}

			public void coin_7_active_static_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event coin_7 active_static");
					ContextMarshaller.Marshal(Game, () => _coin_7.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
				}
				else
				{
					_coin_7.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
				}
			}
			
			public void coin_7_dis() 
			{
				Log.Info("Sending event coin_7 dis");
				ContextMarshaller.MarshalAsync(Game, () => _coin_7.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}

			public void coin_7_dis_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event coin_7 dis");
					ContextMarshaller.Marshal(Game, () => _coin_7.StateMachine.SendEvent(new ParamEvent<string>("dis")));
				}
				else
				{
					_coin_7.StateMachine.SendEvent(new ParamEvent<string>("dis"));
				}
			}
			

			/// <summary>
			/// Queued send for coin_6. The call returns before the coin's state machine handles the
			/// event.
			/// </summary>
			public void coin_6_active() 
			{
				Log.Info("Sending event coin_6 active");
				ContextMarshaller.MarshalAsync(Game, () => _coin_6.StateMachine.SendEvent(new ParamEvent<string>("active")));
			}

			public void coin_6_active_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event coin_6 active");
					ContextMarshaller.Marshal(Game, () => _coin_6.StateMachine.SendEvent(new ParamEvent<string>("active")));
				}
				else
				{
					_coin_6.StateMachine.SendEvent(new ParamEvent<string>("active"));
				}
			}
			
			public void coin_6_active_static() 
			{
				Log.Info("Sending event coin_6 active_static");
				ContextMarshaller.MarshalAsync(Game, () => _coin_6.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
			}

			public void coin_6_active_static_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event coin_6 active_static");
					ContextMarshaller.Marshal(Game, () => _coin_6.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
				}
				else
				{
					_coin_6.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
				}
			}
			
			public void coin_6_dis() 
			{
				Log.Info("Sending event coin_6 dis");
				ContextMarshaller.MarshalAsync(Game, () => _coin_6.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}

			public void coin_6_dis_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event coin_6 dis");
					ContextMarshaller.Marshal(Game, () => _coin_6.StateMachine.SendEvent(new ParamEvent<string>("dis")));
				}
				else
				{
					_coin_6.StateMachine.SendEvent(new ParamEvent<string>("dis"));
				}
			}
			

			/// <summary>
			/// coin_5's blocking variant, coin_5_active_Sync, logs only when marshal is true, the
			/// same as every other _Sync method.
			/// </summary>
			public void coin_5_active() 
			{
				Log.Info("Sending event coin_5 active");
				ContextMarshaller.MarshalAsync(Game, () => _coin_5.StateMachine.SendEvent(new ParamEvent<string>("active")));
			}

			public void coin_5_active_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event coin_5 active");
					ContextMarshaller.Marshal(Game, () => _coin_5.StateMachine.SendEvent(new ParamEvent<string>("active")));
				}
				else
				{
					_coin_5.StateMachine.SendEvent(new ParamEvent<string>("active"));
				}
			}
			
			public void coin_5_active_static() 
			{
				Log.Info("Sending event coin_5 active_static");
				ContextMarshaller.MarshalAsync(Game, () => _coin_5.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
			}

			public void coin_5_active_static_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event coin_5 active_static");
					ContextMarshaller.Marshal(Game, () => _coin_5.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
				}
				else
				{
					_coin_5.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
				}
			}
			
			public void coin_5_dis() 
			{
				Log.Info("Sending event coin_5 dis");
				ContextMarshaller.MarshalAsync(Game, () => _coin_5.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}

			public void coin_5_dis_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event coin_5 dis");
					ContextMarshaller.Marshal(Game, () => _coin_5.StateMachine.SendEvent(new ParamEvent<string>("dis")));
				}
				else
				{
					_coin_5.StateMachine.SendEvent(new ParamEvent<string>("dis"));
				}
			}
			

			/// <summary>
			/// Sends "active" to coin_4. Two coins set active in a row are two independent sends,
			/// one to each node.
			/// </summary>
			public void coin_4_active() 
			{
				Log.Info("Sending event coin_4 active");
				ContextMarshaller.MarshalAsync(Game, () => _coin_4.StateMachine.SendEvent(new ParamEvent<string>("active")));
			}

			public void coin_4_active_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event coin_4 active");
					ContextMarshaller.Marshal(Game, () => _coin_4.StateMachine.SendEvent(new ParamEvent<string>("active")));
				}
				else
				{
					_coin_4.StateMachine.SendEvent(new ParamEvent<string>("active"));
				}
			}
			
			public void coin_4_active_static() 
			{
				Log.Info("Sending event coin_4 active_static");
				ContextMarshaller.MarshalAsync(Game, () => _coin_4.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
			}

			public void coin_4_active_static_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event coin_4 active_static");
					ContextMarshaller.Marshal(Game, () => _coin_4.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
				}
				else
				{
					_coin_4.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
				}
			}
			
			public void coin_4_dis() 
			{
				Log.Info("Sending event coin_4 dis");
				ContextMarshaller.MarshalAsync(Game, () => _coin_4.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}

			public void coin_4_dis_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event coin_4 dis");
					ContextMarshaller.Marshal(Game, () => _coin_4.StateMachine.SendEvent(new ParamEvent<string>("dis")));
				}
				else
				{
					_coin_4.StateMachine.SendEvent(new ParamEvent<string>("dis"));
				}
			}
			

			/// <summary>
			/// coin_3 block; these methods differ from the coin_4 block only in the field and the
			/// log text.
			/// </summary>
			public void coin_3_active() 
			{
				Log.Info("Sending event coin_3 active");
				ContextMarshaller.MarshalAsync(Game, () => _coin_3.StateMachine.SendEvent(new ParamEvent<string>("active")));
			}

			public void coin_3_active_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event coin_3 active");
					ContextMarshaller.Marshal(Game, () => _coin_3.StateMachine.SendEvent(new ParamEvent<string>("active")));
				}
				else
				{
					_coin_3.StateMachine.SendEvent(new ParamEvent<string>("active"));
				}
			}
			
			public void coin_3_active_static() 
			{
				Log.Info("Sending event coin_3 active_static");
				ContextMarshaller.MarshalAsync(Game, () => _coin_3.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
			}

			public void coin_3_active_static_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event coin_3 active_static");
					ContextMarshaller.Marshal(Game, () => _coin_3.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
				}
				else
				{
					_coin_3.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
				}
			}
			
			public void coin_3_dis() 
			{
				Log.Info("Sending event coin_3 dis");
				ContextMarshaller.MarshalAsync(Game, () => _coin_3.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}

			public void coin_3_dis_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event coin_3 dis");
					ContextMarshaller.Marshal(Game, () => _coin_3.StateMachine.SendEvent(new ParamEvent<string>("dis")));
				}
				else
				{
					_coin_3.StateMachine.SendEvent(new ParamEvent<string>("dis"));
				}
			}
			

			/// <summary>
			/// Queued "active" for coin_2.
			/// </summary>
			public void coin_2_active() 
			{
				Log.Info("Sending event coin_2 active");
				ContextMarshaller.MarshalAsync(Game, () => _coin_2.StateMachine.SendEvent(new ParamEvent<string>("active")));
			}

			public void coin_2_active_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event coin_2 active");
					ContextMarshaller.Marshal(Game, () => _coin_2.StateMachine.SendEvent(new ParamEvent<string>("active")));
				}
				else
				{
					_coin_2.StateMachine.SendEvent(new ParamEvent<string>("active"));
				}
			}
			
			public void coin_2_active_static() 
			{
				Log.Info("Sending event coin_2 active_static");
				ContextMarshaller.MarshalAsync(Game, () => _coin_2.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
			}

			public void coin_2_active_static_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event coin_2 active_static");
					ContextMarshaller.Marshal(Game, () => _coin_2.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
				}
				else
				{
					_coin_2.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
				}
			}
			
			public void coin_2_dis() 
			{
				Log.Info("Sending event coin_2 dis");
				ContextMarshaller.MarshalAsync(Game, () => _coin_2.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}

			public void coin_2_dis_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event coin_2 dis");
					ContextMarshaller.Marshal(Game, () => _coin_2.StateMachine.SendEvent(new ParamEvent<string>("dis")));
				}
				else
				{
					_coin_2.StateMachine.SendEvent(new ParamEvent<string>("dis"));
				}
			}
			

			/// <summary>
			/// coin_1 block, the second to last of the coin methods.
			/// </summary>
			public void coin_1_active() 
			{
				Log.Info("Sending event coin_1 active");
				ContextMarshaller.MarshalAsync(Game, () => _coin_1.StateMachine.SendEvent(new ParamEvent<string>("active")));
			}

			public void coin_1_active_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event coin_1 active");
					ContextMarshaller.Marshal(Game, () => _coin_1.StateMachine.SendEvent(new ParamEvent<string>("active")));
				}
				else
				{
					_coin_1.StateMachine.SendEvent(new ParamEvent<string>("active"));
				}
			}
			
			public void coin_1_active_static() 
			{
				Log.Info("Sending event coin_1 active_static");
				ContextMarshaller.MarshalAsync(Game, () => _coin_1.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
			}

			public void coin_1_active_static_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event coin_1 active_static");
					ContextMarshaller.Marshal(Game, () => _coin_1.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
				}
				else
				{
					_coin_1.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
				}
			}
			
			public void coin_1_dis() 
			{
				Log.Info("Sending event coin_1 dis");
				ContextMarshaller.MarshalAsync(Game, () => _coin_1.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}

			public void coin_1_dis_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event coin_1 dis");
					ContextMarshaller.Marshal(Game, () => _coin_1.StateMachine.SendEvent(new ParamEvent<string>("dis")));
				}
				else
				{
					_coin_1.StateMachine.SendEvent(new ParamEvent<string>("dis"));
				}
			}
			

			/// <summary>
			/// coin_0 is the last coin block. The station methods that follow add three panel
			/// events to the same three coin events.
			/// </summary>
			public void coin_0_active() 
			{
				Log.Info("Sending event coin_0 active");
				ContextMarshaller.MarshalAsync(Game, () => _coin_0.StateMachine.SendEvent(new ParamEvent<string>("active")));
			}

			public void coin_0_active_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event coin_0 active");
					ContextMarshaller.Marshal(Game, () => _coin_0.StateMachine.SendEvent(new ParamEvent<string>("active")));
				}
				else
				{
					_coin_0.StateMachine.SendEvent(new ParamEvent<string>("active"));
				}
			}
			
			public void coin_0_active_static() 
			{
				Log.Info("Sending event coin_0 active_static");
				ContextMarshaller.MarshalAsync(Game, () => _coin_0.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
			}

			public void coin_0_active_static_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event coin_0 active_static");
					ContextMarshaller.Marshal(Game, () => _coin_0.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
				}
				else
				{
					_coin_0.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
				}
			}
			
			public void coin_0_dis() 
			{
				Log.Info("Sending event coin_0 dis");
				ContextMarshaller.MarshalAsync(Game, () => _coin_0.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}

			public void coin_0_dis_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event coin_0 dis");
					ContextMarshaller.Marshal(Game, () => _coin_0.StateMachine.SendEvent(new ParamEvent<string>("dis")));
				}
				else
				{
					_coin_0.StateMachine.SendEvent(new ParamEvent<string>("dis"));
				}
			}
			

			/// <summary>
			/// Stations take "panel_show", "panel_hide_anim" and "panel_hide" in addition to the
			/// coin events. The events go to the button's own state machine, not to its value text.
			/// </summary>
			public void station_3_panel_show() 
			{
				// station_3's methods list the panel events first, while stations 2, 1 and 0 list
				// active first. All four stations use the same six strings.
				Log.Info("Sending event station_3 panel_show");
				// The event goes to the button's StateMachine. Nothing here changes the Clicked
				// subscription, which only Dispose removes, so the view still receives this
				// button's clicks after the send.
				ContextMarshaller.MarshalAsync(Game, () => _station_3.StateMachine.SendEvent(new ParamEvent<string>("panel_show")));
			}

			public void station_3_panel_show_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event station_3 panel_show");
					ContextMarshaller.Marshal(Game, () => _station_3.StateMachine.SendEvent(new ParamEvent<string>("panel_show")));
				}
				else
				{
					_station_3.StateMachine.SendEvent(new ParamEvent<string>("panel_show"));
				}
			}
			
			/// <summary>
			/// Whether the hide plays an animation is decided by the state machine. The queued call
			/// returns without waiting either way.
			/// </summary>
			public void station_3_panel_hide_anim() 
			{
				Log.Info("Sending event station_3 panel_hide_anim");
				ContextMarshaller.MarshalAsync(Game, () => _station_3.StateMachine.SendEvent(new ParamEvent<string>("panel_hide_anim")));
			}

			public void station_3_panel_hide_anim_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event station_3 panel_hide_anim");
					ContextMarshaller.Marshal(Game, () => _station_3.StateMachine.SendEvent(new ParamEvent<string>("panel_hide_anim")));
				}
				else
				{
					_station_3.StateMachine.SendEvent(new ParamEvent<string>("panel_hide_anim"));
				}
			}
			
			/// <summary>
			/// panel_hide is a separate string from panel_hide_anim. The two are not aliases here,
			/// and each must exist in the station's state machine.
			/// </summary>
			public void station_3_panel_hide() 
			{
				Log.Info("Sending event station_3 panel_hide");
				ContextMarshaller.MarshalAsync(Game, () => _station_3.StateMachine.SendEvent(new ParamEvent<string>("panel_hide")));
			}

			public void station_3_panel_hide_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event station_3 panel_hide");
					ContextMarshaller.Marshal(Game, () => _station_3.StateMachine.SendEvent(new ParamEvent<string>("panel_hide")));
				}
				else
				{
					_station_3.StateMachine.SendEvent(new ParamEvent<string>("panel_hide"));
				}
			}
			
			/// <summary>
			/// The station form of the coin event "active", sent to _station_3 and not to any coin.
			/// </summary>
			public void station_3_active() 
			{
				Log.Info("Sending event station_3 active");
				ContextMarshaller.MarshalAsync(Game, () => _station_3.StateMachine.SendEvent(new ParamEvent<string>("active")));
			}

			public void station_3_active_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event station_3 active");
					ContextMarshaller.Marshal(Game, () => _station_3.StateMachine.SendEvent(new ParamEvent<string>("active")));
				}
				else
				{
					_station_3.StateMachine.SendEvent(new ParamEvent<string>("active"));
				}
			}
			
			public void station_3_active_static() 
			{
				Log.Info("Sending event station_3 active_static");
				ContextMarshaller.MarshalAsync(Game, () => _station_3.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
			}

			public void station_3_active_static_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event station_3 active_static");
					ContextMarshaller.Marshal(Game, () => _station_3.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
				}
				else
				{
					_station_3.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
				}
			}
			
			/// <summary>
			/// Sends "dis" to station_3. The value text under the station gets no event from this
			/// call.
			/// </summary>
			public void station_3_dis() 
			{
				Log.Info("Sending event station_3 dis");
				ContextMarshaller.MarshalAsync(Game, () => _station_3.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}

			public void station_3_dis_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event station_3 dis");
					ContextMarshaller.Marshal(Game, () => _station_3.StateMachine.SendEvent(new ParamEvent<string>("dis")));
				}
				else
				{
					_station_3.StateMachine.SendEvent(new ParamEvent<string>("dis"));
				}
			}
			

			/// <summary>
			/// The station_2 block starts with the coin-style events and then the panel events.
			/// Each method still sends exactly one string.
			/// </summary>
			public void station_2_active() 
			{
				Log.Info("Sending event station_2 active");
				ContextMarshaller.MarshalAsync(Game, () => _station_2.StateMachine.SendEvent(new ParamEvent<string>("active")));
			}

			public void station_2_active_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event station_2 active");
					ContextMarshaller.Marshal(Game, () => _station_2.StateMachine.SendEvent(new ParamEvent<string>("active")));
				}
				else
				{
					_station_2.StateMachine.SendEvent(new ParamEvent<string>("active"));
				}
			}
			
			public void station_2_active_static() 
			{
				Log.Info("Sending event station_2 active_static");
				ContextMarshaller.MarshalAsync(Game, () => _station_2.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
			}

			public void station_2_active_static_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event station_2 active_static");
					ContextMarshaller.Marshal(Game, () => _station_2.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
				}
				else
				{
					_station_2.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
				}
			}
			
			public void station_2_dis() 
			{
				Log.Info("Sending event station_2 dis");
				ContextMarshaller.MarshalAsync(Game, () => _station_2.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}

			public void station_2_dis_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event station_2 dis");
					ContextMarshaller.Marshal(Game, () => _station_2.StateMachine.SendEvent(new ParamEvent<string>("dis")));
				}
				else
				{
					_station_2.StateMachine.SendEvent(new ParamEvent<string>("dis"));
				}
			}
			
			/// <summary>
			/// Queued panel_show for station_2. The matching hide methods follow right after.
			/// </summary>
			public void station_2_panel_show() 
			{
				Log.Info("Sending event station_2 panel_show");
				ContextMarshaller.MarshalAsync(Game, () => _station_2.StateMachine.SendEvent(new ParamEvent<string>("panel_show")));
			}

			public void station_2_panel_show_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event station_2 panel_show");
					ContextMarshaller.Marshal(Game, () => _station_2.StateMachine.SendEvent(new ParamEvent<string>("panel_show")));
				}
				else
				{
					_station_2.StateMachine.SendEvent(new ParamEvent<string>("panel_show"));
				}
			}
			
			public void station_2_panel_hide_anim() 
			{
				Log.Info("Sending event station_2 panel_hide_anim");
				ContextMarshaller.MarshalAsync(Game, () => _station_2.StateMachine.SendEvent(new ParamEvent<string>("panel_hide_anim")));
			}

			public void station_2_panel_hide_anim_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event station_2 panel_hide_anim");
					ContextMarshaller.Marshal(Game, () => _station_2.StateMachine.SendEvent(new ParamEvent<string>("panel_hide_anim")));
				}
				else
				{
					_station_2.StateMachine.SendEvent(new ParamEvent<string>("panel_hide_anim"));
				}
			}
			
			public void station_2_panel_hide() 
			{
				Log.Info("Sending event station_2 panel_hide");
				ContextMarshaller.MarshalAsync(Game, () => _station_2.StateMachine.SendEvent(new ParamEvent<string>("panel_hide")));
			}

			public void station_2_panel_hide_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event station_2 panel_hide");
					ContextMarshaller.Marshal(Game, () => _station_2.StateMachine.SendEvent(new ParamEvent<string>("panel_hide")));
				}
				else
				{
					_station_2.StateMachine.SendEvent(new ParamEvent<string>("panel_hide"));
				}
			}
			

			/// <summary>
			/// station_1 has the same six-event set as stations 2 and 0.
			/// </summary>
			public void station_1_active() 
			{
				Log.Info("Sending event station_1 active");
				ContextMarshaller.MarshalAsync(Game, () => _station_1.StateMachine.SendEvent(new ParamEvent<string>("active")));
			}

			public void station_1_active_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event station_1 active");
					ContextMarshaller.Marshal(Game, () => _station_1.StateMachine.SendEvent(new ParamEvent<string>("active")));
				}
				else
				{
					_station_1.StateMachine.SendEvent(new ParamEvent<string>("active"));
				}
			}
			
			public void station_1_active_static() 
			{
				Log.Info("Sending event station_1 active_static");
				ContextMarshaller.MarshalAsync(Game, () => _station_1.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
			}

			public void station_1_active_static_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event station_1 active_static");
					ContextMarshaller.Marshal(Game, () => _station_1.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
				}
				else
				{
					_station_1.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
				}
			}
			
			public void station_1_dis() 
			{
				Log.Info("Sending event station_1 dis");
				ContextMarshaller.MarshalAsync(Game, () => _station_1.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}

			public void station_1_dis_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event station_1 dis");
					ContextMarshaller.Marshal(Game, () => _station_1.StateMachine.SendEvent(new ParamEvent<string>("dis")));
				}
				else
				{
					_station_1.StateMachine.SendEvent(new ParamEvent<string>("dis"));
				}
			}
			
			/// <summary>
			/// panel_show for station_1. It goes to the button's own state machine, so the text in
			/// Station_1value stays unchanged unless that state machine changes it.
			/// </summary>
			public void station_1_panel_show() 
			{
				Log.Info("Sending event station_1 panel_show");
				ContextMarshaller.MarshalAsync(Game, () => _station_1.StateMachine.SendEvent(new ParamEvent<string>("panel_show")));
			}

			public void station_1_panel_show_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event station_1 panel_show");
					ContextMarshaller.Marshal(Game, () => _station_1.StateMachine.SendEvent(new ParamEvent<string>("panel_show")));
				}
				else
				{
					_station_1.StateMachine.SendEvent(new ParamEvent<string>("panel_show"));
				}
			}
			
			public void station_1_panel_hide_anim() 
			{
				Log.Info("Sending event station_1 panel_hide_anim");
				ContextMarshaller.MarshalAsync(Game, () => _station_1.StateMachine.SendEvent(new ParamEvent<string>("panel_hide_anim")));
			}

			public void station_1_panel_hide_anim_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event station_1 panel_hide_anim");
					ContextMarshaller.Marshal(Game, () => _station_1.StateMachine.SendEvent(new ParamEvent<string>("panel_hide_anim")));
				}
				else
				{
					_station_1.StateMachine.SendEvent(new ParamEvent<string>("panel_hide_anim"));
				}
			}
			
			public void station_1_panel_hide() 
			{
				Log.Info("Sending event station_1 panel_hide");
				ContextMarshaller.MarshalAsync(Game, () => _station_1.StateMachine.SendEvent(new ParamEvent<string>("panel_hide")));
			}

			public void station_1_panel_hide_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event station_1 panel_hide");
					ContextMarshaller.Marshal(Game, () => _station_1.StateMachine.SendEvent(new ParamEvent<string>("panel_hide")));
				}
				else
				{
					_station_1.StateMachine.SendEvent(new ParamEvent<string>("panel_hide"));
				}
			}
			

			/// <summary>
			/// station_0 is the last block. Its methods close the state machine region; after this
			/// come the click relays.
			/// </summary>
			public void station_0_active() 
			{
				Log.Info("Sending event station_0 active");
				ContextMarshaller.MarshalAsync(Game, () => _station_0.StateMachine.SendEvent(new ParamEvent<string>("active")));
			}

			public void station_0_active_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event station_0 active");
					ContextMarshaller.Marshal(Game, () => _station_0.StateMachine.SendEvent(new ParamEvent<string>("active")));
				}
				else
				{
					_station_0.StateMachine.SendEvent(new ParamEvent<string>("active"));
				}
			}
			
			public void station_0_active_static() 
			{
				Log.Info("Sending event station_0 active_static");
				ContextMarshaller.MarshalAsync(Game, () => _station_0.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
			}

			public void station_0_active_static_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event station_0 active_static");
					ContextMarshaller.Marshal(Game, () => _station_0.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
				}
				else
				{
					_station_0.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
				}
			}
			
			public void station_0_dis() 
			{
				Log.Info("Sending event station_0 dis");
				ContextMarshaller.MarshalAsync(Game, () => _station_0.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}

			public void station_0_dis_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event station_0 dis");
					ContextMarshaller.Marshal(Game, () => _station_0.StateMachine.SendEvent(new ParamEvent<string>("dis")));
				}
				else
				{
					_station_0.StateMachine.SendEvent(new ParamEvent<string>("dis"));
				}
			}
			
			public void station_0_panel_show() 
			{
				Log.Info("Sending event station_0 panel_show");
				ContextMarshaller.MarshalAsync(Game, () => _station_0.StateMachine.SendEvent(new ParamEvent<string>("panel_show")));
			}

			public void station_0_panel_show_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event station_0 panel_show");
					ContextMarshaller.Marshal(Game, () => _station_0.StateMachine.SendEvent(new ParamEvent<string>("panel_show")));
				}
				else
				{
					_station_0.StateMachine.SendEvent(new ParamEvent<string>("panel_show"));
				}
			}
			
			public void station_0_panel_hide_anim() 
			{
				Log.Info("Sending event station_0 panel_hide_anim");
				ContextMarshaller.MarshalAsync(Game, () => _station_0.StateMachine.SendEvent(new ParamEvent<string>("panel_hide_anim")));
			}

			public void station_0_panel_hide_anim_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event station_0 panel_hide_anim");
					ContextMarshaller.Marshal(Game, () => _station_0.StateMachine.SendEvent(new ParamEvent<string>("panel_hide_anim")));
				}
				else
				{
					_station_0.StateMachine.SendEvent(new ParamEvent<string>("panel_hide_anim"));
				}
			}
			
			/// <summary>
			/// The last queued method in the class. It reads _station_0 when the lambda runs, like
			/// every other sender.
			/// </summary>
			public void station_0_panel_hide() 
			{
				Log.Info("Sending event station_0 panel_hide");
				ContextMarshaller.MarshalAsync(Game, () => _station_0.StateMachine.SendEvent(new ParamEvent<string>("panel_hide")));
			}

			public void station_0_panel_hide_Sync(bool marshal = true)
			{
				if (marshal)
				{
					Log.Info("Sending event station_0 panel_hide");
					ContextMarshaller.Marshal(Game, () => _station_0.StateMachine.SendEvent(new ParamEvent<string>("panel_hide")));
				}
				else
				{
					_station_0.StateMachine.SendEvent(new ParamEvent<string>("panel_hide"));
				}
			}
			
		#endregion // State machine methods
		
		#region Call Events
		/// <summary>
		/// The delegate is copied to a local before the null check. Without the copy, the last
		/// subscriber could detach between the check and the call, and the call would then hit
		/// null. With no subscribers, the click is only logged.
		/// </summary>
		protected virtual void Onstation_3Clicked()
		{
			// Logged even with no subscribers, so the log shows every click this relay received.
			Log.Info("station_3Clicked");
			var handler = station_3Clicked;
			if(handler != null)
				handler();
		}

		/// <summary>
		/// Raises station_2Clicked. Because this is protected virtual and the button's Clicked
		/// holds a delegate to it, a subclass override runs instead; unless it calls base, the
		/// public event is not raised.
		/// </summary>
		protected virtual void Onstation_2Clicked()
		{
			Log.Info("station_2Clicked");
			var handler = station_2Clicked;
			if(handler != null)
				handler();
		}

		/// <summary>
		/// Relays station_1 clicks. The handler is read into a local once, so subscribers added
		/// during the call are not invoked until the next click.
		/// </summary>
		protected virtual void Onstation_1Clicked()
		{
			Log.Info("station_1Clicked");
			var handler = station_1Clicked;
			if(handler != null)
				handler();
		}

		/// <summary>
		/// The last of the four relays, with the same local-copy and null check as the others.
		/// </summary>
		protected virtual void Onstation_0Clicked()
		{
			Log.Info("station_0Clicked");
			var handler = station_0Clicked;
			if(handler != null)
				handler();
		}

		#endregion // Call Events

		#region Dispose
		/// <summary>
		/// Detaches the click handlers so the buttons stop calling into a disposed view. The null
		/// checks let this run on a partly built view. Removing a handler that was never attached
		/// does nothing in C#.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Logged first, so a dispose is recorded even if the base call later throws.
			Log.Trace("Dispose");
			
			#region Отключим события
			// Removing by method group matches the delegate added in InitializeComponent, because
			// both refer to this instance and the same method, overridden or not. The handlers are
			// detached whether disposing is true or false.
			if (_station_3 != null) _station_3.Clicked -= Onstation_3Clicked;
			if (_station_2 != null) _station_2.Clicked -= Onstation_2Clicked;
			if (_station_1 != null) _station_1.Clicked -= Onstation_1Clicked;
			if (_station_0 != null) _station_0.Clicked -= Onstation_0Clicked;
			#endregion // Отключим события
			
			// Called after the handlers are detached, so no click can reach this view while the
			// base class tears down the children.
			base.Dispose(disposing);
		}
		#endregion // Dispose
	}
}
