/*
 * Binds a prepared scene subtree to typed fields and exposes it as a Node. The constructor adopts
 * the given root as a child, then InitializeComponent looks up each named node from it. It throws
 * ViewVerificationException at the first one missing, and only once every lookup succeeds does it
 * hook the two buttons' Clicked events. Most of the class is pairs of methods that send one fixed
 * string event to one node's StateMachine, either through ContextMarshaller.MarshalAsync or
 * through a _Sync variant, plus two virtual handlers that relay button clicks to public events.
 * Dispose removes the click subscriptions before the base disposal runs.
 */
using System;
using Pulse;
using Pulse.Scene;
using Pulse.Graphics;
using Solrivex.Common.View;
using Pulse.Utils;
using MetroLog;

namespace Solrivex.FeaturePlugins.Tournaments.BaseViews
{
	/// <summary>
	/// Subclasses reach every resolved node through the protected fields and can override the two
	/// click handlers. After a successful constructor none of these fields is null, unless a
	/// subclass overwrites one.
	/// </summary>
	public class TournamentsPopupsCreditingPopupsViewBase : Node
    {
        /// <summary>
        /// Field name: "root" type: Pulse.Scene.Node
        /// </summary>
		protected Node _root;

        /// <summary>
        /// Returns the same node that was passed to the constructor, which by then is also a child
        /// of this view.
        /// </summary>
        public Node SceneRoot
		{
			get { return _root; }
		}

        /// <summary>
        /// Field name: "Modes" type: Pulse.Scene.Node
        /// </summary>
		protected Node _modes;

        /// <summary>
        /// Search origin for collectBtn, closeBtn and giftStates. Its state machine receives the
        /// show_place_*, hide_place_* and empty events.
        /// </summary>
        public Node Modes
		{
			get { return _modes; }
		}

        /// <summary>
        /// Field name: "collectBtn" type: Pulse.Scene.ButtonNode
        /// </summary>
		protected ButtonNode _collectBtn;

        /// <summary>
        /// Its Clicked event is wired to OncollectBtnClicked at the end of InitializeComponent. Its
        /// own state machine takes play_sound and stop_sound.
        /// </summary>
        public ButtonNode CollectBtn
		{
			get { return _collectBtn; }
		}

        /// <summary>
        /// Field name: "closeBtn" type: Pulse.Scene.ButtonNode
        /// </summary>
		protected ButtonNode _closeBtn;

        public ButtonNode CloseBtn
		{
			get { return _closeBtn; }
		}

        /// <summary>
        /// Field name: "giftStates" type: Pulse.Scene.Node
        /// </summary>
		protected Node _giftStates;

        /// <summary>
        /// Search origin for the three giftTextStates nodes, winText and the three giftHolder
        /// nodes. Its state machine takes gifts_1, gifts_2, gifts_3 and gifts_empty.
        /// </summary>
        public Node GiftStates
		{
			get { return _giftStates; }
		}

        /// <summary>
        /// Field name: "giftTextStates_2" type: Pulse.Scene.Node
        /// </summary>
		protected Node _giftTextStates_2;

        public Node GiftTextStates_2
		{
			get { return _giftTextStates_2; }
		}

        /// <summary>
        /// Field name: "giftAmount" type: Pulse.Scene.BitmapTextNode
        /// </summary>
		protected BitmapTextNode _giftTextStates_2giftAmount;

        /// <summary>
        /// One of three nodes named giftAmount. This one was found by searching from
        /// giftTextStates_2, and that search origin is what separates it from the other two.
        /// </summary>
        public BitmapTextNode GiftTextStates_2giftAmount
		{
			get { return _giftTextStates_2giftAmount; }
		}

        /// <summary>
        /// Field name: "giftTextStates_1" type: Pulse.Scene.Node
        /// </summary>
		protected Node _giftTextStates_1;

        public Node GiftTextStates_1
		{
			get { return _giftTextStates_1; }
		}

