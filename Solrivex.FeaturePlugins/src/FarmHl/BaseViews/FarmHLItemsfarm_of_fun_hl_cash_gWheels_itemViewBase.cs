/*
 * Wraps a loaded scene node as a child view and exposes its "farmCash" bitmap text node. The
 * constructor copies the root's bounding rect, adds the root as a child, then looks up the text
 * node, so a root without it fails construction with ViewVerificationException.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Components;
namespace Solrivex.FeaturePlugins.FarmHl.BaseViews
{
	public class FarmHLItemsfarm_of_fun_hl_cash_gWheels_itemViewBase : Node
	{

		#region Constants
		#endregion

		#region Private members
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(FarmHLItemsfarm_of_fun_hl_cash_gWheels_itemViewBase));

		#endregion

		#region Public properties

		public Node SceneRoot
		{
			get { return _root; }
		}
		
		public BitmapTextNode FarmCash
		{
			get { return _farmCash; }
		}
		#endregion

		#region Private node members
		protected Node _root;
		/// <summary>
		/// Assigned once in InitializeComponent and non-null after a successful constructor,
		/// because a null lookup throws.
		/// </summary>
		protected BitmapTextNode _farmCash;


		#endregion


		/// <summary>
		/// root must not be null: its Game and ContentManager feed the base constructor before the
		/// body runs.
		/// </summary>
		public FarmHLItemsfarm_of_fun_hl_cash_gWheels_itemViewBase(Node root) : base(root.Game, root.ContentManager)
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
			_farmCash = _root.BfSearch<BitmapTextNode>("farmCash");
			if (_farmCash == null)
				throw new ViewVerificationException("Can not find field _farmCash");

		}
	}
}
