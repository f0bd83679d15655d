/*
 * Attaches a given root node as a child, then finds a Modes node beneath it and HolderEnd and
 * HolderStart beneath Modes. It throws ViewVerificationException when any of them is missing and
 * exposes all three through read-only properties.
 */
#pragma warning disable 168,219,414,1591

using MetroLog;
using Solrivex.Common.View;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Particles;
using System.Diagnostics.CodeAnalysis;

namespace Solrivex.BaseViews.Panels.ChiliChase
{
	public class pepperViewBase : Pulse.Scene.Node
	{
		protected Node _root;
		protected Pulse.Scene.Node _modes;
		public Pulse.Scene.Node Modes { get {return _modes; } }
		protected Pulse.Scene.Node _holderEnd;
		public Pulse.Scene.Node HolderEnd { get {return _holderEnd; } }
		protected Pulse.Scene.Node _holderStart;
		public Pulse.Scene.Node HolderStart { get {return _holderStart; } }
		public pepperViewBase(Node root) : base(root.Game, root.ContentManager) 
		{
			Log.Trace("Constructor");
			base.BoundingRect = root.BoundingRect;
			base.AddChild(root);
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
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<pepperViewBase>();
		/// <summary>
		/// Unlike the chili chase view, this keeps the root without a cast. Both holders are
		/// searched under Modes, so Modes must be found first.
		/// </summary>
		void InitializeComponent(Node root)
		{
			_root = root;

			_modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
			if (_modes == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");
			}
			_holderEnd = _modes.BfSearch<Pulse.Scene.Node>("HolderEnd");
			if (_holderEnd == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _holderEnd");
			}
			_holderStart = _modes.BfSearch<Pulse.Scene.Node>("HolderStart");
			if (_holderStart == null)
			{
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _holderStart");
			}
		}
	}
}