        /// <summary>
        /// Field name: "giftAmount" type: Pulse.Scene.BitmapTextNode
        /// </summary>
		protected BitmapTextNode _giftTextStates_1giftAmount;

        /// <summary>
        /// The giftAmount found by searching from giftTextStates_1, not from giftStates.
        /// </summary>
        public BitmapTextNode GiftTextStates_1giftAmount
		{
			get { return _giftTextStates_1giftAmount; }
		}

        /// <summary>
        /// Field name: "giftTextStates_0" type: Pulse.Scene.Node
        /// </summary>
		protected Node _giftTextStates_0;

        public Node GiftTextStates_0
		{
			get { return _giftTextStates_0; }
		}

        /// <summary>
        /// Field name: "giftAmount" type: Pulse.Scene.BitmapTextNode
        /// </summary>
		protected BitmapTextNode _giftTextStates_0giftAmount;

        /// <summary>
        /// The giftAmount found by searching from giftTextStates_0.
        /// </summary>
        public BitmapTextNode GiftTextStates_0giftAmount
		{
			get { return _giftTextStates_0giftAmount; }
		}

        /// <summary>
        /// Field name: "winText" type: Pulse.Scene.BitmapTextNode
        /// </summary>
		protected BitmapTextNode _winText;

        /// <summary>
        /// Looked up under giftStates rather than Modes. No event method in this class targets it.
        /// </summary>
        public BitmapTextNode WinText
		{
			get { return _winText; }
		}

        /// <summary>
        /// Field name: "giftHolder_0" type: Pulse.Scene.Node
        /// </summary>
		protected Node _giftHolder_0;

        /// <summary>
        /// Like giftHolder_1 and giftHolder_2, this node has no event method here and is only
        /// exposed through its property.
        /// </summary>
        public Node GiftHolder_0
		{
			get { return _giftHolder_0; }
		}

        /// <summary>
        /// Field name: "giftHolder_1" type: Pulse.Scene.Node
        /// </summary>
		protected Node _giftHolder_1;

        public Node GiftHolder_1
		{
			get { return _giftHolder_1; }
		}

        /// <summary>
        /// Field name: "giftHolder_2" type: Pulse.Scene.Node
        /// </summary>
		protected Node _giftHolder_2;

        public Node GiftHolder_2
		{
			get { return _giftHolder_2; }
		}

        /// <summary>
        /// Raised with no arguments by OncollectBtnClicked each time the collect button's Clicked
        /// fires. It stays silent if a subclass overrides that handler without calling base.
        /// </summary>
        public event Action collectBtnClicked;
        
        /// <summary>
        /// Raised by OncloseBtnClicked for each Clicked of the close button, under the same
        /// override rule as collectBtnClicked.
        /// </summary>
        public event Action closeBtnClicked;

        /// <summary>
        /// root must not be null, because its Game and ContentManager are read for the base call
        /// before the body runs. If a named node is missing, the constructor throws after root has
        /// already been added as a child.
        /// </summary>
        public TournamentsPopupsCreditingPopupsViewBase(Node root) : base(root.Game, root.ContentManager)
        {
			Log.Trace("Constructor");
            // Copies the root's bounds so this wrapper reports the same area as the content it
            // holds.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Runs last, so every lookup happens with root already attached under this view.
            InitializeComponent(root);
        }
        
