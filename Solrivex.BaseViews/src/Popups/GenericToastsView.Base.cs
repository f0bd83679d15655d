/*
 * Hosts a prebuilt node tree inside GenericToastsViewBase: the constructor reuses the root's game,
 * content manager and bounding rectangle, adds the root as a child and keeps it in _root, while
 * the lifecycle hooks only trace.
 */
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Text;
using Pulse.Utils;
using System.Diagnostics;

namespace Solrivex.BaseViews.Popups
{
	public partial class GenericToastsViewBase : Node
	{
		private static readonly ILogger Log;

		protected Node _root;

		/// <summary>
		/// A null root throws while the base constructor arguments are evaluated, before the trace
		/// entry.
		/// </summary>
		public GenericToastsViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}

		private void InitializeComponent(Node root)
		{
			_root = root;
		}

		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");

			base.OnInitialize();
		} // OnInitialize

		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");

			base.OnDeinitialize();
		} // OnDeinitialize

		static GenericToastsViewBase()
		{
			Log = LogManagerFactory.DefaultLogManager.GetLogger("GenericToastsViewBase");
		} // GenericToastsViewBase

	} // GenericToastsViewBase
} // Solrivex.BaseViews.Popups
