using MetroLog;
using Pulse.Components;
using Pulse.Scene;
using Pulse.Input;
using Autofac;
using Solrivex.Features;
using Newtonsoft.Json.Linq;
using Solrivex.Machines;
using System.Runtime.CompilerServices;

namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews
{
	public class CandylandMagicFeaturesItemsmap_0_item_12ViewBase : Node
	{
		protected Node _root;

		public Node SceneRoot { 
			get => _root;
		}

		public CandylandMagicFeaturesItemsmap_0_item_12ViewBase ( Node root ) : base ( root.Game, root.ContentManager ) 
		{
			Log.Trace ( "Constructor" );

			this.BoundingRect = root.BoundingRect;
			this.AddChild( root );
			this.InitializeComponent( root );
		}

		protected override void OnInitialize ()
		{
			Log.Trace ( nameof(OnInitialize) );
			base.OnInitialize();
		}

		protected override void OnDeinitialize ()
		{
			Log.Trace ( nameof(OnDeinitialize) );
			base.OnDeinitialize();
		}

		void InitializeComponent( Node root )
		{
			_root = root;
		}

		static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger( nameof(CandylandMagicFeaturesItemsmap_0_item_12ViewBase) );
	}

	public class CandylandMagicFeaturesItemsmap_0_item_13ViewBase : Node
	{
		protected Node _root;

		public Node SceneRoot { 
			get => _root;
		}

		public CandylandMagicFeaturesItemsmap_0_item_13ViewBase ( Node root ) : base ( root.Game, root.ContentManager ) 
		{
			Log.Trace ( "Constructor" );

			this.BoundingRect = root.BoundingRect;
			this.AddChild( root );
			this.InitializeComponent( root );
		}

		protected override void OnInitialize ()
		{
			Log.Trace ( nameof(OnInitialize) );
			base.OnInitialize();
		}

		protected override void OnDeinitialize ()
		{
			Log.Trace ( nameof(OnDeinitialize) );
			base.OnDeinitialize();
		}

		void InitializeComponent( Node root )
		{
			_root = root;
		}

		static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger( nameof(CandylandMagicFeaturesItemsmap_0_item_13ViewBase) );
	}

	public class CandylandMagicFeaturesItemsmap_0_item_14ViewBase : Node
	{
		protected Node _root;

		public Node SceneRoot { 
			get => _root;
		}

		public CandylandMagicFeaturesItemsmap_0_item_14ViewBase ( Node root ) : base ( root.Game, root.ContentManager ) 
		{
			Log.Trace ( "Constructor" );

			this.BoundingRect = root.BoundingRect;
			this.AddChild( root );
			this.InitializeComponent( root );
		}

		protected override void OnInitialize ()
		{
			Log.Trace ( nameof(OnInitialize) );
			base.OnInitialize();
		}

		protected override void OnDeinitialize ()
		{
			Log.Trace ( nameof(OnDeinitialize) );
			base.OnDeinitialize();
		}

		void InitializeComponent( Node root )
		{
			_root = root;
		}

		static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger( nameof(CandylandMagicFeaturesItemsmap_0_item_14ViewBase) );
	}

	public class CandylandMagicFeaturesItemsmap_0_item_15ViewBase : Node
	{
		protected Node _root;

		public Node SceneRoot { 
			get => _root;
		}

		public CandylandMagicFeaturesItemsmap_0_item_15ViewBase ( Node root ) : base ( root.Game, root.ContentManager ) 
		{
			Log.Trace ( "Constructor" );

			this.BoundingRect = root.BoundingRect;
			this.AddChild( root );
			this.InitializeComponent( root );
		}

		protected override void OnInitialize ()
		{
			Log.Trace ( nameof(OnInitialize) );
			base.OnInitialize();
		}

		protected override void OnDeinitialize ()
		{
			Log.Trace ( nameof(OnDeinitialize) );
			base.OnDeinitialize();
		}

		void InitializeComponent( Node root )
		{
			_root = root;
		}

		static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger( nameof(CandylandMagicFeaturesItemsmap_0_item_15ViewBase) );
	}

	public class CandylandMagicFeaturesItemsmap_0_item_16ViewBase : Node
	{
		protected Node _root;

		public Node SceneRoot { 
			get => _root;
		}

		public CandylandMagicFeaturesItemsmap_0_item_16ViewBase ( Node root ) : base ( root.Game, root.ContentManager ) 
		{
			Log.Trace ( "Constructor" );

			this.BoundingRect = root.BoundingRect;
			this.AddChild( root );
			this.InitializeComponent( root );
		}

		protected override void OnInitialize ()
		{
			Log.Trace ( nameof(OnInitialize) );
			base.OnInitialize();
		}

		protected override void OnDeinitialize ()
		{
			Log.Trace ( nameof(OnDeinitialize) );
			base.OnDeinitialize();
		}

		void InitializeComponent( Node root )
		{
			_root = root;
		}

		static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger( nameof(CandylandMagicFeaturesItemsmap_0_item_16ViewBase) );
	}

	public class CandylandMagicFeaturesItemsmap_0_item_17ViewBase : Node
	{
		protected Node _root;

		public Node SceneRoot { 
			get => _root;
		}

		public CandylandMagicFeaturesItemsmap_0_item_17ViewBase ( Node root ) : base ( root.Game, root.ContentManager ) 
		{
			Log.Trace ( "Constructor" );

			this.BoundingRect = root.BoundingRect;
			this.AddChild( root );
			this.InitializeComponent( root );
		}

		protected override void OnInitialize ()
		{
			Log.Trace ( nameof(OnInitialize) );
			base.OnInitialize();
		}

		protected override void OnDeinitialize ()
		{
			Log.Trace ( nameof(OnDeinitialize) );
			base.OnDeinitialize();
		}

		void InitializeComponent( Node root )
		{
			_root = root;
		}

		static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger( nameof(CandylandMagicFeaturesItemsmap_0_item_17ViewBase) );
	}

	public class CandylandMagicFeaturesItemsmap_0_item_18ViewBase : Node
	{
		protected Node _root;

		public Node SceneRoot { 
			get => _root;
		}

		public CandylandMagicFeaturesItemsmap_0_item_18ViewBase ( Node root ) : base ( root.Game, root.ContentManager ) 
		{
			Log.Trace ( "Constructor" );

			this.BoundingRect = root.BoundingRect;
			this.AddChild( root );
			this.InitializeComponent( root );
		}

		protected override void OnInitialize ()
		{
			Log.Trace ( nameof(OnInitialize) );
			base.OnInitialize();
		}

		protected override void OnDeinitialize ()
		{
			Log.Trace ( nameof(OnDeinitialize) );
			base.OnDeinitialize();
		}

		void InitializeComponent( Node root )
		{
			_root = root;
		}

		static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger( nameof(CandylandMagicFeaturesItemsmap_0_item_18ViewBase) );
	}

	public class CandylandMagicFeaturesItemsmap_0_item_19ViewBase : Node
	{
		protected Node _root;

		public Node SceneRoot { 
			get => _root;
		}

		public CandylandMagicFeaturesItemsmap_0_item_19ViewBase ( Node root ) : base ( root.Game, root.ContentManager ) 
		{
			Log.Trace ( "Constructor" );

			this.BoundingRect = root.BoundingRect;
			this.AddChild( root );
			this.InitializeComponent( root );
		}

		protected override void OnInitialize ()
		{
			Log.Trace ( nameof(OnInitialize) );
			base.OnInitialize();
		}

		protected override void OnDeinitialize ()
		{
			Log.Trace ( nameof(OnDeinitialize) );
			base.OnDeinitialize();
		}

		void InitializeComponent( Node root )
		{
			_root = root;
		}

		static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger( nameof(CandylandMagicFeaturesItemsmap_0_item_19ViewBase) );
	}

	public class CandylandMagicFeaturesItemsmap_0_item_1ViewBase : Node
	{
		protected Node _root;

		public Node SceneRoot { 
			get => _root;
		}

		public CandylandMagicFeaturesItemsmap_0_item_1ViewBase ( Node root ) : base ( root.Game, root.ContentManager ) 
		{
			Log.Trace ( "Constructor" );

			this.BoundingRect = root.BoundingRect;
			this.AddChild( root );
			this.InitializeComponent( root );
		}

		protected override void OnInitialize ()
		{
			Log.Trace ( nameof(OnInitialize) );
			base.OnInitialize();
		}

		protected override void OnDeinitialize ()
		{
			Log.Trace ( nameof(OnDeinitialize) );
			base.OnDeinitialize();
		}

		void InitializeComponent( Node root )
		{
			_root = root;
		}

		static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger( nameof(CandylandMagicFeaturesItemsmap_0_item_1ViewBase) );
	}

	public class CandylandMagicFeaturesItemsmap_0_item_20ViewBase : Node
	{
		protected Node _root;

		public Node SceneRoot { 
			get => _root;
		}

		public CandylandMagicFeaturesItemsmap_0_item_20ViewBase ( Node root ) : base ( root.Game, root.ContentManager ) 
		{
			Log.Trace ( "Constructor" );

			this.BoundingRect = root.BoundingRect;
			this.AddChild( root );
			this.InitializeComponent( root );
		}

		protected override void OnInitialize ()
		{
			Log.Trace ( nameof(OnInitialize) );
			base.OnInitialize();
		}

		protected override void OnDeinitialize ()
		{
			Log.Trace ( nameof(OnDeinitialize) );
			base.OnDeinitialize();
		}

		void InitializeComponent( Node root )
		{
			_root = root;
		}

		static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger( nameof(CandylandMagicFeaturesItemsmap_0_item_20ViewBase) );
	}

	public class CandylandMagicFeaturesItemsmap_0_item_21ViewBase : Node
	{
		protected Node _root;

		public Node SceneRoot { 
			get => _root;
		}

		public CandylandMagicFeaturesItemsmap_0_item_21ViewBase ( Node root ) : base ( root.Game, root.ContentManager ) 
		{
			Log.Trace ( "Constructor" );

			this.BoundingRect = root.BoundingRect;
			this.AddChild( root );
			this.InitializeComponent( root );
		}

		protected override void OnInitialize ()
		{
			Log.Trace ( nameof(OnInitialize) );
			base.OnInitialize();
		}

		protected override void OnDeinitialize ()
		{
			Log.Trace ( nameof(OnDeinitialize) );
			base.OnDeinitialize();
		}

		void InitializeComponent( Node root )
		{
			_root = root;
		}

		static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger( nameof(CandylandMagicFeaturesItemsmap_0_item_21ViewBase) );
	}

	public class CandylandMagicFeaturesItemsmap_0_item_22ViewBase : Node
	{
		protected Node _root;

		public Node SceneRoot { 
			get => _root;
		}

		public CandylandMagicFeaturesItemsmap_0_item_22ViewBase ( Node root ) : base ( root.Game, root.ContentManager ) 
		{
			Log.Trace ( "Constructor" );

			this.BoundingRect = root.BoundingRect;
			this.AddChild( root );
			this.InitializeComponent( root );
		}

		protected override void OnInitialize ()
		{
			Log.Trace ( nameof(OnInitialize) );
			base.OnInitialize();
		}

		protected override void OnDeinitialize ()
		{
			Log.Trace ( nameof(OnDeinitialize) );
			base.OnDeinitialize();
		}

		void InitializeComponent( Node root )
		{
			_root = root;
		}

		static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger( nameof(CandylandMagicFeaturesItemsmap_0_item_22ViewBase) );
	}

	public class CandylandMagicFeaturesItemsmap_0_item_2ViewBase : Node
	{
		protected Node _root;

		public Node SceneRoot { 
			get => _root;
		}

		public CandylandMagicFeaturesItemsmap_0_item_2ViewBase ( Node root ) : base ( root.Game, root.ContentManager ) 
		{
			Log.Trace ( "Constructor" );

			this.BoundingRect = root.BoundingRect;
			this.AddChild( root );
			this.InitializeComponent( root );
		}

		protected override void OnInitialize ()
		{
			Log.Trace ( nameof(OnInitialize) );
			base.OnInitialize();
		}

		protected override void OnDeinitialize ()
		{
			Log.Trace ( nameof(OnDeinitialize) );
			base.OnDeinitialize();
		}

		void InitializeComponent( Node root )
		{
			_root = root;
		}

		static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger( nameof(CandylandMagicFeaturesItemsmap_0_item_2ViewBase) );
	}

	public class CandylandMagicFeaturesItemsmap_0_item_3ViewBase : Node
	{
		protected Node _root;

		public Node SceneRoot { 
			get => _root;
		}

		public CandylandMagicFeaturesItemsmap_0_item_3ViewBase ( Node root ) : base ( root.Game, root.ContentManager ) 
		{
			Log.Trace ( "Constructor" );

			this.BoundingRect = root.BoundingRect;
			this.AddChild( root );
			this.InitializeComponent( root );
		}

		protected override void OnInitialize ()
		{
			Log.Trace ( nameof(OnInitialize) );
			base.OnInitialize();
		}

		protected override void OnDeinitialize ()
		{
			Log.Trace ( nameof(OnDeinitialize) );
			base.OnDeinitialize();
		}

		void InitializeComponent( Node root )
		{
			_root = root;
		}

		static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger( nameof(CandylandMagicFeaturesItemsmap_0_item_3ViewBase) );
	}

	public class CandylandMagicFeaturesItemsmap_0_item_4ViewBase : Node
	{
		protected Node _root;

		public Node SceneRoot { 
			get => _root;
		}

		public CandylandMagicFeaturesItemsmap_0_item_4ViewBase ( Node root ) : base ( root.Game, root.ContentManager ) 
		{
			Log.Trace ( "Constructor" );

			this.BoundingRect = root.BoundingRect;
			this.AddChild( root );
			this.InitializeComponent( root );
		}

		protected override void OnInitialize ()
		{
			Log.Trace ( nameof(OnInitialize) );
			base.OnInitialize();
		}

		protected override void OnDeinitialize ()
		{
			Log.Trace ( nameof(OnDeinitialize) );
			base.OnDeinitialize();
		}

		void InitializeComponent( Node root )
		{
			_root = root;
		}

		static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger( nameof(CandylandMagicFeaturesItemsmap_0_item_4ViewBase) );
	}

	public class CandylandMagicFeaturesItemsmap_0_item_5ViewBase : Node
	{
		protected Node _root;

		public Node SceneRoot { 
			get => _root;
		}

		public CandylandMagicFeaturesItemsmap_0_item_5ViewBase ( Node root ) : base ( root.Game, root.ContentManager ) 
		{
			Log.Trace ( "Constructor" );

			this.BoundingRect = root.BoundingRect;
			this.AddChild( root );
			this.InitializeComponent( root );
		}

		protected override void OnInitialize ()
		{
			Log.Trace ( nameof(OnInitialize) );
			base.OnInitialize();
		}

		protected override void OnDeinitialize ()
		{
			Log.Trace ( nameof(OnDeinitialize) );
			base.OnDeinitialize();
		}

		void InitializeComponent( Node root )
		{
			_root = root;
		}

		static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger( nameof(CandylandMagicFeaturesItemsmap_0_item_5ViewBase) );
	}

	public class CandylandMagicFeaturesItemsmap_0_item_6ViewBase : Node
	{
		protected Node _root;

		public Node SceneRoot { 
			get => _root;
		}

		public CandylandMagicFeaturesItemsmap_0_item_6ViewBase ( Node root ) : base ( root.Game, root.ContentManager ) 
		{
			Log.Trace ( "Constructor" );

			this.BoundingRect = root.BoundingRect;
			this.AddChild( root );
			this.InitializeComponent( root );
		}

		protected override void OnInitialize ()
		{
			Log.Trace ( nameof(OnInitialize) );
			base.OnInitialize();
		}

		protected override void OnDeinitialize ()
		{
			Log.Trace ( nameof(OnDeinitialize) );
			base.OnDeinitialize();
		}

		void InitializeComponent( Node root )
		{
			_root = root;
		}

		static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger( nameof(CandylandMagicFeaturesItemsmap_0_item_6ViewBase) );
	}

	public class CandylandMagicFeaturesItemsmap_0_item_7ViewBase : Node
	{
		protected Node _root;

		public Node SceneRoot { 
			get => _root;
		}

		public CandylandMagicFeaturesItemsmap_0_item_7ViewBase ( Node root ) : base ( root.Game, root.ContentManager ) 
		{
			Log.Trace ( "Constructor" );

			this.BoundingRect = root.BoundingRect;
			this.AddChild( root );
			this.InitializeComponent( root );
		}

		protected override void OnInitialize ()
		{
			Log.Trace ( nameof(OnInitialize) );
			base.OnInitialize();
		}

		protected override void OnDeinitialize ()
		{
			Log.Trace ( nameof(OnDeinitialize) );
			base.OnDeinitialize();
		}

		void InitializeComponent( Node root )
		{
			_root = root;
		}

		static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger( nameof(CandylandMagicFeaturesItemsmap_0_item_7ViewBase) );
	}

	public class CandylandMagicFeaturesItemsmap_0_item_8ViewBase : Node
	{
		protected Node _root;

		public Node SceneRoot { 
			get => _root;
		}

		public CandylandMagicFeaturesItemsmap_0_item_8ViewBase ( Node root ) : base ( root.Game, root.ContentManager ) 
		{
			Log.Trace ( "Constructor" );

			this.BoundingRect = root.BoundingRect;
			this.AddChild( root );
			this.InitializeComponent( root );
		}

		protected override void OnInitialize ()
		{
			Log.Trace ( nameof(OnInitialize) );
			base.OnInitialize();
		}

		protected override void OnDeinitialize ()
		{
			Log.Trace ( nameof(OnDeinitialize) );
			base.OnDeinitialize();
		}

		void InitializeComponent( Node root )
		{
			_root = root;
		}

		static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger( nameof(CandylandMagicFeaturesItemsmap_0_item_8ViewBase) );
	}

	public class CandylandMagicFeaturesItemsmap_0_item_9ViewBase : Node
	{
		protected Node _root;

		public Node SceneRoot { 
			get => _root;
		}

		public CandylandMagicFeaturesItemsmap_0_item_9ViewBase ( Node root ) : base ( root.Game, root.ContentManager ) 
		{
			Log.Trace ( "Constructor" );

			this.BoundingRect = root.BoundingRect;
			this.AddChild( root );
			this.InitializeComponent( root );
		}

		protected override void OnInitialize ()
		{
			Log.Trace ( nameof(OnInitialize) );
			base.OnInitialize();
		}

		protected override void OnDeinitialize ()
		{
			Log.Trace ( nameof(OnDeinitialize) );
			base.OnDeinitialize();
		}

		void InitializeComponent( Node root )
		{
			_root = root;
		}

		static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger( nameof(CandylandMagicFeaturesItemsmap_0_item_9ViewBase) );
	}

	public class CandylandMagicFeaturesItemsmap_1_item_0ViewBase : Node
	{
		protected Node _root;

		public Node SceneRoot { 
			get => _root;
		}

		public CandylandMagicFeaturesItemsmap_1_item_0ViewBase ( Node root ) : base ( root.Game, root.ContentManager ) 
		{
			Log.Trace ( "Constructor" );

			this.BoundingRect = root.BoundingRect;
			this.AddChild( root );
			this.InitializeComponent( root );
		}

		protected override void OnInitialize ()
		{
			Log.Trace ( nameof(OnInitialize) );
			base.OnInitialize();
		}

		protected override void OnDeinitialize ()
		{
			Log.Trace ( nameof(OnDeinitialize) );
			base.OnDeinitialize();
		}

		void InitializeComponent( Node root )
		{
			_root = root;
		}

		static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger( nameof(CandylandMagicFeaturesItemsmap_1_item_0ViewBase) );
	}

	public class CandylandMagicFeaturesItemsmap_1_item_10ViewBase : Node
	{
		protected Node _root;

		public Node SceneRoot { 
			get => _root;
		}

		public CandylandMagicFeaturesItemsmap_1_item_10ViewBase ( Node root ) : base ( root.Game, root.ContentManager ) 
		{
			Log.Trace ( "Constructor" );

			this.BoundingRect = root.BoundingRect;
			this.AddChild( root );
			this.InitializeComponent( root );
		}

		protected override void OnInitialize ()
		{
			Log.Trace ( nameof(OnInitialize) );
			base.OnInitialize();
		}

		protected override void OnDeinitialize ()
		{
			Log.Trace ( nameof(OnDeinitialize) );
			base.OnDeinitialize();
		}

		void InitializeComponent( Node root )
		{
			_root = root;
		}

		static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger( nameof(CandylandMagicFeaturesItemsmap_1_item_10ViewBase) );
	}

	public class CandylandMagicFeaturesItemsmap_1_item_11ViewBase : Node
	{
		protected Node _root;

		public Node SceneRoot { 
			get => _root;
		}

		public CandylandMagicFeaturesItemsmap_1_item_11ViewBase ( Node root ) : base ( root.Game, root.ContentManager ) 
		{
			Log.Trace ( "Constructor" );

			this.BoundingRect = root.BoundingRect;
			this.AddChild( root );
			this.InitializeComponent( root );
		}

		protected override void OnInitialize ()
		{
			Log.Trace ( nameof(OnInitialize) );
			base.OnInitialize();
		}

		protected override void OnDeinitialize ()
		{
			Log.Trace ( nameof(OnDeinitialize) );
			base.OnDeinitialize();
		}

		void InitializeComponent( Node root )
		{
			_root = root;
		}

		static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger( nameof(CandylandMagicFeaturesItemsmap_1_item_11ViewBase) );
	}

	public class CandylandMagicFeaturesItemsmap_1_item_12ViewBase : Node
	{
		protected Node _root;

		public Node SceneRoot { 
			get => _root;
		}

		public CandylandMagicFeaturesItemsmap_1_item_12ViewBase ( Node root ) : base ( root.Game, root.ContentManager ) 
		{
			Log.Trace ( "Constructor" );

			this.BoundingRect = root.BoundingRect;
			this.AddChild( root );
			this.InitializeComponent( root );
		}

		protected override void OnInitialize ()
		{
			Log.Trace ( nameof(OnInitialize) );
			base.OnInitialize();
		}

		protected override void OnDeinitialize ()
		{
			Log.Trace ( nameof(OnDeinitialize) );
			base.OnDeinitialize();
		}

		void InitializeComponent( Node root )
		{
			_root = root;
		}

		static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger( nameof(CandylandMagicFeaturesItemsmap_1_item_12ViewBase) );
	}

	public class CandylandMagicFeaturesItemsmap_1_item_13ViewBase : Node
	{
		protected Node _root;

		public Node SceneRoot { 
			get => _root;
		}

		public CandylandMagicFeaturesItemsmap_1_item_13ViewBase ( Node root ) : base ( root.Game, root.ContentManager ) 
		{
			Log.Trace ( "Constructor" );

			this.BoundingRect = root.BoundingRect;
			this.AddChild( root );
			this.InitializeComponent( root );
		}

		protected override void OnInitialize ()
		{
			Log.Trace ( nameof(OnInitialize) );
			base.OnInitialize();
		}

		protected override void OnDeinitialize ()
		{
			Log.Trace ( nameof(OnDeinitialize) );
			base.OnDeinitialize();
		}

		void InitializeComponent( Node root )
		{
			_root = root;
		}

		static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger( nameof(CandylandMagicFeaturesItemsmap_1_item_13ViewBase) );
	}

}
