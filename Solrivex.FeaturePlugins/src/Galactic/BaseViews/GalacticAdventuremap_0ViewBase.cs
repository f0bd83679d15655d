/*
 * Binds one loaded scene subtree to typed fields, then turns method calls into named state-machine
 * events and station clicks into C# events. The constructor adopts the given root, and
 * InitializeComponent resolves every named node, stopping at the first one it cannot find, so the
 * sender methods later use the fields without null checks. Each target and event name gets a pair
 * of senders. The plain form hands a lambda to ContextMarshaller.MarshalAsync; the _Sync form
 * either uses ContextMarshaller.Marshal or sends directly on the calling thread. Clicks flow one
 * way: from each station ButtonNode's Clicked, through a virtual Onstation method, to a public
 * Action event. Dispose detaches the four click handlers before handing over to the base class.
 */
namespace Solrivex.FeaturePlugins.Galactic.BaseViews
{
	using System;

	using Solrivex.Common.View;

	using MetroLog;

	using Newtonsoft.Json.Linq;

	using Pulse;
	using Pulse.Components;
	using Pulse.Events;
	using Pulse.Scene;

	using System.Diagnostics;


	/// <summary>
	/// View over one scene subtree for the bonus map. It holds no game state of its own: it finds
	/// named nodes once, exposes them, forwards state machine events to them and turns station
	/// clicks into events. If any expected node is missing from the scene, construction fails with
	/// ViewVerificationException, so every instance that exists has found all of them.
	/// </summary>
	public class GalacticAdventuremap_0ViewBase : Node
	{
		/// <summary>
		/// One logger is shared by every instance of this class. Its lines carry no instance id, so
		/// output from two live views cannot be told apart.
		/// </summary>
		private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("GalacticAdventuremap_0ViewBase", null);

		/// <summary>
		/// Holds the root passed to the constructor. It is a child of this view, not the view
		/// itself.
		/// </summary>
		protected Node _root;
		/// <summary>
		/// Resolved first, straight under _root. The blackHoleStates, coin, station and progress
		/// lookups all start from it, and its own state machine receives map_show and map_hide.
		/// </summary>
		protected Node _modes;
		/// <summary>
		/// Parent of _bH_out, _bH_timer and _bH_in. Those three are found by searching under this
		/// node.
		/// </summary>
		protected Node _blackHoleStates;
		/// <summary>
		/// Looked up before BH_timer and BH_in, so if several of the three are absent, the
		/// exception message names _bH_out.
		/// </summary>
		protected Node _bH_out;
		/// <summary>
		/// Must be resolved before _coinTimerText, because that lookup searches inside it. Its own
		/// state machine takes the five timer_ events.
		/// </summary>
		protected Node _bH_timer;
		/// <summary>
		/// Found under _bH_timer, not under _modes.
		/// </summary>
		protected BitmapTextNode _coinTimerText;
		/// <summary>
		/// Checked after _coinTimerText, so a scene lacking both the timer text and BH_in fails
		/// with the message for the timer text.
		/// </summary>
		protected Node _bH_in;
		/// <summary>
		/// 13 coin nodes, numbered 12 down to 0. Each one is found under _modes and must exist.
		/// </summary>
		protected Node _coin_12;
		protected Node _coin_11;
		protected Node _coin_10;
		protected Node _coin_9;
		protected Node _coin_8;
		protected Node _coin_7;
		protected Node _coin_6;
		protected Node _coin_5;
		protected Node _coin_4;
		protected Node _coin_3;
		protected Node _coin_2;
		protected Node _coin_1;
		/// <summary>
		/// Looked up last of the coins. Lookups run from 12 down to 0, so when several coins are
		/// absent the exception names the highest-numbered one, and _coin_0 is named only when it
		/// is the sole coin missing.
		/// </summary>
		protected Node _coin_0;
		/// <summary>
		/// Four station buttons. Each one is paired with the "value" label found inside it.
		/// </summary>
		protected ButtonNode _station_3;
		/// <summary>
		/// Only read through Station_3value. Nothing in this class writes its text.
		/// </summary>
		protected BitmapTextNode _station_3value;
		/// <summary>
		/// Wired to Onstation_2Clicked in InitializeComponent and unwired in Dispose. Both places
		/// use this field, so if it is reassigned in between, Dispose unwires a different button
		/// from the one that was wired.
		/// </summary>
		protected ButtonNode _station_2;
		/// <summary>
		/// Searched inside _station_2, so it is a different node from the other three "value"
		/// labels, even though all four share that name.
		/// </summary>
		protected BitmapTextNode _station_2value;
		/// <summary>
		/// Its click reaches station_1Clicked only through Onstation_1Clicked.
		/// </summary>
		protected ButtonNode _station_1;
		protected BitmapTextNode _station_1value;
		/// <summary>
		/// Last station button looked up. Its label is checked right after it, and only then does
		/// the first progress bar lookup start.
		/// </summary>
		protected ButtonNode _station_0;
		protected BitmapTextNode _station_0value;
		/// <summary>
		/// 17 progress bars, numbered 16 down to 0. Each one is found under _modes and must exist.
		/// No events are sent to them from this class; callers reach them through the Progress_
		/// properties.
		/// </summary>
		protected ProgressBarNode _progress_16;
		protected ProgressBarNode _progress_15;
		protected ProgressBarNode _progress_14;
		protected ProgressBarNode _progress_13;
		protected ProgressBarNode _progress_12;
		protected ProgressBarNode _progress_11;
		protected ProgressBarNode _progress_10;
		protected ProgressBarNode _progress_9;
		protected ProgressBarNode _progress_8;
		protected ProgressBarNode _progress_7;
		protected ProgressBarNode _progress_6;
		protected ProgressBarNode _progress_5;
		protected ProgressBarNode _progress_4;
		protected ProgressBarNode _progress_3;
		protected ProgressBarNode _progress_2;
		protected ProgressBarNode _progress_1;
		protected ProgressBarNode _progress_0;

		/// <summary>
		/// The same node that was passed to the constructor and added as this view's child.
		/// </summary>
		public Node SceneRoot
		{
			// _root is assigned at the start of InitializeComponent, not in the constructor body,
			// so any code reached from the base constructor or from AddChild reads null here.
			get { return this._root; }
		}

		/// <summary>
		/// Every property returns what InitializeComponent found. After construction none of them
		/// is null, unless a subclass assigns the protected field again.
		/// </summary>
		public Node Modes
		{
			// The same node that Modes_map_show and Modes_map_hide drive. Reading it changes
			// nothing.
			get { return this._modes; }
		}

		public Node BlackHoleStates
		{
			get { return this._blackHoleStates; }
		}

		/// <summary>
		/// The BH_out_ methods send to this same object, so a caller can inspect its state after a
		/// _Sync send with marshal true or false.
		/// </summary>
		public Node BH_out
		{
			get { return this._bH_out; }
		}

		public Node BH_timer
		{
			// Holds CoinTimerText. Setting the text and sending timer_ events are separate steps,
			// done through different members.
			get { return this._bH_timer; }
		}

		/// <summary>
		/// Text node under BH_timer. This class never writes to it.
		/// </summary>
		public BitmapTextNode CoinTimerText
		{
			get { return this._coinTimerText; }
		}

		public Node BH_in
		{
			get { return this._bH_in; }
		}

		/// <summary>
		/// The coin_12_ methods send to this same node's StateMachine. Reading the property does
		/// not send anything.
		/// </summary>
		public Node Coin_12
		{
			get { return this._coin_12; }
		}

		public Node Coin_11
		{
			get { return this._coin_11; }
		}

		public Node Coin_10
		{
			get { return this._coin_10; }
		}

		public Node Coin_9
		{
			get { return this._coin_9; }
		}

		public Node Coin_8
		{
			get { return this._coin_8; }
		}

		public Node Coin_7
		{
			get { return this._coin_7; }
		}

		public Node Coin_6
		{
			get { return this._coin_6; }
		}

		public Node Coin_5
		{
			get { return this._coin_5; }
		}

		public Node Coin_4
		{
			get { return this._coin_4; }
		}

		public Node Coin_3
		{
			get { return this._coin_3; }
		}

		public Node Coin_2
		{
			get { return this._coin_2; }
		}

		public Node Coin_1
		{
			get { return this._coin_1; }
		}

		/// <summary>
		/// Coin_0 and Coin_12 are handled alike. Nothing in this class treats either end of the
		/// numbering specially.
		/// </summary>
		public Node Coin_0
		{
			get { return this._coin_0; }
		}

		/// <summary>
		/// Callers can attach to this button's Clicked directly. Such handlers bypass
		/// Onstation_3Clicked, its log line and station_3Clicked.
		/// </summary>
		public ButtonNode Station_3
		{
			get { return this._station_3; }
		}

		/// <summary>
		/// The label found inside station_3, not the button itself.
		/// </summary>
		public BitmapTextNode Station_3value
		{
			get { return this._station_3value; }
		}

		public ButtonNode Station_2
		{
			get { return this._station_2; }
		}

		/// <summary>
		/// Setting the label text is left to the caller. Neither the station events nor the click
		/// handling here change it.
		/// </summary>
		public BitmapTextNode Station_2value
		{
			get { return this._station_2value; }
		}

		public ButtonNode Station_1
		{
			get { return this._station_1; }
		}

		public BitmapTextNode Station_1value
		{
			get { return this._station_1value; }
		}

