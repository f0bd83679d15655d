/*
 * Wraps a scene subtree that holds two buttons and two text nodes, all found by name under the
 * supplied root; a missing node makes the constructor throw ViewVerificationException. Clicks on
 * either button are forwarded to InfoBtnClicked or DailyDrawBtnClicked, and Dispose detaches both
 * handlers.
 */
using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.BaseViews
{
	/// <summary>
	/// Base class for automatically generated views 
	/// Please don't use this class for writing any logic, use Code view instead.
	/// </summary>
	public class DailyDrawlobby_iconViewBase: Node
	{
		#region Components
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("DailyDrawlobby_iconViewBase");
		#endregion
		#region Fields
		
		protected Node _root;
		
		
		protected ButtonNode _infoBtn;
		
		
		protected BitmapTextNode _timerText;
		
		
		protected BitmapTextNode _counterText;
		
		
		protected ButtonNode _dailyDrawBtn;
		
		#endregion
		#region Properties
		
		public Node SceneRoot 
		{
			get { return _root; }
		}
		
		
		public ButtonNode InfoBtn 
		{
			get { return _infoBtn; }
		}
		
		
		public BitmapTextNode TimerText 
		{
			get { return _timerText; }
		}
		
		
		public BitmapTextNode CounterText 
		{
			get { return _counterText; }
		}
		
		
		public ButtonNode DailyDrawBtn 
		{
			get { return _dailyDrawBtn; }
		}
		
		#endregion
		
		
		#region Events
		
		public event Action InfoBtnClicked;
		
		public event Action DailyDrawBtnClicked;
		
		#endregion
		
		/// <summary>
		/// Attaches root first and then resolves the nodes, so root is already a child of this view
		/// if a lookup fails.
		/// </summary>
		public DailyDrawlobby_iconViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// Both Clicked handlers are attached only after all four lookups pass, so a failure leaves
		/// no subscription behind.
		/// </summary>
		private void InitializeComponent(Node root)
		{			
			_root = root;
			_infoBtn = _root.BfSearch<ButtonNode>("InfoBtn");
			if (_infoBtn == null) throw new ViewVerificationException("Can not find field _infoBtn");
			_timerText = _root.BfSearch<BitmapTextNode>("TimerText");
			if (_timerText == null) throw new ViewVerificationException("Can not find field _timerText");
			_counterText = _root.BfSearch<BitmapTextNode>("CounterText");
			if (_counterText == null) throw new ViewVerificationException("Can not find field _counterText");
			_dailyDrawBtn = _root.BfSearch<ButtonNode>("DailyDrawBtn");
			if (_dailyDrawBtn == null) throw new ViewVerificationException("Can not find field _dailyDrawBtn");
			_infoBtn.Clicked += OnInfoBtnClicked;
			_dailyDrawBtn.Clicked += OnDailyDrawBtnClicked;
			
		}
		
		#region Behaviour

		/// <summary>
		/// A subclass that overrides this must call base to keep InfoBtnClicked firing; the same
		/// applies to OnDailyDrawBtnClicked.
		/// </summary>
		protected virtual void OnInfoBtnClicked()
		{
			Log.Info("InfoBtnClicked");
			if (InfoBtnClicked != null)
			{
				InfoBtnClicked();
			}
		}

		protected virtual void OnDailyDrawBtnClicked()
		{
			Log.Info("DailyDrawBtnClicked");
			if (DailyDrawBtnClicked != null)
			{
				DailyDrawBtnClicked();
			}
		}

		#endregion

		/// <summary>
		/// The null checks cover button fields that were never assigned because construction
		/// stopped early.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_infoBtn != null) _infoBtn.Clicked -= OnInfoBtnClicked;
			if (_dailyDrawBtn != null) _dailyDrawBtn.Clicked -= OnDailyDrawBtnClicked;
			base.Dispose(disposing);
		}
	} // class DailyDrawlobby_iconViewBase
} // namespace Solrivex.BaseViews