        /// <summary>
        /// Adds only a trace entry before the base initialization.
        /// </summary>
        protected override void OnInitialize()
        {
			Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Adds only a trace entry before the base deinitialization.
        /// </summary>
        protected override void OnDeinitialize()
        {
			Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Resolves nodes in a fixed nesting: Modes from root; the buttons and giftStates from
        /// Modes; each giftTextStates_N, winText and giftHolder_N from giftStates; and each
        /// giftAmount from its own giftTextStates_N. Each exception message names the field that
        /// failed, and lookups stop at the first failure. Because the Clicked handlers are attached
        /// only after the last check, a failed lookup leaves no subscriptions behind.
        /// </summary>
        private void InitializeComponent(Node root)
        {
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			
			if (_modes == null)
				throw new ViewVerificationException("Can not find field _modes");
			
			_collectBtn = _modes.BfSearch<ButtonNode>("collectBtn");
			
			if (_collectBtn == null)
				throw new ViewVerificationException("Can not find field _collectBtn");
			
			_closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
			
			if (_closeBtn == null)
				throw new ViewVerificationException("Can not find field _closeBtn");
			
			_giftStates = _modes.BfSearch<Node>("giftStates");
			
			if (_giftStates == null)
				throw new ViewVerificationException("Can not find field _giftStates");
			
			_giftTextStates_2 = _giftStates.BfSearch<Node>("giftTextStates_2");
			
			if (_giftTextStates_2 == null)
				throw new ViewVerificationException("Can not find field _giftTextStates_2");
			
			_giftTextStates_2giftAmount = _giftTextStates_2.BfSearch<BitmapTextNode>("giftAmount");
			
			if (_giftTextStates_2giftAmount == null)
				throw new ViewVerificationException("Can not find field _giftTextStates_2giftAmount");
			
			_giftTextStates_1 = _giftStates.BfSearch<Node>("giftTextStates_1");
			
			if (_giftTextStates_1 == null)
				throw new ViewVerificationException("Can not find field _giftTextStates_1");
			
			_giftTextStates_1giftAmount = _giftTextStates_1.BfSearch<BitmapTextNode>("giftAmount");
			
			if (_giftTextStates_1giftAmount == null)
				throw new ViewVerificationException("Can not find field _giftTextStates_1giftAmount");
			
			_giftTextStates_0 = _giftStates.BfSearch<Node>("giftTextStates_0");
			
			if (_giftTextStates_0 == null)
				throw new ViewVerificationException("Can not find field _giftTextStates_0");
			
			_giftTextStates_0giftAmount = _giftTextStates_0.BfSearch<BitmapTextNode>("giftAmount");
			
			if (_giftTextStates_0giftAmount == null)
				throw new ViewVerificationException("Can not find field _giftTextStates_0giftAmount");
			
			_winText = _giftStates.BfSearch<BitmapTextNode>("winText");
			
			if (_winText == null)
				throw new ViewVerificationException("Can not find field _winText");
			
			_giftHolder_0 = _giftStates.BfSearch<Node>("giftHolder_0");
			
			if (_giftHolder_0 == null)
				throw new ViewVerificationException("Can not find field _giftHolder_0");
			
			_giftHolder_1 = _giftStates.BfSearch<Node>("giftHolder_1");
			
			if (_giftHolder_1 == null)
				throw new ViewVerificationException("Can not find field _giftHolder_1");
			
			_giftHolder_2 = _giftStates.BfSearch<Node>("giftHolder_2");
			
			if (_giftHolder_2 == null)
				throw new ViewVerificationException("Can not find field _giftHolder_2");
			
			_collectBtn.Clicked += OncollectBtnClicked;
			_closeBtn.Clicked += OncloseBtnClicked;
        }


		/// <summary>
		/// Logs, then hands the send to ContextMarshaller.MarshalAsync for Game. The lambda reads
		/// _modes through this, so the event goes to whatever node that field holds when the lambda
		/// runs.
		/// </summary>
		public void Modes_show_place_2() {
			Log.Info("Sending event Modes show_place_2");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_place_2")));
		}
		
		/// <summary>
		/// With marshal true, the same event goes through ContextMarshaller.Marshal instead of
		/// MarshalAsync. With marshal false, it is sent directly from the calling thread and
		/// nothing is logged.
		/// </summary>
		public void Modes_show_place_2_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event Modes show_place_2");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_place_2")));
			} else {
				_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_place_2"));
			}
		}
		
		/// <summary>
		/// Same pattern as Modes_show_place_2, with the string show_place_3. The string must match
		/// an event the Modes state machine defines.
		/// </summary>
		public void Modes_show_place_3() {
			Log.Info("Sending event Modes show_place_3");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_place_3")));
		}
		
		public void Modes_show_place_3_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event Modes show_place_3");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_place_3")));
			} else {
				_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_place_3"));
			}
		}
		
		/// <summary>
		/// Sends show_place_1 to Modes through MarshalAsync.
		/// </summary>
		public void Modes_show_place_1() {
			Log.Info("Sending event Modes show_place_1");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_place_1")));
		}
		
		public void Modes_show_place_1_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event Modes show_place_1");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_place_1")));
			} else {
				_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_place_1"));
			}
		}
		
		/// <summary>
		/// Sends hide_place_1. The show and hide events are separate sends, and nothing here pairs
		/// or orders them.
		/// </summary>
		public void Modes_hide_place_1() {
			Log.Info("Sending event Modes hide_place_1");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_place_1")));
		}
		
		public void Modes_hide_place_1_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event Modes hide_place_1");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_place_1")));
			} else {
				_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_place_1"));
			}
		}
		
		/// <summary>
		/// Sends hide_place_3 to Modes through MarshalAsync.
		/// </summary>
		public void Modes_hide_place_3() {
			Log.Info("Sending event Modes hide_place_3");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_place_3")));
		}
		
		public void Modes_hide_place_3_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event Modes hide_place_3");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_place_3")));
			} else {
				_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_place_3"));
			}
		}
		
		/// <summary>
		/// Sends hide_place_2 to Modes through MarshalAsync.
		/// </summary>
		public void Modes_hide_place_2() {
			Log.Info("Sending event Modes hide_place_2");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_place_2")));
		}
		
		public void Modes_hide_place_2_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event Modes hide_place_2");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_place_2")));
			} else {
				_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_place_2"));
			}
		}
		
		/// <summary>
		/// Sends show_place_another, the fourth show event besides the three numbered ones.
		/// </summary>
		public void Modes_show_place_another() {
			Log.Info("Sending event Modes show_place_another");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_place_another")));
		}
		
		public void Modes_show_place_another_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event Modes show_place_another");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_place_another")));
			} else {
				_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_place_another"));
			}
		}
		
		/// <summary>
		/// Sends hide_place_another to Modes through MarshalAsync.
		/// </summary>
		public void Modes_hide_place_another() {
			Log.Info("Sending event Modes hide_place_another");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_place_another")));
		}
		
		public void Modes_hide_place_another_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event Modes hide_place_another");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_place_another")));
			} else {
				_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_place_another"));
			}
		}
		
		/// <summary>
		/// Sends empty to Modes only. giftStates has its own gifts_empty event, which this does not
		/// send.
		/// </summary>
		public void Modes_empty() {
			Log.Info("Sending event Modes empty");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
		}
		
		/// <summary>
		/// The marshal false path skips logging, like every other _Sync method here.
		/// </summary>
		public void Modes_empty_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event Modes empty");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
			} else {
				_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
			}
		}
		
		/// <summary>
		/// Targets the collect button's own state machine rather than Modes.
		/// </summary>
		public void collectBtn_play_sound() {
			Log.Info("Sending event collectBtn play_sound");
			ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_sound")));
		}
		
		public void collectBtn_play_sound_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event collectBtn play_sound");
				ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_sound")));
			} else {
				_collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_sound"));
			}
		}
		
		/// <summary>
		/// Sends stop_sound to the collect button only. closeBtn has its own pair of sound methods.
		/// </summary>
		public void collectBtn_stop_sound() {
			Log.Info("Sending event collectBtn stop_sound");
			ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop_sound")));
		}
		
		public void collectBtn_stop_sound_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event collectBtn stop_sound");
				ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop_sound")));
			} else {
				_collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop_sound"));
			}
		}
		
		/// <summary>
		/// Sends play_sound to the close button's state machine.
		/// </summary>
		public void closeBtn_play_sound() {
			Log.Info("Sending event closeBtn play_sound");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_sound")));
		}
		
		public void closeBtn_play_sound_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event closeBtn play_sound");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_sound")));
			} else {
				_closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_sound"));
			}
		}
		
		/// <summary>
		/// Sends stop_sound to the close button's state machine.
		/// </summary>
		public void closeBtn_stop_sound() {
			Log.Info("Sending event closeBtn stop_sound");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop_sound")));
		}
		
		public void closeBtn_stop_sound_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event closeBtn stop_sound");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop_sound")));
			} else {
				_closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop_sound"));
			}
		}
		
		/// <summary>
		/// Sends gifts_3 to giftStates. This affects only that node's state machine; the three
		/// giftTextStates nodes each receive their own events.
		/// </summary>
		public void giftStates_gifts_3() {
			Log.Info("Sending event giftStates gifts_3");
			ContextMarshaller.MarshalAsync(Game, () => _giftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_3")));
		}
		
		public void giftStates_gifts_3_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event giftStates gifts_3");
				ContextMarshaller.Marshal(Game, () => _giftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_3")));
			} else {
				_giftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_3"));
			}
		}
		
		/// <summary>
		/// Sends gifts_2 to giftStates through MarshalAsync.
		/// </summary>
		public void giftStates_gifts_2() {
			Log.Info("Sending event giftStates gifts_2");
			ContextMarshaller.MarshalAsync(Game, () => _giftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_2")));
		}
		
		public void giftStates_gifts_2_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event giftStates gifts_2");
				ContextMarshaller.Marshal(Game, () => _giftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_2")));
			} else {
				_giftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_2"));
			}
		}
		
		/// <summary>
		/// Sends gifts_1 to giftStates through MarshalAsync.
		/// </summary>
		public void giftStates_gifts_1() {
			Log.Info("Sending event giftStates gifts_1");
			ContextMarshaller.MarshalAsync(Game, () => _giftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_1")));
		}
		
		public void giftStates_gifts_1_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event giftStates gifts_1");
				ContextMarshaller.Marshal(Game, () => _giftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_1")));
			} else {
				_giftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_1"));
			}
		}
		
		/// <summary>
		/// Sends gifts_empty to giftStates. It is independent of Modes_empty.
		/// </summary>
		public void giftStates_gifts_empty() {
			Log.Info("Sending event giftStates gifts_empty");
			ContextMarshaller.MarshalAsync(Game, () => _giftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_empty")));
		}
		
		public void giftStates_gifts_empty_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event giftStates gifts_empty");
				ContextMarshaller.Marshal(Game, () => _giftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_empty")));
			} else {
				_giftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_empty"));
			}
		}
		
		/// <summary>
		/// Sends text_itemGift to giftTextStates_2 only. The other two text nodes are left
		/// untouched.
		/// </summary>
		public void giftTextStates_2_text_itemGift() {
			Log.Info("Sending event giftTextStates_2 text_itemGift");
			ContextMarshaller.MarshalAsync(Game, () => _giftTextStates_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_itemGift")));
		}
		
		public void giftTextStates_2_text_itemGift_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event giftTextStates_2 text_itemGift");
				ContextMarshaller.Marshal(Game, () => _giftTextStates_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_itemGift")));
			} else {
				_giftTextStates_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_itemGift"));
			}
		}
		
		/// <summary>
		/// Sends text_coins to giftTextStates_2. It is the alternative to text_itemGift for the
		/// same node.
		/// </summary>
		public void giftTextStates_2_text_coins() {
			Log.Info("Sending event giftTextStates_2 text_coins");
			ContextMarshaller.MarshalAsync(Game, () => _giftTextStates_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_coins")));
		}
		
		public void giftTextStates_2_text_coins_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event giftTextStates_2 text_coins");
				ContextMarshaller.Marshal(Game, () => _giftTextStates_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_coins")));
			} else {
				_giftTextStates_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_coins"));
			}
		}
		
		/// <summary>
		/// Sends text_itemGift to giftTextStates_1 only.
		/// </summary>
		public void giftTextStates_1_text_itemGift() {
			Log.Info("Sending event giftTextStates_1 text_itemGift");
			ContextMarshaller.MarshalAsync(Game, () => _giftTextStates_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_itemGift")));
		}
		
		public void giftTextStates_1_text_itemGift_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event giftTextStates_1 text_itemGift");
				ContextMarshaller.Marshal(Game, () => _giftTextStates_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_itemGift")));
			} else {
				_giftTextStates_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_itemGift"));
			}
		}
		
		/// <summary>
		/// Sends text_coins to giftTextStates_1 only.
		/// </summary>
		public void giftTextStates_1_text_coins() {
			Log.Info("Sending event giftTextStates_1 text_coins");
			ContextMarshaller.MarshalAsync(Game, () => _giftTextStates_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_coins")));
		}
		
		public void giftTextStates_1_text_coins_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event giftTextStates_1 text_coins");
				ContextMarshaller.Marshal(Game, () => _giftTextStates_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_coins")));
			} else {
				_giftTextStates_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_coins"));
			}
		}
		
		/// <summary>
		/// Sends text_itemGift to giftTextStates_0 only.
		/// </summary>
		public void giftTextStates_0_text_itemGift() {
			Log.Info("Sending event giftTextStates_0 text_itemGift");
			ContextMarshaller.MarshalAsync(Game, () => _giftTextStates_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_itemGift")));
		}
		
		public void giftTextStates_0_text_itemGift_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event giftTextStates_0 text_itemGift");
				ContextMarshaller.Marshal(Game, () => _giftTextStates_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_itemGift")));
			} else {
				_giftTextStates_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_itemGift"));
			}
		}
		
		/// <summary>
		/// Sends text_coins to giftTextStates_0 only.
		/// </summary>
		public void giftTextStates_0_text_coins() {
			Log.Info("Sending event giftTextStates_0 text_coins");
			ContextMarshaller.MarshalAsync(Game, () => _giftTextStates_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_coins")));
		}
		
		public void giftTextStates_0_text_coins_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event giftTextStates_0 text_coins");
				ContextMarshaller.Marshal(Game, () => _giftTextStates_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_coins")));
			} else {
				_giftTextStates_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_coins"));
			}
		}
		
		/// <summary>
		/// Subscribed to the collect button's Clicked in InitializeComponent. It logs and then
		/// forwards to collectBtnClicked.
		/// </summary>
		protected virtual void OncollectBtnClicked()
        {
			Log.Info("collectBtnClicked");
            // Invoking a field-like event with no subscribers would throw NullReferenceException,
            // so the event is raised only when at least one handler is attached.
            if (collectBtnClicked != null)
                collectBtnClicked();
        }
        
		/// <summary>
		/// Subscribed to the close button's Clicked. It logs and then forwards to closeBtnClicked.
		/// </summary>
		protected virtual void OncloseBtnClicked()
        {
			Log.Info("closeBtnClicked");
            if (closeBtnClicked != null)
                closeBtnClicked();
        }
        
		/// <summary>
		/// Detaches the click handlers so the buttons stop calling into this view, then defers to
		/// the base disposal.
		/// </summary>
		protected override void Dispose(bool disposing) 
		{
			Log.Trace("Dispose");
			// The null checks let this run even if the field was never assigned.
			if (_collectBtn != null) _collectBtn.Clicked -= OncollectBtnClicked;
			if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
        	
			// Runs after the unsubscriptions, so the buttons are detached before the base class
			// disposes anything.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Static, so it is initialized before any instance constructor runs, even though it is
		/// declared at the end of the class.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("TournamentsPopupsCreditingPopupsViewBase", null);
    }
}