		public ButtonNode Station_0
		{
			get { return this._station_0; }
		}

		public BitmapTextNode Station_0value
		{
			get { return this._station_0value; }
		}

		/// <summary>
		/// Returned as ProgressBarNode, so callers set values through that type's own members. This
		/// class has no wrapper that clamps or formats a value before it reaches a bar.
		/// </summary>
		public ProgressBarNode Progress_16
		{
			get { return this._progress_16; }
		}

		public ProgressBarNode Progress_15
		{
			get { return this._progress_15; }
		}

		public ProgressBarNode Progress_14
		{
			get { return this._progress_14; }
		}

		public ProgressBarNode Progress_13
		{
			get { return this._progress_13; }
		}

		public ProgressBarNode Progress_12
		{
			get { return this._progress_12; }
		}

		public ProgressBarNode Progress_11
		{
			get { return this._progress_11; }
		}

		public ProgressBarNode Progress_10
		{
			get { return this._progress_10; }
		}

		public ProgressBarNode Progress_9
		{
			get { return this._progress_9; }
		}

		public ProgressBarNode Progress_8
		{
			get { return this._progress_8; }
		}

		public ProgressBarNode Progress_7
		{
			get { return this._progress_7; }
		}

		public ProgressBarNode Progress_6
		{
			get { return this._progress_6; }
		}

		public ProgressBarNode Progress_5
		{
			get { return this._progress_5; }
		}

		public ProgressBarNode Progress_4
		{
			get { return this._progress_4; }
		}

		public ProgressBarNode Progress_3
		{
			get { return this._progress_3; }
		}

		public ProgressBarNode Progress_2
		{
			get { return this._progress_2; }
		}

		public ProgressBarNode Progress_1
		{
			get { return this._progress_1; }
		}

		public ProgressBarNode Progress_0
		{
			get { return this._progress_0; }
		}

		/// <summary>
		/// Raised after station_3's button reports a click. It carries no arguments, so a handler
		/// shared by several stations cannot tell which one was clicked.
		/// </summary>
		public event System.Action station_3Clicked;

		/// <summary>
		/// Invoked only from Onstation_2Clicked. That method adds no marshalling, so subscribers
		/// run on whatever thread the button raises Clicked on.
		/// </summary>
		public event System.Action station_2Clicked;

		/// <summary>
		/// Declared as a field-like event, which lets the class test it for null and invoke it
		/// directly, as Onstation_1Clicked does.
		/// </summary>
		public event System.Action station_1Clicked;

		/// <summary>
		/// Once Dispose has removed Onstation_0Clicked from the button, clicks on station_0 no
		/// longer reach subscribers added here.
		/// </summary>
		public event System.Action station_0Clicked;

		/// <summary>
		/// Runs in a fixed order. The view takes the root's Game and ContentManager, copies its
		/// bounding rect, adopts the root as a child, and only then resolves the named nodes. An
		/// exception from InitializeComponent leaves the constructor, so the caller never gets the
		/// view, even though the root was already added as its child.
		/// </summary>
		public GalacticAdventuremap_0ViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			// By this point the base constructor has already read root.Game and
			// root.ContentManager. A null root therefore fails there with a
			// NullReferenceException, and nothing is logged.
			Log.Trace("Constructor");
			// Copied before the root is attached, so the view takes the root's size.
			this.BoundingRect = root.BoundingRect;
			// The root becomes a child of the view. Disposing the view goes through base.Dispose,
			// which decides what happens to the root.
			AddChild(root);
			// Must come after AddChild and stay the last step, because any missing node throws
			// from here and nothing after it would run.
			InitializeComponent(root);
		}

		/// <summary>
		/// Only traces and defers to the base. An override should still call base.OnInitialize.
		/// </summary>
		protected override void OnInitialize()
		{
			// Logged at Trace level, unlike the Info lines of the event senders, so it appears
			// only when the configured level for this logger includes Trace.
			Log.Trace("OnInitialize");
			base.OnInitialize();
		}

		/// <summary>
		/// Only traces and defers to the base. Station handlers are not removed here; they are
		/// removed in Dispose.
		/// </summary>
		protected override void OnDeinitialize()
		{
			// Click handlers stay attached across deinitialization, so a click after this point
			// still reaches the Onstation methods until Dispose runs.
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize();
		}

		/// <summary>
		/// Each search starts from the nearest known parent, not from the root. BH_out, BH_timer
		/// and BH_in are looked up under blackHoleStates, coinTimerText under BH_timer, and the
		/// rest under Modes. All four station labels share the name "value", so each one is looked
		/// up under its own station button; starting from a common parent would not tell them
		/// apart. Every result is checked for null right away, because the next lookup may search
		/// inside it. Click handlers are attached only after every lookup has passed, so a view
		/// that fails verification never subscribes to any button.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			this._root = root;
			this._modes = this._root.BfSearch<Node>("Modes");
			if (this._modes == null)
				throw new ViewVerificationException("Can not find field _modes");
			this._blackHoleStates = this._modes.BfSearch<Node>("blackHoleStates");
			if (this._blackHoleStates == null)
				throw new ViewVerificationException("Can not find field _blackHoleStates");
			this._bH_out = this._blackHoleStates.BfSearch<Node>("BH_out");
			if (this._bH_out == null)
				throw new ViewVerificationException("Can not find field _bH_out");
			this._bH_timer = this._blackHoleStates.BfSearch<Node>("BH_timer");
			if (this._bH_timer == null)
				throw new ViewVerificationException("Can not find field _bH_timer");
			this._coinTimerText = this._bH_timer.BfSearch<BitmapTextNode>("coinTimerText");
			if (this._coinTimerText == null)
				throw new ViewVerificationException("Can not find field _coinTimerText");
			this._bH_in = this._blackHoleStates.BfSearch<Node>("BH_in");
			if (this._bH_in == null)
				throw new ViewVerificationException("Can not find field _bH_in");
			this._coin_12 = this._modes.BfSearch<Node>("coin_12");
			if (this._coin_12 == null)
				throw new ViewVerificationException("Can not find field _coin_12");
			this._coin_11 = this._modes.BfSearch<Node>("coin_11");
			if (this._coin_11 == null)
				throw new ViewVerificationException("Can not find field _coin_11");
			this._coin_10 = this._modes.BfSearch<Node>("coin_10");
			if (this._coin_10 == null)
				throw new ViewVerificationException("Can not find field _coin_10");
			this._coin_9 = this._modes.BfSearch<Node>("coin_9");
			if (this._coin_9 == null)
				throw new ViewVerificationException("Can not find field _coin_9");
			this._coin_8 = this._modes.BfSearch<Node>("coin_8");
			if (this._coin_8 == null)
				throw new ViewVerificationException("Can not find field _coin_8");
			this._coin_7 = this._modes.BfSearch<Node>("coin_7");
			if (this._coin_7 == null)
				throw new ViewVerificationException("Can not find field _coin_7");
			this._coin_6 = this._modes.BfSearch<Node>("coin_6");
			if (this._coin_6 == null)
				throw new ViewVerificationException("Can not find field _coin_6");
			this._coin_5 = this._modes.BfSearch<Node>("coin_5");
			if (this._coin_5 == null)
				throw new ViewVerificationException("Can not find field _coin_5");
			this._coin_4 = this._modes.BfSearch<Node>("coin_4");
			if (this._coin_4 == null)
				throw new ViewVerificationException("Can not find field _coin_4");
			this._coin_3 = this._modes.BfSearch<Node>("coin_3");
			if (this._coin_3 == null)
				throw new ViewVerificationException("Can not find field _coin_3");
			this._coin_2 = this._modes.BfSearch<Node>("coin_2");
			if (this._coin_2 == null)
				throw new ViewVerificationException("Can not find field _coin_2");
			this._coin_1 = this._modes.BfSearch<Node>("coin_1");
			if (this._coin_1 == null)
				throw new ViewVerificationException("Can not find field _coin_1");
			this._coin_0 = this._modes.BfSearch<Node>("coin_0");
			if (this._coin_0 == null)
				throw new ViewVerificationException("Can not find field _coin_0");
			this._station_3 = this._modes.BfSearch<ButtonNode>("station_3");
			if (this._station_3 == null)
				throw new ViewVerificationException("Can not find field _station_3");
			this._station_3value = this._station_3.BfSearch<BitmapTextNode>("value");
			if (this._station_3value == null)
				throw new ViewVerificationException("Can not find field _station_3value");
			this._station_2 = this._modes.BfSearch<ButtonNode>("station_2");
			if (this._station_2 == null)
				throw new ViewVerificationException("Can not find field _station_2");
			this._station_2value = this._station_2.BfSearch<BitmapTextNode>("value");
			if (this._station_2value == null)
				throw new ViewVerificationException("Can not find field _station_2value");
			this._station_1 = this._modes.BfSearch<ButtonNode>("station_1");
			if (this._station_1 == null)
				throw new ViewVerificationException("Can not find field _station_1");
			this._station_1value = this._station_1.BfSearch<BitmapTextNode>("value");
			if (this._station_1value == null)
				throw new ViewVerificationException("Can not find field _station_1value");
			this._station_0 = this._modes.BfSearch<ButtonNode>("station_0");
			if (this._station_0 == null)
				throw new ViewVerificationException("Can not find field _station_0");
			this._station_0value = this._station_0.BfSearch<BitmapTextNode>("value");
			if (this._station_0value == null)
				throw new ViewVerificationException("Can not find field _station_0value");
			this._progress_16 = this._modes.BfSearch<ProgressBarNode>("progress_16");
			if (this._progress_16 == null)
				throw new ViewVerificationException("Can not find field _progress_16");
			this._progress_15 = this._modes.BfSearch<ProgressBarNode>("progress_15");
			if (this._progress_15 == null)
				throw new ViewVerificationException("Can not find field _progress_15");
			this._progress_14 = this._modes.BfSearch<ProgressBarNode>("progress_14");
			if (this._progress_14 == null)
				throw new ViewVerificationException("Can not find field _progress_14");
			this._progress_13 = this._modes.BfSearch<ProgressBarNode>("progress_13");
			if (this._progress_13 == null)
				throw new ViewVerificationException("Can not find field _progress_13");
			this._progress_12 = this._modes.BfSearch<ProgressBarNode>("progress_12");
			if (this._progress_12 == null)
				throw new ViewVerificationException("Can not find field _progress_12");
			this._progress_11 = this._modes.BfSearch<ProgressBarNode>("progress_11");
			if (this._progress_11 == null)
				throw new ViewVerificationException("Can not find field _progress_11");
			this._progress_10 = this._modes.BfSearch<ProgressBarNode>("progress_10");
			if (this._progress_10 == null)
				throw new ViewVerificationException("Can not find field _progress_10");
			this._progress_9 = this._modes.BfSearch<ProgressBarNode>("progress_9");
			if (this._progress_9 == null)
				throw new ViewVerificationException("Can not find field _progress_9");
			this._progress_8 = this._modes.BfSearch<ProgressBarNode>("progress_8");
			if (this._progress_8 == null)
				throw new ViewVerificationException("Can not find field _progress_8");
			this._progress_7 = this._modes.BfSearch<ProgressBarNode>("progress_7");
			if (this._progress_7 == null)
				throw new ViewVerificationException("Can not find field _progress_7");
			this._progress_6 = this._modes.BfSearch<ProgressBarNode>("progress_6");
			if (this._progress_6 == null)
				throw new ViewVerificationException("Can not find field _progress_6");
			this._progress_5 = this._modes.BfSearch<ProgressBarNode>("progress_5");
			if (this._progress_5 == null)
				throw new ViewVerificationException("Can not find field _progress_5");
			this._progress_4 = this._modes.BfSearch<ProgressBarNode>("progress_4");
			if (this._progress_4 == null)
				throw new ViewVerificationException("Can not find field _progress_4");
			this._progress_3 = this._modes.BfSearch<ProgressBarNode>("progress_3");
			if (this._progress_3 == null)
				throw new ViewVerificationException("Can not find field _progress_3");
			this._progress_2 = this._modes.BfSearch<ProgressBarNode>("progress_2");
			if (this._progress_2 == null)
				throw new ViewVerificationException("Can not find field _progress_2");
			this._progress_1 = this._modes.BfSearch<ProgressBarNode>("progress_1");
			if (this._progress_1 == null)
				throw new ViewVerificationException("Can not find field _progress_1");
			this._progress_0 = this._modes.BfSearch<ProgressBarNode>("progress_0");
			if (this._progress_0 == null)
				throw new ViewVerificationException("Can not find field _progress_0");

