/*
 * Wraps the friend level-up popup root, resolves its collect button and coin text by name, and
 * re-raises the button's clicks as CollectBtnClicked.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Scene;
using System;

namespace Solrivex.BaseViews.Popups
{
	/// <summary>
	/// Wraps the friend level-up popup root. Construction throws ViewVerificationException if
	/// "CollectBtn" or "CoinsText" is missing.
	/// </summary>
	public class FriendLevelUpViewBase : Node
	{
		protected Node _root;
		protected ButtonNode _collectBtn;
		protected BitmapTextNode _coinsText;


		public event Action CollectBtnClicked;


		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FriendLevelUpViewBase");

		/// <summary>
		/// The root is added as a child before the lookup, so a missing part throws after the root
		/// is already attached.
		/// </summary>
		public FriendLevelUpViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");

			this.BoundingRect = root.BoundingRect;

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

			_collectBtn = root.BfSearch<ButtonNode>("CollectBtn");
			if (_collectBtn == null)
			{
				throw new ViewVerificationException("Can not find field _collectBtn");
			}
			_coinsText = root.BfSearch<BitmapTextNode>("CoinsText");
			if (_coinsText == null)
			{
				throw new ViewVerificationException("Can not find field _coinsText");
			}

			this._collectBtn.Clicked += OnCollectBtnClicked;
		}

		/// <summary>
		/// With no subscriber the click is only logged.
		/// </summary>
		protected virtual void OnCollectBtnClicked()
		{
			Log.Info("CollectBtnClicked");

			if (CollectBtnClicked != null)
			{
				CollectBtnClicked();
			}
		}

		/// <summary>
		/// Removes the one handler attached in InitializeComponent before base disposal; _coinsText
		/// has no handler to remove.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");

			if (_collectBtn != null)
			{
				_collectBtn.Clicked -= OnCollectBtnClicked;
			}

			base.Dispose(disposing);
		}
	}
}
