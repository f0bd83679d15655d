/*
 * Wraps a loaded scene node as a child view without looking up any named nodes. The constructor
 * copies the root's bounding rect, adds the root as a child and stores it for SceneRoot.
 * InitializeComponent only assigns _root, so construction here cannot throw
 * ViewVerificationException.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Components;
namespace Solrivex.FeaturePlugins.FarmHl.BaseViews
{
	public class FarmHLItemsfarm_of_fun_hl_cash_universal_itemViewBase : Node
	{

		#region Constants
		#endregion

		#region Private members
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(FarmHLItemsfarm_of_fun_hl_cash_universal_itemViewBase));

		#endregion

		#region Public properties

		public Node SceneRoot
		{
			get { return _root; }
		}
		#endregion

		#region Private node members
		/// <summary>
		/// Holds the constructor's root node, which is also this node's child.
		/// </summary>
		protected Node _root;


		#endregion


		/// <summary>
		/// root must not be null, since root.Game and root.ContentManager are read for the base
		/// constructor.
		/// </summary>
		public FarmHLItemsfarm_of_fun_hl_cash_universal_itemViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// Initializes all controls on descendant of the Node
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
		}
	}
}
