/*
 * Wraps a node tree that contains one button. It adds the root as a child, finds IndicatorBtn by
 * name and throws ViewVerificationException if it is missing. Each click is logged and re-raised
 * as IndicatorBtnClicked.
 */
using Solrivex.Common.View;
using MetroLog;
using System;
using Pulse.Components;
using Pulse.Scene;

namespace Solrivex.BaseViews
{
	public class PageIndicatorInfoViewBase : Node
	{
		protected Node _root;

		protected ButtonNode _indicatorBtn;

		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PageIndicatorInfoViewBase");

		public event Action IndicatorBtnClicked;

		public PageIndicatorInfoViewBase(Node root)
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
		/// The button is searched from the root, so its name must exist somewhere beneath it.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;

			_indicatorBtn = _root.BfSearch<ButtonNode>("IndicatorBtn");
			if (_indicatorBtn == null)
				throw new ViewVerificationException("Can not find field _indicatorBtn");

			_indicatorBtn.Clicked += OnIndicatorBtnClicked;
		}

		protected virtual void OnIndicatorBtnClicked()
		{
			Log.Info("IndicatorBtnClicked");
			if (IndicatorBtnClicked != null)
				IndicatorBtnClicked();
		}

		/// <summary>
		/// The handler is removed only when the button field is set.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_indicatorBtn != null)
				_indicatorBtn.Clicked -= OnIndicatorBtnClicked;

			base.Dispose(disposing);
		}
	}
}
