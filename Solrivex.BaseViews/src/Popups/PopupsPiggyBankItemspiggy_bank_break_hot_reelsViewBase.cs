/*
 * Wraps a scene subtree as a view with no named children. The constructor copies the root's
 * bounds, attaches the root as a child and stores it so SceneRoot can return it. No lookups run,
 * so ViewVerificationException never arises here.
 */
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Components;
using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
	public class PopupsPiggyBankItemspiggy_bank_break_hot_reelsViewBase : Node
	{
		protected Node                          _root;
		

		
		public Node SceneRoot { get { return _root; } }
		

		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPiggyBankItemspiggy_bank_break_hot_reelsViewBase");
		
		/// <summary>
		/// A null root fails at root.Game in the base constructor call, before the body runs.
		/// </summary>
		public PopupsPiggyBankItemspiggy_bank_break_hot_reelsViewBase(Node root)
			: base(root.Game, root.ContentManager)
		{
			Log.Trace($"Constructor");
			this.BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}

		protected override void OnInitialize()
		{
			Log.Trace($"OnInitialize");
			base.OnInitialize();
		}

		protected override void OnDeinitialize()
		{
			Log.Trace($"OnDeinitialize");
			base.OnDeinitialize();
		}

		private void InitializeComponent(Node root)
		{
			this._root = root;
		}
	}
}
