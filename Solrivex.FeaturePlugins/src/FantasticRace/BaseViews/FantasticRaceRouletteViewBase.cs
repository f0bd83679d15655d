/*
 * Wraps a loaded roulette scene in a node that finds its named child nodes once, exposes them
 * through read-only properties, and drives their state machines by sending string events. The
 * constructor adds the scene root as a child and then resolves every node by name, throwing
 * ViewVerificationException as soon as one is absent, so a constructed instance holds no null node
 * references. Each sender comes in two forms: one that hands the send to
 * ContextMarshaller.MarshalAsync, and a _Sync form that uses ContextMarshaller.Marshal or, on
 * request, sends inline on the calling thread. Clicks on the collect and play buttons pass through
 * protected virtual handlers to public events, and Dispose detaches those handlers before the base
 * disposal runs.
 */
using System;
using Solrivex.Common;
using Solrivex.Common.View;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;

namespace Solrivex.FeaturePlugins.FantasticRace.BaseViews
{
	/// <summary>
	/// Subclasses reach the scene through the protected fields or the public properties, and react
	/// to the two buttons either by overriding the On...Clicked handlers or by subscribing to the
	/// public events.
	/// </summary>
	public class FantasticRaceRouletteViewBase : Pulse.Scene.Node
	{
		/// <summary>
		/// One logger shared by every instance. Trace marks lifecycle steps, and Info records each
		/// click and each marshalled send, so a burst of sender calls writes one Info line per call
		/// on the logged paths.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FantasticRaceRouletteViewBase");

		/// <summary>
		/// The scene node passed to the constructor; every lookup in InitializeComponent starts
		/// from it or from a node found under it.
		/// </summary>
		protected Node _root;
		/// <summary>
		/// Receives the sound_rotate, sound_rotate_stop, sound_collect and sound_collect_stop
		/// events; no child of it is kept.
		/// </summary>
		protected Node _soundsController;
		/// <summary>
		/// _passHolder, _coinsHolder, _boosterFlyHolder and _inboxHolder are looked up under _root
		/// and only exposed; no method in this class sends them events.
		/// </summary>
		protected Node _passHolder;
		protected Node _coinsHolder;
		protected Node _boosterFlyHolder;
		/// <summary>
		/// Both a click source and a state machine target (up, dis). Its Clicked handler is
		/// attached only at the end of InitializeComponent, after every lookup has succeeded.
		/// </summary>
		protected ButtonNode _collect_btn;
		/// <summary>
		/// Searched under _collect_btn rather than _root, so it can only be resolved after
		/// _collect_btn has been found and checked.
		/// </summary>
		protected Node _collectHandStates;
		/// <summary>
		/// _boost_0 to _boost_4 each take active, active_static and inactive. Their children
		/// differ: boosts 0, 2 and 3 keep a boosterHolder, while boosts 1 and 4 keep a winText
		/// instead.
		/// </summary>
		protected Node _boost_0;
		/// <summary>
		/// The name targetHolder recurs under every boost and under pass, so each one is searched
		/// under its own parent to keep them apart.
		/// </summary>
		protected Node _boost_0targetHolder;
		/// <summary>
		/// Found under _boost_0; the same name boosterHolder also appears under boosts 2 and 3 and
		/// under most wheel items.
		/// </summary>
		protected Node _boost_0boosterHolder;
		protected Node _boost_1;
		protected Node _boost_1targetHolder;
		/// <summary>
		/// Text node that stands where boosts 0, 2 and 3 have a boosterHolder; this class never
		/// writes to it.
		/// </summary>
		protected BitmapTextNode _boost_1winText;
		protected Node _boost_2;
		protected Node _boost_2targetHolder;
		protected Node _boost_2boosterHolder;
		protected Node _boost_3;
		protected Node _boost_3targetHolder;
		protected Node _boost_3boosterHolder;
		protected Node _boost_4;
		protected Node _boost_4targetHolder;
		protected BitmapTextNode _boost_4winText;
		/// <summary>
		/// _pass takes the same three event names as the boosts and has its own targetHolder.
		/// </summary>
		protected Node _pass;
		protected Node _passtargetHolder;
		protected Node _inboxHolder;
		/// <summary>
		/// Parent searched for _playBtn, so the play button is found inside this node rather than
		/// directly under _root.
		/// </summary>
		protected Node _winAnimStates;
		/// <summary>
		/// Like _collect_btn, this is both a click source and a state machine target (dis, up,
		/// play_sound, stop_sound).
		/// </summary>
		protected ButtonNode _playBtn;
		/// <summary>
		/// Parent of item_0 through item_9; the items are searched only under it.
		/// </summary>
		protected Node _wheel;
		/// <summary>
		/// Each wheel item keeps winText, winCreditText and boosterHolder children found under that
		/// item, since every item reuses the same three names.
		/// </summary>
		protected Node _item_0;
		protected BitmapTextNode _item_0winText;
		protected BitmapTextNode _item_0winCreditText;
		protected Node _item_0boosterHolder;
		protected Node _item_1;
		protected BitmapTextNode _item_1winText;
		protected BitmapTextNode _item_1winCreditText;
		protected Node _item_1boosterHolder;
		protected Node _item_2;
		protected BitmapTextNode _item_2winText;
		protected BitmapTextNode _item_2winCreditText;
		protected Node _item_2boosterHolder;
		protected Node _item_3;
		protected BitmapTextNode _item_3winText;
		protected BitmapTextNode _item_3winCreditText;
		protected Node _item_3boosterHolder;
		protected Node _item_4;
		protected BitmapTextNode _item_4winText;
		protected BitmapTextNode _item_4winCreditText;
		protected Node _item_4boosterHolder;
		protected Node _item_5;
		protected BitmapTextNode _item_5winText;
		protected BitmapTextNode _item_5winCreditText;
		protected Node _item_5boosterHolder;
		protected Node _item_6;
		protected BitmapTextNode _item_6winText;
		protected BitmapTextNode _item_6winCreditText;
		protected Node _item_6boosterHolder;
		protected Node _item_7;
		protected BitmapTextNode _item_7winText;
		protected BitmapTextNode _item_7winCreditText;
		protected Node _item_7boosterHolder;
		/// <summary>
		/// item_8 binds only winCreditText; it has no winText or boosterHolder field.
		/// </summary>
		protected Node _item_8;
		protected BitmapTextNode _item_8winCreditText;
		protected Node _item_9;
		protected BitmapTextNode _item_9winText;
		protected BitmapTextNode _item_9winCreditText;
		protected Node _item_9boosterHolder;

