/*
 * Wraps a loaded scene node as a view that looks up no named children: the constructor copies the
 * root's bounding rectangle, attaches the root as a child and keeps it as SceneRoot.
 */
using Solrivex.Common.Resources;

namespace Solrivex.FeaturePlugins.Fishing.BaseViews
{
	public class FishingItemsfishing_hl_hooks_piggy_bank_break_universal_itemViewBase : Pulse.Scene.Node
	{
		protected Pulse.Scene.Node _root;
		public Pulse.Scene.Node SceneRoot { get => _root; }

		static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger(nameof(FishingItemsfishing_hl_hooks_piggy_bank_break_universal_itemViewBase));
		/// <summary>
		/// Game and ContentManager are read from root before anything else, so root must be
		/// non-null; the two lifecycle overrides only add trace logging around the base calls.
		/// </summary>
		public FishingItemsfishing_hl_hooks_piggy_bank_break_universal_itemViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace($"Constructor");
			BoundingRect = root.BoundingRect;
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
		private void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = root;

		}
	}
}
