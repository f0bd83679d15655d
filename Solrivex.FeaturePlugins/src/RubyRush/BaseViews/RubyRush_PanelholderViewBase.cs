/*
 * Wraps an already-built scene node as a view whose only resolved part is the descendant named
 * NumberHolder. The constructor matches the wrapper's bounds to the node, adds the node as a
 * child, then looks up NumberHolder and throws ViewVerificationException if it is absent.
 */
using Solrivex.Common.View;
using Pulse.Scene;
using Pulse.Components;

namespace Solrivex.FeaturePlugins.RubyRush.BaseViews
{
	public class RubyRush_PanelholderViewBase : Node
	{
		protected Node _root;
		protected Node _numberHolder;

		public Node SceneRoot { get { return _root; } }
		public Node NumberHolder { get { return _numberHolder; } }

		public RubyRush_PanelholderViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");

			this.BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
		}

		/// <summary>
		/// Only adds a trace entry before the base initialization runs.
		/// </summary>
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

		private void InitializeComponent(Node root)
		{
			_root = root;
			_numberHolder = _root.BfSearch<Node>("NumberHolder");
			if (_numberHolder == null) throw new ViewVerificationException("Can not find field _numberHolder");
		}

        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger<RubyRush_PanelholderViewBase>();
    }
}
