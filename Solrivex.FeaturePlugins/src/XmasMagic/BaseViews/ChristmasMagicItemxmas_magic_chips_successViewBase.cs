using Pulse;
using Pulse.Scene;
using Pulse.Input;
using Pulse.Components;
using Pulse.Events;

using Solrivex.Machines;
using Solrivex.Common;
using Solrivex.Common.View;
using Solrivex.Shared;
using Solrivex.Network;
using MetroLog;


namespace Solrivex.FeaturePlugins.XmasMagic.BaseViews
{
	/// <summary>
	/// Wraps a scene node and resolves a BitmapTextNode named amount beneath it, exposed as Amount.
	/// A missing node makes construction throw ViewVerificationException. SceneRoot returns the
	/// wrapped node, and the lifecycle overrides only trace.
	/// </summary>
	public class ChristmasMagicItemxmas_magic_chips_successViewBase: Node
	{
		protected Node _root;
		protected Pulse.Scene.BitmapTextNode _amount;

		/// <summary>
		/// Use the property to access the SceneRoot.
		/// </summary>
		public Node SceneRoot => _root;

		public Pulse.Scene.BitmapTextNode Amount => _amount;

		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ChristmasMagicItemxmas_magic_chips_successViewBase");

		/// <summary>
		/// The base initializer reads root.Game and root.ContentManager, so a null root throws
		/// there; the later lookup throws if amount is missing.
		/// </summary>
		public ChristmasMagicItemxmas_magic_chips_successViewBase(Node root): base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			this.BoundingRect = root.BoundingRect;
			this.AddChild(root);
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
		/// The search depends on _root, so its assignment comes first. A null result throws
		/// ViewVerificationException instead of leaving Amount null.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			this._root = root;
			this._amount = this._root.BfSearch<Pulse.Scene.BitmapTextNode>("amount");
			if(_amount == null) throw new ViewVerificationException("Can not find field _amount");
		}
	}
}
