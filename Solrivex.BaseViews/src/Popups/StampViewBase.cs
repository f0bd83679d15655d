using MetroLog;
using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
	/// <summary>
	/// Base implementation of StampViewBase view.
	/// </summary>
	public class StampViewBase : Node
	{
		#region Fields, Properties, Events

		/// <summary>
		/// Default logger for this class.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<StampViewBase>();

		/// <summary>
		/// Root view component.
		/// </summary>
		protected Node _root;
		/// <summary>
		/// Component _gStampCount initialized at [GStampCount].
		/// </summary>
		protected BitmapTextNode _gStampCount;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="Solrivex.BaseViews.Popups.StampViewBase"/> class.
		/// </summary>
		/// <param name="root">Root node of view.</param>
		public StampViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			// Root.Game is read in the base call, so a null root fails there, before this trace is
			// written.
			Log.Trace("Constructor");

			// The wrapper takes the root's bounds so it matches the hosted tree.
			BoundingRect = root.BoundingRect;
			AddChild(root);
			// Throws ViewVerificationException when GStampCount is missing. This view has no
			// buttons, so nothing is subscribed or detached.
			InitializeComponent(root);
		}

		#endregion

		#region Node methods

		/// <see cref="Node.OnInitialize"/>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");

			base.OnInitialize();
		}

		/// <see cref="Node.OnDeinitialize"/>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");

			base.OnDeinitialize();
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Initialize view components and events.
		/// </summary>
		/// <param name="root">Root node of view.</param>
		private void InitializeComponent(Node root)
		{
			_root = root;
			
			_gStampCount = _root.BfSearch<BitmapTextNode>("GStampCount");
			if (_gStampCount == null)
			{
				throw new ViewVerificationException("Can not find field _gStampCount");
			}
			

		}

		#endregion

		#region Event handlers

		#endregion
	}
}
