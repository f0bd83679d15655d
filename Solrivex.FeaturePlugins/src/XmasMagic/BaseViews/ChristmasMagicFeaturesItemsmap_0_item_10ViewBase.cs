/*
 * Wraps a scene node handed in by the caller in a new node that shares its game, content manager
 * and bounding rectangle, adds it as a child and stores it in _root for SceneRoot. It defines no
 * event senders, and its lifecycle overrides only log a trace entry before calling the base.
 */
using System;
using System.Collections.Generic;
using Comparer = System.Collections.Generic.Comparer<System.String>;

using Pulse;
using Pulse.Scene;
using Pulse.Components;
using Pulse.Events;
using MetroLog;

namespace Solrivex.FeaturePlugins.XmasMagic.BaseViews
{
	public class ChristmasMagicFeaturesItemsmap_0_item_10ViewBase : Pulse.Scene.Node
	{
	    // Logger
		private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("ChristmasMagicFeaturesItemsmap_0_item_10ViewBase");

		protected Pulse.Scene.Node _root;
		public Pulse.Scene.Node SceneRoot { get { return _root; } }
	
	
     // Constructors  
        public ChristmasMagicFeaturesItemsmap_0_item_10ViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {
            // root is read for the base constructor, so a null root throws NullReferenceException
            // before this line.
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
			
		private void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = root;
		}	
	
	}
	
}
