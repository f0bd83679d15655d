/*
 * Wraps a loaded node as a round-complete popup. The constructor adopts the root, copies its
 * bounding rectangle and resolves named children; NextRoundLbl is looked up inside CollectBtn, and
 * the others directly under the root. A missing node throws ViewVerificationException. Clicks on
 * the collect button are relayed to CollectBtnClicked until Dispose detaches them, and
 * NextRoundLbl_hide_Sync sends "hide" to the label's state machine.
 */
using System;
using Solrivex.Common;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
namespace Solrivex.BaseViews.Popups
{
	public class RoundCompleteViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("RoundCompleteViewBase");

		protected Node _root;

		protected Node _logo;

		protected BitmapTextNode _winTxt;

		protected Node _indicator;

		protected BitmapTextNode _roundNumberTxt;

		protected Node _pepperStates;

		protected ButtonNode _collectBtn;

		protected Node _nextRoundLbl;

		public Node Logo
		{
			get { return _logo; }
		}

		public BitmapTextNode WinTxt
		{
			get { return _winTxt; }
		}

		public Node Indicator
		{
			get { return _indicator; }
		}

		public BitmapTextNode RoundNumberTxt
		{
			get { return _roundNumberTxt; }
		}

		public Node PepperStates
		{
			get { return _pepperStates; }
		}

		public ButtonNode CollectBtn
		{
			get { return _collectBtn; }
		}

		public event Action CollectBtnClicked;

		public RoundCompleteViewBase(Node root):base(root.Game,root.ContentManager)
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

		private void InitializeComponent(Node root)
		{
			_root = root;
			_logo = _root.BfSearch<Node>("logo");
			if(_logo==null)
			{
				throw new ViewVerificationException("Can not find field _logo");
			}
			_winTxt = _root.BfSearch<BitmapTextNode>("WinTxt");
			if(_winTxt==null)
			{
				throw new ViewVerificationException("Can not find field _winTxt");
			}
			_indicator = _root.BfSearch<Node>("indicator");
			if(_indicator==null)
			{
				throw new ViewVerificationException("Can not find field _indicator");
			}
			_roundNumberTxt = _root.BfSearch<BitmapTextNode>("roundNumberTxt");
			if(_roundNumberTxt==null)
			{
				throw new ViewVerificationException("Can not find field _roundNumberTxt");
			}
			_pepperStates = _root.BfSearch<Node>("pepperStates");
			if(_pepperStates==null)
			{
				throw new ViewVerificationException("Can not find field _pepperStates");
			}
			_collectBtn = _root.BfSearch<ButtonNode>("CollectBtn");
			if(_collectBtn==null)
			{
				throw new ViewVerificationException("Can not find field _collectBtn");
			}
			_nextRoundLbl = _collectBtn.BfSearch<Node>("NextRoundLbl");
			if(_nextRoundLbl==null)
			{
				throw new ViewVerificationException("Can not find field _nextRoundLbl");
			}
			_collectBtn.Clicked += OnCollectBtnClicked;
		}

		/// <summary>
		/// With marshal true the send goes through ContextMarshaller.Marshal with the owning Game
		/// and is logged; false sends the event directly on the calling thread without the log
		/// line.
		/// </summary>
		public void NextRoundLbl_hide_Sync(bool marshal=true)
		{
			if(marshal)
			{
				Log.Info("Sending event NextRoundLbl hide");
				ContextMarshaller.Marshal(Game,()=>_nextRoundLbl.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_nextRoundLbl.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

		/// <summary>
		/// The delegate is copied first, so a concurrent unsubscribe cannot null it between the
		/// check and the call.
		/// </summary>
		protected virtual void OnCollectBtnClicked()
		{
			Log.Info("CollectBtnClicked");
			var handler=CollectBtnClicked;
			if(handler!=null)
			{
				handler();
			}
		}

		/// <summary>
		/// Removing the handler drops the button's reference to this view; the null check covers a
		/// lookup that stopped before CollectBtn was found.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if(_collectBtn!=null)
			{
				_collectBtn.Clicked-=OnCollectBtnClicked;
			}
			base.Dispose(disposing);
		}
	}
}
