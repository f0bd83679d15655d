/*
 * Wraps a loaded scene subtree as a popup view that exposes one text node, count, found by name
 * under the root. The constructor adopts the root as a child, copies its bounding rectangle and
 * throws ViewVerificationException if count is missing.
 */
#region Using Statements


using MetroLog;
using Pulse.Scene;

using Solrivex.Common;
using Solrivex.Common.View;

#endregion

namespace Solrivex.BaseViews.Popups
{
	public class PopupsPiggyBankPopupchoose_free_spinViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPiggyBankPopupchoose_free_spinViewBase");

		protected Pulse.Scene.Node _root;
		protected BitmapTextNode _count;

		public Pulse.Scene.Node SceneRoot { get { return _root; } }

		public BitmapTextNode Count { get { return _count; } }

		public PopupsPiggyBankPopupchoose_free_spinViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// A null result from BfSearch is the only failure checked here.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{

			_root = root;
			_count = _root.BfSearch<Pulse.Scene.BitmapTextNode>("count");
			if (_count == null) { throw new Solrivex.Common.View.ViewVerificationException("Can not find field _count"); }




		}
	}

}
