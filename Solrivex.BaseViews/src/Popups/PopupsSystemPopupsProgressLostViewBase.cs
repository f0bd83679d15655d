/*
 * Wraps a loaded scene tree as a view node with buttons named closeBtn, noBtn and okBtn,
 * forwarding each button's Clicked to a public event of the same name. The constructor throws
 * ViewVerificationException on the first missing button, and handlers are hooked up only after all
 * three are found. Each click is logged at Info level before subscribers run. Dispose unhooks the
 * handlers and then disposes the base.
 */
using MetroLog;
using Pulse.Scene;
using Pulse.Components;
using System;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
	public class PopupsSystemPopupsProgressLostViewBase : Node
	{	
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsSystemPopupsProgressLostViewBase", null);
	
		#region SceneRoot
		protected Node _root;
		public Node SceneRoot
		{
			get { return _root; }
		}
		#endregion

		#region CloseBtn
		protected ButtonNode _closeBtn;
		public ButtonNode CloseBtn
		{
			get { return _closeBtn; }
		}
		#endregion

		#region NoBtn
		protected ButtonNode _noBtn;
		public ButtonNode NoBtn
		{
			get { return _noBtn; }
		}
		#endregion

		#region OkBtn
		protected ButtonNode _okBtn;
		public ButtonNode OkBtn
		{
			get { return _okBtn; }
		}
		#endregion

		/// <summary>
		/// These events are raised after an Info log entry for the click. A click with no
		/// subscriber produces only that log entry.
		/// </summary>
		public event Action closeBtnClicked;
		public event Action noBtnClicked;
		public event Action okBtnClicked;

		

		public PopupsSystemPopupsProgressLostViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// Every button is resolved before any handler is attached, so a failed lookup leaves no
		/// partial set of subscriptions.
		/// </summary>
		void InitializeComponent(Node root) 
		{
			_root = root;
		
			_closeBtn = _root.BfSearch<ButtonNode>("closeBtn");
			if(_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");

			_noBtn = _root.BfSearch<ButtonNode>("noBtn");
			if(_noBtn == null) throw new ViewVerificationException("Can not find field _noBtn");

			_okBtn = _root.BfSearch<ButtonNode>("okBtn");
			if(_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
			_closeBtn.Clicked += OncloseBtnClicked;
			_noBtn.Clicked += OnnoBtnClicked;
			_okBtn.Clicked += OnokBtnClicked;
			
		}

		protected virtual void OncloseBtnClicked()
		{
			Log.Info("closeBtnClicked");

			if(closeBtnClicked != null)
			{
				closeBtnClicked();
			}
		}

		protected virtual void OnnoBtnClicked()
		{
			Log.Info("noBtnClicked");

			if(noBtnClicked != null)
			{
				noBtnClicked();
			}
		}

		/// <summary>
		/// An override that does not call this base method stops okBtnClicked from being raised.
		/// </summary>
		protected virtual void OnokBtnClicked()
		{
			Log.Info("okBtnClicked");

			if(okBtnClicked != null)
			{
				okBtnClicked();
			}
		}
		/// <summary>
		/// Detaching before base.Dispose ends the link from the buttons' Clicked back to this view.
		/// Buttons never found are skipped by the null checks.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");

			if(_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
			if(_noBtn != null) _noBtn.Clicked -= OnnoBtnClicked;
			if(_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;
			
			base.Dispose(disposing);
		}
	}
}
