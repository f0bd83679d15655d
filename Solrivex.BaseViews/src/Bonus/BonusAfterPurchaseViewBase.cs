/*
 * Wraps a loaded scene root as a view node and exposes three buttons in it as events. The
 * constructor copies the root's bounding rectangle, adds the root as a child, then resolves
 * ButtonNode children named item_0, item_1 and item_2. Each button's Clicked goes to a virtual
 * handler that logs and raises the matching public event. Dispose detaches those handlers.
 */
using Solrivex.Common;
using MetroLog;
using Pulse;
using Pulse.Scene;

namespace Solrivex.BaseViews.Bonus
{
	/// <summary>
	/// This is BonusAfterPurchaseView prototype view class.
	/// DO NOT use or modify this class. This is base class for implementation.
	/// </summary>
	public partial class BonusAfterPurchaseViewBase : Node
	{
		protected ButtonNode _item_2;
		protected ButtonNode _item_1;
		protected ButtonNode _item_0;
		public event System.Action item_2Clicked;
		public event System.Action item_1Clicked;
		public event System.Action item_0Clicked;

		#region private
		private static readonly ILogger Log;
		static BonusAfterPurchaseViewBase()
		{
			Log = LogManagerFactory.DefaultLogManager.GetLogger("BonusAfterPurchaseViewBase");
		}
		#endregion // private

		protected Node _root;

		public BonusAfterPurchaseViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}

		/// <summary>
		/// All three lookups finish before any handler is attached. A missing node therefore throws
		/// ViewVerificationException with no subscriptions made, and the message names the field
		/// rather than the searched node name.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_item_2 = _root.BfSearch<ButtonNode>("item_2");
			if (_item_2 == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _item_2");
			_item_1 = _root.BfSearch<ButtonNode>("item_1");
			if (_item_1 == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _item_1");
			_item_0 = _root.BfSearch<ButtonNode>("item_0");
			if (_item_0 == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _item_0");
			_item_2.Clicked += Onitem_2Clicked;
			_item_1.Clicked += Onitem_1Clicked;
			_item_0.Clicked += Onitem_0Clicked;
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
		/// Overrides that skip base lose both the log entry and the event.
		/// </summary>
		protected virtual void Onitem_2Clicked()
		{
			Log.Info("item_2Clicked");
			if (item_2Clicked != null)
			{
				item_2Clicked();
			}
		}

		protected virtual void Onitem_1Clicked()
		{
			Log.Info("item_1Clicked");
			if (item_1Clicked != null)
			{
				item_1Clicked();
			}
		}

		protected virtual void Onitem_0Clicked()
		{
			Log.Info("item_0Clicked");
			if (item_0Clicked != null)
			{
				item_0Clicked();
			}
		}

		/// <summary>
		/// The null guards cover fields left unassigned when InitializeComponent threw partway
		/// through.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_item_2 != null) _item_2.Clicked -= Onitem_2Clicked;
			if (_item_1 != null) _item_1.Clicked -= Onitem_1Clicked;
			if (_item_0 != null) _item_0.Clicked -= Onitem_0Clicked;
			base.Dispose(disposing);
		}
	}
}
