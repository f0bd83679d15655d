/*
 * Wraps a loaded scene subtree as a view: adopts the root's bounds, attaches it as a child, and
 * resolves named descendants into fields, throwing ViewVerificationException when any is missing.
 * Lookups are nested, so TurboTimer is found under TimerColors, the two text nodes under
 * WinTxtStates, and the rest under Modes. Boost button clicks pass through a virtual handler to
 * the public BoostBtnClicked event, and Dispose detaches that handler. The three WinTxtStates
 * methods queue a named event to that node's state machine through ContextMarshaller.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using MetroLog;

namespace Solrivex.BaseViews.Panels.TurboWins
{
	public class TurboWinsViewBase : Node
	{

		protected Node _root;
		protected Node _modes;
		protected Node _winHolder;
		protected Node _infoTip_1;
		protected Node _infoTip_0;
		protected Node _timerColors;
		protected BitmapTextNode _turboTimer;
		protected Node _winTxtStates;
		protected BitmapTextNode _turboWinTxt;
		protected BitmapTextNode _winTxt;
		protected ButtonNode _boostBtn;
		protected Node _winBg;

		public Node Modes { get { return _modes; } }
		public Node InfoTip_1 { get { return _infoTip_1; } }
		public Node InfoTip_0 { get { return _infoTip_0; } }
		public Node TimerColors { get { return _timerColors; } }
		public BitmapTextNode TurboTimer { get { return _turboTimer; } }
		public BitmapTextNode TurboWinTxt { get { return _turboWinTxt; } }
		public BitmapTextNode WinTxt { get { return _winTxt; } }

		#region Events
		public event System.Action BoostBtnClicked;
		#endregion

		/// <summary>
		/// The base node shares the root's Game and ContentManager; InitializeComponent runs last,
		/// so a missing child makes construction throw.
		/// </summary>
		public TurboWinsViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");

			BoundingRect = root.BoundingRect;
			AddChild(root);

			InitializeComponent(root);
		}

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

		/// <summary>
		/// Parents must resolve before the searches made under them: _modes first, _timerColors
		/// before _turboTimer, _winTxtStates before both text nodes. The click subscription comes
		/// after every lookup succeeds, so a failed lookup leaves no handler attached.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if(_modes == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");
			}
			_winHolder = _modes.BfSearch<Node>("WinHolder");
			if(_winHolder == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _winHolder");
			}
			_infoTip_1 = _modes.BfSearch<Node>("infoTip_1");
			if(_infoTip_1 == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _infoTip_1");
			}
			_infoTip_0 = _modes.BfSearch<Node>("infoTip_0");
			if(_infoTip_0 == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _infoTip_0");
			}
			_timerColors = _modes.BfSearch<Node>("TimerColors");
			if(_timerColors == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _timerColors");
			}
			_turboTimer = _timerColors.BfSearch<BitmapTextNode>("TurboTimer");
			if(_turboTimer == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _turboTimer");
			}
			_winTxtStates = _modes.BfSearch<Node>("WinTxtStates");
			if(_winTxtStates == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _winTxtStates");
			}
			_turboWinTxt = _winTxtStates.BfSearch<BitmapTextNode>("turboWinTxt");
			if(_turboWinTxt == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _turboWinTxt");
			}
			_winTxt = _winTxtStates.BfSearch<BitmapTextNode>("WinTxt");
			if(_winTxt == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _winTxt");
			}
			_boostBtn = _modes.BfSearch<ButtonNode>("BoostBtn");
			if(_boostBtn == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _boostBtn");
			}
			_winBg = _modes.BfSearch<Node>("winBg");
			if(_winBg == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _winBg");
			}
			_boostBtn.Clicked += OnBoostBtnClicked;
		}
			
		public void WinTxtStates_win()
		{
			Log.Info("Sending event WinTxtStates win");
			// The send is queued on the Game context and the method returns without waiting; the
			// two sibling methods differ only in the event name.
			ContextMarshaller.MarshalAsync(Game, () => {
				_winTxtStates.StateMachine.SendEvent(new ParamEvent<string>("win"));
			});
		}

		public void WinTxtStates_win_no_anim()
		{
			Log.Info("Sending event WinTxtStates win_no_anim");
			ContextMarshaller.MarshalAsync(Game, () => {
				_winTxtStates.StateMachine.SendEvent(new ParamEvent<string>("win_no_anim"));
			});
		}

		public void WinTxtStates_no_win()
		{
			Log.Info("Sending event WinTxtStates no_win");
			ContextMarshaller.MarshalAsync(Game, () => {
				_winTxtStates.StateMachine.SendEvent(new ParamEvent<string>("no_win"));
			});
		}


		private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger<TurboWinsViewBase>();

		/// <summary>
		/// The null check skips raising the event when nothing is subscribed; subclasses may
		/// override this to react to the click.
		/// </summary>
		protected virtual void OnBoostBtnClicked()
		{
			Log.Info("BoostBtnClicked");
			if(BoostBtnClicked != null)
			{
				BoostBtnClicked();
			}
		}

		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");

			// Guards against a null button before unsubscribing, then lets the base class finish
			// disposal.
			if(_boostBtn != null)
			{
				_boostBtn.Clicked -= OnBoostBtnClicked;
			}
			base.Dispose(disposing);
		}
	}
}
