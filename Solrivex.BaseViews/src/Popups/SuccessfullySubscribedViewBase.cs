using System;
using MetroLog;
using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
	/// <summary>
	/// Base implementation of SuccessfullySubscribedViewBase view.
	/// </summary>
	public class SuccessfullySubscribedViewBase : Node
	{
		#region Fields, Properties, Events

		/// <summary>
		/// Default logger for this class.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<SuccessfullySubscribedViewBase>();

		/// <summary>
		/// Root view component.
		/// </summary>
		protected Node _root;
		/// <summary>
		/// Component _subscribeType initialized at [SubscribeType].
		/// </summary>
		protected Node _subscribeType;
		/// <summary>
		/// Component _closeBtn initialized at [CloseBtn].
		/// </summary>
		protected ButtonNode _closeBtn;
		/// <summary>
		/// Component _okBtn initialized at [OkBtn].
		/// </summary>
		protected ButtonNode _okBtn;
		/// <summary>
		/// Component _btnName initialized at [OkBtn/BtnName].
		/// </summary>
		protected BitmapTextNode _btnName;

		/// <summary>
		/// Event fired on closeBtn button click.
		/// </summary>
		public event Action CloseBtnClicked;
		/// <summary>
		/// Event fired on okBtn button click.
		/// </summary>
		public event Action OkBtnClicked;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="Solrivex.BaseViews.Popups.SuccessfullySubscribedViewBase"/> class.
		/// </summary>
		/// <param name="root">Root node of view.</param>
		public SuccessfullySubscribedViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			// Root.Game and root.ContentManager are read in the base call, so a null root fails
			// there, before this trace is written.
			Log.Trace("Constructor");

			// The wrapper takes the root's bounds so it occupies the same area as the scene tree
			// it hosts.
			BoundingRect = root.BoundingRect;
			AddChild(root);
			// Throws ViewVerificationException when SubscribeType, CloseBtn, OkBtn or its BtnName
			// is missing. SubscribeType accepts any Node type.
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
			
			_subscribeType = _root.BfSearch<Node>("SubscribeType");
			if (_subscribeType == null)
			{
				throw new ViewVerificationException("Can not find field _subscribeType");
			}
			
			_closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
			if (_closeBtn == null)
			{
				throw new ViewVerificationException("Can not find field _closeBtn");
			}
			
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
			

			_closeBtn.Clicked += OnCloseBtnClicked;
			_okBtn.Clicked += OnOkBtnClicked;
		}

		/// <summary>
		/// Fire closeBtn event.
		/// </summary>
		protected virtual void OnCloseBtnClicked()
		{
			Log.Info("CloseBtnClicked");
			// The event is raised only when a subscriber exists. An override that skips this base
			// method raises nothing.
			if (CloseBtnClicked != null)
			{
				CloseBtnClicked();
			}
		}
		/// <summary>
		/// Fire okBtn event.
		/// </summary>
		protected virtual void OnOkBtnClicked()
		{
			Log.Info("OkBtnClicked");
			if (OkBtnClicked != null)
			{
				OkBtnClicked();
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
			if (_closeBtn != null)
			{
				_closeBtn.Clicked -= OnCloseBtnClicked;
			}
			if (_okBtn != null)
			{
				_okBtn.Clicked -= OnOkBtnClicked;
			}
			
			// Handlers are detached before the base dispose, so the buttons stop calling into this
			// view.
			base.Dispose(disposing);
		}			

		#endregion
	}
}