			this._station_3.Clicked += Onstation_3Clicked;
			this._station_2.Clicked += Onstation_2Clicked;
			this._station_1.Clicked += Onstation_1Clicked;
			this._station_0.Clicked += Onstation_0Clicked;
		}

		/// <summary>
		/// Queues map_hide on the game context through MarshalAsync and returns without waiting for
		/// it to run. Two calls made in a row are sent in the order they were queued only if
		/// ContextMarshaller keeps that order. Use the _Sync form when the next step depends on the
		/// new state.
		/// </summary>
		public void Modes_map_hide()
		{
			// The log line is written on the calling thread when the send is queued, so it can
			// appear before the state machine actually handles map_hide.
			Log.Info("Sending event Modes map_hide");
			// The lambda reads _modes when it runs, not when it is queued. The event name must
			// match the name in the scene's state machine exactly, because it is passed as a plain
			// string.
			ContextMarshaller.MarshalAsync(Game, () => this._modes.StateMachine.SendEvent(new ParamEvent<string>("map_hide")));
		}

		/// <summary>
		/// With marshal true, the event goes through ContextMarshaller.Marshal instead of being
		/// queued. With marshal false, the caller must already be on the game context, because the
		/// event is sent on the calling thread.
		/// </summary>
		public void Modes_map_hide_Sync(bool marshal = true)
		{
			// The default is true, so callers that omit the argument take the marshalled branch.
			if (marshal)
			{
				// Logged before the marshalled send starts, so the line is present even if
				// SendEvent then throws.
				Log.Info("Sending event Modes map_hide");
				ContextMarshaller.Marshal(Game, () => this._modes.StateMachine.SendEvent(new ParamEvent<string>("map_hide")));
			}
			else
			{
				// This branch writes no log line, so a send made with marshal false does not show
				// up in the log.
				this._modes.StateMachine.SendEvent(new ParamEvent<string>("map_hide"));
			}
		}

		/// <summary>
		/// Sends map_show to the same Modes state machine as Modes_map_hide. How a show and a hide
		/// interact is defined by that state machine, not by this class.
		/// </summary>
		public void Modes_map_show()
		{
			Log.Info("Sending event Modes map_show");
			// The ParamEvent is built inside the lambda, so it is created when the delegate runs
			// on the game context, not on the caller's thread.
			ContextMarshaller.MarshalAsync(Game, () => this._modes.StateMachine.SendEvent(new ParamEvent<string>("map_show")));
		}

		/// <summary>
		/// Mirrors Modes_map_hide_Sync, with the event name map_show.
		/// </summary>
		public void Modes_map_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes map_show");
				ContextMarshaller.Marshal(Game, () => this._modes.StateMachine.SendEvent(new ParamEvent<string>("map_show")));
			}
			else
			{
				// Direct send, so any exception from SendEvent reaches this method's caller
				// unchanged.
				this._modes.StateMachine.SendEvent(new ParamEvent<string>("map_show"));
			}
		}

		/// <summary>
		/// The event name is sent exactly as written; renaming the method does not rename the
		/// event. All seven range events and blackHolde_empty go to the blackHoleStates state
		/// machine, which is the parent of BH_out, BH_timer and BH_in, not to those children.
		/// </summary>
		public void blackHoleStates_blackHolde_9_11()
		{
			// None of the range methods takes a parameter; each sends one fixed string. Adding a
			// range means adding a new method pair here and a matching event in the scene.
			Log.Info("Sending event blackHoleStates blackHolde_9_11");
			ContextMarshaller.MarshalAsync(Game, () => this._blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_9_11")));
		}

		/// <summary>
		/// Same rule as the other _Sync methods: with marshal false, the caller must be on the game
		/// context, and nothing is logged.
		/// </summary>
		public void blackHoleStates_blackHolde_9_11_Sync(bool marshal = true)
		{
			// The flag is read once per call. Both branches send the same string to the same state
			// machine and differ only in which thread runs the send and whether a line is logged.
			if (marshal)
			{
				Log.Info("Sending event blackHoleStates blackHolde_9_11");
				ContextMarshaller.Marshal(Game, () => this._blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_9_11")));
			}
			else
			{
				// Runs synchronously on the calling thread. When this method returns, SendEvent
				// has already returned.
				this._blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_9_11"));
			}
		}

		/// <summary>
		/// The range methods are declared out of numeric order (9_11, 11_13, 10_12, 7_9, 8_10,
		/// 12_14, 6_8), so find one by name, not by position.
		/// </summary>
		public void blackHoleStates_blackHolde_11_13()
		{
			Log.Info("Sending event blackHoleStates blackHolde_11_13");
			ContextMarshaller.MarshalAsync(Game, () => this._blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_11_13")));
		}

		public void blackHoleStates_blackHolde_11_13_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event blackHoleStates blackHolde_11_13");
				ContextMarshaller.Marshal(Game, () => this._blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_11_13")));
			}
			else
			{
				this._blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_11_13"));
			}
		}

		/// <summary>
		/// Same target and pattern as blackHoleStates_blackHolde_9_11. Only the event string
		/// differs.
		/// </summary>
		public void blackHoleStates_blackHolde_10_12()
		{
			Log.Info("Sending event blackHoleStates blackHolde_10_12");
			ContextMarshaller.MarshalAsync(Game, () => this._blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_10_12")));
		}

		public void blackHoleStates_blackHolde_10_12_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event blackHoleStates blackHolde_10_12");
				ContextMarshaller.Marshal(Game, () => this._blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_10_12")));
			}
			else
			{
				this._blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_10_12"));
			}
		}

		/// <summary>
		/// This class keeps no record of which range was sent last, so the current range exists
		/// only in the blackHoleStates state machine, and a repeated range is sent again without a
		/// check.
		/// </summary>
		public void blackHoleStates_blackHolde_7_9()
		{
			Log.Info("Sending event blackHoleStates blackHolde_7_9");
			ContextMarshaller.MarshalAsync(Game, () => this._blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_7_9")));
		}

		public void blackHoleStates_blackHolde_7_9_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event blackHoleStates blackHolde_7_9");
				ContextMarshaller.Marshal(Game, () => this._blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_7_9")));
			}
			else
			{
				this._blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_7_9"));
			}
		}

		/// <summary>
		/// Like every range sender, it only logs and queues. It returns before the state machine
		/// has seen the event.
		/// </summary>
		public void blackHoleStates_blackHolde_8_10()
		{
			Log.Info("Sending event blackHoleStates blackHolde_8_10");
			ContextMarshaller.MarshalAsync(Game, () => this._blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_8_10")));
		}

		public void blackHoleStates_blackHolde_8_10_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event blackHoleStates blackHolde_8_10");
				ContextMarshaller.Marshal(Game, () => this._blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_8_10")));
			}
			else
			{
				this._blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_8_10"));
			}
		}

		/// <summary>
		/// Two range calls in a row queue two separate sends. This class neither merges them nor
		/// drops either one.
		/// </summary>
		public void blackHoleStates_blackHolde_12_14()
		{
			Log.Info("Sending event blackHoleStates blackHolde_12_14");
			ContextMarshaller.MarshalAsync(Game, () => this._blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_12_14")));
		}

		public void blackHoleStates_blackHolde_12_14_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event blackHoleStates blackHolde_12_14");
				ContextMarshaller.Marshal(Game, () => this._blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_12_14")));
			}
			else
			{
				this._blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_12_14"));
			}
		}

		/// <summary>
		/// Goes to blackHoleStates like the other range events. Any effect on BH_out, BH_timer or
		/// BH_in comes from the scene, not from a send made here.
		/// </summary>
		public void blackHoleStates_blackHolde_6_8()
		{
			Log.Info("Sending event blackHoleStates blackHolde_6_8");
			ContextMarshaller.MarshalAsync(Game, () => this._blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_6_8")));
		}

		public void blackHoleStates_blackHolde_6_8_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event blackHoleStates blackHolde_6_8");
				ContextMarshaller.Marshal(Game, () => this._blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_6_8")));
			}
			else
			{
				this._blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_6_8"));
			}
		}

		/// <summary>
		/// blackHolde_empty targets the parent blackHoleStates, while BH_out_BH_empty and
		/// BH_in_BH_empty target the children. They are separate state machines.
		/// </summary>
		public void blackHoleStates_blackHolde_empty()
		{
			// A plain string send to the parent only. It does not send BH_empty or timer_empty to
			// the child nodes.
			Log.Info("Sending event blackHoleStates blackHolde_empty");
			ContextMarshaller.MarshalAsync(Game, () => this._blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_empty")));
		}

		public void blackHoleStates_blackHolde_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event blackHoleStates blackHolde_empty");
				ContextMarshaller.Marshal(Game, () => this._blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_empty")));
			}
			else
			{
				this._blackHoleStates.StateMachine.SendEvent(new ParamEvent<string>("blackHolde_empty"));
			}
		}

		/// <summary>
		/// BH_out and BH_in accept the same five event names (BH_show, BH_hide, BH_win, BH_static,
		/// BH_empty), but each call drives only the node it is named for. Showing both takes two
		/// calls.
		/// </summary>
		public void BH_out_BH_show()
		{
			// Sends to BH_out and to BH_in are separate marshalled calls, so no single step
			// changes both nodes together.
			Log.Info("Sending event BH_out BH_show");
			ContextMarshaller.MarshalAsync(Game, () => this._bH_out.StateMachine.SendEvent(new ParamEvent<string>("BH_show")));
		}

		/// <summary>
		/// With marshal false, the caller must be on the game context. That branch writes no log
		/// line.
		/// </summary>
		public void BH_out_BH_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BH_out BH_show");
				ContextMarshaller.Marshal(Game, () => this._bH_out.StateMachine.SendEvent(new ParamEvent<string>("BH_show")));
			}
			else
			{
				this._bH_out.StateMachine.SendEvent(new ParamEvent<string>("BH_show"));
			}
		}

		/// <summary>
		/// BH_hide on BH_out does not touch BH_timer, which has its own timer_hide.
		/// </summary>
		public void BH_out_BH_hide()
		{
			Log.Info("Sending event BH_out BH_hide");
			ContextMarshaller.MarshalAsync(Game, () => this._bH_out.StateMachine.SendEvent(new ParamEvent<string>("BH_hide")));
		}

		public void BH_out_BH_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BH_out BH_hide");
				ContextMarshaller.Marshal(Game, () => this._bH_out.StateMachine.SendEvent(new ParamEvent<string>("BH_hide")));
			}
			else
			{
				this._bH_out.StateMachine.SendEvent(new ParamEvent<string>("BH_hide"));
			}
		}

		/// <summary>
		/// No win logic runs here. The string only selects a transition in BH_out's state machine.
		/// </summary>
		public void BH_out_BH_win()
		{
			Log.Info("Sending event BH_out BH_win");
			ContextMarshaller.MarshalAsync(Game, () => this._bH_out.StateMachine.SendEvent(new ParamEvent<string>("BH_win")));
		}

		public void BH_out_BH_win_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BH_out BH_win");
				ContextMarshaller.Marshal(Game, () => this._bH_out.StateMachine.SendEvent(new ParamEvent<string>("BH_win")));
			}
			else
			{
				this._bH_out.StateMachine.SendEvent(new ParamEvent<string>("BH_win"));
			}
		}

		/// <summary>
		/// BH_static and BH_show are distinct names. Which of them animates is defined in the
		/// scene, not in this method.
		/// </summary>
		public void BH_out_BH_static()
		{
			Log.Info("Sending event BH_out BH_static");
			ContextMarshaller.MarshalAsync(Game, () => this._bH_out.StateMachine.SendEvent(new ParamEvent<string>("BH_static")));
		}

		public void BH_out_BH_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BH_out BH_static");
				ContextMarshaller.Marshal(Game, () => this._bH_out.StateMachine.SendEvent(new ParamEvent<string>("BH_static")));
			}
			else
			{
				this._bH_out.StateMachine.SendEvent(new ParamEvent<string>("BH_static"));
			}
		}

		/// <summary>
		/// BH_empty on BH_out is independent of blackHolde_empty on the parent. Sending one does
		/// not send the other.
		/// </summary>
		public void BH_out_BH_empty()
		{
			Log.Info("Sending event BH_out BH_empty");
			ContextMarshaller.MarshalAsync(Game, () => this._bH_out.StateMachine.SendEvent(new ParamEvent<string>("BH_empty")));
		}

		public void BH_out_BH_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BH_out BH_empty");
				ContextMarshaller.Marshal(Game, () => this._bH_out.StateMachine.SendEvent(new ParamEvent<string>("BH_empty")));
			}
			else
			{
				this._bH_out.StateMachine.SendEvent(new ParamEvent<string>("BH_empty"));
			}
		}

		/// <summary>
		/// Targets the BH_timer node itself. coinTimerText inside it is a separate BitmapTextNode,
		/// so its text is set through CoinTimerText, not through these events.
		/// </summary>
		public void BH_timer_timer_hide()
		{
			// timer_hide changes only BH_timer's state. This method does not write CoinTimerText,
			// so the text keeps whatever a caller last set.
			Log.Info("Sending event BH_timer timer_hide");
			ContextMarshaller.MarshalAsync(Game, () => this._bH_timer.StateMachine.SendEvent(new ParamEvent<string>("timer_hide")));
		}

		/// <summary>
		/// With marshal false, the caller must be on the game context. That branch writes no log
		/// line.
		/// </summary>
		public void BH_timer_timer_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BH_timer timer_hide");
				ContextMarshaller.Marshal(Game, () => this._bH_timer.StateMachine.SendEvent(new ParamEvent<string>("timer_hide")));
			}
			else
			{
				this._bH_timer.StateMachine.SendEvent(new ParamEvent<string>("timer_hide"));
			}
		}

		/// <summary>
		/// Sent once per call. This class starts no timer or loop of its own, so any repeated
		/// blinking is up to the scene's state machine.
		/// </summary>
		public void BH_timer_timer_blink()
		{
			Log.Info("Sending event BH_timer timer_blink");
			ContextMarshaller.MarshalAsync(Game, () => this._bH_timer.StateMachine.SendEvent(new ParamEvent<string>("timer_blink")));
		}

		public void BH_timer_timer_blink_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BH_timer timer_blink");
				ContextMarshaller.Marshal(Game, () => this._bH_timer.StateMachine.SendEvent(new ParamEvent<string>("timer_blink")));
			}
			else
			{
				this._bH_timer.StateMachine.SendEvent(new ParamEvent<string>("timer_blink"));
			}
		}

		/// <summary>
		/// timer_static is a separate name from timer_show. Neither method sends the other event as
		/// part of its work.
		/// </summary>
		public void BH_timer_timer_static()
		{
			Log.Info("Sending event BH_timer timer_static");
			ContextMarshaller.MarshalAsync(Game, () => this._bH_timer.StateMachine.SendEvent(new ParamEvent<string>("timer_static")));
		}

		public void BH_timer_timer_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BH_timer timer_static");
				ContextMarshaller.Marshal(Game, () => this._bH_timer.StateMachine.SendEvent(new ParamEvent<string>("timer_static")));
			}
			else
			{
				this._bH_timer.StateMachine.SendEvent(new ParamEvent<string>("timer_static"));
			}
		}

		public void BH_timer_timer_show()
		{
			Log.Info("Sending event BH_timer timer_show");
			ContextMarshaller.MarshalAsync(Game, () => this._bH_timer.StateMachine.SendEvent(new ParamEvent<string>("timer_show")));
		}

		public void BH_timer_timer_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BH_timer timer_show");
				ContextMarshaller.Marshal(Game, () => this._bH_timer.StateMachine.SendEvent(new ParamEvent<string>("timer_show")));
			}
			else
			{
				this._bH_timer.StateMachine.SendEvent(new ParamEvent<string>("timer_show"));
			}
		}

		/// <summary>
		/// timer_empty, BH_empty and blackHolde_empty are three different strings, each sent to a
		/// different node's state machine.
		/// </summary>
		public void BH_timer_timer_empty()
		{
			Log.Info("Sending event BH_timer timer_empty");
			ContextMarshaller.MarshalAsync(Game, () => this._bH_timer.StateMachine.SendEvent(new ParamEvent<string>("timer_empty")));
		}

		public void BH_timer_timer_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BH_timer timer_empty");
				ContextMarshaller.Marshal(Game, () => this._bH_timer.StateMachine.SendEvent(new ParamEvent<string>("timer_empty")));
			}
			else
			{
				this._bH_timer.StateMachine.SendEvent(new ParamEvent<string>("timer_empty"));
			}
		}

		/// <summary>
		/// Same event name as BH_out_BH_show, but sent to _bH_in's state machine.
		/// </summary>
		public void BH_in_BH_show()
		{
			Log.Info("Sending event BH_in BH_show");
			ContextMarshaller.MarshalAsync(Game, () => this._bH_in.StateMachine.SendEvent(new ParamEvent<string>("BH_show")));
		}

		public void BH_in_BH_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BH_in BH_show");
				ContextMarshaller.Marshal(Game, () => this._bH_in.StateMachine.SendEvent(new ParamEvent<string>("BH_show")));
			}
			else
			{
				this._bH_in.StateMachine.SendEvent(new ParamEvent<string>("BH_show"));
			}
		}

		public void BH_in_BH_hide()
		{
			Log.Info("Sending event BH_in BH_hide");
			ContextMarshaller.MarshalAsync(Game, () => this._bH_in.StateMachine.SendEvent(new ParamEvent<string>("BH_hide")));
		}

		public void BH_in_BH_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BH_in BH_hide");
				ContextMarshaller.Marshal(Game, () => this._bH_in.StateMachine.SendEvent(new ParamEvent<string>("BH_hide")));
			}
			else
			{
				this._bH_in.StateMachine.SendEvent(new ParamEvent<string>("BH_hide"));
			}
		}

		/// <summary>
		/// Calling BH_in_BH_win and BH_out_BH_win queues two separate operations. There is no
		/// combined win call.
		/// </summary>
		public void BH_in_BH_win()
		{
			Log.Info("Sending event BH_in BH_win");
			ContextMarshaller.MarshalAsync(Game, () => this._bH_in.StateMachine.SendEvent(new ParamEvent<string>("BH_win")));
		}

		public void BH_in_BH_win_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BH_in BH_win");
				ContextMarshaller.Marshal(Game, () => this._bH_in.StateMachine.SendEvent(new ParamEvent<string>("BH_win")));
			}
			else
			{
				this._bH_in.StateMachine.SendEvent(new ParamEvent<string>("BH_win"));
			}
		}

		/// <summary>
		/// BH_static on BH_in is independent of BH_static on BH_out, though the string is the same.
		/// </summary>
		public void BH_in_BH_static()
		{
			Log.Info("Sending event BH_in BH_static");
			ContextMarshaller.MarshalAsync(Game, () => this._bH_in.StateMachine.SendEvent(new ParamEvent<string>("BH_static")));
		}

		public void BH_in_BH_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BH_in BH_static");
				ContextMarshaller.Marshal(Game, () => this._bH_in.StateMachine.SendEvent(new ParamEvent<string>("BH_static")));
			}
			else
			{
				this._bH_in.StateMachine.SendEvent(new ParamEvent<string>("BH_static"));
			}
		}

		public void BH_in_BH_empty()
		{
			Log.Info("Sending event BH_in BH_empty");
			ContextMarshaller.MarshalAsync(Game, () => this._bH_in.StateMachine.SendEvent(new ParamEvent<string>("BH_empty")));
		}

		public void BH_in_BH_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event BH_in BH_empty");
				ContextMarshaller.Marshal(Game, () => this._bH_in.StateMachine.SendEvent(new ParamEvent<string>("BH_empty")));
			}
			else
			{
				this._bH_in.StateMachine.SendEvent(new ParamEvent<string>("BH_empty"));
			}
		}

		/// <summary>
		/// Each of the 13 coins, numbered 12 down to 0, gets the same three events: active,
		/// active_static and dis. Only the target node differs between them, so a change to one
		/// coin's methods usually has to be repeated for all the others.
		/// </summary>
		public void coin_12_active()
		{
			Log.Info("Sending event coin_12 active");
			ContextMarshaller.MarshalAsync(Game, () => this._coin_12.StateMachine.SendEvent(new ParamEvent<string>("active")));
		}

		/// <summary>
		/// With marshal false, the caller must be on the game context. That branch writes no log
		/// line.
		/// </summary>
		public void coin_12_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_12 active");
				ContextMarshaller.Marshal(Game, () => this._coin_12.StateMachine.SendEvent(new ParamEvent<string>("active")));
			}
			else
			{
				this._coin_12.StateMachine.SendEvent(new ParamEvent<string>("active"));
			}
		}

		/// <summary>
		/// active_static is a separate event from active. Sending one does not send the other.
		/// </summary>
		public void coin_12_active_static()
		{
			Log.Info("Sending event coin_12 active_static");
			ContextMarshaller.MarshalAsync(Game, () => this._coin_12.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
		}

		public void coin_12_active_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_12 active_static");
				ContextMarshaller.Marshal(Game, () => this._coin_12.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
			}
			else
			{
				this._coin_12.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			}
		}

		/// <summary>
		/// dis is the third coin event. The class keeps no flag for a coin's state, so it does not
		/// refuse dis after dis or active after active.
		/// </summary>
		public void coin_12_dis()
		{
			Log.Info("Sending event coin_12 dis");
			ContextMarshaller.MarshalAsync(Game, () => this._coin_12.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		public void coin_12_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_12 dis");
				ContextMarshaller.Marshal(Game, () => this._coin_12.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				this._coin_12.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		/// <summary>
		/// The coin_11 methods match coin_12's exactly. Only the target field and the log text
		/// change.
		/// </summary>
		public void coin_11_active()
		{
			Log.Info("Sending event coin_11 active");
			ContextMarshaller.MarshalAsync(Game, () => this._coin_11.StateMachine.SendEvent(new ParamEvent<string>("active")));
		}

		public void coin_11_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_11 active");
				ContextMarshaller.Marshal(Game, () => this._coin_11.StateMachine.SendEvent(new ParamEvent<string>("active")));
			}
			else
			{
				this._coin_11.StateMachine.SendEvent(new ParamEvent<string>("active"));
			}
		}

		public void coin_11_active_static()
		{
			Log.Info("Sending event coin_11 active_static");
			ContextMarshaller.MarshalAsync(Game, () => this._coin_11.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
		}

		public void coin_11_active_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_11 active_static");
				ContextMarshaller.Marshal(Game, () => this._coin_11.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
			}
			else
			{
				this._coin_11.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			}
		}

		public void coin_11_dis()
		{
			Log.Info("Sending event coin_11 dis");
			ContextMarshaller.MarshalAsync(Game, () => this._coin_11.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		public void coin_11_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_11 dis");
				ContextMarshaller.Marshal(Game, () => this._coin_11.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				this._coin_11.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		public void coin_10_active()
		{
			Log.Info("Sending event coin_10 active");
			ContextMarshaller.MarshalAsync(Game, () => this._coin_10.StateMachine.SendEvent(new ParamEvent<string>("active")));
		}

		public void coin_10_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_10 active");
				ContextMarshaller.Marshal(Game, () => this._coin_10.StateMachine.SendEvent(new ParamEvent<string>("active")));
			}
			else
			{
				this._coin_10.StateMachine.SendEvent(new ParamEvent<string>("active"));
			}
		}

		public void coin_10_active_static()
		{
			Log.Info("Sending event coin_10 active_static");
			ContextMarshaller.MarshalAsync(Game, () => this._coin_10.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
		}

		public void coin_10_active_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_10 active_static");
				ContextMarshaller.Marshal(Game, () => this._coin_10.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
			}
			else
			{
				this._coin_10.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			}
		}

		public void coin_10_dis()
		{
			Log.Info("Sending event coin_10 dis");
			ContextMarshaller.MarshalAsync(Game, () => this._coin_10.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		public void coin_10_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_10 dis");
				ContextMarshaller.Marshal(Game, () => this._coin_10.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				this._coin_10.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		/// <summary>
		/// There is no method that takes a coin index. Lighting coins 0 through 9, for example,
		/// takes ten separate calls, from coin_0_active up to coin_9_active, each queued on its
		/// own.
		/// </summary>
		public void coin_9_active()
		{
			Log.Info("Sending event coin_9 active");
			ContextMarshaller.MarshalAsync(Game, () => this._coin_9.StateMachine.SendEvent(new ParamEvent<string>("active")));
		}

		public void coin_9_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_9 active");
				ContextMarshaller.Marshal(Game, () => this._coin_9.StateMachine.SendEvent(new ParamEvent<string>("active")));
			}
			else
			{
				this._coin_9.StateMachine.SendEvent(new ParamEvent<string>("active"));
			}
		}

		public void coin_9_active_static()
		{
			Log.Info("Sending event coin_9 active_static");
			ContextMarshaller.MarshalAsync(Game, () => this._coin_9.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
		}

		public void coin_9_active_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_9 active_static");
				ContextMarshaller.Marshal(Game, () => this._coin_9.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
			}
			else
			{
				this._coin_9.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			}
		}

		public void coin_9_dis()
		{
			Log.Info("Sending event coin_9 dis");
			ContextMarshaller.MarshalAsync(Game, () => this._coin_9.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		public void coin_9_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_9 dis");
				ContextMarshaller.Marshal(Game, () => this._coin_9.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				this._coin_9.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		public void coin_8_active()
		{
			Log.Info("Sending event coin_8 active");
			ContextMarshaller.MarshalAsync(Game, () => this._coin_8.StateMachine.SendEvent(new ParamEvent<string>("active")));
		}

		public void coin_8_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_8 active");
				ContextMarshaller.Marshal(Game, () => this._coin_8.StateMachine.SendEvent(new ParamEvent<string>("active")));
			}
			else
			{
				this._coin_8.StateMachine.SendEvent(new ParamEvent<string>("active"));
			}
		}

		public void coin_8_active_static()
		{
			Log.Info("Sending event coin_8 active_static");
			ContextMarshaller.MarshalAsync(Game, () => this._coin_8.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
		}

		public void coin_8_active_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_8 active_static");
				ContextMarshaller.Marshal(Game, () => this._coin_8.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
			}
			else
			{
				this._coin_8.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			}
		}

		public void coin_8_dis()
		{
			Log.Info("Sending event coin_8 dis");
			ContextMarshaller.MarshalAsync(Game, () => this._coin_8.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		public void coin_8_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_8 dis");
				ContextMarshaller.Marshal(Game, () => this._coin_8.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				this._coin_8.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		public void coin_7_active()
		{
			Log.Info("Sending event coin_7 active");
			ContextMarshaller.MarshalAsync(Game, () => this._coin_7.StateMachine.SendEvent(new ParamEvent<string>("active")));
		}

		public void coin_7_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_7 active");
				ContextMarshaller.Marshal(Game, () => this._coin_7.StateMachine.SendEvent(new ParamEvent<string>("active")));
			}
			else
			{
				this._coin_7.StateMachine.SendEvent(new ParamEvent<string>("active"));
			}
		}

		public void coin_7_active_static()
		{
			Log.Info("Sending event coin_7 active_static");
			ContextMarshaller.MarshalAsync(Game, () => this._coin_7.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
		}

		public void coin_7_active_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_7 active_static");
				ContextMarshaller.Marshal(Game, () => this._coin_7.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
			}
			else
			{
				this._coin_7.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			}
		}

		public void coin_7_dis()
		{
			Log.Info("Sending event coin_7 dis");
			ContextMarshaller.MarshalAsync(Game, () => this._coin_7.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		public void coin_7_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_7 dis");
				ContextMarshaller.Marshal(Game, () => this._coin_7.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				this._coin_7.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		public void coin_6_active()
		{
			Log.Info("Sending event coin_6 active");
			ContextMarshaller.MarshalAsync(Game, () => this._coin_6.StateMachine.SendEvent(new ParamEvent<string>("active")));
		}

		public void coin_6_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_6 active");
				ContextMarshaller.Marshal(Game, () => this._coin_6.StateMachine.SendEvent(new ParamEvent<string>("active")));
			}
			else
			{
				this._coin_6.StateMachine.SendEvent(new ParamEvent<string>("active"));
			}
		}

		public void coin_6_active_static()
		{
			Log.Info("Sending event coin_6 active_static");
			ContextMarshaller.MarshalAsync(Game, () => this._coin_6.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
		}

		public void coin_6_active_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_6 active_static");
				ContextMarshaller.Marshal(Game, () => this._coin_6.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
			}
			else
			{
				this._coin_6.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			}
		}

		public void coin_6_dis()
		{
			Log.Info("Sending event coin_6 dis");
			ContextMarshaller.MarshalAsync(Game, () => this._coin_6.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		public void coin_6_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_6 dis");
				ContextMarshaller.Marshal(Game, () => this._coin_6.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				this._coin_6.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		public void coin_5_active()
		{
			Log.Info("Sending event coin_5 active");
			ContextMarshaller.MarshalAsync(Game, () => this._coin_5.StateMachine.SendEvent(new ParamEvent<string>("active")));
		}

		public void coin_5_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_5 active");
				ContextMarshaller.Marshal(Game, () => this._coin_5.StateMachine.SendEvent(new ParamEvent<string>("active")));
			}
			else
			{
				this._coin_5.StateMachine.SendEvent(new ParamEvent<string>("active"));
			}
		}

		public void coin_5_active_static()
		{
			Log.Info("Sending event coin_5 active_static");
			ContextMarshaller.MarshalAsync(Game, () => this._coin_5.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
		}

		public void coin_5_active_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_5 active_static");
				ContextMarshaller.Marshal(Game, () => this._coin_5.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
			}
			else
			{
				this._coin_5.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			}
		}

		public void coin_5_dis()
		{
			Log.Info("Sending event coin_5 dis");
			ContextMarshaller.MarshalAsync(Game, () => this._coin_5.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		public void coin_5_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_5 dis");
				ContextMarshaller.Marshal(Game, () => this._coin_5.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				this._coin_5.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		/// <summary>
		/// The log text names both the coin and the event, for example "Sending event coin_4
		/// active", which is how a marshalled send can be matched to its method in the log.
		/// </summary>
		public void coin_4_active()
		{
			Log.Info("Sending event coin_4 active");
			ContextMarshaller.MarshalAsync(Game, () => this._coin_4.StateMachine.SendEvent(new ParamEvent<string>("active")));
		}

		public void coin_4_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_4 active");
				ContextMarshaller.Marshal(Game, () => this._coin_4.StateMachine.SendEvent(new ParamEvent<string>("active")));
			}
			else
			{
				this._coin_4.StateMachine.SendEvent(new ParamEvent<string>("active"));
			}
		}

		public void coin_4_active_static()
		{
			Log.Info("Sending event coin_4 active_static");
			ContextMarshaller.MarshalAsync(Game, () => this._coin_4.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
		}

		public void coin_4_active_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_4 active_static");
				ContextMarshaller.Marshal(Game, () => this._coin_4.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
			}
			else
			{
				this._coin_4.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			}
		}

		public void coin_4_dis()
		{
			Log.Info("Sending event coin_4 dis");
			ContextMarshaller.MarshalAsync(Game, () => this._coin_4.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		public void coin_4_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_4 dis");
				ContextMarshaller.Marshal(Game, () => this._coin_4.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				this._coin_4.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		public void coin_3_active()
		{
			Log.Info("Sending event coin_3 active");
			ContextMarshaller.MarshalAsync(Game, () => this._coin_3.StateMachine.SendEvent(new ParamEvent<string>("active")));
		}

		public void coin_3_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_3 active");
				ContextMarshaller.Marshal(Game, () => this._coin_3.StateMachine.SendEvent(new ParamEvent<string>("active")));
			}
			else
			{
				this._coin_3.StateMachine.SendEvent(new ParamEvent<string>("active"));
			}
		}

		public void coin_3_active_static()
		{
			Log.Info("Sending event coin_3 active_static");
			ContextMarshaller.MarshalAsync(Game, () => this._coin_3.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
		}

		public void coin_3_active_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_3 active_static");
				ContextMarshaller.Marshal(Game, () => this._coin_3.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
			}
			else
			{
				this._coin_3.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			}
		}

		public void coin_3_dis()
		{
			Log.Info("Sending event coin_3 dis");
			ContextMarshaller.MarshalAsync(Game, () => this._coin_3.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		public void coin_3_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_3 dis");
				ContextMarshaller.Marshal(Game, () => this._coin_3.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				this._coin_3.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		public void coin_2_active()
		{
			Log.Info("Sending event coin_2 active");
			ContextMarshaller.MarshalAsync(Game, () => this._coin_2.StateMachine.SendEvent(new ParamEvent<string>("active")));
		}

		public void coin_2_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_2 active");
				ContextMarshaller.Marshal(Game, () => this._coin_2.StateMachine.SendEvent(new ParamEvent<string>("active")));
			}
			else
			{
				this._coin_2.StateMachine.SendEvent(new ParamEvent<string>("active"));
			}
		}

		public void coin_2_active_static()
		{
			Log.Info("Sending event coin_2 active_static");
			ContextMarshaller.MarshalAsync(Game, () => this._coin_2.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
		}

		public void coin_2_active_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_2 active_static");
				ContextMarshaller.Marshal(Game, () => this._coin_2.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
			}
			else
			{
				this._coin_2.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			}
		}

		public void coin_2_dis()
		{
			Log.Info("Sending event coin_2 dis");
			ContextMarshaller.MarshalAsync(Game, () => this._coin_2.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		public void coin_2_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_2 dis");
				ContextMarshaller.Marshal(Game, () => this._coin_2.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				this._coin_2.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		public void coin_1_active()
		{
			Log.Info("Sending event coin_1 active");
			ContextMarshaller.MarshalAsync(Game, () => this._coin_1.StateMachine.SendEvent(new ParamEvent<string>("active")));
		}

		public void coin_1_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_1 active");
				ContextMarshaller.Marshal(Game, () => this._coin_1.StateMachine.SendEvent(new ParamEvent<string>("active")));
			}
			else
			{
				this._coin_1.StateMachine.SendEvent(new ParamEvent<string>("active"));
			}
		}

		public void coin_1_active_static()
		{
			Log.Info("Sending event coin_1 active_static");
			ContextMarshaller.MarshalAsync(Game, () => this._coin_1.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
		}

		public void coin_1_active_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_1 active_static");
				ContextMarshaller.Marshal(Game, () => this._coin_1.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
			}
			else
			{
				this._coin_1.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			}
		}

		public void coin_1_dis()
		{
			Log.Info("Sending event coin_1 dis");
			ContextMarshaller.MarshalAsync(Game, () => this._coin_1.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		public void coin_1_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_1 dis");
				ContextMarshaller.Marshal(Game, () => this._coin_1.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				this._coin_1.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		/// <summary>
		/// Lowest-numbered coin. Thirteen coins with three events each, in two forms, make 78 coin
		/// methods, all of this shape.
		/// </summary>
		public void coin_0_active()
		{
			Log.Info("Sending event coin_0 active");
			ContextMarshaller.MarshalAsync(Game, () => this._coin_0.StateMachine.SendEvent(new ParamEvent<string>("active")));
		}

		public void coin_0_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_0 active");
				ContextMarshaller.Marshal(Game, () => this._coin_0.StateMachine.SendEvent(new ParamEvent<string>("active")));
			}
			else
			{
				this._coin_0.StateMachine.SendEvent(new ParamEvent<string>("active"));
			}
		}

		public void coin_0_active_static()
		{
			Log.Info("Sending event coin_0 active_static");
			ContextMarshaller.MarshalAsync(Game, () => this._coin_0.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
		}

		public void coin_0_active_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_0 active_static");
				ContextMarshaller.Marshal(Game, () => this._coin_0.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
			}
			else
			{
				this._coin_0.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			}
		}

		/// <summary>
		/// Last coin pair. The station methods that follow reuse the same three event names and add
		/// three panel events.
		/// </summary>
		public void coin_0_dis()
		{
			Log.Info("Sending event coin_0 dis");
			ContextMarshaller.MarshalAsync(Game, () => this._coin_0.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		public void coin_0_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coin_0 dis");
				ContextMarshaller.Marshal(Game, () => this._coin_0.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				this._coin_0.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		/// <summary>
		/// Stations accept the three coin event names plus panel_show, panel_hide_anim and
		/// panel_hide. The events go to the ButtonNode's own state machine, not to its value label.
		/// </summary>
		public void station_3_active()
		{
			Log.Info("Sending event station_3 active");
			ContextMarshaller.MarshalAsync(Game, () => this._station_3.StateMachine.SendEvent(new ParamEvent<string>("active")));
		}

		/// <summary>
		/// With marshal false, the caller must be on the game context. That branch writes no log
		/// line.
		/// </summary>
		public void station_3_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event station_3 active");
				ContextMarshaller.Marshal(Game, () => this._station_3.StateMachine.SendEvent(new ParamEvent<string>("active")));
			}
			else
			{
				this._station_3.StateMachine.SendEvent(new ParamEvent<string>("active"));
			}
		}

		/// <summary>
		/// active_static for a station goes to the button node itself. It does not touch the click
		/// wiring, which changes only in InitializeComponent and Dispose.
		/// </summary>
		public void station_3_active_static()
		{
			Log.Info("Sending event station_3 active_static");
			ContextMarshaller.MarshalAsync(Game, () => this._station_3.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
		}

		public void station_3_active_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event station_3 active_static");
				ContextMarshaller.Marshal(Game, () => this._station_3.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
			}
			else
			{
				this._station_3.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			}
		}

		/// <summary>
		/// Sending dis does not unhook Onstation_3Clicked. If the button still raises Clicked
		/// afterwards, station_3Clicked fires as before.
		/// </summary>
		public void station_3_dis()
		{
			Log.Info("Sending event station_3 dis");
			ContextMarshaller.MarshalAsync(Game, () => this._station_3.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		public void station_3_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event station_3 dis");
				ContextMarshaller.Marshal(Game, () => this._station_3.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				this._station_3.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		/// <summary>
		/// Only stations have panel methods. No coin method sends panel_show.
		/// </summary>
		public void station_3_panel_show()
		{
			Log.Info("Sending event station_3 panel_show");
			ContextMarshaller.MarshalAsync(Game, () => this._station_3.StateMachine.SendEvent(new ParamEvent<string>("panel_show")));
		}

		public void station_3_panel_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event station_3 panel_show");
				ContextMarshaller.Marshal(Game, () => this._station_3.StateMachine.SendEvent(new ParamEvent<string>("panel_show")));
			}
			else
			{
				this._station_3.StateMachine.SendEvent(new ParamEvent<string>("panel_show"));
			}
		}

		/// <summary>
		/// panel_hide_anim and panel_hide are distinct event names. Which one animates and which
		/// one does not is decided by the scene's state machine.
		/// </summary>
		public void station_3_panel_hide_anim()
		{
			Log.Info("Sending event station_3 panel_hide_anim");
			ContextMarshaller.MarshalAsync(Game, () => this._station_3.StateMachine.SendEvent(new ParamEvent<string>("panel_hide_anim")));
		}

		public void station_3_panel_hide_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event station_3 panel_hide_anim");
				ContextMarshaller.Marshal(Game, () => this._station_3.StateMachine.SendEvent(new ParamEvent<string>("panel_hide_anim")));
			}
			else
			{
				this._station_3.StateMachine.SendEvent(new ParamEvent<string>("panel_hide_anim"));
			}
		}

		/// <summary>
		/// Sent as written. Whether a panel_hide that arrives during panel_hide_anim is ignored or
		/// applied is up to the scene.
		/// </summary>
		public void station_3_panel_hide()
		{
			Log.Info("Sending event station_3 panel_hide");
			ContextMarshaller.MarshalAsync(Game, () => this._station_3.StateMachine.SendEvent(new ParamEvent<string>("panel_hide")));
		}

		public void station_3_panel_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event station_3 panel_hide");
				ContextMarshaller.Marshal(Game, () => this._station_3.StateMachine.SendEvent(new ParamEvent<string>("panel_hide")));
			}
			else
			{
				this._station_3.StateMachine.SendEvent(new ParamEvent<string>("panel_hide"));
			}
		}

		/// <summary>
		/// The station_2 methods mirror station_3's, with _station_2 as the target.
		/// </summary>
		public void station_2_active()
		{
			Log.Info("Sending event station_2 active");
			ContextMarshaller.MarshalAsync(Game, () => this._station_2.StateMachine.SendEvent(new ParamEvent<string>("active")));
		}

		public void station_2_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event station_2 active");
				ContextMarshaller.Marshal(Game, () => this._station_2.StateMachine.SendEvent(new ParamEvent<string>("active")));
			}
			else
			{
				this._station_2.StateMachine.SendEvent(new ParamEvent<string>("active"));
			}
		}

		public void station_2_active_static()
		{
			Log.Info("Sending event station_2 active_static");
			ContextMarshaller.MarshalAsync(Game, () => this._station_2.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
		}

		public void station_2_active_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event station_2 active_static");
				ContextMarshaller.Marshal(Game, () => this._station_2.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
			}
			else
			{
				this._station_2.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			}
		}

		public void station_2_dis()
		{
			Log.Info("Sending event station_2 dis");
			ContextMarshaller.MarshalAsync(Game, () => this._station_2.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		public void station_2_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event station_2 dis");
				ContextMarshaller.Marshal(Game, () => this._station_2.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				this._station_2.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		public void station_2_panel_show()
		{
			Log.Info("Sending event station_2 panel_show");
			ContextMarshaller.MarshalAsync(Game, () => this._station_2.StateMachine.SendEvent(new ParamEvent<string>("panel_show")));
		}

		public void station_2_panel_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event station_2 panel_show");
				ContextMarshaller.Marshal(Game, () => this._station_2.StateMachine.SendEvent(new ParamEvent<string>("panel_show")));
			}
			else
			{
				this._station_2.StateMachine.SendEvent(new ParamEvent<string>("panel_show"));
			}
		}

		/// <summary>
		/// panel_hide_anim for station_2. As with station_3, the scene decides what sets it apart
		/// from panel_hide.
		/// </summary>
		public void station_2_panel_hide_anim()
		{
			Log.Info("Sending event station_2 panel_hide_anim");
			ContextMarshaller.MarshalAsync(Game, () => this._station_2.StateMachine.SendEvent(new ParamEvent<string>("panel_hide_anim")));
		}

		public void station_2_panel_hide_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event station_2 panel_hide_anim");
				ContextMarshaller.Marshal(Game, () => this._station_2.StateMachine.SendEvent(new ParamEvent<string>("panel_hide_anim")));
			}
			else
			{
				this._station_2.StateMachine.SendEvent(new ParamEvent<string>("panel_hide_anim"));
			}
		}

		public void station_2_panel_hide()
		{
			Log.Info("Sending event station_2 panel_hide");
			ContextMarshaller.MarshalAsync(Game, () => this._station_2.StateMachine.SendEvent(new ParamEvent<string>("panel_hide")));
		}

		public void station_2_panel_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event station_2 panel_hide");
				ContextMarshaller.Marshal(Game, () => this._station_2.StateMachine.SendEvent(new ParamEvent<string>("panel_hide")));
			}
			else
			{
				this._station_2.StateMachine.SendEvent(new ParamEvent<string>("panel_hide"));
			}
		}

		public void station_1_active()
		{
			Log.Info("Sending event station_1 active");
			ContextMarshaller.MarshalAsync(Game, () => this._station_1.StateMachine.SendEvent(new ParamEvent<string>("active")));
		}

		public void station_1_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event station_1 active");
				ContextMarshaller.Marshal(Game, () => this._station_1.StateMachine.SendEvent(new ParamEvent<string>("active")));
			}
			else
			{
				this._station_1.StateMachine.SendEvent(new ParamEvent<string>("active"));
			}
		}

		public void station_1_active_static()
		{
			Log.Info("Sending event station_1 active_static");
			ContextMarshaller.MarshalAsync(Game, () => this._station_1.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
		}

		public void station_1_active_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event station_1 active_static");
				ContextMarshaller.Marshal(Game, () => this._station_1.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
			}
			else
			{
				this._station_1.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			}
		}

		public void station_1_dis()
		{
			Log.Info("Sending event station_1 dis");
			ContextMarshaller.MarshalAsync(Game, () => this._station_1.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		public void station_1_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event station_1 dis");
				ContextMarshaller.Marshal(Game, () => this._station_1.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				this._station_1.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		public void station_1_panel_show()
		{
			Log.Info("Sending event station_1 panel_show");
			ContextMarshaller.MarshalAsync(Game, () => this._station_1.StateMachine.SendEvent(new ParamEvent<string>("panel_show")));
		}

		public void station_1_panel_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event station_1 panel_show");
				ContextMarshaller.Marshal(Game, () => this._station_1.StateMachine.SendEvent(new ParamEvent<string>("panel_show")));
			}
			else
			{
				this._station_1.StateMachine.SendEvent(new ParamEvent<string>("panel_show"));
			}
		}

		public void station_1_panel_hide_anim()
		{
			Log.Info("Sending event station_1 panel_hide_anim");
			ContextMarshaller.MarshalAsync(Game, () => this._station_1.StateMachine.SendEvent(new ParamEvent<string>("panel_hide_anim")));
		}

		public void station_1_panel_hide_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event station_1 panel_hide_anim");
				ContextMarshaller.Marshal(Game, () => this._station_1.StateMachine.SendEvent(new ParamEvent<string>("panel_hide_anim")));
			}
			else
			{
				this._station_1.StateMachine.SendEvent(new ParamEvent<string>("panel_hide_anim"));
			}
		}

		public void station_1_panel_hide()
		{
			Log.Info("Sending event station_1 panel_hide");
			ContextMarshaller.MarshalAsync(Game, () => this._station_1.StateMachine.SendEvent(new ParamEvent<string>("panel_hide")));
		}

		public void station_1_panel_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event station_1 panel_hide");
				ContextMarshaller.Marshal(Game, () => this._station_1.StateMachine.SendEvent(new ParamEvent<string>("panel_hide")));
			}
			else
			{
				this._station_1.StateMachine.SendEvent(new ParamEvent<string>("panel_hide"));
			}
		}

		/// <summary>
		/// The station_0 methods are the last group. Each of the four stations has the same six
		/// events in two forms, 48 station senders in all.
		/// </summary>
		public void station_0_active()
		{
			Log.Info("Sending event station_0 active");
			ContextMarshaller.MarshalAsync(Game, () => this._station_0.StateMachine.SendEvent(new ParamEvent<string>("active")));
		}

		public void station_0_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event station_0 active");
				ContextMarshaller.Marshal(Game, () => this._station_0.StateMachine.SendEvent(new ParamEvent<string>("active")));
			}
			else
			{
				this._station_0.StateMachine.SendEvent(new ParamEvent<string>("active"));
			}
		}

		public void station_0_active_static()
		{
			Log.Info("Sending event station_0 active_static");
			ContextMarshaller.MarshalAsync(Game, () => this._station_0.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
		}

		public void station_0_active_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event station_0 active_static");
				ContextMarshaller.Marshal(Game, () => this._station_0.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
			}
			else
			{
				this._station_0.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			}
		}

		public void station_0_dis()
		{
			Log.Info("Sending event station_0 dis");
			ContextMarshaller.MarshalAsync(Game, () => this._station_0.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		public void station_0_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event station_0 dis");
				ContextMarshaller.Marshal(Game, () => this._station_0.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				this._station_0.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		/// <summary>
		/// Only station_0's panel is affected. Every other station needs its own panel_show call.
		/// </summary>
		public void station_0_panel_show()
		{
			Log.Info("Sending event station_0 panel_show");
			ContextMarshaller.MarshalAsync(Game, () => this._station_0.StateMachine.SendEvent(new ParamEvent<string>("panel_show")));
		}

		public void station_0_panel_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event station_0 panel_show");
				ContextMarshaller.Marshal(Game, () => this._station_0.StateMachine.SendEvent(new ParamEvent<string>("panel_show")));
			}
			else
			{
				this._station_0.StateMachine.SendEvent(new ParamEvent<string>("panel_show"));
			}
		}

		public void station_0_panel_hide_anim()
		{
			Log.Info("Sending event station_0 panel_hide_anim");
			ContextMarshaller.MarshalAsync(Game, () => this._station_0.StateMachine.SendEvent(new ParamEvent<string>("panel_hide_anim")));
		}

		public void station_0_panel_hide_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event station_0 panel_hide_anim");
				ContextMarshaller.Marshal(Game, () => this._station_0.StateMachine.SendEvent(new ParamEvent<string>("panel_hide_anim")));
			}
			else
			{
				this._station_0.StateMachine.SendEvent(new ParamEvent<string>("panel_hide_anim"));
			}
		}

		public void station_0_panel_hide()
		{
			Log.Info("Sending event station_0 panel_hide");
			ContextMarshaller.MarshalAsync(Game, () => this._station_0.StateMachine.SendEvent(new ParamEvent<string>("panel_hide")));
		}

		public void station_0_panel_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event station_0 panel_hide");
				ContextMarshaller.Marshal(Game, () => this._station_0.StateMachine.SendEvent(new ParamEvent<string>("panel_hide")));
			}
			else
			{
				this._station_0.StateMachine.SendEvent(new ParamEvent<string>("panel_hide"));
			}
		}

		/// <summary>
		/// Raised from station_3's Clicked, which is attached at the end of InitializeComponent. An
		/// override that does not call the base method stops station_3Clicked from firing; the log
		/// line goes too.
		/// </summary>
		protected virtual void Onstation_3Clicked()
		{
			// Logged before any subscriber runs, so this line comes before any log output from the
			// handlers.
			Log.Info("station_3Clicked");
			// With no subscribers a click is only logged and then dropped.
			if (station_3Clicked != null)
			{
				// Subscribers run synchronously in the order they were added. If one throws, the
				// later ones are skipped and the exception goes back to the code that raised the
				// button's Clicked.
				station_3Clicked();
			}
		}

		/// <summary>
		/// Same pattern as Onstation_3Clicked, for station_2.
		/// </summary>
		protected virtual void Onstation_2Clicked()
		{
			Log.Info("station_2Clicked");
			if (station_2Clicked != null)
			{
				// Runs on the thread that raised the button's Clicked. No ContextMarshaller call
				// is involved on this path.
				station_2Clicked();
			}
		}

		/// <summary>
		/// Same pattern as Onstation_3Clicked, for station_1.
		/// </summary>
		protected virtual void Onstation_1Clicked()
		{
			Log.Info("station_1Clicked");
			if (station_1Clicked != null)
			{
				station_1Clicked();
			}
		}

		/// <summary>
		/// Same pattern as Onstation_3Clicked, for station_0.
		/// </summary>
		protected virtual void Onstation_0Clicked()
		{
			Log.Info("station_0Clicked");
			if (station_0Clicked != null)
			{
				station_0Clicked();
			}
		}

		/// <summary>
		/// Handlers are removed before base.Dispose so the buttons stop calling into a disposed
		/// view. Each null check covers a field that may never have been set, if lookup failed
		/// partway. On a standard C# event, removing a handler that was never added does nothing.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Runs for both values of disposing. The handler removal below does not look at the
			// flag.
			Log.Trace("Dispose");
			// This handler must match the one attached in InitializeComponent, or the button keeps
			// its reference to this view.
			if (this._station_3 != null) this._station_3.Clicked -= Onstation_3Clicked;
			// Each line touches a different button, so the order of these four removals does not
			// matter. All four must still come before base.Dispose.
			if (this._station_2 != null) this._station_2.Clicked -= Onstation_2Clicked;
			if (this._station_1 != null) this._station_1.Clicked -= Onstation_1Clicked;
			if (this._station_0 != null) this._station_0.Clicked -= Onstation_0Clicked;
			// Must stay last, after all four handlers have been removed.
			base.Dispose(disposing);
		}
	}
}
