using System;
using MetroLog;
using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
	/// <summary>
	/// Base implementation of SuccessSkipStepViewBase view.
	/// </summary>
	public class SuccessSkipStepViewBase : Node
	{
		#region Fields, Properties, Events

		/// <summary>
		/// Default logger for this class.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<SuccessSkipStepViewBase>();

		/// <summary>
		/// Root view component.
		/// </summary>
		protected Node _root;
		/// <summary>
		/// Component _okBtn initialized at [OkBtn].
		/// </summary>
		protected ButtonNode _okBtn;
		/// <summary>
		/// Component _btnName initialized at [OkBtn/BtnName].
		/// </summary>
		protected BitmapTextNode _btnName;
		/// <summary>
		/// Component _closeBtn initialized at [CloseBtn].
		/// </summary>
		protected ButtonNode _closeBtn;

		/// <summary>
		/// Event fired on okBtn button click.
		/// </summary>
		public event Action OkBtnClicked;
		/// <summary>
		/// Event fired on closeBtn button click.
		/// </summary>
		public event Action CloseBtnClicked;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="Solrivex.BaseViews.Popups.SuccessSkipStepViewBase"/> class.
		/// </summary>
		/// <param name="root">Root node of view.</param>
		public SuccessSkipStepViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			// Root.Game and root.ContentManager are read in the base call, so a null root fails
			// there, before this trace is written.
			Log.Trace("Constructor");

			// The wrapper takes the root's bounds so it occupies the same area as the scene tree
			// it hosts.
			BoundingRect = root.BoundingRect;
			AddChild(root);
			// Throws ViewVerificationException when OkBtn, its BtnName or CloseBtn is missing.
			// BtnName is searched only under OkBtn.
			InitializeComponent(root);
		}

		#endregion

		#region Node methods

		/// <see cref="Node.OnInitialize"/>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");

			base.OnInitialize();
		}

		/// <see cref="Node.OnDeinitialize"/>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");

			base.OnDeinitialize();
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Initialize view components and events.
		/// </summary>
		/// <param name="root">Root node of view.</param>
		private void InitializeComponent(Node root)
		{
			_root = root;
			
			_okBtn = _root.BfSearch<ButtonNode>("OkBtn");
			if (_okBtn == null)
			{
				throw new ViewVerificationException("Can not find field _okBtn");
			}
			
			_btnName = _okBtn.BfSearch<BitmapTextNode>("BtnName");
			if (_btnName == null)
			{
				throw new ViewVerificationException("Can not find field _btnName");
			}
			
			_closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
			if (_closeBtn == null)
			{
				throw new ViewVerificationException("Can not find field _closeBtn");
			}
			

			_okBtn.Clicked += OnOkBtnClicked;
			_closeBtn.Clicked += OnCloseBtnClicked;
		}

		/// <summary>
		/// Fire okBtn event.
		/// </summary>
		protected virtual void OnOkBtnClicked()
		{
			Log.Info("OkBtnClicked");
			// The event is raised only when a subscriber exists. An override that skips this base
			// method raises nothing.
			if (OkBtnClicked != null)
			{
				OkBtnClicked();
			}
		}
		/// <summary>
		/// Fire closeBtn event.
		/// </summary>
		protected virtual void OnCloseBtnClicked()
		{
			Log.Info("CloseBtnClicked");
			if (CloseBtnClicked != null)
			{
				CloseBtnClicked();
			}
		}

		#endregion

		#region Event handlers

		/// <see cref="Node.Dispose(bool)"/>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			
			// A field can still be null if a lookup failed during construction, so each
			// unsubscribe is guarded.
			if (_okBtn != null)
			{
				_okBtn.Clicked -= OnOkBtnClicked;
			}
			if (_closeBtn != null)
			{
				_closeBtn.Clicked -= OnCloseBtnClicked;
			}
			
			// Handlers are detached before the base dispose, so the buttons stop calling into this
			// view.
			base.Dispose(disposing);
		}			

		#endregion
	}
}
