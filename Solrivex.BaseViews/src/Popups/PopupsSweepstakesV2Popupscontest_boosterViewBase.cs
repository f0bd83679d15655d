/*
 * Wraps a scene subtree around one bitmap text node named count, found beneath the given root at
 * construction and exposed as Count. The constructor copies the root's BoundingRect, adds the root
 * as a child and throws ViewVerificationException if count is missing. The class defines no events
 * and no event shortcuts.
 */
using MetroLog;
using Pulse;
using Solrivex.Common.View;
using System.Diagnostics;
using Pulse.Components;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.BaseViews.Popups
{
	public class PopupsSweepstakesV2Popupscontest_boosterViewBase : Pulse.Scene.Node 
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsSweepstakesV2Popupscontest_boosterViewBase");

		protected Pulse.Scene.Node _root;
		protected Pulse.Scene.BitmapTextNode _count;

		public Pulse.Scene.Node SceneRoot => _root;
		public Pulse.Scene.BitmapTextNode Count => _count;



		public PopupsSweepstakesV2Popupscontest_boosterViewBase(Pulse.Scene.Node root)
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
		/// Callers can rely on Count being non-null after construction, since this is the only
		/// place _count is set and a failed lookup throws.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root) 
		{
			_root = root;
			_count = _root.BfSearch<Pulse.Scene.BitmapTextNode>("count");
			if (_count == null) throw new ViewVerificationException("Can not find field _count");
		}

		#region Fast methods
		#endregion
	}
}
