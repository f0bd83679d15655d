/*
 * Wraps a reward popup tree by finding the collect button, its BtnName text, the resultStates node
 * and the CoinsText inside it, throwing ViewVerificationException at the first one missing. A
 * click on the collect button is logged and forwarded to CollectBtnClicked, and Dispose detaches
 * that handler.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Scene;
using System;

namespace Solrivex.BaseViews.Popups
{
	public class CoinsRewardViewBase : Node
	{
		protected Node _root;
		protected ButtonNode _collectBtn;
		protected BitmapTextNode _btnName;
		protected Node _resultStates;
		protected BitmapTextNode _coinsText;


		public event Action CollectBtnClicked;


		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CoinsRewardViewBase");

		public CoinsRewardViewBase(Node root) : base(root.Game, root.ContentManager)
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

		/// <summary>
		/// CoinsText is searched under resultStates, so it must sit inside that node; none of these
		/// fields has a public getter.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;

			_collectBtn = root.BfSearch<ButtonNode>("CollectBtn");
			if (_collectBtn == null)
			{
				throw new ViewVerificationException("Can not find field _collectBtn");
			}
			_btnName = _collectBtn.BfSearch<BitmapTextNode>("BtnName");
			if (_btnName == null)
			{
				throw new ViewVerificationException("Can not find field _btnName");
			}
			_resultStates = root.BfSearch<Node>("resultStates");
			if (_resultStates == null)
			{
				throw new ViewVerificationException("Can not find field _resultStates");
			}
			_coinsText = _resultStates.BfSearch<BitmapTextNode>("CoinsText");
			if (_coinsText == null)
			{
				throw new ViewVerificationException("Can not find field _coinsText");
			}

			this._collectBtn.Clicked += OnCollectBtnClicked;
		}

		protected virtual void OnCollectBtnClicked()
		{
			Log.Info("CollectBtnClicked");

			if (CollectBtnClicked != null)
			{
				CollectBtnClicked();
			}
		}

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
