/*
 * Wraps a scene subtree that must contain a BitmapTextNode named "amount". The constructor copies
 * bounds and adds the root as a child, then searches for that node. If the node is absent it
 * throws ViewVerificationException; otherwise the node is exposed through Amount.
 */
using MetroLog;
using Pulse;
using Pulse.Scene;
using Solrivex.Common.View;
using Pulse.Events;

namespace Solrivex.BaseViews.Popups
{
	public class PopupsCompensationwinter_hl_chipsViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsCompensationwinter_hl_chipsViewBase");

		protected Node _root;

		/// <summary>
		/// Resolved once in InitializeComponent; Amount returns this same reference.
		/// </summary>
		protected BitmapTextNode _amount;

		public Node SceneRoot
		{
			get { return _root; }
		}

		public BitmapTextNode Amount
		{
			get { return _amount; }
		}

		public PopupsCompensationwinter_hl_chipsViewBase(Node root)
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
		/// The lookup uses the lowercase string "amount", and a null result throws before the
		/// constructor returns.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_amount = _root.BfSearch<BitmapTextNode>("amount");
			if (_amount == null) throw new ViewVerificationException("Can not find field _amount");
		}
	}
}
