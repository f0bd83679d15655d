/*
 * Wraps a prebuilt popup tree as a child with matching bounds and resolves the "PlayNowBtn" and
 * "CloseBtn" buttons under it. Their clicks are relayed as the PlayNowBtnClicked and
 * CloseBtnClicked events. A missing button fails construction with ViewVerificationException, and
 * Dispose detaches both relays.
 */
using System;
using MetroLog;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Components;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
	public class SolrivexChallengePopupsInfoPopupViewBase : Node
	{
		protected Node _root;
		protected ButtonNode _playNowBtn;
		protected ButtonNode _closeBtn;
		static private readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("SolrivexChallengePopupsInfoPopupViewBase");

		public event Action PlayNowBtnClicked = null;
		public event Action CloseBtnClicked = null;

		public SolrivexChallengePopupsInfoPopupViewBase (Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}

		protected override void OnInitialize ()
		{
			Log.Trace("OnInitialize");
			base.OnInitialize ();
		}

		protected override void OnDeinitialize ()
		{
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize ();
		}

		/// <summary>
		/// Handlers are attached only after both buttons are found, so a failed lookup leaves no
		/// subscription behind.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_playNowBtn = _root.BfSearch<ButtonNode>("PlayNowBtn");
			if(_playNowBtn == null)
			{
				throw new ViewVerificationException("Can not find field _playNowBtn");
			}
			_closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
			if(_closeBtn == null)
			{
				throw new ViewVerificationException("Can not find field _closeBtn");
			}
			_playNowBtn.Clicked += OnPlayNowBtnClicked;
			_closeBtn.Clicked += OnCloseBtnClicked;
		}

		protected virtual void OnPlayNowBtnClicked()
		{
			Log.Info("PlayNowBtnClicked");
			// The local copy means a subscriber removed between the check and the call cannot
			// cause a null invocation.
			var handler = PlayNowBtnClicked;
			if(handler != null)
			{
				handler();
			}
		}
		
		protected virtual void OnCloseBtnClicked()
		{
			Log.Info("CloseBtnClicked");
			var handler = CloseBtnClicked;
			if(handler != null)
			{
				handler();
			}
		}
		
		/// <summary>
		/// Removes the same two handlers added at construction; the null checks skip any button
		/// field never assigned.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			Log.Trace("Dispose");
			if(_playNowBtn != null)
			{
				_playNowBtn.Clicked -= OnPlayNowBtnClicked;
			}
			if(_closeBtn != null)
			{
				_closeBtn.Clicked -= OnCloseBtnClicked;
			}
			base.Dispose (disposing);
		}
	}
}
