/*
 * Holds a caller-supplied scene root as this view's only child and exposes it through SceneRoot.
 * It has no lookups and no events; the lifecycle overrides only log and call the base Node.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
	public class CIVItemscash_in_vegas_piggy_bank_break_pp_itemViewBase : Node
	{
		#region Fields
		protected Pulse.Scene.Node _root;
		#endregion

		#region Properties
		public Pulse.Scene.Node SceneRoot
		{
			get { return _root; }
		}
		#endregion

		#region Constructors

		/// <summary>
		/// The view takes its bounds from the root and adds the root as its child.
		/// </summary>
		public CIVItemscash_in_vegas_piggy_bank_break_pp_itemViewBase (Pulse.Scene.Node root)
			: base(root.Game, root.ContentManager) 
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}

		#endregion

		#region Methods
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
		/// This method only stores the root, so any root shape is accepted. A null root fails
		/// earlier, because root.Game is read in the base constructor call.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = root;
		}

		#endregion

		#region Event Handling
		#endregion

		#region Misc

		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CIVItemscash_in_vegas_piggy_bank_break_pp_itemViewBase", null);
		#endregion
	}
}
