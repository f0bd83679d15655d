/*
 * Wraps a scene node as a view and requires a BitmapTextNode named "amount" beneath it, exposed
 * through Amount; there are no events or click handlers, and the lifecycle overrides only log and
 * call the base.
 */
#pragma warning disable 169
using Pulse.Scene;
using Solrivex.Common.View;
using Solrivex.Common;
using Autofac;
using Pulse;

namespace Solrivex.FeaturePlugins.RubyRush.BaseViews
{	
    public class RubyRushItemsruby_rush_rubies_booster_pageViewBase : Node
	{
        //1/ variables
        //node configuration variables
		protected Node _root;
		/// <summary>
		/// If no node of this type named "amount" is found, the constructor throws
		/// ViewVerificationException after the root has already been added as a child.
		/// </summary>
		protected BitmapTextNode _amount;

        //public properties
        public Node SceneRoot
        {
            get { return _root; }
        }
		 public BitmapTextNode Amount
        {
            get { return _amount; }
        }

        //2/ constructor
        public RubyRushItemsruby_rush_rubies_booster_pageViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace ("Constructor", null);
            // Copies the root's bounds so the view covers the same area as its child.
            this.BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        //3/ virtuals
        protected override void OnInitialize()
        {
            Log.Trace ("OnInitialize", null);
            base.OnInitialize();
        }

        //possible usage:  set  _someNode.Visibility - to switch visibility, change position, disable node input, reset timeline variables, etc.
        protected override void OnDeinitialize()
        {
            Log.Trace ("OnDeinitialize", null);
            base.OnDeinitialize();
        }

        //4/ initialization
        private void InitializeComponent(Node root)
		{
			_root = root;
			_amount = _root.BfSearch<BitmapTextNode>("amount");
			if (_amount == null) throw new ViewVerificationException ("Can not find field _amount");
		}
		

        //6/ logging
        static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("RubyRushItemsruby_rush_rubies_booster_pageViewBase");
    }
}
