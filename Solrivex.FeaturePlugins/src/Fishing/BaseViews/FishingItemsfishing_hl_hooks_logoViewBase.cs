using Solrivex.Common;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Fishing.BaseViews
{
	/// <summary>
	/// Scene view base class for Logo
	/// Generated code, do not modify
	/// </summary>
	public class FishingItemsfishing_hl_hooks_logoViewBase : Node
	{
		/// <summary>
		/// Logger keyed by this class name.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(FishingItemsfishing_hl_hooks_logoViewBase));

		/// <summary>
		/// This is the only reference the view holds. No children are looked up, so construction
		/// cannot fail on missing nodes.
		/// </summary>
		protected Node _root;
		/// <summary>
		/// Root node that this view is bound to
		/// </summary>
		public Node SceneRoot => _root;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name='root'>Root node that this view is bound to</param>
		public FishingItemsfishing_hl_hooks_logoViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			// Trace only.
			Log.Trace("Constructor");

			// Bounds are copied from the root before it is attached as a child.
			BoundingRect = root.BoundingRect;

			AddChild(root);
			// Only stores the root. No ViewVerificationException can come from this view.
			InitializeComponent(root);
		}

		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");
			// Tracing wrapper; keep the base call.
			base.OnInitialize();
		}

		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			// Tracing wrapper; keep the base call.
			base.OnDeinitialize();
		}

		/// <summary>
		/// Initializes all references and bindings that this view contains
		/// </summary>
		/// <param name='root'></param>
		void InitializeComponent(Node root)
		{
			_root = root;
		}
	}
}