		/// <summary>
		/// Read-only views of the fields. After the constructor succeeds none of them returns null,
		/// although a subclass can still reassign the protected fields behind them.
		/// </summary>
		public Node SceneRoot => _root;
		public Node SoundsController => _soundsController;
		public Node PassHolder => _passHolder;
		public Node CoinsHolder => _coinsHolder;
		public Node BoosterFlyHolder => _boosterFlyHolder;
		/// <summary>
		/// Exposes the button itself, so a caller can also attach to its Clicked event directly
		/// instead of using collect_btnClicked.
		/// </summary>
		public ButtonNode Collect_btn => _collect_btn;
		public Node CollectHandStates => _collectHandStates;
		public Node Boost_0 => _boost_0;
		public Node Boost_0targetHolder => _boost_0targetHolder;
		public Node Boost_0boosterHolder => _boost_0boosterHolder;
		public Node Boost_1 => _boost_1;
		public Node Boost_1targetHolder => _boost_1targetHolder;
		public BitmapTextNode Boost_1winText => _boost_1winText;
		public Node Boost_2 => _boost_2;
		public Node Boost_2targetHolder => _boost_2targetHolder;
		public Node Boost_2boosterHolder => _boost_2boosterHolder;
		public Node Boost_3 => _boost_3;
		public Node Boost_3targetHolder => _boost_3targetHolder;
		public Node Boost_3boosterHolder => _boost_3boosterHolder;
		public Node Boost_4 => _boost_4;
		public Node Boost_4targetHolder => _boost_4targetHolder;
		public BitmapTextNode Boost_4winText => _boost_4winText;
		public Node Pass => _pass;
		public Node PasstargetHolder => _passtargetHolder;
		public Node InboxHolder => _inboxHolder;
		public Node WinAnimStates => _winAnimStates;
		/// <summary>
		/// Exposes the play button found inside winAnimStates, not a node at root level.
		/// </summary>
		public ButtonNode PlayBtn => _playBtn;
		public Node Wheel => _wheel;
		/// <summary>
		/// The item properties follow the field layout, so Item_8 only has Item_8winCreditText
		/// beside it.
		/// </summary>
		public Node Item_0 => _item_0;
		public BitmapTextNode Item_0winText => _item_0winText;
		public BitmapTextNode Item_0winCreditText => _item_0winCreditText;
		public Node Item_0boosterHolder => _item_0boosterHolder;
		public Node Item_1 => _item_1;
		public BitmapTextNode Item_1winText => _item_1winText;
		public BitmapTextNode Item_1winCreditText => _item_1winCreditText;
		public Node Item_1boosterHolder => _item_1boosterHolder;
		public Node Item_2 => _item_2;
		public BitmapTextNode Item_2winText => _item_2winText;
		public BitmapTextNode Item_2winCreditText => _item_2winCreditText;
		public Node Item_2boosterHolder => _item_2boosterHolder;
		public Node Item_3 => _item_3;
		public BitmapTextNode Item_3winText => _item_3winText;
		public BitmapTextNode Item_3winCreditText => _item_3winCreditText;
		public Node Item_3boosterHolder => _item_3boosterHolder;
		public Node Item_4 => _item_4;
		public BitmapTextNode Item_4winText => _item_4winText;
		public BitmapTextNode Item_4winCreditText => _item_4winCreditText;
		public Node Item_4boosterHolder => _item_4boosterHolder;
		public Node Item_5 => _item_5;
		public BitmapTextNode Item_5winText => _item_5winText;
		public BitmapTextNode Item_5winCreditText => _item_5winCreditText;
		public Node Item_5boosterHolder => _item_5boosterHolder;
		public Node Item_6 => _item_6;
		public BitmapTextNode Item_6winText => _item_6winText;
		public BitmapTextNode Item_6winCreditText => _item_6winCreditText;
		public Node Item_6boosterHolder => _item_6boosterHolder;
		public Node Item_7 => _item_7;
		public BitmapTextNode Item_7winText => _item_7winText;
		public BitmapTextNode Item_7winCreditText => _item_7winCreditText;
		public Node Item_7boosterHolder => _item_7boosterHolder;
		public Node Item_8 => _item_8;
		public BitmapTextNode Item_8winCreditText => _item_8winCreditText;
		public Node Item_9 => _item_9;
		public BitmapTextNode Item_9winText => _item_9winText;
		public BitmapTextNode Item_9winCreditText => _item_9winCreditText;
		public Node Item_9boosterHolder => _item_9boosterHolder;

		/// <summary>
		/// Raised by Oncollect_btnClicked each time _collect_btn reports Clicked. It takes no
		/// arguments, so a handler learns only that a click happened.
		/// </summary>
		public event Action collect_btnClicked;
		/// <summary>
		/// Raised by OnplayBtnClicked on each Clicked of _playBtn, with no arguments.
		/// </summary>
		public event Action playBtnClicked;

		/// <summary>
		/// root must not be null. root.Game is read in the base initializer before the body runs,
		/// so a null root fails with NullReferenceException before anything is logged.
		/// </summary>
		public FantasticRaceRouletteViewBase(Pulse.Scene.Node root)
			: base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			// Copying BoundingRect makes this wrapper cover the same area as the scene it holds.
			BoundingRect = root.BoundingRect;
			// Because root is attached before InitializeComponent, it is already a child of this
			// node when a lookup throws and the constructor fails.
			AddChild(root);
			// Any missing node aborts construction with ViewVerificationException, so callers get
			// either a fully bound view or no view at all.
			InitializeComponent(root);
		}

		/// <summary>
		/// Only adds a trace line before deferring to the base; node lookups are done in the
		/// constructor, not here.
		/// </summary>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");

