/*
 * Wraps an already-built scene node as a view and resolves its named descendants Num_1 and Num_2
 * (text nodes) and TopHolder, CenterHolder and BottomHolder into protected fields that subclasses
 * can use. Construction copies the node's bounds, adds the node as a child and then runs the
 * lookups, throwing ViewVerificationException on the first missing name.
 */
using Solrivex.Common.View;
using Pulse.Scene;
using Pulse.Components;

namespace Solrivex.FeaturePlugins.RubyRush.BaseViews
{
	public class RubyRush_PanelnumberViewBase : Node
	{
		protected Node _root;
		protected BitmapTextNode _num_1;
		protected BitmapTextNode _num_2;
		protected Node _topHolder;
		protected Node _centerHolder;
		protected Node _bottomHolder;

		public Node SceneRoot { get { return _root; } }
		public BitmapTextNode Num_1 { get { return _num_1; } }
		public BitmapTextNode Num_2 { get { return _num_2; } }
		public Node TopHolder { get { return _topHolder; } }
		public Node CenterHolder { get { return _centerHolder; } }
		public Node BottomHolder { get { return _bottomHolder; } }

		/// <summary>
		/// Both constructor arguments come from root, so a null root fails before any lookup runs.
		/// </summary>
		public RubyRush_PanelnumberViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");

			this.BoundingRect = root.BoundingRect;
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

		private void InitializeComponent(Node root)
		{
			_root = root;
			_num_1 = _root.BfSearch<BitmapTextNode>("Num_1");
			if (_num_1 == null) throw new ViewVerificationException("Can not find field _num_1");
			_num_2 = _root.BfSearch<BitmapTextNode>("Num_2");
			if (_num_2 == null) throw new ViewVerificationException("Can not find field _num_2");
			_topHolder = _root.BfSearch<Node>("TopHolder");
			if (_topHolder == null) throw new ViewVerificationException("Can not find field _topHolder");
			_centerHolder = _root.BfSearch<Node>("CenterHolder");
			if (_centerHolder == null) throw new ViewVerificationException("Can not find field _centerHolder");
			_bottomHolder = _root.BfSearch<Node>("BottomHolder");
			if (_bottomHolder == null) throw new ViewVerificationException("Can not find field _bottomHolder");
		}

        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger<RubyRush_PanelnumberViewBase>();
    }
}
