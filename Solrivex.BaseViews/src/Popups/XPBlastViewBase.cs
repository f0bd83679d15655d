/*
 * Wraps a loaded node tree in a view node. It finds a close button, two booster buttons, and the
 * duration, timer, count and multiplier texts for a big and a small booster. A missing node throws
 * ViewVerificationException during construction. Clicks on the three buttons are logged and
 * forwarded to public events, and Dispose detaches the handlers.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using System;

namespace Solrivex.BaseViews.Popups
{
	public class XPBlastViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("XPBlastViewBase");

		protected Node _root;
		protected ButtonNode _closeBtn;
		protected Node _bigBooster;
		protected BitmapTextNode _bigBoosterXPBoosterDuration;
		protected Node _lowBooster;
		protected BitmapTextNode _lowBoosterXPBoosterDuration;
		protected ButtonNode _bigBoosterBtn;
		protected BitmapTextNode _bigBoosterBtnBoosterTimer;
		protected ButtonNode _smallBoosterBtn;
		protected BitmapTextNode _smallBoosterBtnBoosterTimer;
		protected Node _bigBoostersCount;
		protected BitmapTextNode _bigBoostersCountBoosterCountText;
		protected Node _smallBoostersCount;
		protected BitmapTextNode _smallBoostersCountBoosterCountText;
		protected BitmapTextNode _bigBoosterMultiplier;
		protected BitmapTextNode _smallBoosterMultiplier;

		public event Action CloseBtnClicked;

		public event Action BigBoosterBtnClicked;

		public event Action SmallBoosterBtnClicked;

		public XPBlastViewBase(Node root)
			: base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");

			BoundingRect = root.BoundingRect;
			AddChild(root);

			InitializeComponent(root);
		}

		override protected void OnInitialize()
		{
			Log.Trace("OnInitialize");

			base.OnInitialize();
		}

		override protected void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");

			base.OnDeinitialize();
		}

		/// <summary>
		/// The child names XPBoosterDuration, BoosterTimer and BoosterCountText each appear under
		/// two parents, so each is searched from its parent rather than from the root. For example,
		/// XPBoosterDuration is read once from BigBooster and once from LowBooster, which means
		/// each parent has to be found first.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			#pragma warning disable 162

			_closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
			if(_closeBtn == null)
			{
				throw new ViewVerificationException("Can not find field _closeBtn");
			}

			_bigBooster = _root.BfSearch<Node>("BigBooster");
			if(_bigBooster == null)
			{
				throw new ViewVerificationException("Can not find field _bigBooster");
			}

			_bigBoosterXPBoosterDuration = _bigBooster.BfSearch<BitmapTextNode>("XPBoosterDuration");
			if(_bigBoosterXPBoosterDuration == null)
			{
				throw new ViewVerificationException("Can not find field _bigBoosterXPBoosterDuration");
			}

			_lowBooster = _root.BfSearch<Node>("LowBooster");
			if(_lowBooster == null)
			{
				throw new ViewVerificationException("Can not find field _lowBooster");
			}

			_lowBoosterXPBoosterDuration = _lowBooster.BfSearch<BitmapTextNode>("XPBoosterDuration");
			if(_lowBoosterXPBoosterDuration == null)
			{
				throw new ViewVerificationException("Can not find field _lowBoosterXPBoosterDuration");
			}

			_bigBoosterBtn = _root.BfSearch<ButtonNode>("BigBoosterBtn");
			if(_bigBoosterBtn == null)
			{
				throw new ViewVerificationException("Can not find field _bigBoosterBtn");
			}

			_bigBoosterBtnBoosterTimer = _bigBoosterBtn.BfSearch<BitmapTextNode>("BoosterTimer");
			if(_bigBoosterBtnBoosterTimer == null)
			{
				throw new ViewVerificationException("Can not find field _bigBoosterBtnBoosterTimer");
			}

			_smallBoosterBtn = _root.BfSearch<ButtonNode>("SmallBoosterBtn");
			if(_smallBoosterBtn == null)
			{
				throw new ViewVerificationException("Can not find field _smallBoosterBtn");
			}

			_smallBoosterBtnBoosterTimer = _smallBoosterBtn.BfSearch<BitmapTextNode>("BoosterTimer");
			if(_smallBoosterBtnBoosterTimer == null)
			{
				throw new ViewVerificationException("Can not find field _smallBoosterBtnBoosterTimer");
			}

			_bigBoostersCount = _root.BfSearch<Node>("BigBoostersCount");
			if(_bigBoostersCount == null)
			{
				throw new ViewVerificationException("Can not find field _bigBoostersCount");
			}

			_bigBoostersCountBoosterCountText = _bigBoostersCount.BfSearch<BitmapTextNode>("BoosterCountText");
			if(_bigBoostersCountBoosterCountText == null)
			{
				throw new ViewVerificationException("Can not find field _bigBoostersCountBoosterCountText");
			}

			_smallBoostersCount = _root.BfSearch<Node>("SmallBoostersCount");
			if(_smallBoostersCount == null)
			{
				throw new ViewVerificationException("Can not find field _smallBoostersCount");
			}

			_smallBoostersCountBoosterCountText = _smallBoostersCount.BfSearch<BitmapTextNode>("BoosterCountText");
			if(_smallBoostersCountBoosterCountText == null)
			{
				throw new ViewVerificationException("Can not find field _smallBoostersCountBoosterCountText");
			}

			_bigBoosterMultiplier = _root.BfSearch<BitmapTextNode>("BigBoosterMultiplier");
			if(_bigBoosterMultiplier == null)
			{
				throw new ViewVerificationException("Can not find field _bigBoosterMultiplier");
			}

			_smallBoosterMultiplier = _root.BfSearch<BitmapTextNode>("SmallBoosterMultiplier");
			if(_smallBoosterMultiplier == null)
			{
				throw new ViewVerificationException("Can not find field _smallBoosterMultiplier");
			}

			#pragma warning restore 162

			_closeBtn.Clicked += OnCloseBtnClicked;
			_bigBoosterBtn.Clicked += OnBigBoosterBtnClicked;
			_smallBoosterBtn.Clicked += OnSmallBoosterBtnClicked;
		}

		protected virtual void OnCloseBtnClicked()
		{
			Log.Info("CloseBtnClicked");

			if(CloseBtnClicked != null)
			{
				CloseBtnClicked();
			}
		}

		protected virtual void OnBigBoosterBtnClicked()
		{
			Log.Info("BigBoosterBtnClicked");

			if(BigBoosterBtnClicked != null)
			{
				BigBoosterBtnClicked();
			}
		}

		protected virtual void OnSmallBoosterBtnClicked()
		{
			Log.Info("SmallBoosterBtnClicked");

			if(SmallBoosterBtnClicked != null)
			{
				SmallBoosterBtnClicked();
			}
		}

		/// <summary>
		/// Unsubscribes all three buttons; the null checks skip any button that was never assigned.
		/// </summary>
		override protected void Dispose(bool disposing)
		{
			Log.Trace("Dispose");

			if(_closeBtn != null)
			{
				_closeBtn.Clicked -= OnCloseBtnClicked;
			}
			if(_bigBoosterBtn != null)
			{
				_bigBoosterBtn.Clicked -= OnBigBoosterBtnClicked;
			}
			if(_smallBoosterBtn != null)
			{
				_smallBoosterBtn.Clicked -= OnSmallBoosterBtnClicked;
			}

			base.Dispose(disposing);
		}
	}
}
