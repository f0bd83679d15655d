/*
 * Wraps a scene subtree as a view with no named children. The constructor copies the root's
 * bounds, attaches the root as a child and stores it for SceneRoot. With no lookups, construction
 * never throws ViewVerificationException.
 */
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Components;
using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
	public class PopupsPiggyBankItemspiggy_bank_break_booster_pageViewBase : Node
	{
		protected Node                          _root;
		

		
		public Node SceneRoot { get { return _root; } }
		

		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPiggyBankItemspiggy_bank_break_booster_pageViewBase");
		
		/// <summary>
		/// root.Game is read for the base constructor, so a null root fails before the body runs.
		/// </summary>
		public PopupsPiggyBankItemspiggy_bank_break_booster_pageViewBase(Node root)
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
