/*
 * Wraps a prebuilt scene tree passed in as root. It attaches the tree as a child and resolves
 * named descendants into fields with BfSearch, throwing ViewVerificationException at the first
 * name that is not found. Lookups are chained: each search starts from a parent resolved just
 * before it, so the many nodes all named "WinText" are told apart by the ItemStates node they are
 * searched under. Clicks on three buttons are re-raised as public events, and Dispose detaches
 * them. The state methods send string events to the state machines of the root, TotalWin, WinAnim
 * and LabelStates, through Game.Marshal, Game.MarshalAsync or directly.
 */
using System;
using Solrivex.Common.View;
using Pulse;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.BaseViews.Bonus
{
	using Log = MetroLog.ILogger;

    public class DoubleViewBase : Node
    {
        /// <summary>
        /// One static logger is shared by every instance; lifecycle steps log at Trace and state
        /// events and clicks log at Info.
        /// </summary>
        private static readonly Log Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("DoubleViewBase");

		/// <summary>
		/// The root node given to the constructor; Root_spin_Sync and Root_stop send their events
		/// to its state machine.
		/// </summary>
		protected Node _root; 
		protected Node _sounds; 
		protected Node _reelsStates; 
		protected Node _buttonStates; 
		protected BitmapTextNode _gReelsBonusText; 
		protected BitmapTextNode _timerTxt; 
		protected BitmapTextNode _tierBonusText; 
		protected ButtonNode _spinBtn; 
		protected BitmapTextNode _spinPrice; 
		protected BitmapTextNode _spinText; 
		protected ButtonNode _collectBtn; 
		protected Node _listener; 
		protected ButtonNode _closeBtn; 
		protected Node _totalWin; 
		protected BitmapTextNode _totalwinText; 
		/// <summary>
		/// Five reels, Reel_0 to Reel_4, each with seven item nodes ItemStates_0 to ItemStates_6,
		/// and each item has its own WinText. They are held only in these separate protected
		/// fields, with no array, so code that walks them must name each field.
		/// </summary>
		protected Node _reel_4; 
		protected Node _reel_4ItemStates_0; 
		protected BitmapTextNode _reel_4ItemStates_0WinText; 
		protected Node _reel_4ItemStates_3; 
		protected BitmapTextNode _reel_4ItemStates_3WinText; 
		protected Node _reel_4ItemStates_2; 
		protected BitmapTextNode _reel_4ItemStates_2WinText; 
		protected Node _reel_4ItemStates_1; 
		protected BitmapTextNode _reel_4ItemStates_1WinText; 
		protected Node _reel_4ItemStates_4; 
		protected BitmapTextNode _reel_4ItemStates_4WinText; 
		protected Node _reel_4ItemStates_5; 
		protected BitmapTextNode _reel_4ItemStates_5WinText; 
		protected Node _reel_4ItemStates_6; 
		protected BitmapTextNode _reel_4ItemStates_6WinText; 
		protected Node _reel_3; 
		protected Node _reel_3ItemStates_0; 
		protected BitmapTextNode _reel_3ItemStates_0WinText; 
		protected Node _reel_3ItemStates_1; 
		protected BitmapTextNode _reel_3ItemStates_1WinText; 
		protected Node _reel_3ItemStates_2; 
		protected BitmapTextNode _reel_3ItemStates_2WinText; 
		protected Node _reel_3ItemStates_4; 
		protected BitmapTextNode _reel_3ItemStates_4WinText; 
		protected Node _reel_3ItemStates_5; 
		protected BitmapTextNode _reel_3ItemStates_5WinText; 
		protected Node _reel_3ItemStates_3; 
		protected BitmapTextNode _reel_3ItemStates_3WinText; 
		protected Node _reel_3ItemStates_6; 
		protected BitmapTextNode _reel_3ItemStates_6WinText; 
		protected Node _reel_2; 
		protected Node _reel_2ItemStates_0; 
		protected BitmapTextNode _reel_2ItemStates_0WinText; 
		protected Node _reel_2ItemStates_1; 
		protected BitmapTextNode _reel_2ItemStates_1WinText; 
		protected Node _reel_2ItemStates_2; 
		protected BitmapTextNode _reel_2ItemStates_2WinText; 
		protected Node _reel_2ItemStates_4; 
		protected BitmapTextNode _reel_2ItemStates_4WinText; 
		protected Node _reel_2ItemStates_5; 
		protected BitmapTextNode _reel_2ItemStates_5WinText; 
		protected Node _reel_2ItemStates_3; 
		protected BitmapTextNode _reel_2ItemStates_3WinText; 
		protected Node _reel_2ItemStates_6; 
		protected BitmapTextNode _reel_2ItemStates_6WinText; 
		protected Node _reel_1; 
		protected Node _reel_1ItemStates_0; 
		protected BitmapTextNode _reel_1ItemStates_0WinText; 
		protected Node _reel_1ItemStates_1; 
		protected BitmapTextNode _reel_1ItemStates_1WinText; 
		protected Node _reel_1ItemStates_2; 
		protected BitmapTextNode _reel_1ItemStates_2WinText; 
		protected Node _reel_1ItemStates_4; 
		protected BitmapTextNode _reel_1ItemStates_4WinText; 
		protected Node _reel_1ItemStates_5; 
		protected BitmapTextNode _reel_1ItemStates_5WinText; 
		protected Node _reel_1ItemStates_3; 
		protected BitmapTextNode _reel_1ItemStates_3WinText; 
		protected Node _reel_1ItemStates_6; 
		protected BitmapTextNode _reel_1ItemStates_6WinText; 
		protected Node _reel_0; 
		protected Node _reel_0ItemStates_0; 
		protected BitmapTextNode _reel_0ItemStates_0WinText; 
		protected Node _reel_0ItemStates_1; 
		protected BitmapTextNode _reel_0ItemStates_1WinText; 
		protected Node _reel_0ItemStates_2; 
		protected BitmapTextNode _reel_0ItemStates_2WinText; 
		protected Node _reel_0ItemStates_4; 
		protected BitmapTextNode _reel_0ItemStates_4WinText; 
		protected Node _reel_0ItemStates_5; 
		protected BitmapTextNode _reel_0ItemStates_5WinText; 
		protected Node _reel_0ItemStates_3; 
		protected BitmapTextNode _reel_0ItemStates_3WinText; 
		protected Node _reel_0ItemStates_6; 
		protected BitmapTextNode _reel_0ItemStates_6WinText; 
		protected Node _winAnim; 
		protected Node _labelStates; 
		protected BitmapTextNode _prizeMultiplierText; 
		protected Node _stickStates; 
		protected Node _rays; 
 
        /// <summary>
        /// Only these nodes are public; the other fields are reachable only from subclasses.
        /// </summary>
        public Node ReelsStates { get { return _reelsStates; } }
        public BitmapTextNode GReelsBonusText { get { return _gReelsBonusText; } }
        public BitmapTextNode TimerTxt { get { return _timerTxt; } }
        public BitmapTextNode TierBonusText { get { return _tierBonusText; } }
        public BitmapTextNode SpinPrice { get { return _spinPrice; } }
        public ButtonNode CollectBtn { get { return _collectBtn; } }
        public Node Listener { get { return _listener; } }
        public BitmapTextNode TotalwinText { get { return _totalwinText; } }
        public BitmapTextNode PrizeMultiplierText { get { return _prizeMultiplierText; } }

        /// <summary>
        /// Raised by the protected handlers below; a field-like event is null until something
        /// subscribes.
        /// </summary>
        public event Action SpinBtnClicked;
        public event Action CollectBtnClicked;
        public event Action closeBtnClicked;

        /// <summary>
        /// root must be non-null, because root.Game is read in the base call. The bounds are copied
        /// before the tree is attached. InitializeComponent runs inside the constructor, so a tree
        /// missing any expected node makes construction throw.
        /// </summary>
        public DoubleViewBase(Node root) : base(root.Game, root.ContentManager)
        {
			Log.Trace("Constructor");

            BoundingRect = root.BoundingRect;

            AddChild(root);
            InitializeComponent(root);
        }

        #region Initialization

        /// <summary>
        /// Adds only a trace line; the setup work happens in the constructor, not here.
        /// </summary>
        protected override void OnInitialize()
        {
			Log.Trace("OnInitialize");

			base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
			Log.Trace("OnDeinitialize");

            base.OnDeinitialize();
        }

        #endregion

        #region UI

        /// <summary>
        /// Order matters: each lookup uses a field assigned earlier, so moving a line above its
        /// parent's lookup would call BfSearch on null. For example, _reel_2ItemStates_3WinText is
        /// searched from _reel_2ItemStates_3, which is searched from _reel_2, which comes from
        /// _reelsStates. The exception text names the field, not the node name searched for. Click
        /// handlers are attached only after every lookup succeeds.
        /// </summary>
        private void InitializeComponent(Node root)
        {
			_root = root;
			_sounds = _root.BfSearch<Node>("sounds");
			if (_sounds == null)
			{
				throw new ViewVerificationException("Can not find field _sounds");
			}
			_reelsStates = _root.BfSearch<Node>("ReelsStates");
			if (_reelsStates == null)
			{
				throw new ViewVerificationException("Can not find field _reelsStates");
			}
			_buttonStates = _reelsStates.BfSearch<Node>("ButtonStates");
			if (_buttonStates == null)
			{
				throw new ViewVerificationException("Can not find field _buttonStates");
			}
			_gReelsBonusText = _buttonStates.BfSearch<BitmapTextNode>("GReelsBonusText");
			if (_gReelsBonusText == null)
			{
				throw new ViewVerificationException("Can not find field _gReelsBonusText");
			}
			_timerTxt = _buttonStates.BfSearch<BitmapTextNode>("timerTxt");
			if (_timerTxt == null)
			{
				throw new ViewVerificationException("Can not find field _timerTxt");
			}
			_tierBonusText = _buttonStates.BfSearch<BitmapTextNode>("TierBonusText");
			if (_tierBonusText == null)
			{
				throw new ViewVerificationException("Can not find field _tierBonusText");
			}
			_spinBtn = _buttonStates.BfSearch<ButtonNode>("SpinBtn");
			if (_spinBtn == null)
			{
				throw new ViewVerificationException("Can not find field _spinBtn");
			}
			_spinPrice = _spinBtn.BfSearch<BitmapTextNode>("SpinPrice");
			if (_spinPrice == null)
			{
				throw new ViewVerificationException("Can not find field _spinPrice");
			}
			_spinText = _spinBtn.BfSearch<BitmapTextNode>("SpinText");
			if (_spinText == null)
			{
				throw new ViewVerificationException("Can not find field _spinText");
			}
			_collectBtn = _buttonStates.BfSearch<ButtonNode>("CollectBtn");
			if (_collectBtn == null)
			{
				throw new ViewVerificationException("Can not find field _collectBtn");
			}
			_listener = _reelsStates.BfSearch<Node>("listener");
			if (_listener == null)
			{
				throw new ViewVerificationException("Can not find field _listener");
			}
			_closeBtn = _reelsStates.BfSearch<ButtonNode>("closeBtn");
			if (_closeBtn == null)
			{
				throw new ViewVerificationException("Can not find field _closeBtn");
			}
			_totalWin = _reelsStates.BfSearch<Node>("TotalWin");
			if (_totalWin == null)
			{
				throw new ViewVerificationException("Can not find field _totalWin");
			}
			_totalwinText = _totalWin.BfSearch<BitmapTextNode>("TotalwinText");
			if (_totalwinText == null)
			{
				throw new ViewVerificationException("Can not find field _totalwinText");
			}
			_reel_4 = _reelsStates.BfSearch<Node>("Reel_4");
			if (_reel_4 == null)
			{
				throw new ViewVerificationException("Can not find field _reel_4");
			}
			_reel_4ItemStates_0 = _reel_4.BfSearch<Node>("ItemStates_0");
			if (_reel_4ItemStates_0 == null)
			{
				throw new ViewVerificationException("Can not find field _reel_4ItemStates_0");
			}
			_reel_4ItemStates_0WinText = _reel_4ItemStates_0.BfSearch<BitmapTextNode>("WinText");
			if (_reel_4ItemStates_0WinText == null)
			{
				throw new ViewVerificationException("Can not find field _reel_4ItemStates_0WinText");
			}
			_reel_4ItemStates_3 = _reel_4.BfSearch<Node>("ItemStates_3");
			if (_reel_4ItemStates_3 == null)
			{
				throw new ViewVerificationException("Can not find field _reel_4ItemStates_3");
			}
			_reel_4ItemStates_3WinText = _reel_4ItemStates_3.BfSearch<BitmapTextNode>("WinText");
			if (_reel_4ItemStates_3WinText == null)
			{
				throw new ViewVerificationException("Can not find field _reel_4ItemStates_3WinText");
			}
			_reel_4ItemStates_2 = _reel_4.BfSearch<Node>("ItemStates_2");
			if (_reel_4ItemStates_2 == null)
			{
				throw new ViewVerificationException("Can not find field _reel_4ItemStates_2");
			}
			_reel_4ItemStates_2WinText = _reel_4ItemStates_2.BfSearch<BitmapTextNode>("WinText");
			if (_reel_4ItemStates_2WinText == null)
			{
				throw new ViewVerificationException("Can not find field _reel_4ItemStates_2WinText");
			}
			_reel_4ItemStates_1 = _reel_4.BfSearch<Node>("ItemStates_1");
			if (_reel_4ItemStates_1 == null)
			{
				throw new ViewVerificationException("Can not find field _reel_4ItemStates_1");
			}
			_reel_4ItemStates_1WinText = _reel_4ItemStates_1.BfSearch<BitmapTextNode>("WinText");
			if (_reel_4ItemStates_1WinText == null)
			{
				throw new ViewVerificationException("Can not find field _reel_4ItemStates_1WinText");
			}
			_reel_4ItemStates_4 = _reel_4.BfSearch<Node>("ItemStates_4");
			if (_reel_4ItemStates_4 == null)
			{
				throw new ViewVerificationException("Can not find field _reel_4ItemStates_4");
			}
			_reel_4ItemStates_4WinText = _reel_4ItemStates_4.BfSearch<BitmapTextNode>("WinText");
			if (_reel_4ItemStates_4WinText == null)
			{
				throw new ViewVerificationException("Can not find field _reel_4ItemStates_4WinText");
			}
			_reel_4ItemStates_5 = _reel_4.BfSearch<Node>("ItemStates_5");
			if (_reel_4ItemStates_5 == null)
			{
				throw new ViewVerificationException("Can not find field _reel_4ItemStates_5");
			}
			_reel_4ItemStates_5WinText = _reel_4ItemStates_5.BfSearch<BitmapTextNode>("WinText");
			if (_reel_4ItemStates_5WinText == null)
			{
				throw new ViewVerificationException("Can not find field _reel_4ItemStates_5WinText");
			}
			_reel_4ItemStates_6 = _reel_4.BfSearch<Node>("ItemStates_6");
			if (_reel_4ItemStates_6 == null)
			{
				throw new ViewVerificationException("Can not find field _reel_4ItemStates_6");
			}
			_reel_4ItemStates_6WinText = _reel_4ItemStates_6.BfSearch<BitmapTextNode>("WinText");
			if (_reel_4ItemStates_6WinText == null)
			{
				throw new ViewVerificationException("Can not find field _reel_4ItemStates_6WinText");
			}
			_reel_3 = _reelsStates.BfSearch<Node>("Reel_3");
			if (_reel_3 == null)
			{
				throw new ViewVerificationException("Can not find field _reel_3");
			}
			_reel_3ItemStates_0 = _reel_3.BfSearch<Node>("ItemStates_0");
			if (_reel_3ItemStates_0 == null)
			{
				throw new ViewVerificationException("Can not find field _reel_3ItemStates_0");
			}
			_reel_3ItemStates_0WinText = _reel_3ItemStates_0.BfSearch<BitmapTextNode>("WinText");
			if (_reel_3ItemStates_0WinText == null)
			{
				throw new ViewVerificationException("Can not find field _reel_3ItemStates_0WinText");
			}
			_reel_3ItemStates_1 = _reel_3.BfSearch<Node>("ItemStates_1");
			if (_reel_3ItemStates_1 == null)
			{
				throw new ViewVerificationException("Can not find field _reel_3ItemStates_1");
			}
			_reel_3ItemStates_1WinText = _reel_3ItemStates_1.BfSearch<BitmapTextNode>("WinText");
			if (_reel_3ItemStates_1WinText == null)
			{
				throw new ViewVerificationException("Can not find field _reel_3ItemStates_1WinText");
			}
			_reel_3ItemStates_2 = _reel_3.BfSearch<Node>("ItemStates_2");
			if (_reel_3ItemStates_2 == null)
			{
				throw new ViewVerificationException("Can not find field _reel_3ItemStates_2");
			}
			_reel_3ItemStates_2WinText = _reel_3ItemStates_2.BfSearch<BitmapTextNode>("WinText");
			if (_reel_3ItemStates_2WinText == null)
			{
				throw new ViewVerificationException("Can not find field _reel_3ItemStates_2WinText");
			}
			_reel_3ItemStates_4 = _reel_3.BfSearch<Node>("ItemStates_4");
			if (_reel_3ItemStates_4 == null)
			{
				throw new ViewVerificationException("Can not find field _reel_3ItemStates_4");
			}
			_reel_3ItemStates_4WinText = _reel_3ItemStates_4.BfSearch<BitmapTextNode>("WinText");
			if (_reel_3ItemStates_4WinText == null)
			{
				throw new ViewVerificationException("Can not find field _reel_3ItemStates_4WinText");
			}
			_reel_3ItemStates_5 = _reel_3.BfSearch<Node>("ItemStates_5");
			if (_reel_3ItemStates_5 == null)
			{
				throw new ViewVerificationException("Can not find field _reel_3ItemStates_5");
			}
			_reel_3ItemStates_5WinText = _reel_3ItemStates_5.BfSearch<BitmapTextNode>("WinText");
			if (_reel_3ItemStates_5WinText == null)
			{
				throw new ViewVerificationException("Can not find field _reel_3ItemStates_5WinText");
			}
			_reel_3ItemStates_3 = _reel_3.BfSearch<Node>("ItemStates_3");
			if (_reel_3ItemStates_3 == null)
			{
				throw new ViewVerificationException("Can not find field _reel_3ItemStates_3");
			}
			_reel_3ItemStates_3WinText = _reel_3ItemStates_3.BfSearch<BitmapTextNode>("WinText");
			if (_reel_3ItemStates_3WinText == null)
			{
				throw new ViewVerificationException("Can not find field _reel_3ItemStates_3WinText");
			}
			_reel_3ItemStates_6 = _reel_3.BfSearch<Node>("ItemStates_6");
			if (_reel_3ItemStates_6 == null)
			{
				throw new ViewVerificationException("Can not find field _reel_3ItemStates_6");
			}
			_reel_3ItemStates_6WinText = _reel_3ItemStates_6.BfSearch<BitmapTextNode>("WinText");
			if (_reel_3ItemStates_6WinText == null)
			{
				throw new ViewVerificationException("Can not find field _reel_3ItemStates_6WinText");
			}
			_reel_2 = _reelsStates.BfSearch<Node>("Reel_2");
			if (_reel_2 == null)
			{
				throw new ViewVerificationException("Can not find field _reel_2");
			}
			_reel_2ItemStates_0 = _reel_2.BfSearch<Node>("ItemStates_0");
			if (_reel_2ItemStates_0 == null)
			{
				throw new ViewVerificationException("Can not find field _reel_2ItemStates_0");
			}
			_reel_2ItemStates_0WinText = _reel_2ItemStates_0.BfSearch<BitmapTextNode>("WinText");
			if (_reel_2ItemStates_0WinText == null)
			{
				throw new ViewVerificationException("Can not find field _reel_2ItemStates_0WinText");
			}
			_reel_2ItemStates_1 = _reel_2.BfSearch<Node>("ItemStates_1");
			if (_reel_2ItemStates_1 == null)
			{
				throw new ViewVerificationException("Can not find field _reel_2ItemStates_1");
			}
			_reel_2ItemStates_1WinText = _reel_2ItemStates_1.BfSearch<BitmapTextNode>("WinText");
			if (_reel_2ItemStates_1WinText == null)
			{
				throw new ViewVerificationException("Can not find field _reel_2ItemStates_1WinText");
			}
			_reel_2ItemStates_2 = _reel_2.BfSearch<Node>("ItemStates_2");
			if (_reel_2ItemStates_2 == null)
			{
				throw new ViewVerificationException("Can not find field _reel_2ItemStates_2");
			}
			_reel_2ItemStates_2WinText = _reel_2ItemStates_2.BfSearch<BitmapTextNode>("WinText");
			if (_reel_2ItemStates_2WinText == null)
			{
				throw new ViewVerificationException("Can not find field _reel_2ItemStates_2WinText");
			}
			_reel_2ItemStates_4 = _reel_2.BfSearch<Node>("ItemStates_4");
			if (_reel_2ItemStates_4 == null)
			{
				throw new ViewVerificationException("Can not find field _reel_2ItemStates_4");
			}
			_reel_2ItemStates_4WinText = _reel_2ItemStates_4.BfSearch<BitmapTextNode>("WinText");
			if (_reel_2ItemStates_4WinText == null)
			{
				throw new ViewVerificationException("Can not find field _reel_2ItemStates_4WinText");
			}
			_reel_2ItemStates_5 = _reel_2.BfSearch<Node>("ItemStates_5");
			if (_reel_2ItemStates_5 == null)
			{
				throw new ViewVerificationException("Can not find field _reel_2ItemStates_5");
			}
			_reel_2ItemStates_5WinText = _reel_2ItemStates_5.BfSearch<BitmapTextNode>("WinText");
			if (_reel_2ItemStates_5WinText == null)
			{
				throw new ViewVerificationException("Can not find field _reel_2ItemStates_5WinText");
			}
			_reel_2ItemStates_3 = _reel_2.BfSearch<Node>("ItemStates_3");
			if (_reel_2ItemStates_3 == null)
			{
				throw new ViewVerificationException("Can not find field _reel_2ItemStates_3");
			}
			_reel_2ItemStates_3WinText = _reel_2ItemStates_3.BfSearch<BitmapTextNode>("WinText");
			if (_reel_2ItemStates_3WinText == null)
			{
				throw new ViewVerificationException("Can not find field _reel_2ItemStates_3WinText");
			}
			_reel_2ItemStates_6 = _reel_2.BfSearch<Node>("ItemStates_6");
			if (_reel_2ItemStates_6 == null)
			{
				throw new ViewVerificationException("Can not find field _reel_2ItemStates_6");
			}
			_reel_2ItemStates_6WinText = _reel_2ItemStates_6.BfSearch<BitmapTextNode>("WinText");
			if (_reel_2ItemStates_6WinText == null)
			{
				throw new ViewVerificationException("Can not find field _reel_2ItemStates_6WinText");
			}
			_reel_1 = _reelsStates.BfSearch<Node>("Reel_1");
			if (_reel_1 == null)
			{
				throw new ViewVerificationException("Can not find field _reel_1");
			}
			_reel_1ItemStates_0 = _reel_1.BfSearch<Node>("ItemStates_0");
			if (_reel_1ItemStates_0 == null)
			{
				throw new ViewVerificationException("Can not find field _reel_1ItemStates_0");
			}
			_reel_1ItemStates_0WinText = _reel_1ItemStates_0.BfSearch<BitmapTextNode>("WinText");
			if (_reel_1ItemStates_0WinText == null)
			{
				throw new ViewVerificationException("Can not find field _reel_1ItemStates_0WinText");
			}
			_reel_1ItemStates_1 = _reel_1.BfSearch<Node>("ItemStates_1");
			if (_reel_1ItemStates_1 == null)
			{
				throw new ViewVerificationException("Can not find field _reel_1ItemStates_1");
			}
			_reel_1ItemStates_1WinText = _reel_1ItemStates_1.BfSearch<BitmapTextNode>("WinText");
			if (_reel_1ItemStates_1WinText == null)
			{
				throw new ViewVerificationException("Can not find field _reel_1ItemStates_1WinText");
			}
			_reel_1ItemStates_2 = _reel_1.BfSearch<Node>("ItemStates_2");
			if (_reel_1ItemStates_2 == null)
			{
				throw new ViewVerificationException("Can not find field _reel_1ItemStates_2");
			}
			_reel_1ItemStates_2WinText = _reel_1ItemStates_2.BfSearch<BitmapTextNode>("WinText");
			if (_reel_1ItemStates_2WinText == null)
			{
				throw new ViewVerificationException("Can not find field _reel_1ItemStates_2WinText");
			}
			_reel_1ItemStates_4 = _reel_1.BfSearch<Node>("ItemStates_4");
			if (_reel_1ItemStates_4 == null)
			{
				throw new ViewVerificationException("Can not find field _reel_1ItemStates_4");
			}
			_reel_1ItemStates_4WinText = _reel_1ItemStates_4.BfSearch<BitmapTextNode>("WinText");
			if (_reel_1ItemStates_4WinText == null)
			{
				throw new ViewVerificationException("Can not find field _reel_1ItemStates_4WinText");
			}
			_reel_1ItemStates_5 = _reel_1.BfSearch<Node>("ItemStates_5");
			if (_reel_1ItemStates_5 == null)
			{
				throw new ViewVerificationException("Can not find field _reel_1ItemStates_5");
			}
			_reel_1ItemStates_5WinText = _reel_1ItemStates_5.BfSearch<BitmapTextNode>("WinText");
			if (_reel_1ItemStates_5WinText == null)
			{
				throw new ViewVerificationException("Can not find field _reel_1ItemStates_5WinText");
			}
			_reel_1ItemStates_3 = _reel_1.BfSearch<Node>("ItemStates_3");
			if (_reel_1ItemStates_3 == null)
			{
				throw new ViewVerificationException("Can not find field _reel_1ItemStates_3");
			}
			_reel_1ItemStates_3WinText = _reel_1ItemStates_3.BfSearch<BitmapTextNode>("WinText");
			if (_reel_1ItemStates_3WinText == null)
			{
				throw new ViewVerificationException("Can not find field _reel_1ItemStates_3WinText");
			}
			_reel_1ItemStates_6 = _reel_1.BfSearch<Node>("ItemStates_6");
			if (_reel_1ItemStates_6 == null)
			{
				throw new ViewVerificationException("Can not find field _reel_1ItemStates_6");
			}
			_reel_1ItemStates_6WinText = _reel_1ItemStates_6.BfSearch<BitmapTextNode>("WinText");
			if (_reel_1ItemStates_6WinText == null)
			{
				throw new ViewVerificationException("Can not find field _reel_1ItemStates_6WinText");
			}
			_reel_0 = _reelsStates.BfSearch<Node>("Reel_0");
			if (_reel_0 == null)
			{
				throw new ViewVerificationException("Can not find field _reel_0");
			}
			_reel_0ItemStates_0 = _reel_0.BfSearch<Node>("ItemStates_0");
			if (_reel_0ItemStates_0 == null)
			{
				throw new ViewVerificationException("Can not find field _reel_0ItemStates_0");
			}
			_reel_0ItemStates_0WinText = _reel_0ItemStates_0.BfSearch<BitmapTextNode>("WinText");
			if (_reel_0ItemStates_0WinText == null)
			{
				throw new ViewVerificationException("Can not find field _reel_0ItemStates_0WinText");
			}
			_reel_0ItemStates_1 = _reel_0.BfSearch<Node>("ItemStates_1");
			if (_reel_0ItemStates_1 == null)
			{
				throw new ViewVerificationException("Can not find field _reel_0ItemStates_1");
			}
			_reel_0ItemStates_1WinText = _reel_0ItemStates_1.BfSearch<BitmapTextNode>("WinText");
			if (_reel_0ItemStates_1WinText == null)
			{
				throw new ViewVerificationException("Can not find field _reel_0ItemStates_1WinText");
			}
			_reel_0ItemStates_2 = _reel_0.BfSearch<Node>("ItemStates_2");
			if (_reel_0ItemStates_2 == null)
			{
				throw new ViewVerificationException("Can not find field _reel_0ItemStates_2");
			}
			_reel_0ItemStates_2WinText = _reel_0ItemStates_2.BfSearch<BitmapTextNode>("WinText");
			if (_reel_0ItemStates_2WinText == null)
			{
				throw new ViewVerificationException("Can not find field _reel_0ItemStates_2WinText");
			}
			_reel_0ItemStates_4 = _reel_0.BfSearch<Node>("ItemStates_4");
			if (_reel_0ItemStates_4 == null)
			{
				throw new ViewVerificationException("Can not find field _reel_0ItemStates_4");
			}
			_reel_0ItemStates_4WinText = _reel_0ItemStates_4.BfSearch<BitmapTextNode>("WinText");
			if (_reel_0ItemStates_4WinText == null)
			{
				throw new ViewVerificationException("Can not find field _reel_0ItemStates_4WinText");
			}
			_reel_0ItemStates_5 = _reel_0.BfSearch<Node>("ItemStates_5");
			if (_reel_0ItemStates_5 == null)
			{
				throw new ViewVerificationException("Can not find field _reel_0ItemStates_5");
			}
			_reel_0ItemStates_5WinText = _reel_0ItemStates_5.BfSearch<BitmapTextNode>("WinText");
			if (_reel_0ItemStates_5WinText == null)
			{
				throw new ViewVerificationException("Can not find field _reel_0ItemStates_5WinText");
			}
			_reel_0ItemStates_3 = _reel_0.BfSearch<Node>("ItemStates_3");
			if (_reel_0ItemStates_3 == null)
			{
				throw new ViewVerificationException("Can not find field _reel_0ItemStates_3");
			}
			_reel_0ItemStates_3WinText = _reel_0ItemStates_3.BfSearch<BitmapTextNode>("WinText");
			if (_reel_0ItemStates_3WinText == null)
			{
				throw new ViewVerificationException("Can not find field _reel_0ItemStates_3WinText");
			}
			_reel_0ItemStates_6 = _reel_0.BfSearch<Node>("ItemStates_6");
			if (_reel_0ItemStates_6 == null)
			{
				throw new ViewVerificationException("Can not find field _reel_0ItemStates_6");
			}
			_reel_0ItemStates_6WinText = _reel_0ItemStates_6.BfSearch<BitmapTextNode>("WinText");
			if (_reel_0ItemStates_6WinText == null)
			{
				throw new ViewVerificationException("Can not find field _reel_0ItemStates_6WinText");
			}
			_winAnim = _reelsStates.BfSearch<Node>("WinAnim");
			if (_winAnim == null)
			{
				throw new ViewVerificationException("Can not find field _winAnim");
			}
			_labelStates = _reelsStates.BfSearch<Node>("LabelStates");
			if (_labelStates == null)
			{
				throw new ViewVerificationException("Can not find field _labelStates");
			}
			_prizeMultiplierText = _labelStates.BfSearch<BitmapTextNode>("PrizeMultiplierText");
			if (_prizeMultiplierText == null)
			{
				throw new ViewVerificationException("Can not find field _prizeMultiplierText");
			}
			_stickStates = _reelsStates.BfSearch<Node>("StickStates");
			if (_stickStates == null)
			{
				throw new ViewVerificationException("Can not find field _stickStates");
			}
			_rays = _reelsStates.BfSearch<Node>("Rays");
			if (_rays == null)
			{
				throw new ViewVerificationException("Can not find field _rays");
			}

			_spinBtn.Clicked += OnSpinBtnClicked;
			_collectBtn.Clicked += OnCollectBtnClicked;
			_closeBtn.Clicked += OncloseBtnClicked;
        }

		#endregion
		

		#region States

		/// <summary>
		/// With marshal true, the spin event is logged and sent inside Game.Marshal. With false it
		/// is sent at once on the caller's thread and nothing is logged.
		/// </summary>
		public void Root_spin_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Root spin");
				this.Game.Marshal(() => 
				{
					_root.StateMachine.SendEvent(new ParamEvent<string>("spin"));
				});
			}
			else
			{
				_root.StateMachine.SendEvent(new ParamEvent<string>("spin"));
				
			}
		}

		/// <summary>
		/// Unlike the _Sync methods, this has no flag: the stop event is always handed to
		/// Game.MarshalAsync.
		/// </summary>
		public void Root_stop()
		{
			Log.Info("Sending event Root stop");
			this.Game.MarshalAsync(() => 
			{
				_root.StateMachine.SendEvent(new ParamEvent<string>("stop"));
			});
		}

		/// <summary>
		/// Sends no_win_up to the TotalWin node's own state machine, not the root's, always through
		/// MarshalAsync.
		/// </summary>
		public void TotalWin_no_win_up()
		{
			Log.Info("Sending event TotalWin no_win_up");
			this.Game.MarshalAsync(() => 
			{
				_totalWin.StateMachine.SendEvent(new ParamEvent<string>("no_win_up"));
			});
		}

		/// <summary>
		/// Same shape as Root_spin_Sync, sending win_up to TotalWin; only the marshalled path logs.
		/// </summary>
		public void TotalWin_win_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event TotalWin win_up");
				this.Game.Marshal(() => 
				{
					_totalWin.StateMachine.SendEvent(new ParamEvent<string>("win_up"));
				});
			}
			else
			{
				_totalWin.StateMachine.SendEvent(new ParamEvent<string>("win_up"));
				
			}
		}

		/// <summary>
		/// Sends default to TotalWin. A WinAnim method sends the same event name to a different
		/// state machine.
		/// </summary>
		public void TotalWin_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event TotalWin default");
				this.Game.Marshal(() => 
				{
					_totalWin.StateMachine.SendEvent(new ParamEvent<string>("default"));
				});
			}
			else
			{
				_totalWin.StateMachine.SendEvent(new ParamEvent<string>("default"));
				
			}
		}

		/// <summary>
		/// Always queued through MarshalAsync, so it has no synchronous variant.
		/// </summary>
		public void WinAnim_anim()
		{
			Log.Info("Sending event WinAnim anim");
			this.Game.MarshalAsync(() => 
			{
				_winAnim.StateMachine.SendEvent(new ParamEvent<string>("anim"));
			});
		}

		public void WinAnim_default()
		{
			Log.Info("Sending event WinAnim default");
			this.Game.MarshalAsync(() => 
			{
				_winAnim.StateMachine.SendEvent(new ParamEvent<string>("default"));
			});
		}

		/// <summary>
		/// Each event sent here is a ParamEvent&lt;string&gt; whose parameter is the event name
		/// itself, here label_Xpress.
		/// </summary>
		public void LabelStates_label_Xpress_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event LabelStates label_Xpress");
				this.Game.Marshal(() => 
				{
					_labelStates.StateMachine.SendEvent(new ParamEvent<string>("label_Xpress"));
				});
			}
			else
			{
				_labelStates.StateMachine.SendEvent(new ParamEvent<string>("label_Xpress"));
				
			}
		}

		/// <summary>
		/// Sends the other label event, label_Xtra, to the same LabelStates state machine; only the
		/// marshalled path logs.
		/// </summary>
		public void LabelStates_label_Xtra_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event LabelStates label_Xtra");
				this.Game.Marshal(() => 
				{
					_labelStates.StateMachine.SendEvent(new ParamEvent<string>("label_Xtra"));
				});
			}
			else
			{
				_labelStates.StateMachine.SendEvent(new ParamEvent<string>("label_Xtra"));
				
			}
		}

 

		#endregion

        #region Event handling methods

		/// <summary>
		/// Virtual, so a subclass can react to the click; an override that does not call base will
		/// stop SpinBtnClicked from being raised.
		/// </summary>
		protected virtual void OnSpinBtnClicked()
		{
			Log.Info("SpinBtnClicked");
			if (SpinBtnClicked != null)
				SpinBtnClicked();
		}
		/// <summary>
		/// Same pattern for the collect button: logs, then raises CollectBtnClicked if it has
		/// subscribers.
		/// </summary>
		protected virtual void OnCollectBtnClicked()
		{
			Log.Info("CollectBtnClicked");
			if (CollectBtnClicked != null)
				CollectBtnClicked();
		}
		/// <summary>
		/// The lowercase event name follows the closeBtn node name.
		/// </summary>
		protected virtual void OncloseBtnClicked()
		{
			Log.Info("closeBtnClicked");
			if (closeBtnClicked != null)
				closeBtnClicked();
		}
	
	
		#endregion

  
        /// <summary>
        /// Each button is null-checked before its handler is removed, because the fields are unset
        /// if the lookups never reached them. Handlers are detached before base.Dispose runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

			if (_spinBtn != null)
			{ 
				_spinBtn.Clicked -= OnSpinBtnClicked;
			}
			if (_collectBtn != null)
			{ 
				_collectBtn.Clicked -= OnCollectBtnClicked;
			}
			if (_closeBtn != null)
			{ 
				_closeBtn.Clicked -= OncloseBtnClicked;
			}             
            base.Dispose(disposing);
        }

    }
}
