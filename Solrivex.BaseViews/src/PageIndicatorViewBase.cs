/*
 * Wraps a node tree that contains one button named IndicatorBtn. Construction adds the root as a
 * child and fails with ViewVerificationException if the button is missing. Its clicks are logged
 * and forwarded to IndicatorBtnClicked until Dispose detaches the handler.
 */
using Solrivex.Common.View;
using MetroLog;
using System;
using Pulse.Components;
using Pulse.Scene;

namespace Solrivex.BaseViews
{
	public class PageIndicatorViewBase : Node
	{
		protected Node _root;

		protected ButtonNode _indicatorBtn;

		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PageIndicatorViewBase");

		public event Action IndicatorBtnClicked;

		public PageIndicatorViewBase(Node root)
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

		private void InitializeComponent(Node root)
		{
			_root = root;

			_indicatorBtn = _root.BfSearch<ButtonNode>("IndicatorBtn");
			if (_indicatorBtn == null)
				throw new ViewVerificationException("Can not find field _indicatorBtn");

			_indicatorBtn.Clicked += OnIndicatorBtnClicked;
		}

		/// <summary>
		/// Does nothing beyond logging when there are no subscribers.
		/// </summary>
		protected virtual void OnIndicatorBtnClicked()
		{
			Log.Info("IndicatorBtnClicked");
			if (IndicatorBtnClicked != null)
				IndicatorBtnClicked();
		}

		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_indicatorBtn != null)
				_indicatorBtn.Clicked -= OnIndicatorBtnClicked;

			base.Dispose(disposing);
		}
	}
}
