/*
 * Wraps a message node tree with retry and support buttons. The constructor adds the root as a
 * child and finds the message node, both buttons and each button's label, throwing
 * ViewVerificationException at the first one missing. Button clicks are forwarded through virtual
 * handlers to the RetryBtnClicked and SupportBtnClicked events.
 */
using Solrivex.Common.View;
using MetroLog;
using System;
using Pulse.Components;
using Pulse.Scene;

namespace Solrivex.BaseViews
{
	public class MessageViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("MessageViewBase");

		protected Node _root;

		protected Node _message;

		protected ButtonNode _retryBtn;

		protected BitmapTextNode _retryBtnBtnName;

		protected ButtonNode _supportBtn;

		protected BitmapTextNode _supportBtnBtnName;

		public event Action RetryBtnClicked;
		public event Action SupportBtnClicked;

		public MessageViewBase(Node root)
			: base(root.Game, root.ContentManager)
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
		/// Both buttons hold a child named "BtnName". Searching inside _retryBtn and then inside
		/// _supportBtn gives each button its own label node, which a single search from _message
		/// could not distinguish.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;

			_message = _root.BfSearch<Node>("Message");
			if (_message == null)
				throw new ViewVerificationException("Can not find field _message");

			_retryBtn = _message.BfSearch<ButtonNode>("RetryBtn");
			if (_retryBtn == null)
				throw new ViewVerificationException("Can not find field _retryBtn");

			_retryBtnBtnName = _retryBtn.BfSearch<BitmapTextNode>("BtnName");
			if (_retryBtnBtnName == null)
				throw new ViewVerificationException("Can not find field _retryBtnBtnName");

			_supportBtn = _message.BfSearch<ButtonNode>("SupportBtn");
			if (_supportBtn == null)
				throw new ViewVerificationException("Can not find field _supportBtn");

			_supportBtnBtnName = _supportBtn.BfSearch<BitmapTextNode>("BtnName");
			if (_supportBtnBtnName == null)
				throw new ViewVerificationException("Can not find field _supportBtnBtnName");

			_retryBtn.Clicked += OnRetryBtnClicked;
			_supportBtn.Clicked += OnSupportBtnClicked;
		}

		protected virtual void OnRetryBtnClicked()
		{
			Log.Info("RetryBtnClicked");
			if (RetryBtnClicked != null)
				RetryBtnClicked();
		}

		protected virtual void OnSupportBtnClicked()
		{
			Log.Info("SupportBtnClicked");
			if (SupportBtnClicked != null)
				SupportBtnClicked();
		}

		/// <summary>
		/// Detaches both click handlers, skipping any field that is null, before base disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_retryBtn != null)
				_retryBtn.Clicked -= OnRetryBtnClicked;
			if (_supportBtn != null)
				_supportBtn.Clicked -= OnSupportBtnClicked;

			base.Dispose(disposing);
		}
	}
}