			base.OnInitialize();
		}

		/// <summary>
		/// Only adds a trace line. The button Clicked handlers are not detached here but in
		/// Dispose, so they stay attached until then.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");

			base.OnDeinitialize();
		}
		
		/// <summary>
		/// Resolves nodes parent first: each child search runs on a node found just before it, and
		/// the null check on that parent is what keeps the child search from dereferencing null.
		/// The two Clicked subscriptions come last, so a failed lookup leaves no handler attached.
		/// Each message names the field. For example, a scene with no winText under item_3 gets
		/// through boosts, pass, winAnimStates, wheel and items 0 to 2, then throws "Can not find
		/// field _item_3winText".
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_soundsController = _root.BfSearch<Node>("soundsController");
			if (_soundsController == null)
				throw new ViewVerificationException("Can not find field _soundsController");
			_passHolder = _root.BfSearch<Node>("passHolder");
			if (_passHolder == null)
				throw new ViewVerificationException("Can not find field _passHolder");
			_coinsHolder = _root.BfSearch<Node>("coinsHolder");
			if (_coinsHolder == null)
				throw new ViewVerificationException("Can not find field _coinsHolder");
			_boosterFlyHolder = _root.BfSearch<Node>("boosterFlyHolder");
			if (_boosterFlyHolder == null)
				throw new ViewVerificationException("Can not find field _boosterFlyHolder");
			_collect_btn = _root.BfSearch<ButtonNode>("collect_btn");
			if (_collect_btn == null)
				throw new ViewVerificationException("Can not find field _collect_btn");
			_collectHandStates = _collect_btn.BfSearch<Node>("collectHandStates");
			if (_collectHandStates == null)
				throw new ViewVerificationException("Can not find field _collectHandStates");
			_boost_0 = _root.BfSearch<Node>("boost_0");
			if (_boost_0 == null)
				throw new ViewVerificationException("Can not find field _boost_0");
			_boost_0targetHolder = _boost_0.BfSearch<Node>("targetHolder");
			if (_boost_0targetHolder == null)
				throw new ViewVerificationException("Can not find field _boost_0targetHolder");
			_boost_0boosterHolder = _boost_0.BfSearch<Node>("boosterHolder");
			if (_boost_0boosterHolder == null)
				throw new ViewVerificationException("Can not find field _boost_0boosterHolder");
			_boost_1 = _root.BfSearch<Node>("boost_1");
			if (_boost_1 == null)
				throw new ViewVerificationException("Can not find field _boost_1");
			_boost_1targetHolder = _boost_1.BfSearch<Node>("targetHolder");
			if (_boost_1targetHolder == null)
				throw new ViewVerificationException("Can not find field _boost_1targetHolder");
			_boost_1winText = _boost_1.BfSearch<BitmapTextNode>("winText");
			if (_boost_1winText == null)
				throw new ViewVerificationException("Can not find field _boost_1winText");
			_boost_2 = _root.BfSearch<Node>("boost_2");
			if (_boost_2 == null)
				throw new ViewVerificationException("Can not find field _boost_2");
			_boost_2targetHolder = _boost_2.BfSearch<Node>("targetHolder");
			if (_boost_2targetHolder == null)
				throw new ViewVerificationException("Can not find field _boost_2targetHolder");
			_boost_2boosterHolder = _boost_2.BfSearch<Node>("boosterHolder");
			if (_boost_2boosterHolder == null)
				throw new ViewVerificationException("Can not find field _boost_2boosterHolder");
			_boost_3 = _root.BfSearch<Node>("boost_3");
			if (_boost_3 == null)
				throw new ViewVerificationException("Can not find field _boost_3");
			_boost_3targetHolder = _boost_3.BfSearch<Node>("targetHolder");
			if (_boost_3targetHolder == null)
				throw new ViewVerificationException("Can not find field _boost_3targetHolder");
			_boost_3boosterHolder = _boost_3.BfSearch<Node>("boosterHolder");
			if (_boost_3boosterHolder == null)
				throw new ViewVerificationException("Can not find field _boost_3boosterHolder");
			_boost_4 = _root.BfSearch<Node>("boost_4");
			if (_boost_4 == null)
				throw new ViewVerificationException("Can not find field _boost_4");
			_boost_4targetHolder = _boost_4.BfSearch<Node>("targetHolder");
			if (_boost_4targetHolder == null)
				throw new ViewVerificationException("Can not find field _boost_4targetHolder");
			_boost_4winText = _boost_4.BfSearch<BitmapTextNode>("winText");
			if (_boost_4winText == null)
				throw new ViewVerificationException("Can not find field _boost_4winText");
			_pass = _root.BfSearch<Node>("pass");
			if (_pass == null)
				throw new ViewVerificationException("Can not find field _pass");
			_passtargetHolder = _pass.BfSearch<Node>("targetHolder");
			if (_passtargetHolder == null)
				throw new ViewVerificationException("Can not find field _passtargetHolder");
			_inboxHolder = _root.BfSearch<Node>("inboxHolder");
			if (_inboxHolder == null)
				throw new ViewVerificationException("Can not find field _inboxHolder");
			_winAnimStates = _root.BfSearch<Node>("winAnimStates");
			if (_winAnimStates == null)
				throw new ViewVerificationException("Can not find field _winAnimStates");
			_playBtn = _winAnimStates.BfSearch<ButtonNode>("playBtn");
			if (_playBtn == null)
				throw new ViewVerificationException("Can not find field _playBtn");
			_wheel = _root.BfSearch<Node>("wheel");
			if (_wheel == null)
				throw new ViewVerificationException("Can not find field _wheel");
			_item_0 = _wheel.BfSearch<Node>("item_0");
			if (_item_0 == null)
				throw new ViewVerificationException("Can not find field _item_0");
			_item_0winText = _item_0.BfSearch<BitmapTextNode>("winText");
			if (_item_0winText == null)
				throw new ViewVerificationException("Can not find field _item_0winText");
			_item_0winCreditText = _item_0.BfSearch<BitmapTextNode>("winCreditText");
			if (_item_0winCreditText == null)
				throw new ViewVerificationException("Can not find field _item_0winCreditText");
			_item_0boosterHolder = _item_0.BfSearch<Node>("boosterHolder");
			if (_item_0boosterHolder == null)
				throw new ViewVerificationException("Can not find field _item_0boosterHolder");
			_item_1 = _wheel.BfSearch<Node>("item_1");
			if (_item_1 == null)
				throw new ViewVerificationException("Can not find field _item_1");
			_item_1winText = _item_1.BfSearch<BitmapTextNode>("winText");
			if (_item_1winText == null)
				throw new ViewVerificationException("Can not find field _item_1winText");
			_item_1winCreditText = _item_1.BfSearch<BitmapTextNode>("winCreditText");
			if (_item_1winCreditText == null)
				throw new ViewVerificationException("Can not find field _item_1winCreditText");
			_item_1boosterHolder = _item_1.BfSearch<Node>("boosterHolder");
			if (_item_1boosterHolder == null)
				throw new ViewVerificationException("Can not find field _item_1boosterHolder");
			_item_2 = _wheel.BfSearch<Node>("item_2");
			if (_item_2 == null)
				throw new ViewVerificationException("Can not find field _item_2");
			_item_2winText = _item_2.BfSearch<BitmapTextNode>("winText");
			if (_item_2winText == null)
				throw new ViewVerificationException("Can not find field _item_2winText");
			_item_2winCreditText = _item_2.BfSearch<BitmapTextNode>("winCreditText");
			if (_item_2winCreditText == null)
				throw new ViewVerificationException("Can not find field _item_2winCreditText");
			_item_2boosterHolder = _item_2.BfSearch<Node>("boosterHolder");
			if (_item_2boosterHolder == null)
				throw new ViewVerificationException("Can not find field _item_2boosterHolder");
			_item_3 = _wheel.BfSearch<Node>("item_3");
			if (_item_3 == null)
				throw new ViewVerificationException("Can not find field _item_3");
			_item_3winText = _item_3.BfSearch<BitmapTextNode>("winText");
			if (_item_3winText == null)
				throw new ViewVerificationException("Can not find field _item_3winText");
			_item_3winCreditText = _item_3.BfSearch<BitmapTextNode>("winCreditText");
			if (_item_3winCreditText == null)
				throw new ViewVerificationException("Can not find field _item_3winCreditText");
			_item_3boosterHolder = _item_3.BfSearch<Node>("boosterHolder");
			if (_item_3boosterHolder == null)
				throw new ViewVerificationException("Can not find field _item_3boosterHolder");
			_item_4 = _wheel.BfSearch<Node>("item_4");
			if (_item_4 == null)
				throw new ViewVerificationException("Can not find field _item_4");
			_item_4winText = _item_4.BfSearch<BitmapTextNode>("winText");
			if (_item_4winText == null)
				throw new ViewVerificationException("Can not find field _item_4winText");
			_item_4winCreditText = _item_4.BfSearch<BitmapTextNode>("winCreditText");
			if (_item_4winCreditText == null)
				throw new ViewVerificationException("Can not find field _item_4winCreditText");
			_item_4boosterHolder = _item_4.BfSearch<Node>("boosterHolder");
			if (_item_4boosterHolder == null)
				throw new ViewVerificationException("Can not find field _item_4boosterHolder");
			_item_5 = _wheel.BfSearch<Node>("item_5");
			if (_item_5 == null)
				throw new ViewVerificationException("Can not find field _item_5");
			_item_5winText = _item_5.BfSearch<BitmapTextNode>("winText");
			if (_item_5winText == null)
				throw new ViewVerificationException("Can not find field _item_5winText");
			_item_5winCreditText = _item_5.BfSearch<BitmapTextNode>("winCreditText");
			if (_item_5winCreditText == null)
				throw new ViewVerificationException("Can not find field _item_5winCreditText");
			_item_5boosterHolder = _item_5.BfSearch<Node>("boosterHolder");
			if (_item_5boosterHolder == null)
				throw new ViewVerificationException("Can not find field _item_5boosterHolder");
			_item_6 = _wheel.BfSearch<Node>("item_6");
			if (_item_6 == null)
				throw new ViewVerificationException("Can not find field _item_6");
			_item_6winText = _item_6.BfSearch<BitmapTextNode>("winText");
			if (_item_6winText == null)
				throw new ViewVerificationException("Can not find field _item_6winText");
			_item_6winCreditText = _item_6.BfSearch<BitmapTextNode>("winCreditText");
			if (_item_6winCreditText == null)
				throw new ViewVerificationException("Can not find field _item_6winCreditText");
			_item_6boosterHolder = _item_6.BfSearch<Node>("boosterHolder");
			if (_item_6boosterHolder == null)
				throw new ViewVerificationException("Can not find field _item_6boosterHolder");
			_item_7 = _wheel.BfSearch<Node>("item_7");
			if (_item_7 == null)
				throw new ViewVerificationException("Can not find field _item_7");
			_item_7winText = _item_7.BfSearch<BitmapTextNode>("winText");
			if (_item_7winText == null)
				throw new ViewVerificationException("Can not find field _item_7winText");
			_item_7winCreditText = _item_7.BfSearch<BitmapTextNode>("winCreditText");
			if (_item_7winCreditText == null)
				throw new ViewVerificationException("Can not find field _item_7winCreditText");
			_item_7boosterHolder = _item_7.BfSearch<Node>("boosterHolder");
			if (_item_7boosterHolder == null)
				throw new ViewVerificationException("Can not find field _item_7boosterHolder");
			_item_8 = _wheel.BfSearch<Node>("item_8");
			if (_item_8 == null)
				throw new ViewVerificationException("Can not find field _item_8");
			_item_8winCreditText = _item_8.BfSearch<BitmapTextNode>("winCreditText");
			if (_item_8winCreditText == null)
				throw new ViewVerificationException("Can not find field _item_8winCreditText");
			_item_9 = _wheel.BfSearch<Node>("item_9");
			if (_item_9 == null)
				throw new ViewVerificationException("Can not find field _item_9");
			_item_9winText = _item_9.BfSearch<BitmapTextNode>("winText");
			if (_item_9winText == null)
				throw new ViewVerificationException("Can not find field _item_9winText");
			_item_9winCreditText = _item_9.BfSearch<BitmapTextNode>("winCreditText");
			if (_item_9winCreditText == null)
				throw new ViewVerificationException("Can not find field _item_9winCreditText");
			_item_9boosterHolder = _item_9.BfSearch<Node>("boosterHolder");
			if (_item_9boosterHolder == null)
				throw new ViewVerificationException("Can not find field _item_9boosterHolder");
			_collect_btn.Clicked += Oncollect_btnClicked;
			_playBtn.Clicked += OnplayBtnClicked;
		}

	    /// <summary>
	    /// Logs on the calling thread, then hands the send to ContextMarshaller.MarshalAsync with
	    /// Game, so the log line records the request, not its delivery. The lambda captures this
	    /// and reads _soundsController when it runs, not when it is handed over.
	    /// </summary>
	    public void soundsController_sound_rotate()
        {
			Log.Info("Sending event soundsController sound_rotate");
			// The string inside the ParamEvent is what the node's state machine receives. Names
			// such as up, dis and active are reused across nodes, so the target node, not the
			// string, tells these sends apart.
			ContextMarshaller.MarshalAsync(Game, () => { _soundsController.StateMachine.SendEvent(new ParamEvent<string>("sound_rotate")); });
        }

		/// <summary>
		/// Same event as soundsController_sound_rotate, but marshalled through
		/// ContextMarshaller.Marshal. With marshal false the send runs inline on the calling thread
		/// and, unlike the marshalled branch, writes no log line.
		/// </summary>
		public void soundsController_sound_rotate_Sync(bool marshal = true)
		{
			// The default true keeps the marshalled path. Passing false skips ContextMarshaller
			// entirely and calls SendEvent in the caller's own context.
			if (marshal)
			{
				Log.Info("Sending event soundsController sound_rotate");
				ContextMarshaller.Marshal(Game, () => { _soundsController.StateMachine.SendEvent(new ParamEvent<string>("sound_rotate")); });
			}
			else
			{
				// No log line here, so inline sends leave no Info trace.
				_soundsController.StateMachine.SendEvent(new ParamEvent<string>("sound_rotate"));
			}
		}
	
	    /// <summary>
	    /// Counterpart of sound_rotate. Each call is handed over separately, so the order in which
	    /// rotate and rotate_stop reach the state machine is left to ContextMarshaller, not to this
	    /// class.
	    /// </summary>
	    public void soundsController_sound_rotate_stop()
        {
			Log.Info("Sending event soundsController sound_rotate_stop");
			ContextMarshaller.MarshalAsync(Game, () => { _soundsController.StateMachine.SendEvent(new ParamEvent<string>("sound_rotate_stop")); });
        }

		/// <summary>
		/// Sync form of sound_rotate_stop, with the same marshal switch and the same unlogged
		/// inline branch.
		/// </summary>
		public void soundsController_sound_rotate_stop_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event soundsController sound_rotate_stop");
				ContextMarshaller.Marshal(Game, () => { _soundsController.StateMachine.SendEvent(new ParamEvent<string>("sound_rotate_stop")); });
			}
			else
			{
				_soundsController.StateMachine.SendEvent(new ParamEvent<string>("sound_rotate_stop"));
			}
		}

	    /// <summary>
	    /// sound_collect and sound_collect_stop follow the rotate pair on the same
	    /// _soundsController state machine.
	    /// </summary>
	    public void soundsController_sound_collect()
        {
			Log.Info("Sending event soundsController sound_collect");
			ContextMarshaller.MarshalAsync(Game, () => { _soundsController.StateMachine.SendEvent(new ParamEvent<string>("sound_collect")); });
        }

		/// <summary>
		/// With marshal false, sound_collect is sent inline without logging.
		/// </summary>
		public void soundsController_sound_collect_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event soundsController sound_collect");
				ContextMarshaller.Marshal(Game, () => { _soundsController.StateMachine.SendEvent(new ParamEvent<string>("sound_collect")); });
			}
			else
			{
				_soundsController.StateMachine.SendEvent(new ParamEvent<string>("sound_collect"));
			}
		}

	    /// <summary>
	    /// Handed over through MarshalAsync like the other plain senders.
	    /// </summary>
	    public void soundsController_sound_collect_stop()
        {
			Log.Info("Sending event soundsController sound_collect_stop");
			ContextMarshaller.MarshalAsync(Game, () => { _soundsController.StateMachine.SendEvent(new ParamEvent<string>("sound_collect_stop")); });
        }

		/// <summary>
		/// Sync form of sound_collect_stop.
		/// </summary>
		public void soundsController_sound_collect_stop_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event soundsController sound_collect_stop");
				ContextMarshaller.Marshal(Game, () => { _soundsController.StateMachine.SendEvent(new ParamEvent<string>("sound_collect_stop")); });
			}
			else
			{
				_soundsController.StateMachine.SendEvent(new ParamEvent<string>("sound_collect_stop"));
			}
		}
	
	    /// <summary>
	    /// Sends up to _collect_btn's state machine, the same node whose Clicked event feeds
	    /// collect_btnClicked.
	    /// </summary>
	    public void collect_btn_up()
        {
			Log.Info("Sending event collect_btn up");
			ContextMarshaller.MarshalAsync(Game, () => { _collect_btn.StateMachine.SendEvent(new ParamEvent<string>("up")); });
        }

		/// <summary>
		/// Sync form of collect_btn_up; the inline branch sends up without logging.
		/// </summary>
		public void collect_btn_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event collect_btn up");
				ContextMarshaller.Marshal(Game, () => { _collect_btn.StateMachine.SendEvent(new ParamEvent<string>("up")); });
			}
			else
			{
				_collect_btn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}

	    /// <summary>
	    /// dis goes to the same state machine as up. Nothing in this class records which of the two
	    /// was sent last.
	    /// </summary>
	    public void collect_btn_dis()
        {
			Log.Info("Sending event collect_btn dis");
			ContextMarshaller.MarshalAsync(Game, () => { _collect_btn.StateMachine.SendEvent(new ParamEvent<string>("dis")); });
        }

		/// <summary>
		/// Sync form of collect_btn_dis.
		/// </summary>
		public void collect_btn_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event collect_btn dis");
				ContextMarshaller.Marshal(Game, () => { _collect_btn.StateMachine.SendEvent(new ParamEvent<string>("dis")); });
			}
			else
			{
				_collect_btn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
	
	    /// <summary>
	    /// Each boost gets one triple of senders, active, active_static and inactive, all addressed
	    /// to the boost node itself and not to its targetHolder or boosterHolder.
	    /// </summary>
	    public void boost_0_active()
        {
			Log.Info("Sending event boost_0 active");
			ContextMarshaller.MarshalAsync(Game, () => { _boost_0.StateMachine.SendEvent(new ParamEvent<string>("active")); });
        }

		/// <summary>
		/// With marshal false, active is sent inline on _boost_0 without a log line.
		/// </summary>
		public void boost_0_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event boost_0 active");
				ContextMarshaller.Marshal(Game, () => { _boost_0.StateMachine.SendEvent(new ParamEvent<string>("active")); });
			}
			else
			{
				_boost_0.StateMachine.SendEvent(new ParamEvent<string>("active"));
			}
		}

	    /// <summary>
	    /// active_static is a separate event name from active; this class sends whichever one is
	    /// called and does not relate the two.
	    /// </summary>
	    public void boost_0_active_static()
        {
			Log.Info("Sending event boost_0 active_static");
			ContextMarshaller.MarshalAsync(Game, () => { _boost_0.StateMachine.SendEvent(new ParamEvent<string>("active_static")); });
        }

		/// <summary>
		/// Sync form of boost_0_active_static.
		/// </summary>
		public void boost_0_active_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event boost_0 active_static");
				ContextMarshaller.Marshal(Game, () => { _boost_0.StateMachine.SendEvent(new ParamEvent<string>("active_static")); });
			}
			else
			{
				_boost_0.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			}
		}

	    /// <summary>
	    /// Third event of boost_0's triple.
	    /// </summary>
	    public void boost_0_inactive()
        {
			Log.Info("Sending event boost_0 inactive");
			ContextMarshaller.MarshalAsync(Game, () => { _boost_0.StateMachine.SendEvent(new ParamEvent<string>("inactive")); });
        }

		/// <summary>
		/// Sync form of boost_0_inactive.
		/// </summary>
		public void boost_0_inactive_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event boost_0 inactive");
				ContextMarshaller.Marshal(Game, () => { _boost_0.StateMachine.SendEvent(new ParamEvent<string>("inactive")); });
			}
			else
			{
				_boost_0.StateMachine.SendEvent(new ParamEvent<string>("inactive"));
			}
		}
	
	    /// <summary>
	    /// Same triple for boost_1, whose node carries winText instead of a boosterHolder; the
	    /// senders address the boost node either way.
	    /// </summary>
	    public void boost_1_active()
        {
			Log.Info("Sending event boost_1 active");
			ContextMarshaller.MarshalAsync(Game, () => { _boost_1.StateMachine.SendEvent(new ParamEvent<string>("active")); });
        }

		/// <summary>
		/// Sync form; the inline branch skips logging.
		/// </summary>
		public void boost_1_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event boost_1 active");
				ContextMarshaller.Marshal(Game, () => { _boost_1.StateMachine.SendEvent(new ParamEvent<string>("active")); });
			}
			else
			{
				_boost_1.StateMachine.SendEvent(new ParamEvent<string>("active"));
			}
		}

	    /// <summary>
	    /// active_static for boost_1.
	    /// </summary>
	    public void boost_1_active_static()
        {
			Log.Info("Sending event boost_1 active_static");
			ContextMarshaller.MarshalAsync(Game, () => { _boost_1.StateMachine.SendEvent(new ParamEvent<string>("active_static")); });
        }

		public void boost_1_active_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event boost_1 active_static");
				ContextMarshaller.Marshal(Game, () => { _boost_1.StateMachine.SendEvent(new ParamEvent<string>("active_static")); });
			}
			else
			{
				_boost_1.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			}
		}

	    /// <summary>
	    /// inactive for boost_1.
	    /// </summary>
	    public void boost_1_inactive()
        {
			Log.Info("Sending event boost_1 inactive");
			ContextMarshaller.MarshalAsync(Game, () => { _boost_1.StateMachine.SendEvent(new ParamEvent<string>("inactive")); });
        }

		public void boost_1_inactive_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event boost_1 inactive");
				ContextMarshaller.Marshal(Game, () => { _boost_1.StateMachine.SendEvent(new ParamEvent<string>("inactive")); });
			}
			else
			{
				_boost_1.StateMachine.SendEvent(new ParamEvent<string>("inactive"));
			}
		}
	
	    /// <summary>
	    /// boost_2's triple, on a node that keeps targetHolder and boosterHolder like boost_0.
	    /// </summary>
	    public void boost_2_active()
        {
			Log.Info("Sending event boost_2 active");
			ContextMarshaller.MarshalAsync(Game, () => { _boost_2.StateMachine.SendEvent(new ParamEvent<string>("active")); });
        }

		public void boost_2_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event boost_2 active");
				ContextMarshaller.Marshal(Game, () => { _boost_2.StateMachine.SendEvent(new ParamEvent<string>("active")); });
			}
			else
			{
				_boost_2.StateMachine.SendEvent(new ParamEvent<string>("active"));
			}
		}

	    /// <summary>
	    /// active_static for boost_2.
	    /// </summary>
	    public void boost_2_active_static()
        {
			Log.Info("Sending event boost_2 active_static");
			ContextMarshaller.MarshalAsync(Game, () => { _boost_2.StateMachine.SendEvent(new ParamEvent<string>("active_static")); });
        }

		public void boost_2_active_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event boost_2 active_static");
				ContextMarshaller.Marshal(Game, () => { _boost_2.StateMachine.SendEvent(new ParamEvent<string>("active_static")); });
			}
			else
			{
				_boost_2.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			}
		}

	    /// <summary>
	    /// inactive for boost_2.
	    /// </summary>
	    public void boost_2_inactive()
        {
			Log.Info("Sending event boost_2 inactive");
			ContextMarshaller.MarshalAsync(Game, () => { _boost_2.StateMachine.SendEvent(new ParamEvent<string>("inactive")); });
        }

		public void boost_2_inactive_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event boost_2 inactive");
				ContextMarshaller.Marshal(Game, () => { _boost_2.StateMachine.SendEvent(new ParamEvent<string>("inactive")); });
			}
			else
			{
				_boost_2.StateMachine.SendEvent(new ParamEvent<string>("inactive"));
			}
		}
	
	    /// <summary>
	    /// boost_3's triple, structured like boost_0 and boost_2.
	    /// </summary>
	    public void boost_3_active()
        {
			Log.Info("Sending event boost_3 active");
			ContextMarshaller.MarshalAsync(Game, () => { _boost_3.StateMachine.SendEvent(new ParamEvent<string>("active")); });
        }

		public void boost_3_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event boost_3 active");
				ContextMarshaller.Marshal(Game, () => { _boost_3.StateMachine.SendEvent(new ParamEvent<string>("active")); });
			}
			else
			{
				_boost_3.StateMachine.SendEvent(new ParamEvent<string>("active"));
			}
		}

	    /// <summary>
	    /// active_static for boost_3.
	    /// </summary>
	    public void boost_3_active_static()
        {
			Log.Info("Sending event boost_3 active_static");
			ContextMarshaller.MarshalAsync(Game, () => { _boost_3.StateMachine.SendEvent(new ParamEvent<string>("active_static")); });
        }

		public void boost_3_active_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event boost_3 active_static");
				ContextMarshaller.Marshal(Game, () => { _boost_3.StateMachine.SendEvent(new ParamEvent<string>("active_static")); });
			}
			else
			{
				_boost_3.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			}
		}

	    /// <summary>
	    /// inactive for boost_3.
	    /// </summary>
	    public void boost_3_inactive()
        {
			Log.Info("Sending event boost_3 inactive");
			ContextMarshaller.MarshalAsync(Game, () => { _boost_3.StateMachine.SendEvent(new ParamEvent<string>("inactive")); });
        }

		public void boost_3_inactive_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event boost_3 inactive");
				ContextMarshaller.Marshal(Game, () => { _boost_3.StateMachine.SendEvent(new ParamEvent<string>("inactive")); });
			}
			else
			{
				_boost_3.StateMachine.SendEvent(new ParamEvent<string>("inactive"));
			}
		}
	
	    /// <summary>
	    /// boost_4, like boost_1, has a winText child; its senders are the same triple.
	    /// </summary>
	    public void boost_4_active()
        {
			Log.Info("Sending event boost_4 active");
			ContextMarshaller.MarshalAsync(Game, () => { _boost_4.StateMachine.SendEvent(new ParamEvent<string>("active")); });
        }

		public void boost_4_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event boost_4 active");
				ContextMarshaller.Marshal(Game, () => { _boost_4.StateMachine.SendEvent(new ParamEvent<string>("active")); });
			}
			else
			{
				_boost_4.StateMachine.SendEvent(new ParamEvent<string>("active"));
			}
		}

	    /// <summary>
	    /// active_static for boost_4.
	    /// </summary>
	    public void boost_4_active_static()
        {
			Log.Info("Sending event boost_4 active_static");
			ContextMarshaller.MarshalAsync(Game, () => { _boost_4.StateMachine.SendEvent(new ParamEvent<string>("active_static")); });
        }

		public void boost_4_active_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event boost_4 active_static");
				ContextMarshaller.Marshal(Game, () => { _boost_4.StateMachine.SendEvent(new ParamEvent<string>("active_static")); });
			}
			else
			{
				_boost_4.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			}
		}

	    /// <summary>
	    /// inactive for boost_4.
	    /// </summary>
	    public void boost_4_inactive()
        {
			Log.Info("Sending event boost_4 inactive");
			ContextMarshaller.MarshalAsync(Game, () => { _boost_4.StateMachine.SendEvent(new ParamEvent<string>("inactive")); });
        }

		public void boost_4_inactive_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event boost_4 inactive");
				ContextMarshaller.Marshal(Game, () => { _boost_4.StateMachine.SendEvent(new ParamEvent<string>("inactive")); });
			}
			else
			{
				_boost_4.StateMachine.SendEvent(new ParamEvent<string>("inactive"));
			}
		}
	
	    /// <summary>
	    /// pass takes the boosts' three event names on its own node.
	    /// </summary>
	    public void pass_active()
        {
			Log.Info("Sending event pass active");
			ContextMarshaller.MarshalAsync(Game, () => { _pass.StateMachine.SendEvent(new ParamEvent<string>("active")); });
        }

		public void pass_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pass active");
				ContextMarshaller.Marshal(Game, () => { _pass.StateMachine.SendEvent(new ParamEvent<string>("active")); });
			}
			else
			{
				_pass.StateMachine.SendEvent(new ParamEvent<string>("active"));
			}
		}

	    /// <summary>
	    /// active_static for pass.
	    /// </summary>
	    public void pass_active_static()
        {
			Log.Info("Sending event pass active_static");
			ContextMarshaller.MarshalAsync(Game, () => { _pass.StateMachine.SendEvent(new ParamEvent<string>("active_static")); });
        }

		public void pass_active_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pass active_static");
				ContextMarshaller.Marshal(Game, () => { _pass.StateMachine.SendEvent(new ParamEvent<string>("active_static")); });
			}
			else
			{
				_pass.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
			}
		}

	    /// <summary>
	    /// inactive for pass.
	    /// </summary>
	    public void pass_inactive()
        {
			Log.Info("Sending event pass inactive");
			ContextMarshaller.MarshalAsync(Game, () => { _pass.StateMachine.SendEvent(new ParamEvent<string>("inactive")); });
        }

		public void pass_inactive_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pass inactive");
				ContextMarshaller.Marshal(Game, () => { _pass.StateMachine.SendEvent(new ParamEvent<string>("inactive")); });
			}
			else
			{
				_pass.StateMachine.SendEvent(new ParamEvent<string>("inactive"));
			}
		}
	
	    /// <summary>
	    /// The three winAnimStates events go to the node that also contains _playBtn. Sending them
	    /// does not send anything to the play button's own state machine.
	    /// </summary>
	    public void winAnimStates_anim_regular()
        {
			Log.Info("Sending event winAnimStates anim_regular");
			ContextMarshaller.MarshalAsync(Game, () => { _winAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_regular")); });
        }

		public void winAnimStates_anim_regular_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event winAnimStates anim_regular");
				ContextMarshaller.Marshal(Game, () => { _winAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_regular")); });
			}
			else
			{
				_winAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_regular"));
			}
		}

	    /// <summary>
	    /// anim_pass is sent to the same winAnimStates state machine as anim_regular.
	    /// </summary>
	    public void winAnimStates_anim_pass()
        {
			Log.Info("Sending event winAnimStates anim_pass");
			ContextMarshaller.MarshalAsync(Game, () => { _winAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_pass")); });
        }

		public void winAnimStates_anim_pass_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event winAnimStates anim_pass");
				ContextMarshaller.Marshal(Game, () => { _winAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_pass")); });
			}
			else
			{
				_winAnimStates.StateMachine.SendEvent(new ParamEvent<string>("anim_pass"));
			}
		}

	    /// <summary>
	    /// default is only another event name here; no code in this class sends it automatically.
	    /// </summary>
	    public void winAnimStates_default()
        {
			Log.Info("Sending event winAnimStates default");
			ContextMarshaller.MarshalAsync(Game, () => { _winAnimStates.StateMachine.SendEvent(new ParamEvent<string>("default")); });
        }

		public void winAnimStates_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event winAnimStates default");
				ContextMarshaller.Marshal(Game, () => { _winAnimStates.StateMachine.SendEvent(new ParamEvent<string>("default")); });
			}
			else
			{
				_winAnimStates.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
		}
	
	    /// <summary>
	    /// playBtn takes four events. dis and up go to the same state machine that play_sound and
	    /// stop_sound use.
	    /// </summary>
	    public void playBtn_dis()
        {
			Log.Info("Sending event playBtn dis");
			ContextMarshaller.MarshalAsync(Game, () => { _playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")); });
        }

		public void playBtn_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event playBtn dis");
				ContextMarshaller.Marshal(Game, () => { _playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")); });
			}
			else
			{
				_playBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

	    /// <summary>
	    /// up for the play button; its Clicked handler stays attached whatever state is sent.
	    /// </summary>
	    public void playBtn_up()
        {
			Log.Info("Sending event playBtn up");
			ContextMarshaller.MarshalAsync(Game, () => { _playBtn.StateMachine.SendEvent(new ParamEvent<string>("up")); });
        }

		public void playBtn_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event playBtn up");
				ContextMarshaller.Marshal(Game, () => { _playBtn.StateMachine.SendEvent(new ParamEvent<string>("up")); });
			}
			else
			{
				_playBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}

	    /// <summary>
	    /// play_sound and stop_sound are sent to the button node, not to _soundsController.
	    /// </summary>
	    public void playBtn_play_sound()
        {
			Log.Info("Sending event playBtn play_sound");
			ContextMarshaller.MarshalAsync(Game, () => { _playBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")); });
        }

		public void playBtn_play_sound_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event playBtn play_sound");
				ContextMarshaller.Marshal(Game, () => { _playBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")); });
			}
			else
			{
				_playBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
			}
		}

	    /// <summary>
	    /// Counterpart of play_sound on the same node.
	    /// </summary>
	    public void playBtn_stop_sound()
        {
			Log.Info("Sending event playBtn stop_sound");
			ContextMarshaller.MarshalAsync(Game, () => { _playBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")); });
        }

		public void playBtn_stop_sound_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event playBtn stop_sound");
				ContextMarshaller.Marshal(Game, () => { _playBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")); });
			}
			else
			{
				_playBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
			}
		}
	
	    /// <summary>
	    /// Each wheel item takes hide, Credit and Items. Credit and Items are capitalised and
	    /// passed exactly as written.
	    /// </summary>
	    public void item_0_hide()
        {
			Log.Info("Sending event item_0 hide");
			ContextMarshaller.MarshalAsync(Game, () => { _item_0.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
        }

		public void item_0_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_0 hide");
				ContextMarshaller.Marshal(Game, () => { _item_0.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
			}
			else
			{
				_item_0.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

	    /// <summary>
	    /// This class never writes the winText or winCreditText nodes; callers set them through the
	    /// Item_* properties.
	    /// </summary>
	    public void item_0_Credit()
        {
			Log.Info("Sending event item_0 Credit");
			ContextMarshaller.MarshalAsync(Game, () => { _item_0.StateMachine.SendEvent(new ParamEvent<string>("Credit")); });
        }

		public void item_0_Credit_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_0 Credit");
				ContextMarshaller.Marshal(Game, () => { _item_0.StateMachine.SendEvent(new ParamEvent<string>("Credit")); });
			}
			else
			{
				_item_0.StateMachine.SendEvent(new ParamEvent<string>("Credit"));
			}
		}

	    /// <summary>
	    /// Items is the third event of each wheel item.
	    /// </summary>
	    public void item_0_Items()
        {
			Log.Info("Sending event item_0 Items");
			ContextMarshaller.MarshalAsync(Game, () => { _item_0.StateMachine.SendEvent(new ParamEvent<string>("Items")); });
        }

		public void item_0_Items_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_0 Items");
				ContextMarshaller.Marshal(Game, () => { _item_0.StateMachine.SendEvent(new ParamEvent<string>("Items")); });
			}
			else
			{
				_item_0.StateMachine.SendEvent(new ParamEvent<string>("Items"));
			}
		}
	
	    /// <summary>
	    /// item_1 through item_7 repeat item_0's three senders on their own nodes.
	    /// </summary>
	    public void item_1_hide()
        {
			Log.Info("Sending event item_1 hide");
			ContextMarshaller.MarshalAsync(Game, () => { _item_1.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
        }

		public void item_1_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_1 hide");
				ContextMarshaller.Marshal(Game, () => { _item_1.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
			}
			else
			{
				_item_1.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

	    /// <summary>
	    /// Credit for item_1.
	    /// </summary>
	    public void item_1_Credit()
        {
			Log.Info("Sending event item_1 Credit");
			ContextMarshaller.MarshalAsync(Game, () => { _item_1.StateMachine.SendEvent(new ParamEvent<string>("Credit")); });
        }

		public void item_1_Credit_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_1 Credit");
				ContextMarshaller.Marshal(Game, () => { _item_1.StateMachine.SendEvent(new ParamEvent<string>("Credit")); });
			}
			else
			{
				_item_1.StateMachine.SendEvent(new ParamEvent<string>("Credit"));
			}
		}

	    /// <summary>
	    /// Items for item_1.
	    /// </summary>
	    public void item_1_Items()
        {
			Log.Info("Sending event item_1 Items");
			ContextMarshaller.MarshalAsync(Game, () => { _item_1.StateMachine.SendEvent(new ParamEvent<string>("Items")); });
        }

		public void item_1_Items_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_1 Items");
				ContextMarshaller.Marshal(Game, () => { _item_1.StateMachine.SendEvent(new ParamEvent<string>("Items")); });
			}
			else
			{
				_item_1.StateMachine.SendEvent(new ParamEvent<string>("Items"));
			}
		}
	
	    /// <summary>
	    /// hide for item_2.
	    /// </summary>
	    public void item_2_hide()
        {
			Log.Info("Sending event item_2 hide");
			ContextMarshaller.MarshalAsync(Game, () => { _item_2.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
        }

		public void item_2_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_2 hide");
				ContextMarshaller.Marshal(Game, () => { _item_2.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
			}
			else
			{
				_item_2.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

	    /// <summary>
	    /// Credit for item_2.
	    /// </summary>
	    public void item_2_Credit()
        {
			Log.Info("Sending event item_2 Credit");
			ContextMarshaller.MarshalAsync(Game, () => { _item_2.StateMachine.SendEvent(new ParamEvent<string>("Credit")); });
        }

		public void item_2_Credit_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_2 Credit");
				ContextMarshaller.Marshal(Game, () => { _item_2.StateMachine.SendEvent(new ParamEvent<string>("Credit")); });
			}
			else
			{
				_item_2.StateMachine.SendEvent(new ParamEvent<string>("Credit"));
			}
		}

	    /// <summary>
	    /// Items for item_2.
	    /// </summary>
	    public void item_2_Items()
        {
			Log.Info("Sending event item_2 Items");
			ContextMarshaller.MarshalAsync(Game, () => { _item_2.StateMachine.SendEvent(new ParamEvent<string>("Items")); });
        }

		public void item_2_Items_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_2 Items");
				ContextMarshaller.Marshal(Game, () => { _item_2.StateMachine.SendEvent(new ParamEvent<string>("Items")); });
			}
			else
			{
				_item_2.StateMachine.SendEvent(new ParamEvent<string>("Items"));
			}
		}
	
	    /// <summary>
	    /// hide for item_3.
	    /// </summary>
	    public void item_3_hide()
        {
			Log.Info("Sending event item_3 hide");
			ContextMarshaller.MarshalAsync(Game, () => { _item_3.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
        }

		public void item_3_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_3 hide");
				ContextMarshaller.Marshal(Game, () => { _item_3.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
			}
			else
			{
				_item_3.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

	    /// <summary>
	    /// Credit for item_3.
	    /// </summary>
	    public void item_3_Credit()
        {
			Log.Info("Sending event item_3 Credit");
			ContextMarshaller.MarshalAsync(Game, () => { _item_3.StateMachine.SendEvent(new ParamEvent<string>("Credit")); });
        }

		public void item_3_Credit_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_3 Credit");
				ContextMarshaller.Marshal(Game, () => { _item_3.StateMachine.SendEvent(new ParamEvent<string>("Credit")); });
			}
			else
			{
				_item_3.StateMachine.SendEvent(new ParamEvent<string>("Credit"));
			}
		}

	    /// <summary>
	    /// Items for item_3.
	    /// </summary>
	    public void item_3_Items()
        {
			Log.Info("Sending event item_3 Items");
			ContextMarshaller.MarshalAsync(Game, () => { _item_3.StateMachine.SendEvent(new ParamEvent<string>("Items")); });
        }

		public void item_3_Items_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_3 Items");
				ContextMarshaller.Marshal(Game, () => { _item_3.StateMachine.SendEvent(new ParamEvent<string>("Items")); });
			}
			else
			{
				_item_3.StateMachine.SendEvent(new ParamEvent<string>("Items"));
			}
		}
	
	    /// <summary>
	    /// hide for item_4.
	    /// </summary>
	    public void item_4_hide()
        {
			Log.Info("Sending event item_4 hide");
			ContextMarshaller.MarshalAsync(Game, () => { _item_4.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
        }

		public void item_4_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_4 hide");
				ContextMarshaller.Marshal(Game, () => { _item_4.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
			}
			else
			{
				_item_4.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

	    /// <summary>
	    /// Credit for item_4.
	    /// </summary>
	    public void item_4_Credit()
        {
			Log.Info("Sending event item_4 Credit");
			ContextMarshaller.MarshalAsync(Game, () => { _item_4.StateMachine.SendEvent(new ParamEvent<string>("Credit")); });
        }

		public void item_4_Credit_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_4 Credit");
				ContextMarshaller.Marshal(Game, () => { _item_4.StateMachine.SendEvent(new ParamEvent<string>("Credit")); });
			}
			else
			{
				_item_4.StateMachine.SendEvent(new ParamEvent<string>("Credit"));
			}
		}

	    /// <summary>
	    /// Items for item_4.
	    /// </summary>
	    public void item_4_Items()
        {
			Log.Info("Sending event item_4 Items");
			ContextMarshaller.MarshalAsync(Game, () => { _item_4.StateMachine.SendEvent(new ParamEvent<string>("Items")); });
        }

		public void item_4_Items_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_4 Items");
				ContextMarshaller.Marshal(Game, () => { _item_4.StateMachine.SendEvent(new ParamEvent<string>("Items")); });
			}
			else
			{
				_item_4.StateMachine.SendEvent(new ParamEvent<string>("Items"));
			}
		}
	
	    /// <summary>
	    /// hide for item_5.
	    /// </summary>
	    public void item_5_hide()
        {
			Log.Info("Sending event item_5 hide");
			ContextMarshaller.MarshalAsync(Game, () => { _item_5.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
        }

		public void item_5_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_5 hide");
				ContextMarshaller.Marshal(Game, () => { _item_5.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
			}
			else
			{
				_item_5.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

	    /// <summary>
	    /// Credit for item_5.
	    /// </summary>
	    public void item_5_Credit()
        {
			Log.Info("Sending event item_5 Credit");
			ContextMarshaller.MarshalAsync(Game, () => { _item_5.StateMachine.SendEvent(new ParamEvent<string>("Credit")); });
        }

		public void item_5_Credit_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_5 Credit");
				ContextMarshaller.Marshal(Game, () => { _item_5.StateMachine.SendEvent(new ParamEvent<string>("Credit")); });
			}
			else
			{
				_item_5.StateMachine.SendEvent(new ParamEvent<string>("Credit"));
			}
		}

	    /// <summary>
	    /// Items for item_5.
	    /// </summary>
	    public void item_5_Items()
        {
			Log.Info("Sending event item_5 Items");
			ContextMarshaller.MarshalAsync(Game, () => { _item_5.StateMachine.SendEvent(new ParamEvent<string>("Items")); });
        }

		public void item_5_Items_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_5 Items");
				ContextMarshaller.Marshal(Game, () => { _item_5.StateMachine.SendEvent(new ParamEvent<string>("Items")); });
			}
			else
			{
				_item_5.StateMachine.SendEvent(new ParamEvent<string>("Items"));
			}
		}
	
	    /// <summary>
	    /// hide for item_6.
	    /// </summary>
	    public void item_6_hide()
        {
			Log.Info("Sending event item_6 hide");
			ContextMarshaller.MarshalAsync(Game, () => { _item_6.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
        }

		public void item_6_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_6 hide");
				ContextMarshaller.Marshal(Game, () => { _item_6.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
			}
			else
			{
				_item_6.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

	    /// <summary>
	    /// Credit for item_6.
	    /// </summary>
	    public void item_6_Credit()
        {
			Log.Info("Sending event item_6 Credit");
			ContextMarshaller.MarshalAsync(Game, () => { _item_6.StateMachine.SendEvent(new ParamEvent<string>("Credit")); });
        }

		public void item_6_Credit_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_6 Credit");
				ContextMarshaller.Marshal(Game, () => { _item_6.StateMachine.SendEvent(new ParamEvent<string>("Credit")); });
			}
			else
			{
				_item_6.StateMachine.SendEvent(new ParamEvent<string>("Credit"));
			}
		}

	    /// <summary>
	    /// Items for item_6.
	    /// </summary>
	    public void item_6_Items()
        {
			Log.Info("Sending event item_6 Items");
			ContextMarshaller.MarshalAsync(Game, () => { _item_6.StateMachine.SendEvent(new ParamEvent<string>("Items")); });
        }

		public void item_6_Items_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_6 Items");
				ContextMarshaller.Marshal(Game, () => { _item_6.StateMachine.SendEvent(new ParamEvent<string>("Items")); });
			}
			else
			{
				_item_6.StateMachine.SendEvent(new ParamEvent<string>("Items"));
			}
		}
	
	    /// <summary>
	    /// hide for item_7.
	    /// </summary>
	    public void item_7_hide()
        {
			Log.Info("Sending event item_7 hide");
			ContextMarshaller.MarshalAsync(Game, () => { _item_7.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
        }

		public void item_7_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_7 hide");
				ContextMarshaller.Marshal(Game, () => { _item_7.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
			}
			else
			{
				_item_7.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

	    /// <summary>
	    /// Credit for item_7.
	    /// </summary>
	    public void item_7_Credit()
        {
			Log.Info("Sending event item_7 Credit");
			ContextMarshaller.MarshalAsync(Game, () => { _item_7.StateMachine.SendEvent(new ParamEvent<string>("Credit")); });
        }

		public void item_7_Credit_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_7 Credit");
				ContextMarshaller.Marshal(Game, () => { _item_7.StateMachine.SendEvent(new ParamEvent<string>("Credit")); });
			}
			else
			{
				_item_7.StateMachine.SendEvent(new ParamEvent<string>("Credit"));
			}
		}

	    /// <summary>
	    /// Items for item_7.
	    /// </summary>
	    public void item_7_Items()
        {
			Log.Info("Sending event item_7 Items");
			ContextMarshaller.MarshalAsync(Game, () => { _item_7.StateMachine.SendEvent(new ParamEvent<string>("Items")); });
        }

		public void item_7_Items_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_7 Items");
				ContextMarshaller.Marshal(Game, () => { _item_7.StateMachine.SendEvent(new ParamEvent<string>("Items")); });
			}
			else
			{
				_item_7.StateMachine.SendEvent(new ParamEvent<string>("Items"));
			}
		}
	
	    /// <summary>
	    /// After item_7 the senders go on with item_9; item_8 is reached only through Item_8 and
	    /// Item_8winCreditText.
	    /// </summary>
	    public void item_9_hide()
        {
			Log.Info("Sending event item_9 hide");
			ContextMarshaller.MarshalAsync(Game, () => { _item_9.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
        }

		public void item_9_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_9 hide");
				ContextMarshaller.Marshal(Game, () => { _item_9.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
			}
			else
			{
				_item_9.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

	    /// <summary>
	    /// Credit for item_9.
	    /// </summary>
	    public void item_9_Credit()
        {
			Log.Info("Sending event item_9 Credit");
			ContextMarshaller.MarshalAsync(Game, () => { _item_9.StateMachine.SendEvent(new ParamEvent<string>("Credit")); });
        }

		public void item_9_Credit_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_9 Credit");
				ContextMarshaller.Marshal(Game, () => { _item_9.StateMachine.SendEvent(new ParamEvent<string>("Credit")); });
			}
			else
			{
				_item_9.StateMachine.SendEvent(new ParamEvent<string>("Credit"));
			}
		}

	    /// <summary>
	    /// Items for item_9.
	    /// </summary>
	    public void item_9_Items()
        {
			Log.Info("Sending event item_9 Items");
			ContextMarshaller.MarshalAsync(Game, () => { _item_9.StateMachine.SendEvent(new ParamEvent<string>("Items")); });
        }

		public void item_9_Items_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event item_9 Items");
				ContextMarshaller.Marshal(Game, () => { _item_9.StateMachine.SendEvent(new ParamEvent<string>("Items")); });
			}
			else
			{
				_item_9.StateMachine.SendEvent(new ParamEvent<string>("Items"));
			}
		}
				
		/// <summary>
		/// Attached to _collect_btn.Clicked in InitializeComponent. It logs every click, then calls
		/// collect_btnClicked if anyone has subscribed, so with no subscribers a click is only
		/// logged. An override that does not call the base stops the public event from firing.
		/// </summary>
		protected virtual void Oncollect_btnClicked()
		{
			Log.Info("collect_btnClicked");
			if (collect_btnClicked != null)
			{
				collect_btnClicked();
			}
		}	

		/// <summary>
		/// Attached to _playBtn.Clicked. It logs, then raises playBtnClicked when it has
		/// subscribers. Overriding it changes what a play click does, without touching the button
		/// wiring.
		/// </summary>
		protected virtual void OnplayBtnClicked()
		{
			Log.Info("playBtnClicked");
			if (playBtnClicked != null)
			{
				playBtnClicked();
			}
		}	
		
		/// <summary>
		/// Detaches both click handlers so the buttons stop calling into this view once disposal
		/// begins. The null checks let Dispose run when a field was never assigned. Handlers that
		/// callers added directly to Collect_btn.Clicked or PlayBtn.Clicked are not removed here.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_collect_btn != null) _collect_btn.Clicked -= Oncollect_btnClicked;
			if (_playBtn != null) _playBtn.Clicked -= OnplayBtnClicked;
			// Base disposal runs last, after the handlers are detached, whether disposing is true
			// or false.
			base.Dispose(disposing);
		}
	}
}
